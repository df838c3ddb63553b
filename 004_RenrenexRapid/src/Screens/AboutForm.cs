/*
 * Fills the About dialog from an AboutFormViewModel that AboutFormPresenter passes in through
 * SetupDataSources, and hands clicks on the update button, the what's-new link and the logo to the
 * presenter. Every PropertyChanged on the view model redraws all the controls at once. The beta
 * checkbox is the only control that writes back to the view model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Shows the licensed and current edition and version, checks for updates and keeps the
	/// beta-updates choice; AboutFormPresenter does the work.
	/// </summary>
	public class AboutForm : FormWithFormClicked, IAboutForm
	{
		private AboutFormPresenter _presenter;
		private AboutFormViewModel _viewModel;
		/// <summary>
		/// True only while UpdateControlsFromViewModel runs. Setting chkCheckForBeta.Checked there
		/// raises CheckedChanged, and this flag keeps that echo from being written back to the view
		/// model.
		/// </summary>
		private bool _updatingControls;

		private CtrlCustomPanel ctrlCustomPanel1;
		private PictureBox picLogo;
		private Label lblLicensedEdition;
		private Label lblCurrentEdition;
		private Label lblStatus;
		private CheckBox chkCheckForBeta;
		private LinkLabel linkWhatsNew;
		private CtrlStyledButton bttnCheckForUpdates;
		private CtrlStyledButton bttnClose;

		public AboutForm()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			_presenter = new AboutFormPresenter(this);
		}

		void IAboutForm.SetupDataSources(AboutFormViewModel viewModel)
		{
			// Unhooks any earlier view model so it no longer redraws this form, then fills the
			// controls at once rather than waiting for the first change.
			if (_viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			_viewModel = viewModel;
			_viewModel.PropertyChanged += ViewModel_PropertyChanged;
			UpdateControlsFromViewModel();
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateControlsFromViewModel();
		}

		private void UpdateControlsFromViewModel()
		{
			_updatingControls = true;
			try
			{
				lblLicensedEdition.Text = _viewModel.LicensedEdition;
				lblCurrentEdition.Text = _viewModel.CurrentEdition;
				lblCurrentEdition.Visible = _viewModel.ShowCurrentEdition;
				lblStatus.Text = _viewModel.StatusMessage;
				lblStatus.Visible = _viewModel.ShowStatusMessage;
				chkCheckForBeta.Checked = _viewModel.CheckForBeta;
				// One flag turns off the checkbox and both buttons together; the what's-new link
				// and the logo stay clickable.
				chkCheckForBeta.Enabled = _viewModel.EnableInteraction;
				bttnCheckForUpdates.Enabled = _viewModel.EnableInteraction;
				bttnClose.Enabled = _viewModel.EnableInteraction;
			}
			finally
			{
				_updatingControls = false;
			}
		}

		private void chkCheckForBeta_CheckedChanged(object sender, EventArgs e)
		{
			if (!_updatingControls && _viewModel != null)
			{
				_viewModel.CheckForBeta = chkCheckForBeta.Checked;
			}
		}

		private void bttnCheckForUpdates_Click(object sender, EventArgs e)
		{
			// The finally block puts the default cursor back even when CheckForUpdates throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				_presenter.CheckForUpdates();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void linkWhatsNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_presenter.WhatsNew_Clicked();
		}

		private void picLogo_Click(object sender, EventArgs e)
		{
			_presenter.Logo_Clicked();
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribing stops a longer-lived view model from keeping a reference to this
			// disposed form and calling into it.
			if (disposing && _viewModel != null)
			{
				_viewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			picLogo = new PictureBox();
			lblLicensedEdition = new Label();
			lblCurrentEdition = new Label();
			lblStatus = new Label();
			chkCheckForBeta = new CheckBox();
			linkWhatsNew = new LinkLabel();
			bttnCheckForUpdates = new CtrlStyledButton();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			((ISupportInitialize)picLogo).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(350, 330));
			ctrlCustomPanel1.Controls.Add(picLogo);
			ctrlCustomPanel1.Controls.Add(lblLicensedEdition);
			ctrlCustomPanel1.Controls.Add(lblCurrentEdition);
			ctrlCustomPanel1.Controls.Add(lblStatus);
			ctrlCustomPanel1.Controls.Add(chkCheckForBeta);
			ctrlCustomPanel1.Controls.Add(linkWhatsNew);
			ctrlCustomPanel1.Controls.Add(bttnCheckForUpdates);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// picLogo
			// 
			picLogo.BackColor = Color.White;
			picLogo.Cursor = Cursors.Hand;
			picLogo.Image = Properties.Resources.LogoWithText_200x77;
			picLogo.Location = new Point(75, 30);
			picLogo.Name = "picLogo";
			picLogo.Size = new Size(200, 77);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabStop = false;
			picLogo.Click += picLogo_Click;
			// 
			// lblLicensedEdition
			// 
			ScreenStyle.Label(lblLicensedEdition, "lblLicensedEdition", string.Empty, new Point(30, 125), new Size(290, 18));
			lblLicensedEdition.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblCurrentEdition
			// 
			ScreenStyle.Label(lblCurrentEdition, "lblCurrentEdition", string.Empty, new Point(30, 145), new Size(290, 18));
			lblCurrentEdition.TextAlign = ContentAlignment.MiddleCenter;
			lblCurrentEdition.Visible = false;
			// 
			// lblStatus
			// 
			ScreenStyle.Label(lblStatus, "lblStatus", string.Empty, new Point(30, 215), new Size(290, 32));
			lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			lblStatus.Visible = false;
			// 
			// chkCheckForBeta
			// 
			ScreenStyle.Option(chkCheckForBeta, "chkCheckForBeta", "Include beta versions in update checks", new Point(30, 250), new Size(300, 20));
			chkCheckForBeta.TabIndex = 2;
			chkCheckForBeta.CheckedChanged += chkCheckForBeta_CheckedChanged;
			// 
			// linkWhatsNew
			// 
			ScreenStyle.Link(linkWhatsNew, "linkWhatsNew", "What's new in this version", new Point(100, 175), new Size(200, 16));
			linkWhatsNew.TabIndex = 3;
			linkWhatsNew.LinkClicked += linkWhatsNew_LinkClicked;
			// 
			// bttnCheckForUpdates
			// 
			ScreenStyle.Button(bttnCheckForUpdates, "bttnCheckForUpdates", "Check for &Updates", new Point(114, 285));
			bttnCheckForUpdates.OverriddenSize = new Size(130, 21);
			bttnCheckForUpdates.Size = new Size(130, 21);
			bttnCheckForUpdates.TabIndex = 0;
			bttnCheckForUpdates.Click += bttnCheckForUpdates_Click;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(250, 285));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 1;
			// 
			// AboutForm
			// 
			ScreenStyle.Dialog(this, "AboutForm", "About", new Size(350, 330));
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			((ISupportInitialize)picLogo).EndInit();
			ResumeLayout(false);
		}
	}
}
