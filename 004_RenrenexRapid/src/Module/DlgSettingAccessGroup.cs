/*
 * Lets the user edit one access group: a name bound through accessGroupBindingSource and a set of
 * View/Edit access rights, each shown as a checkbox. A ShowDialog overload loads an existing group
 * or creates a new one, then InitUIForAccessGroup ticks the box for every stored right. While the
 * dialog is open, the CheckedChanged handlers keep dependent boxes consistent: an Edit box needs
 * its View box, and Cost Info and Restore/Reset need their parent rights. On save,
 * getAccessRightsListFromUI turns the ticked boxes back into a list, and SaveAccessGroup saves a
 * clone of the group and rebinds the result. The owning FmSetting listing is then refreshed and
 * the dialog closes, unless the current edition is DataFiller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    public partial class DlgSettingAccessGroup: IControlByEdition
    {
        /// <summary>
        /// One logger for the class, named after the declaring type; used only to record failures
        /// when refreshing the owner's listing after a save.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The group the form is bound to. SaveAccessGroup replaces it with the object returned by
        /// Save, so after a save it is no longer the instance that was loaded.
        /// </summary>
        private AccessGroup accessGroup;
        /// <summary>
        /// The settings form that opened this dialog. It is the dialog's owner, and its access
        /// group listing is refreshed after a successful save.
        /// </summary>
        private FmSetting fmSetting;

        public DlgSettingAccessGroup()
        {
            InitializeComponent();

            // Registers the form with EditionControlsManager. The form takes part through the
            // IControlByEdition members RefreshUIFromEdition and IsDisposed.
            EditionControlsManager.Instance.RegisterEditionControls(this);
        }

        /// <summary>
        /// Opens the dialog modally for an existing group, fetched by id. The owner and group are
        /// set, and the checkboxes filled, before the base ShowDialog blocks.
        /// </summary>
        public void ShowDialog(FmSetting fmSetting, int accessGroupId)
        {
            this.fmSetting = fmSetting;
            this.accessGroup = AccessGroup.GetAccessGroup(accessGroupId);
            this.InitUIForAccessGroup();
            base.ShowDialog(fmSetting);
        }

        /// <summary>
        /// Opens the dialog modally for a group created by AccessGroup.NewAccessGroup.
        /// SaveAccessGroup later sees IsNew on it and calls Save() rather than Save(true).
        /// </summary>
        public void ShowDialog(FmSetting fmSetting)
        {
            this.fmSetting = fmSetting;
            this.accessGroup = AccessGroup.NewAccessGroup();
            this.InitUIForAccessGroup();
            base.ShowDialog(fmSetting);
        }

        /// <summary>
        /// Binds the group to the form and ticks one checkbox per stored right. It only sets boxes
        /// to true, so it relies on the boxes starting unchecked. Because ticking a box can run its
        /// CheckedChanged handler, dependent boxes may be ticked too. For example, a stored
        /// SALES_SalesOrder_Edit without SALES_SalesOrder_View also ticks the Sales Order View box,
        /// and a later save then stores both rights.
        /// </summary>
        private void InitUIForAccessGroup()
        {
            accessGroupBindingSource.DataSource = accessGroup;
            List<AccessRights> accessRightsList = accessGroup.AccessRights;
            foreach (AccessRights ar in accessRightsList)
            {
                switch (ar)
                {
                    case AccessRights.SALES_SalesOrder_View:
                        ctrlSalesOrder_View.Checked = true;
                        break;
                    case AccessRights.SALES_SalesOrder_Edit:
                        ctrlSalesOrder_Edit.Checked = true;
                        break;
                    case AccessRights.SALES_Customer_View:
                        ctrlCustomer_View.Checked = true;
                        break;
                    case AccessRights.SALES_Customer_Edit:
                        ctrlCustomer_Edit.Checked = true;
                        break;

                    case AccessRights.PUR_PurchaseOrder_View:
                        ctrlPurchaseOrder_View.Checked = true;
                        break;
                    case AccessRights.PUR_PurchaseOrder_Edit:
                        ctrlPurchaseOrder_Edit.Checked = true;
                        break;
                    case AccessRights.PUR_Vendor_View:
                        ctrlVendor_View.Checked = true;
                        break;
                    case AccessRights.PUR_Vendor_Edit:
                        ctrlVendor_Edit.Checked = true;
                        break;

                    case AccessRights.INV_ReorderStock_Edit:
                        ctrlReorderStock_Edit.Checked = true;
                        break;

                    case AccessRights.INV_CountSheet_View:
                        ctrlCountStock_View.Checked = true;
                        break;
                    case AccessRights.INV_CountSheet_Edit:
                        ctrlCountStock_Edit.Checked = true;
                        break;

                    case AccessRights.INV_TransferStock_Edit:
                        ctrlTransferStock_Edit.Checked = true;
                        break;

                    case AccessRights.INV_AdjustStock_Edit:
                        ctrlAdjustStock_Edit.Checked = true;
                        break;

                    case AccessRights.INV_CurrentStock_View:
                        ctrlCurrentStock_View.Checked = true;
                        break;

                    case AccessRights.INV_History_View:
                        ctrlHistory_View.Checked = true;
                        break;

                    case AccessRights.INV_Product_View:
                        ctrlProduct_View.Checked = true;
                        break;
                    case AccessRights.INV_Product_Edit:
                        ctrlProduct_Edit.Checked = true;
                        break;

                    case AccessRights.INV_CostInfo_View:
                        ctrlCostInfo_View.Checked = true;
                        break;
                    case AccessRights.INV_CostInfo_Edit:
                        ctrlCostInfo_Edit.Checked = true;
                        break;

                    case AccessRights.INV_ProductCategory_View:
                        ctrlProductCategory_View.Checked = true;
                        break;
                    case AccessRights.INV_ProductCategory_Edit:
                        ctrlProductCategory_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_Company_View:
                        ctrlCompany_View.Checked = true;
                        break;
                    case AccessRights.SETG_Company_Edit:
                        ctrlCompany_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_Import_Edit:
                        ctrlImport_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_Export_Edit:
                        ctrlExport_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_Backup_Edit:
                        ctrlBackup_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_RestoreReset_Edit:
                        ctrlRestoreReset_Edit.Checked = true;
                        break;

                    case AccessRights.SETG_Customization_View:
                        ctrlCustomization_View.Checked = true;
                        break;
                    case AccessRights.SETG_Customization_Edit:
                        ctrlCustomization_Edit.Checked = true;
                        break;

                    case AccessRights.RPT_Reports_View:
                        ctrlReports_View.Checked = true;
                        break;
                    case AccessRights.RPT_CustomizeReports_Edit:
                        ctrlCustomizeReports_Edit.Checked = true;
                        break;
                    // Any right in the list that has no checkbox here is passed to
                    // ApplicationFlowException.ThrowNewApplicationFlowException rather than being
                    // ignored.
                    default:
                        ApplicationFlowException.ThrowNewApplicationFlowException("Cannot find the Access Right type.");
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the group, then refreshes the owner's listing and closes. If the save returns
        /// NotSaved, the dialog stays open so the user can correct the input.
        /// </summary>
        private void bttnSave_Click(object sender, EventArgs e)
        {
            // In the DataFiller edition the button does nothing: no save and no close.
            // RefreshUIFromEdition shows the No cursor over this button in that edition.
            if (CurrentSession.EditionCurrent == EnumEdition.Enums.DataFiller)
            {
                return;
            }
            BaseUserControl.SaveStatus status = this.SaveAccessGroup();
            if (status == BaseUserControl.SaveStatus.NoChange || status == BaseUserControl.SaveStatus.ChangedAndSaved)
            {
                try
                {
                    // A failure while refreshing the listing is only logged, so a group that has
                    // already been saved still closes the dialog.
                    fmSetting.RefreshAccessGroupListing();
                }
                catch(Exception up) 
                {
                    log.Error("Error refreshing the Access Group listing after saving", up);
                }
                this.Close();
            }

        }

        /// <summary>
        /// Pushes pending UI edits into the group, saves a clone, and rebinds the saved result. It
        /// returns ChangedAndSaved on success and NotSaved if anything throws; it never returns
        /// NoChange, although bttnSave_Click also accepts that value.
        /// </summary>
        public BaseUserControl.SaveStatus SaveAccessGroup()
        {
            // Commits any value still being typed in a bound control, such as the template name,
            // before the binding source is ended.
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus currSaveStatus = BaseUserControl.SaveStatus.NotSaved;

            // List-changed events are suppressed while the bound object is updated and replaced.
            // The finally block turns them back on even when the save fails.
            accessGroupBindingSource.RaiseListChangedEvents = false;
            accessGroupBindingSource.EndEdit();
            // The rights come from the checkboxes, not from the binding, so they are rebuilt as a
            // fresh list on every save.
            accessGroup.AccessRights = getAccessRightsListFromUI();

            try
            {
                // The clone is what gets saved. If Save throws, accessGroup still refers to the
                // unsaved object with the user's edits, and the form stays bound to it.
                AccessGroup accessGroupClone = accessGroup.Clone();

                if (accessGroup.IsNew == true)
                {
                    accessGroup = accessGroupClone.Save();
                }
                else
                {
                    accessGroup = accessGroupClone.Save(true);
                }

                // Rebinds to the object returned by Save so the form shows the stored state.
                accessGroupBindingSource.DataSource = accessGroup;
                currSaveStatus = BaseUserControl.SaveStatus.ChangedAndSaved;
            }
            catch(Exception ea)
            {
                // The exception is handed to the standard handler along with the group, and
                // currSaveStatus stays NotSaved.
                StandardExceptionHandler.PublicInstance.HandleException(ea, accessGroup);
            }
            finally
            {
                accessGroupBindingSource.RaiseListChangedEvents = true;
                // Passing false refreshes the bound values without re-reading the property schema.
                accessGroupBindingSource.ResetBindings(false);
            }

            return currSaveStatus;
        }

        /// <summary>
        /// Builds the rights list from the checkboxes in a fixed order, adding each ticked box's
        /// right once. With nothing ticked it returns an empty list.
        /// </summary>
        private List<AccessRights> getAccessRightsListFromUI()
        {
            List<AccessRights> accessRightsList = new List<AccessRights>();
            if (ctrlSalesOrder_View.Checked == true) { accessRightsList.Add(AccessRights.SALES_SalesOrder_View); }
            if (ctrlSalesOrder_Edit.Checked == true) { accessRightsList.Add(AccessRights.SALES_SalesOrder_Edit); }
            if (ctrlCustomer_View.Checked == true) { accessRightsList.Add(AccessRights.SALES_Customer_View); }
            if (ctrlCustomer_Edit.Checked == true) { accessRightsList.Add(AccessRights.SALES_Customer_Edit); }

            if (ctrlPurchaseOrder_View.Checked == true) { accessRightsList.Add(AccessRights.PUR_PurchaseOrder_View); }
            if (ctrlPurchaseOrder_Edit.Checked == true) { accessRightsList.Add(AccessRights.PUR_PurchaseOrder_Edit); }
            if (ctrlVendor_View.Checked == true) { accessRightsList.Add(AccessRights.PUR_Vendor_View); }
            if (ctrlVendor_Edit.Checked == true) { accessRightsList.Add(AccessRights.PUR_Vendor_Edit); }

            if (ctrlReorderStock_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_ReorderStock_Edit); }

            // The Count Stock boxes map to the INV_CountSheet rights, the same pairing that
            // InitUIForAccessGroup uses.
            if (ctrlCountStock_View.Checked == true) { accessRightsList.Add(AccessRights.INV_CountSheet_View); }
            if (ctrlCountStock_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_CountSheet_Edit); }

            if (ctrlAdjustStock_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_AdjustStock_Edit); }

            if (ctrlTransferStock_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_TransferStock_Edit); }

            if (ctrlCurrentStock_View.Checked == true) { accessRightsList.Add(AccessRights.INV_CurrentStock_View); }

            if (ctrlHistory_View.Checked == true) { accessRightsList.Add(AccessRights.INV_History_View); }

            if (ctrlProduct_View.Checked == true) { accessRightsList.Add(AccessRights.INV_Product_View); }
            if (ctrlProduct_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_Product_Edit); }

            if (ctrlCostInfo_View.Checked == true) { accessRightsList.Add(AccessRights.INV_CostInfo_View); }
            if (ctrlCostInfo_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_CostInfo_Edit); }

            if (ctrlProductCategory_View.Checked == true) { accessRightsList.Add(AccessRights.INV_ProductCategory_View); }
            if (ctrlProductCategory_Edit.Checked == true) { accessRightsList.Add(AccessRights.INV_ProductCategory_Edit); }

            if (ctrlCompany_View.Checked == true) { accessRightsList.Add(AccessRights.SETG_Company_View); }
            if (ctrlCompany_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_Company_Edit); }

            if (ctrlImport_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_Import_Edit); }
            if (ctrlExport_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_Export_Edit); }
            if (ctrlBackup_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_Backup_Edit); }
            if (ctrlRestoreReset_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_RestoreReset_Edit); }

            if (ctrlCustomization_View.Checked == true) { accessRightsList.Add(AccessRights.SETG_Customization_View); }
            if (ctrlCustomization_Edit.Checked == true) { accessRightsList.Add(AccessRights.SETG_Customization_Edit); }

            if (ctrlReports_View.Checked == true) { accessRightsList.Add(AccessRights.RPT_Reports_View); }
            if (ctrlCustomizeReports_Edit.Checked == true) { accessRightsList.Add(AccessRights.RPT_CustomizeReports_Edit); }

            return accessRightsList;
        }

        /// <summary>
        /// The Cancel button also carries DialogResult.Cancel and serves as the form's
        /// CancelButton. Closing without saving leaves the stored group unchanged, although
        /// accessGroup may still hold edits pushed through the binding.
        /// </summary>
        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region Check Box Events

        /// <summary>
        /// The Edit handlers in this region tick the matching View box, because an Edit right here
        /// always comes with View. The matching View handlers further down clear Edit when View is
        /// unticked.
        /// </summary>
        private void ctrlSalesOrder_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlSalesOrder_Edit.Checked == true) { this.ctrlSalesOrder_View.Checked = true; }
        }

        private void ctrlCustomer_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCustomer_Edit.Checked == true) { this.ctrlCustomer_View.Checked = true; }
        }

        private void ctrlPurchaseOrder_Edit_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking Purchase Order edit also clears Reorder Stock edit, so Reorder Stock edit
            // is never kept without Purchase Order edit.
            if (this.ctrlPurchaseOrder_Edit.Checked == true) { this.ctrlPurchaseOrder_View.Checked = true; } else { this.ctrlReorderStock_Edit.Checked = false; }
        }

        private void ctrlVendor_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlVendor_Edit.Checked == true) { this.ctrlVendor_View.Checked = true; }
        }

        private void ctrlReorderStock_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlReorderStock_Edit.Checked == true) { this.ctrlPurchaseOrder_Edit.Checked = true; }
        }

        private void ctrlCountStock_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCountStock_Edit.Checked == true) { this.ctrlCountStock_View.Checked = true; }
        }

        private void ctrlProduct_Edit_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking Product edit clears Cost Info edit, because Cost Info edit depends on
            // Product edit.
            if (this.ctrlProduct_Edit.Checked == true) { this.ctrlProduct_View.Checked = true; } else { this.ctrlCostInfo_Edit.Checked = false; }
        }

        private void ctrlCostInfo_View_CheckedChanged(object sender, EventArgs e)
        {
            // Cost Info view depends on Product view. Ticking it ticks Product view; unticking it
            // clears Cost Info edit.
            if (this.ctrlCostInfo_View.Checked == true) { this.ctrlProduct_View.Checked = true; } else { this.ctrlCostInfo_Edit.Checked = false; }
        }

        private void ctrlCostInfo_Edit_CheckedChanged(object sender, EventArgs e)
        {
            // Cost Info edit pulls in every right it depends on. Ticking it alone on an empty form
            // ends with four boxes ticked: Product view, Product edit, Cost Info view and Cost
            // Info edit.
            if (this.ctrlCostInfo_Edit.Checked == true) { this.ctrlProduct_View.Checked = true; this.ctrlProduct_Edit.Checked = true; this.ctrlCostInfo_View.Checked = true; }
        }

        private void ctrlProductCategory_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlProductCategory_Edit.Checked == true) { this.ctrlProductCategory_View.Checked = true; }
        }

        private void ctrlCompany_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCompany_Edit.Checked == true) { this.ctrlCompany_View.Checked = true; }
        }

        private void ctrlImport_Edit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ctrlExport_Edit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ctrlBackup_Edit_CheckedChanged(object sender, EventArgs e)
        {
            // Restore/Reset depends on Backup, so clearing Backup also clears Restore/Reset.
            if (this.ctrlBackup_Edit.Checked == false) { this.ctrlRestoreReset_Edit.Checked = false; }
        }

        private void ctrlRestoreReset_Edit_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse rule: ticking Restore/Reset also ticks Backup.
            if (this.ctrlRestoreReset_Edit.Checked == true) { this.ctrlBackup_Edit.Checked = true; }
        }

        private void ctrlCustomization_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCustomization_Edit.Checked == true) { this.ctrlCustomization_View.Checked = true; }
        }

        /// <summary>
        /// This and the following View handlers clear the matching Edit box when View is unticked,
        /// the reverse of the Edit handlers above.
        /// </summary>
        private void ctrlSalesOrder_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlSalesOrder_View.Checked == false) { this.ctrlSalesOrder_Edit.Checked = false; }
        }

        private void ctrlCustomer_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCustomer_View.Checked == false) { this.ctrlCustomer_Edit.Checked = false; }
        }

        private void ctrlPurchaseOrder_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlPurchaseOrder_View.Checked == false) { this.ctrlPurchaseOrder_Edit.Checked = false; }
        }

        private void ctrlVendor_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlVendor_View.Checked == false) { this.ctrlVendor_Edit.Checked = false; }
        }

        private void ctrlCountStock_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCountStock_View.Checked == false) { this.ctrlCountStock_Edit.Checked = false; }
        }

        private void ctrlProduct_View_CheckedChanged(object sender, EventArgs e)
        {
            // Product view is the root of the product group. Unticking it clears Cost Info edit,
            // Cost Info view and Product edit, so none of them stays ticked without it.
            if (this.ctrlProduct_View.Checked == false) { this.ctrlCostInfo_Edit.Checked = false; this.ctrlCostInfo_View.Checked = false; this.ctrlProduct_Edit.Checked = false; }
        }

        private void ctrlProductCategory_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlProductCategory_View.Checked == false) { this.ctrlProductCategory_Edit.Checked = false; }
        }

        private void ctrlCompany_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCompany_View.Checked == false) { this.ctrlCompany_Edit.Checked = false; }
        }

        private void ctrlCustomization_View_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ctrlCustomization_View.Checked == false) { this.ctrlCustomization_Edit.Checked = false; }
        }

        #endregion

        /// <summary>
        /// Called for the edition in effect. Under DataFiller the Save button shows the No cursor,
        /// matching the early return in bttnSave_Click.
        /// </summary>
        public void RefreshUIFromEdition()
        {
            if (CurrentSession.EditionCurrent == EnumEdition.Enums.DataFiller)
            {
                this.bttnSave.Cursor = Cursors.No;
            }
            else
            {
                this.bttnSave.Cursor = Cursors.Default;
            }

            // The Save button's tooltip title is set for EnumEdition.Enums.STANDARD, whatever the
            // current edition is.
            EditionControlsManager.SetToolTipTitleByEdition(this.visualTipProvider1, this.bttnSave, EnumEdition.Enums.STANDARD);
            
        }

        /// <summary>
        /// Explicit IControlByEdition member that returns the form's own IsDisposed value.
        /// </summary>
        bool IControlByEdition.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }
    }
}
