/*
 * Shows one merge-field row for each other account in the activation result, then runs the merges
 * the user filled in. RefreshToMergeAccts must run first to fill ctrlOtherAcctsPanel, because
 * CheckSkipMerge and HasMergePassword only scan that panel's rows.
 */
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.LocalWebServices;
using log4net;

namespace Renrenex.Rapid.Module {
	public partial class CtrlActivationWizardMergeAcct : UserControl {
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public CtrlActivationWizardMergeAcct() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Returns true to skip merging when no row is mergeable or the dialog returns Cancel.
		/// Otherwise it merges each mergeable row and returns false.
		/// </summary>
		public bool CheckSkipMerge() {
			if (!this.HasMergePassword()) return true;

			PopupDialogResult result = DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Question, "Yes", "No", "Merge accounts now?");
			if (result == PopupDialogResult.Cancel) return true;

			foreach (Control ctl in this.ctrlOtherAcctsPanel.Controls) {
				if (ctl is CtrlActivationMergeAcctFields) {
					CtrlActivationMergeAcctFields merger = (CtrlActivationMergeAcctFields) ctl;
					if (merger.IsMergeable()) merger.DoMerge();
				}
			}

			return false;
		}

		private bool HasMergePassword() {
			foreach (Control ctl in this.ctrlOtherAcctsPanel.Controls) {
				if (ctl is CtrlActivationMergeAcctFields) {
					CtrlActivationMergeAcctFields merger = (CtrlActivationMergeAcctFields) ctl;
					if (merger.IsMergeable()) return true;
				}
			}
			return false;
		}

		public void RefreshToMergeAccts() {
			string fromEmail = ActivationManager.Instance.inFlowAcctEmail;
			string fromPwd = ActivationManager.Instance.inFlowAcctPwd;

			V2WebAccountLicensesResult acctLicenseResult = ActivationManager.Instance.AcctResult;

			// Clearing first stops rows from an earlier refresh from piling up. An empty
			// OtherAccountsEmail leaves the panel empty.
			this.ctrlOtherAcctsPanel.Controls.Clear();
			foreach (string toEmail in acctLicenseResult.OtherAccountsEmail) {
				CtrlActivationMergeAcctFields merger = new CtrlActivationMergeAcctFields();
				merger.FromEmail = fromEmail;
				merger.FromPwd = fromPwd;
				merger.ToEmail = toEmail;

				merger.Dock = DockStyle.Top;
				this.ctrlOtherAcctsPanel.Controls.Add(merger);
			}
		}
	}
}
