using System;

using log4net;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Keeps the controls whose state depends on the user's security rights, and reapplies the
	/// rights to them after login and whenever the rights change.
	/// </summary>
	public class SecurityManager : IInitializeClass
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(SecurityManager));
		private static SecurityManager _Instance;

		private readonly WeakReferenceList<ISecuredControl> controls = new WeakReferenceList<ISecuredControl>();

		public static SecurityManager Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new SecurityManager();
				return _Instance;
			}
		}

		public void RegisterSecuredControls(ISecuredControl c)
		{
			lock (controls)
			{
				controls.Add(c);
			}
		}

		/// <summary>
		/// A control that throws is logged and skipped, so the others are still updated; disposed
		/// controls are not touched.
		/// </summary>
		public void RefreshAllUIFromSecurityRights()
		{
			lock (controls)
			{
				foreach (ISecuredControl c in controls)
				{
					try
					{
						if (!c.IsDisposed)
							c.RefreshUIFromSecurityRights();
					}
					catch (Exception exc)
					{
						log.Error("Error updating UI from security rights", exc);
					}
				}
			}
		}

		#region IInitializeClass Members

		public void InitAtStartupBeforeLogin()
		{
		}

		public void InitAfterLogin()
		{
			RefreshAllUIFromSecurityRights();
		}

		#endregion
	}
}
