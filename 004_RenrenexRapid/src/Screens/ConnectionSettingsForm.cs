/*
 * Shows the current server's name and password read-only and offers four actions as links: export,
 * change connection, disconnect and return to single-user mode. ConnectionSettingsFormPresenter
 * gets OnLoad when the form loads and does the export, disconnect and mode switch. It calls back
 * through IConnectionSettingsForm for file paths, warnings, errors and hiding windows. The view
 * model drives the controls as on the connect screen, and the show-password checkbox is the only
 * control that writes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Shows the server this copy is connected to, and lets the user export it to a connection
	/// settings file, connect to another server, disconnect, or turn this server back to
	/// single-user mode; ConnectionSettingsFormPresenter does the work.
	/// </summary>
	public class ConnectionSettingsForm : FormWithFormClicked, IConnectionSettingsForm
	{
		private ConnectionSettingsFormPresenter _presenter;
		private ConnectionSettingsViewModel _viewModel;
		/// <summary>
		/// Set while the controls are filled from the view model, so the checkbox's CheckedChanged
		/// does not write the same value back.
		/// </summary>
		private bool _updatingControls;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		private Label lblServerName;
		private CtrlStyledTextBox txtServerName;
		private Label lblServerPassword;
		private CtrlStyledTextBox txtServerPassword;
		private CheckBox chkShowPassword;
		private LinkLabel linkExport;
		private LinkLabel linkChangeConnection;
		private LinkLabel linkDisconnect;
		private LinkLabel linkSingleUser;
		private CtrlStyledButton bttnClose;

		public ConnectionSettingsForm()
		{
			InitializeComponent();
			_presenter = new ConnectionSettingsFormPresenter(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			SuspendLayout();
			base.OnLoad(e);
			_presenter.OnLoad();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		#region IConnectionSettingsForm

		void IConnectionSettingsForm.SetupDataSources(ConnectionSettingsViewModel viewModel)
		{
			if (_viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			_viewModel = viewModel;
			_viewModel.PropertyChanged += ViewModel_PropertyChanged;
			UpdateControlsFromViewModel();
		}

		string IConnectionSettingsForm.GetExportFilePath()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = LanguageHelper.GetResource("Connection settings") + " (*.ifc)|*.ifc";
				dialog.DefaultExt = "ifc";
				// Proposes the presenter's default name; DefaultExt adds .ifc when the user types
				// a name without an extension.
				dialog.FileName = _presenter.DefaultExportFileName;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					return dialog.FileName;
				}
			}
			// Null means the dialog was cancelled, and callers must check for it.
			return null;
		}

		bool IConnectionSettingsForm.ShowWarning(string msg)
		{
			// Returns true for any result except Cancel, so any other button counts as going
			// ahead. The message is a resource key that is translated here.
			return DlgPopupDialog.ShowDialog(this, PopupDialogType.Warning, LanguageHelper.GetResource(msg)) != PopupDialogResult.Cancel;
		}

		void IConnectionSettingsForm.ShowError(string msg)
		{
			DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, LanguageHelper.GetResource(msg));
		}

		/// <summary>
		/// Hides this form and opens the connect-to-server screen in its place; this form closes
		/// with that screen's result.
		/// </summary>
		public void ChangeToConnectToServerScreen()
		{
			// Hiding first leaves only the new dialog on screen. The dialog is shown over this
			// form's owner because this form is no longer visible.
			Hide();
			using (ConnectToServerForm frm = new ConnectToServerForm())
			{
				DialogResult = frm.ShowDialog(Owner);
			}
		}

		void IConnectionSettingsForm.HideAllWindows()
		{
			// Copies Application.OpenForms into a list first, so the loop does not walk a
			// collection that hiding forms may change.
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				forms.Add(form);
			}
			foreach (Form form in forms)
			{
				form.Hide();
			}
		}

		#endregion

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateControlsFromViewModel();
		}

		private void UpdateControlsFromViewModel()
		{
			if (_viewModel == null)
			{
				return;
			}
			_updatingControls = true;
			try
			{
				txtServerName.Text = _viewModel.ServerName;
				txtServerPassword.Text = _viewModel.ServerPassword;
				// The password mask follows UsePasswordChars, not the checkbox directly; ticking
				// the box only sets ShowPassword, and the view model decides what changes.
				txtServerPassword.UseSystemPasswordChar = _viewModel.UsePasswordChars;
				chkShowPassword.Checked = _viewModel.ShowPassword;
				chkShowPassword.Visible = _viewModel.DisplayShowPassword;
				linkSingleUser.Visible = _viewModel.ShowDisableMultiUserMode;
			}
			finally
			{
				_updatingControls = false;
			}
		}

		private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null)
			{
				_viewModel.ShowPassword = chkShowPassword.Checked;
			}
		}

		private void linkExport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Any exception from the export goes to the standard exception handler instead of
			// leaving the click handler.
			try
			{
				_presenter.SaveConnectionSettings();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private void linkChangeConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Handled in the form, not the presenter; this form's DialogResult then comes from the
			// connect screen.
			ChangeToConnectToServerScreen();
		}

		private void linkDisconnect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.Disconnect();
		}

		private void linkSingleUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.SwitchToSingleUserMode();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The name and password boxes are read-only and skipped by Tab. The show-password box and
		/// the single-user link start hidden until the view model shows them.
		/// </summary>
		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			lblServerName = new Label();
			txtServerName = new CtrlStyledTextBox();
			lblServerPassword = new Label();
			txtServerPassword = new CtrlStyledTextBox();
			chkShowPassword = new CheckBox();
			linkExport = new LinkLabel();
			linkChangeConnection = new LinkLabel();
			linkDisconnect = new LinkLabel();
			linkSingleUser = new LinkLabel();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 330));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(lblServerName);
			ctrlCustomPanel1.Controls.Add(txtServerName);
			ctrlCustomPanel1.Controls.Add(lblServerPassword);
			ctrlCustomPanel1.Controls.Add(txtServerPassword);
			ctrlCustomPanel1.Controls.Add(chkShowPassword);
			ctrlCustomPanel1.Controls.Add(linkExport);
			ctrlCustomPanel1.Controls.Add(linkChangeConnection);
			ctrlCustomPanel1.Controls.Add(linkDisconnect);
			ctrlCustomPanel1.Controls.Add(linkSingleUser);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			ScreenStyle.Label(lblTitle, "lblTitle", "This computer is connected to the following server.", new Point(30, 25), new Size(320, 32));
			// 
			// lblServerName
			// 
			ScreenStyle.Label(lblServerName, "lblServerName", "Server name", new Point(30, 70), new Size(120, 15));
			// 
			// txtServerName
			// 
			ScreenStyle.TextBox(txtServerName, "txtServerName", new Point(160, 66), 190);
			txtServerName.ReadOnly = true;
			txtServerName.TabStop = false;
			// 
			// lblServerPassword
			// 
			ScreenStyle.Label(lblServerPassword, "lblServerPassword", "Server password", new Point(30, 100), new Size(120, 15));
			// 
			// txtServerPassword
			// 
			ScreenStyle.TextBox(txtServerPassword, "txtServerPassword", new Point(160, 96), 190);
			txtServerPassword.ReadOnly = true;
			txtServerPassword.TabStop = false;
			txtServerPassword.UseSystemPasswordChar = true;
			// 
			// chkShowPassword
			// 
			ScreenStyle.Option(chkShowPassword, "chkShowPassword", "Show password", new Point(160, 122), new Size(190, 20));
			chkShowPassword.TabIndex = 2;
			chkShowPassword.Visible = false;
			chkShowPassword.CheckedChanged += chkShowPassword_CheckedChanged;
			// 
			// linkExport
			// 
			ScreenStyle.Link(linkExport, "linkExport", "Export a connection settings file for other computers", new Point(30, 160), new Size(320, 16));
			linkExport.TabIndex = 3;
			linkExport.LinkClicked += linkExport_LinkClicked;
			// 
			// linkChangeConnection
			// 
			ScreenStyle.Link(linkChangeConnection, "linkChangeConnection", "Connect to a different server", new Point(30, 185), new Size(320, 16));
			linkChangeConnection.TabIndex = 4;
			linkChangeConnection.LinkClicked += linkChangeConnection_LinkClicked;
			// 
			// linkDisconnect
			// 
			ScreenStyle.Link(linkDisconnect, "linkDisconnect", "Disconnect and use the data on this computer", new Point(30, 210), new Size(320, 16));
			linkDisconnect.TabIndex = 5;
			linkDisconnect.LinkClicked += linkDisconnect_LinkClicked;
			// 
			// linkSingleUser
			// 
			ScreenStyle.Link(linkSingleUser, "linkSingleUser", "Change this server back to single-user mode", new Point(30, 235), new Size(320, 16));
			linkSingleUser.TabIndex = 6;
			linkSingleUser.Visible = false;
			linkSingleUser.LinkClicked += linkSingleUser_LinkClicked;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(275, 285));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 7;
			// 
			// ConnectionSettingsForm
			// 
			ScreenStyle.Dialog(this, "ConnectionSettingsForm", "Connection Settings", new Size(380, 330));
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ctrlCustomPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
