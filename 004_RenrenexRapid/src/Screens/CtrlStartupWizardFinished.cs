/*
 * Binds name, e-mail and an updates check box to a registration object supplied by the caller. It
 * keeps a reference to that object so defaults can be filled in later. The usage-reports check box
 * is not bound; its state is read and written through AllowUsageStats.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The last step of the start-up wizard: the user may register a name and e-mail to hear of
	/// updates, bound to the wizard's copy of the registration, and may allow anonymous usage
	/// reports. Finish saves them with the rest.
	/// </summary>
	public class CtrlStartupWizardFinished : UserControl
	{
		private inFlowRegistration _Registration;

		private IContainer components;
		public BindingSource inFlowRegistrationBindingSource;
		private CtrlCustomPanel ctrlStepPanel;
		private CheckBox chkAllowUsageStats;

		public CtrlStartupWizardFinished()
		{
			InitializeComponent();
		}

		public inFlowRegistration inFlowRegistrationToBind
		{
			set
			{
				_Registration = value;
				inFlowRegistrationBindingSource.DataSource = value;
				inFlowRegistrationBindingSource.ResetBindings(false);
			}
		}

		public bool AllowUsageStats
		{
			get { return chkAllowUsageStats.Checked; }
			set { chkAllowUsageStats.Checked = value; }
		}

		/// <summary>
		/// Offers the company name and e-mail for a registration that has none yet.
		/// </summary>
		public void SetRegistrationInfoIfNeeded(string name, string email)
		{
			// Does nothing until a registration has been bound through inFlowRegistrationToBind.
			if (_Registration == null)
			{
				return;
			}
			// Only empty fields are filled, so anything the user already typed is kept.
			// ResetBindings then shows the new values in the text boxes.
			if (string.IsNullOrEmpty(_Registration.ContactName))
			{
				_Registration.ContactName = name;
			}
			if (string.IsNullOrEmpty(_Registration.Email))
			{
				_Registration.Email = email;
			}
			inFlowRegistrationBindingSource.ResetBindings(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			inFlowRegistrationBindingSource = new BindingSource(components);
			ctrlStepPanel = SettingPageLayout.NewStepPanel();
			chkAllowUsageStats = new CheckBox();
			((ISupportInitialize)inFlowRegistrationBindingSource).BeginInit();
			ctrlStepPanel.SuspendLayout();
			SuspendLayout();

			inFlowRegistrationBindingSource.DataSource = typeof(inFlowRegistration);

			SettingPageLayout.AddStepHeader(ctrlStepPanel, "You're all set!", "Click Finish to save your answers.  Leave your name and e-mail to hear about updates; leave the e-mail empty to skip this.");
			SettingPageLayout.AddTextBox(ctrlStepPanel, inFlowRegistrationBindingSource, "ContactName", "Your name", 15, 110, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, inFlowRegistrationBindingSource, "Email", "E-mail", 15, 140, 280);
			SettingPageLayout.AddCheckBox(ctrlStepPanel, inFlowRegistrationBindingSource, "SendUpdates", "Send me news of updates", 15 + SettingPageLayout.LabelWidth, 170, 280);
			ScreenStyle.Option(chkAllowUsageStats, "chkAllowUsageStats", "Send anonymous usage reports to help improve the program", new Point(15, 215), new Size(450, 20));
			chkAllowUsageStats.TabIndex = ctrlStepPanel.Controls.Count;
			ctrlStepPanel.Controls.Add(chkAllowUsageStats);

			Controls.Add(ctrlStepPanel);
			Name = "CtrlStartupWizardFinished";
			Size = new Size(486, 532);
			((ISupportInitialize)inFlowRegistrationBindingSource).EndInit();
			ctrlStepPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
