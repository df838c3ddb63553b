namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The older name of the connect-to-server screen, under which the multi-user dialog opens it
	/// when another computer is already the server. A connection that works restarts the program
	/// from the screen's presenter.
	/// </summary>
	public class FmConnectionSetup : ConnectToServerForm
	{
		/// <param name="thisComputerIsServer">False when another computer is the server, the only
		/// way the dialog opens it; this screen then asks for that server.</param>
		public FmConnectionSetup(bool thisComputerIsServer)
		{
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}
	}
}
