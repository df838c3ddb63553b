/*
 * Handles the vendor form's toolbar and menu actions: opening the attachment dialog, showing the
 * attachment count on its button, copying the vendor as a new vendor or as a new customer, and
 * disposal. Closing the attachment dialog fires a handler that rebuilds the button caption. Both
 * copy actions check the vendor edit right first. They then call EndEditToDatabinding so pending
 * edits reach _Vendor before it is read.
 */
using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlVendorForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject
    {
        private void bttnAttachment_Click(object sender, System.EventArgs e)
        {
            // The context menu item calls this handler directly, so a disabled button also blocks
            // the menu path.
            if (!bttnAttachment.Enabled)
                return;

            try
            {
                using (FmAttachment frm = new FmAttachment(_Vendor, _Vendor.VendorAttachmentList, ColorSchemeConstants.PurchasingModuleTheme, Security.AccessRights.PUR_Vendor_Edit))
                {
                    // The handler is attached before ShowDialog, which blocks, so the caption is
                    // rebuilt as soon as the dialog closes.
                    frm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormClosedEventHandler_FormClosed);
                    frm.ShowDialog(this.ParentForm);
                }
            }
            catch (System.Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        void FormClosedEventHandler_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            RefreshAttachmentDisplay();
        }

        private void RefreshAttachmentDisplay()
        {
            int attachCount = 0;
            // A non-null UpdateAttachments list is counted instead of VendorAttachmentList. With 3
            // items the caption becomes "Attachment (3)". With 0, the bare resource text stays.
            if (_Vendor.UpdateAttachments != null)
            {
                attachCount = _Vendor.UpdateAttachments.Count;
            }
            else
            {
                attachCount = _Vendor.VendorAttachmentList.Count;
            }
            bttnAttachment.Text = LanguageHelper.GetResource( "Attachment" );
            if ( attachCount > 0 )
                bttnAttachment.Text = bttnAttachment.Text + " (" + attachCount + ")";
        }

        private void addAttachmentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            bttnAttachment_Click(sender, e);
        }

        private void bttnExport_Click(object sender, System.EventArgs e)
        {
        }

        private void copyVendorMenuItem_Click( object sender, System.EventArgs e )
        {
            if ( !CurrentSession.AppPrincipal.HasAccess( Security.AccessRights.PUR_Vendor_Edit ) )
                return;

            EndEditToDatabinding();

            // After NewRecord, _Vendor is used as the new record, so this reference is what keeps
            // the source vendor reachable for CloneFrom.
            Vendor vendor_orig = _Vendor;
            if ( vendor_orig != null )
            {
                // If navigating to a new record does not return OK, nothing is copied or tracked.
                if ( this.ParentListing.NewRecord() == NavigationResult.OK )
                {
                    _Vendor.CloneFrom( vendor_orig );
                    _Vendor.ResetVersion();
                    _Vendor.IsActive = true;     // intentionally activate this "new copy".

                    RebindVendor( _Vendor );

                    // fix the bug where the original record is marked dirty when copying it as a new
                    // record.
                    if ( vendor_orig.IsNew && !vendor_orig.IsDirty )
                    {
                        _Vendor.MarkAsClean();
                    }
                    // The duplicate action is queued only after a successful copy.
                    UsageTracker.Instance.QueueUpPerformedAction( UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor, UsageTracker.Action.Duplicate );
                }
            }
        }

        private void copyCustomerMenuItem_Click( object sender, System.EventArgs e )
        {
            if ( !CurrentSession.AppPrincipal.HasAccess( Security.AccessRights.PUR_Vendor_Edit ) )
                return;

            this.EndEditToDatabinding();
            Vendor vendor_orig = _Vendor;

            // convert Vendor to Customer
            Customer customer = Customer.NewCustomerFromVendor( vendor_orig );

            // create New Customer window
            CtrlCustomer ctrlCustomer = ( CtrlCustomer )FmNewRootWindow.Instance.APIDoAction( FmNewRootWindow.SubmenuItem.S_NewCustomer );

            // Layout is suspended while the panel is shown and the customer is loaded.
            // ResumeLayout(false) then resumes without forcing an immediate layout pass.
            ctrlCustomer.SuspendLayout();
            ctrlCustomer.Show( ShowPanel.PartialListingWithDetails );
            ctrlCustomer.ShowRecord( customer );
            ctrlCustomer.ResumeLayout( false );
        }

        private void bttnCopySplitButton_ButtonClick( object sender, System.EventArgs e )
        {
            if ( !CurrentSession.AppPrincipal.HasAccess( Security.AccessRights.PUR_Vendor_Edit ) )
                return;
            // Clicking the main part of the split button only opens the drop-down, so the copy
            // target is always chosen from the menu items.
            bttnCopySplitButton.ShowDropDown();
        }

        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
