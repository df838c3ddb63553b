/*
 * Acts as a view for a presenter: each link click only forwards to SwitchToMultiUserFormPresenter.
 * The presenter answers through the ISwitchToMultiUserForm methods, either to show an error or to
 * open the connect-to-server screen. The presenter is created last, once the controls and texts
 * are set up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asks which computer is to be the server when switching to multi-user mode: another computer
	/// (this one then connects to it) or this one (the switch program runs). The choices go to
	/// SwitchToMultiUserFormPresenter.
	/// </summary>
	public class SwitchToMultiUserForm : FormWithFormClicked, ISwitchToMultiUserForm
	{
		private SwitchToMultiUserFormPresenter _presenter;

		private CtrlCustomPanel ctrlCustomPanel1;
		private PictureBox picLogo;
		private Label lblIntro;
		private Label lblServerAdvice;
		private LinkLabel linkOtherHost;
		private LinkLabel linkMeHost;
		private LinkLabel linkMoreInfo;
		private CtrlStyledButton bttnClose;

		public SwitchToMultiUserForm()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			_presenter = new SwitchToMultiUserFormPresenter(this);
		}

		void ISwitchToMultiUserForm.ShowError(string message)
		{
			// The message passed in is a resource key, turned into text in the current language
			// before it is shown.
			DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, LanguageHelper.GetResource(message));
		}

		/// <summary>
		/// This form gives way to the connect-to-server screen, which restarts the program once it
		/// has connected.
		/// </summary>
		void ISwitchToMultiUserForm.ShowConnectionForm()
		{
			// The form is hidden first so only the connect screen shows. That screen is modal to
			// this form's owner, and this form closes after it returns, whatever its result.
			Hide();
			using (ConnectToServerForm frm = new ConnectToServerForm())
			{
				frm.ShowDialog(Owner);
			}
			Close();
		}

		private void linkOtherHost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.ClientPanel_Clicked();
		}

		private void linkMeHost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.ServerPanel_Clicked();
		}

		private void linkMoreInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.HelpLink_Clicked();
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			picLogo = new PictureBox();
			lblIntro = new Label();
			lblServerAdvice = new Label();
			linkOtherHost = new LinkLabel();
			linkMeHost = new LinkLabel();
			linkMoreInfo = new LinkLabel();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(350, 392));
			ctrlCustomPanel1.Controls.Add(picLogo);
			ctrlCustomPanel1.Controls.Add(lblIntro);
			ctrlCustomPanel1.Controls.Add(lblServerAdvice);
			ctrlCustomPanel1.Controls.Add(linkOtherHost);
			ctrlCustomPanel1.Controls.Add(linkMeHost);
			ctrlCustomPanel1.Controls.Add(linkMoreInfo);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// picLogo
			// 
			picLogo.BackColor = Color.White;
			picLogo.Image = Properties.Resources.LogoWithText_200x77;
			picLogo.Location = new Point(75, 42);
			picLogo.Name = "picLogo";
			picLogo.Size = new Size(200, 77);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabStop = false;
			// 
			// lblIntro
			// 
			ScreenStyle.Label(lblIntro, "lblIntro", "To switch to multi-user mode, you'll need to pick a computer to act as the server.", new Point(31, 135), new Size(288, 40));
			// 
			// lblServerAdvice
			// 
			ScreenStyle.Label(lblServerAdvice, "lblServerAdvice", "This should typically be the fastest computer you have.  The server computer should be kept turned on whenever anyone may want to use the program.", new Point(31, 178), new Size(288, 70));
			// 
			// linkOtherHost
			// 
			ScreenStyle.Link(linkOtherHost, "linkOtherHost", "I have another computer already set up as server", new Point(21, 255), new Size(320, 20));
			linkOtherHost.TabIndex = 1;
			linkOtherHost.LinkClicked += linkOtherHost_LinkClicked;
			// 
			// linkMeHost
			// 
			ScreenStyle.Link(linkMeHost, "linkMeHost", "Set up this computer as server", new Point(21, 282), new Size(320, 20));
			linkMeHost.TabIndex = 2;
			linkMeHost.LinkClicked += linkMeHost_LinkClicked;
			// 
			// linkMoreInfo
			// 
			ScreenStyle.Link(linkMoreInfo, "linkMoreInfo", "More information (help article)", new Point(21, 318), new Size(307, 16));
			linkMoreInfo.TabIndex = 3;
			linkMoreInfo.LinkClicked += linkMoreInfo_LinkClicked;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(254, 350));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 4;
			// 
			// SwitchToMultiUserForm
			// 
			ScreenStyle.Dialog(this, "SwitchToMultiUserForm", "Multi-User Mode", new Size(350, 392));
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
			ResumeLayout(false);
		}
	}
}
