/*
 * Lets the user choose how to reach the server, by a settings file or by a typed name and
 * password, and passes each choice and click to ConnectToServerFormPresenter. The view model holds
 * all of the state. On every PropertyChanged, UpdateControlsFromViewModel copies it into the
 * controls, and each text box or option writes its own value back unless that copy is in progress.
 * The presenter is created in the constructor but receives OnLoad only when the form loads. A path
 * given to the second constructor therefore reaches the presenter before OnLoad does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The connect-to-server screen: the user names the server (by a connection settings file or by
	/// its name and password) and ConnectToServerFormPresenter tries it. The controls follow the
	/// view model through its PropertyChanged event and write back to it from their own events.
	/// </summary>
	public class ConnectToServerForm : FormWithFormClicked, IConnectToServerForm
	{
		private ConnectToServerFormPresenter _presenter;
		private ConnectToServerViewModel _viewModel;
		/// <summary>
		/// Set while the controls are filled from the view model, so that their events do not write
		/// the same values back.
		/// </summary>
		private bool _updatingControls;

		private CtrlCustomPanel ctrlCustomPanel1;
		private PictureBox picLogo;
		private Label lblIntro;
		private RadioButton rdoConnectWithFile;
		private CtrlStyledTextBox txtConnectionSettingsFile;
		private CtrlStyledButton bttnSelectFile;
		private RadioButton rdoConnectFromInput;
		private Label lblServerName;
		private CtrlStyledTextBox txtServerName;
		private Label lblServerPassword;
		private CtrlStyledTextBox txtServerPassword;
		private Label lblStatus;
		private LinkLabel linkNeedHelp;
		private LinkLabel linkConnectLocally;
		private CtrlStyledButton bttnConnect;
		private CtrlStyledButton bttnClose;

		public ConnectToServerForm()
		{
			InitializeComponent();
			_presenter = new ConnectToServerFormPresenter(this);
		}

		/// <summary>
		/// Opens the screen after the given connection settings file failed to connect.
		/// </summary>
		public ConnectToServerForm(string connectionSettingsPath)
			: this()
		{
			// A null or empty path opens the screen blank, the same as the parameterless
			// constructor.
			if (!string.IsNullOrEmpty(connectionSettingsPath))
			{
				_presenter.PrefillWithConnectionSettings(connectionSettingsPath);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// Layout stays suspended while the presenter sets up and the texts are translated, so
			// all the text and visibility changes settle in one layout pass.
			SuspendLayout();
			base.OnLoad(e);
			_presenter.OnLoad();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		#region IConnectToServerForm

		void IConnectToServerForm.SetupDataSources(ConnectToServerViewModel viewModel)
		{
			// Detaches the old view model before attaching the new one, so one form never listens
			// to two of them.
			if (_viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			_viewModel = viewModel;
			_viewModel.PropertyChanged += ViewModel_PropertyChanged;
			UpdateControlsFromViewModel();
		}

		string IConnectToServerForm.GetOpenFilePath()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// Each filter entry pairs a translated display text with a pattern: settings files
				// (*.ifc) first, then all files. CheckFileExists makes the dialog refuse names
				// that do not exist.
				dialog.Filter = LanguageHelper.GetResource("Connection settings") + " (*.ifc)|*.ifc|" + LanguageHelper.GetResource("All files") + " (*.*)|*.*";
				dialog.CheckFileExists = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					return dialog.FileName;
				}
			}
			// A cancelled choice keeps the file that was there.
			return txtConnectionSettingsFile.Text;
		}

		#endregion

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateControlsFromViewModel();
		}

		private void UpdateControlsFromViewModel()
		{
			// Both callers run only after a view model is set; this check returns quietly
			// otherwise.
			if (_viewModel == null)
			{
				return;
			}
			_updatingControls = true;
			try
			{
				txtServerName.Text = _viewModel.ServerName;
				txtServerPassword.Text = _viewModel.ServerPassword;
				txtConnectionSettingsFile.Text = _viewModel.ConnectionSettingsFile;
				// The two option states come from separate view-model properties. Checking one
				// radio button clears its sibling in the same panel, and that sibling's
				// CheckedChanged is ignored while the flag is set.
				rdoConnectWithFile.Checked = _viewModel.ConnectWithFile;
				rdoConnectFromInput.Checked = _viewModel.ConnectFromInput;
				// Each option enables only its own inputs: the file box and Browse go with the
				// file option, and the name and password boxes go with the typed option.
				txtConnectionSettingsFile.Enabled = _viewModel.ConnectWithFile;
				bttnSelectFile.Enabled = _viewModel.ConnectWithFile;
				txtServerName.Enabled = _viewModel.ConnectFromInput;
				txtServerPassword.Enabled = _viewModel.ConnectFromInput;
				lblStatus.Text = _viewModel.StatusMessage;
				lblStatus.ForeColor = _viewModel.StatusMessageColor;
				lblStatus.Visible = _viewModel.ShowStatusMessage;
				linkNeedHelp.Visible = _viewModel.ShowNeedHelp;
				linkConnectLocally.Visible = _viewModel.ShowConnectLocally;
			}
			finally
			{
				_updatingControls = false;
			}
		}

		/// <summary>
		/// Every keystroke reaches the view model, which may raise PropertyChanged and redraw every
		/// control during typing.
		/// </summary>
		private void txtServerName_TextChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null)
			{
				_viewModel.ServerName = txtServerName.Text;
			}
		}

		private void txtServerPassword_TextChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null)
			{
				_viewModel.ServerPassword = txtServerPassword.Text;
			}
		}

		private void txtConnectionSettingsFile_TextChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null)
			{
				_viewModel.ConnectionSettingsFile = txtConnectionSettingsFile.Text;
			}
		}

		/// <summary>
		/// Only the option being checked writes to the view model; it turns itself on and the
		/// other off, and the presenter keeps one of them on.
		/// </summary>
		private void rdoConnectWithFile_CheckedChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null && rdoConnectWithFile.Checked)
			{
				_viewModel.ConnectWithFile = true;
				_viewModel.ConnectFromInput = false;
			}
		}

		/// <summary>
		/// Mirrors rdoConnectWithFile_CheckedChanged for the typed-input option.
		/// </summary>
		private void rdoConnectFromInput_CheckedChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null && rdoConnectFromInput.Checked)
			{
				_viewModel.ConnectFromInput = true;
				_viewModel.ConnectWithFile = false;
			}
		}

		private void bttnSelectFile_Click(object sender, EventArgs e)
		{
			_presenter.SelectFile_Clicked();
		}

		private void bttnConnect_Click(object sender, EventArgs e)
		{
			// The wait cursor shows while the presenter connects; finally restores the default
			// cursor even if Connect_Clicked throws.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
				_presenter.Connect_Clicked();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void linkNeedHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.SeeHelp_Clicked();
		}

		private void linkConnectLocally_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Uses the same wait-cursor pattern as Connect, around the switch to the local
			// database.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
				_presenter.ConnectToLocalDatabase();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches from the view model so it holds no reference to the disposed form.
			if (disposing && _viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab order runs through the options and fields (0 to 5), then Connect, Close and the two
		/// links (6 to 9). The help and local-data links start hidden until the view model shows
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			picLogo = new PictureBox();
			lblIntro = new Label();
			rdoConnectWithFile = new RadioButton();
			txtConnectionSettingsFile = new CtrlStyledTextBox();
			bttnSelectFile = new CtrlStyledButton();
			rdoConnectFromInput = new RadioButton();
			lblServerName = new Label();
			txtServerName = new CtrlStyledTextBox();
			lblServerPassword = new Label();
			txtServerPassword = new CtrlStyledTextBox();
			lblStatus = new Label();
			linkNeedHelp = new LinkLabel();
			linkConnectLocally = new LinkLabel();
			bttnConnect = new CtrlStyledButton();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			((ISupportInitialize)picLogo).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 440));
			ctrlCustomPanel1.Controls.Add(picLogo);
			ctrlCustomPanel1.Controls.Add(lblIntro);
			ctrlCustomPanel1.Controls.Add(rdoConnectWithFile);
			ctrlCustomPanel1.Controls.Add(txtConnectionSettingsFile);
			ctrlCustomPanel1.Controls.Add(bttnSelectFile);
			ctrlCustomPanel1.Controls.Add(rdoConnectFromInput);
			ctrlCustomPanel1.Controls.Add(lblServerName);
			ctrlCustomPanel1.Controls.Add(txtServerName);
			ctrlCustomPanel1.Controls.Add(lblServerPassword);
			ctrlCustomPanel1.Controls.Add(txtServerPassword);
			ctrlCustomPanel1.Controls.Add(lblStatus);
			ctrlCustomPanel1.Controls.Add(linkNeedHelp);
			ctrlCustomPanel1.Controls.Add(linkConnectLocally);
			ctrlCustomPanel1.Controls.Add(bttnConnect);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// picLogo
			// 
			picLogo.BackColor = Color.White;
			picLogo.Image = Properties.Resources.LogoWithText_200x77;
			picLogo.Location = new Point(90, 25);
			picLogo.Name = "picLogo";
			picLogo.Size = new Size(200, 77);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabStop = false;
			// 
			// lblIntro
			// 
			ScreenStyle.Label(lblIntro, "lblIntro", "Connect to the computer that is set up as the server.", new Point(30, 115), new Size(320, 30));
			// 
			// rdoConnectWithFile
			// 
			ScreenStyle.Option(rdoConnectWithFile, "rdoConnectWithFile", "Use a connection settings file", new Point(30, 150), new Size(320, 20));
			rdoConnectWithFile.TabIndex = 0;
			rdoConnectWithFile.CheckedChanged += rdoConnectWithFile_CheckedChanged;
			// 
			// txtConnectionSettingsFile
			// 
			ScreenStyle.TextBox(txtConnectionSettingsFile, "txtConnectionSettingsFile", new Point(48, 175), 220);
			txtConnectionSettingsFile.TabIndex = 1;
			txtConnectionSettingsFile.TextChanged += txtConnectionSettingsFile_TextChanged;
			// 
			// bttnSelectFile
			// 
			ScreenStyle.Button(bttnSelectFile, "bttnSelectFile", "&Browse...", new Point(275, 174));
			bttnSelectFile.TabIndex = 2;
			bttnSelectFile.Click += bttnSelectFile_Click;
			// 
			// rdoConnectFromInput
			// 
			ScreenStyle.Option(rdoConnectFromInput, "rdoConnectFromInput", "Enter the server's name and password", new Point(30, 210), new Size(320, 20));
			rdoConnectFromInput.TabIndex = 3;
			rdoConnectFromInput.CheckedChanged += rdoConnectFromInput_CheckedChanged;
			// 
			// lblServerName
			// 
			ScreenStyle.Label(lblServerName, "lblServerName", "Server name", new Point(48, 240), new Size(110, 15));
			// 
			// txtServerName
			// 
			ScreenStyle.TextBox(txtServerName, "txtServerName", new Point(165, 236), 185);
			txtServerName.TabIndex = 4;
			txtServerName.TextChanged += txtServerName_TextChanged;
			// 
			// lblServerPassword
			// 
			ScreenStyle.Label(lblServerPassword, "lblServerPassword", "Server password", new Point(48, 270), new Size(110, 15));
			// 
			// txtServerPassword
			// 
			ScreenStyle.TextBox(txtServerPassword, "txtServerPassword", new Point(165, 266), 185);
			txtServerPassword.TabIndex = 5;
			txtServerPassword.UseSystemPasswordChar = true;
			txtServerPassword.TextChanged += txtServerPassword_TextChanged;
			// 
			// lblStatus
			// 
			ScreenStyle.Label(lblStatus, "lblStatus", string.Empty, new Point(30, 300), new Size(320, 32));
			lblStatus.Visible = false;
			// 
			// linkNeedHelp
			// 
			ScreenStyle.Link(linkNeedHelp, "linkNeedHelp", "Need help?", new Point(30, 335), new Size(320, 15));
			linkNeedHelp.TabIndex = 8;
			linkNeedHelp.Visible = false;
			linkNeedHelp.LinkClicked += linkNeedHelp_LinkClicked;
			// 
			// linkConnectLocally
			// 
			ScreenStyle.Link(linkConnectLocally, "linkConnectLocally", "Connect to the data on this computer instead", new Point(30, 355), new Size(320, 15));
			linkConnectLocally.TabIndex = 9;
			linkConnectLocally.Visible = false;
			linkConnectLocally.LinkClicked += linkConnectLocally_LinkClicked;
			// 
			// bttnConnect
			// 
			ScreenStyle.Button(bttnConnect, "bttnConnect", "&Connect", new Point(194, 395));
			bttnConnect.TabIndex = 6;
			bttnConnect.Click += bttnConnect_Click;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(275, 395));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 7;
			// 
			// ConnectToServerForm
			// 
			ScreenStyle.Dialog(this, "ConnectToServerForm", "Connect to Server", new Size(380, 440));
			AcceptButton = bttnConnect;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			ctrlCustomPanel1.ResumeLayout(false);
			ctrlCustomPanel1.PerformLayout();
			((ISupportInitialize)picLogo).EndInit();
			ResumeLayout(false);
		}
	}
}
