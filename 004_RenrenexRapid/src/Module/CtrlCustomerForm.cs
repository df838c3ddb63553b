/*
 * Handles the customer detail form's toolbar and menu actions. It guards navigation with a
 * prompt-or-autosave check, opens the attachment dialog and relabels its button when that dialog
 * closes, and copies the current customer into a new customer record or a new vendor. It also
 * re-applies option-driven field visibility. Most handlers read the shared _Customer field.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
namespace Renrenex.Rapid.Module
{
	public partial class CtrlCustomerForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject {

		private void bttnPrint_Click(object sender, EventArgs e)
		{
			if (!this.bttnPrint.Enabled) return;
		}

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			this.InitCustomFields();
			ShowHidePurchasingFields();
		}

		public bool AllowNavigateAway()
		{
			// Passing true means unsaved new customers are prompted for too, not only existing
			// ones.
			return PromptOrAutoSave(this.ParentForm, true);
		}

		public bool PromptOrAutoSave(Form parentForm, bool autoSaveEvenForNew) {
			this.EndEditToDatabinding();
			// In the full listing no customer detail is shown, so there is nothing to save and
			// navigation is allowed.
			if (((CtrlCustomer)_ParentListing).NowShowing == ShowPanel.FullListing) {
				// caller is resetting -- no data object
				return true;
			}
			// A prompt appears only for a dirty customer with no data conflict whose version is
			// unset (MaxVersion <= 0) or is the latest. For example, Version 3 with MaxVersion 5
			// skips the prompt and allows navigation.
			if (_Customer != null && !(_Customer.IsNew && !autoSaveEvenForNew) && _Customer.IsDirty && !_Customer.HasDataConflict
				&& (_Customer.MaxVersion <= 0 || _Customer.Version == _Customer.MaxVersion)) {
				switch (UIHelper.PromptOrAutoSave(base.ParentForm, _Customer)) {
					case UIHelper.NavigationChoices.Save:
						// The save result decides whether navigation proceeds. Cancel or any other
						// choice keeps the user on the form.
						return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, this.SaveRecord());
					case UIHelper.NavigationChoices.DontSave:
						return true;
					case UIHelper.NavigationChoices.Cancel: // hit cancel in any dialog box
					default:
						return false;
				}
			}
			return true;
		}

		public object CurrentShowingId
		{
			get { return _CurrentShowingId; }
		}

		private void ctrlAddCustomFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			CtrlSettingCustomize ctrl = (CtrlSettingCustomize)FmSetting.Instance.ChangePage(FmSetting.Pages.Customize);
			ctrl.ChangeTab(CtrlSettingCustomize.Tab.Sales);
			FmSetting.Instance.ShowDialog(this.FindForm());
		}

		private void bttnAttachment_Click(object sender, EventArgs e)
		{
			if (!this.bttnAttachment.Enabled) return;
			try {
				using (FmAttachment fm = new FmAttachment(_Customer, _Customer.CustomerAttachmentList, Renrenex.Rapid.Base.ColorSchemeConstants.SalesModuleTheme, AccessRights.SALES_Customer_Edit))
				{
					// The handler runs after the dialog closes, so the button label reflects
					// attachments added or removed there.
					fm.FormClosed += new FormClosedEventHandler(FormClosedEventHandler_FormClosed);
					fm.ShowDialog(this.ParentForm);
				}
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private void FormClosedEventHandler_FormClosed(object sender, FormClosedEventArgs e)
		{
			RefreshAttachmentDisplay();
		}

		private void RefreshAttachmentDisplay()
		{
			int count = 0;
			// Pending UpdateAttachments take precedence over the stored list. Two pending items
			// give "Attachment (2)", and zero leaves the plain label.
			if (_Customer.UpdateAttachments != null)
			{
				count = _Customer.UpdateAttachments.Count;
			}
			else
			{
				count = _Customer.CustomerAttachmentList.Count;
			}
			this.bttnAttachment.Text = UILanguage.GetUpdatedResource("Attachment");
			if (count > 0) this.bttnAttachment.Text += " (" + count + ")";
		}

		private void addAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnAttachment_Click(sender, e);
		}

		private void copyCustomerMenuItem_Click(object sender, EventArgs e) {
			// Users without the customer edit right get no response at all.
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.SALES_Customer_Edit)) return;
			EndEditToDatabinding();
			// The reference is captured before NewRecord runs, so CloneFrom copies from that
			// object into whatever _Customer holds afterward.
			Customer sourceCustomer = this._Customer;
			if (sourceCustomer != null) {
				if (ParentListing.NewRecord() == NavigationResult.OK) {
					_Customer.CloneFrom(sourceCustomer);
					// The copy starts with a reset version and is forced active, whatever the
					// source's state.
					_Customer.ResetVersion();
					_Customer.IsActive = true;
					this.RebindCustomer(this._Customer);
					// Copying an untouched new record leaves the copy clean, so leaving it later
					// raises no save prompt.
					if (sourceCustomer.IsNew && !sourceCustomer.IsDirty) {
						_Customer.MarkAsClean();
					}
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer, UsageTracker.Action.Duplicate);
				}
			}
		}

		private void copyVendorMenuItem_Click(object sender, EventArgs e) {
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.SALES_Customer_Edit)) return;
			EndEditToDatabinding();
			Customer sourceCustomer = this._Customer;
			Vendor newVendor = Vendor.NewVendorFromCustomer(sourceCustomer);
			CtrlVendor ctrl = (CtrlVendor)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewVendor);
			// Layout is suspended while the panel switches and the vendor loads, then resumed
			// without forcing an immediate layout pass.
			ctrl.SuspendLayout();
			ctrl.Show(ShowPanel.PartialListingWithDetails);
			ctrl.ShowRecord(newVendor);
			ctrl.ResumeLayout(false);
		}

		private void bttnCopySplitButton_Click(object sender, EventArgs e)
		{
			// The drop-down opens only while the split button is enabled.
			if (this.bttnCopySplitButton.Enabled)
			{
				this.bttnCopySplitButton.ShowDropDown();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
