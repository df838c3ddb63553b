/*
 * Shows a modal dialog for creating or editing one user: the name, the password, the active and
 * administrator flags, and a grid of view and edit access-right checkboxes. The caller picks a
 * ShowDialog overload, which loads or creates the user. InitUIForUser then binds the user to the
 * binding source, copies its rights list into the checkboxes and builds the copy-from menu.
 * CheckedChanged handlers keep the checkboxes consistent, for example edit implies view. On save,
 * the checkboxes are turned back into a rights list and a clone is saved. Edition and security
 * checks decide whether saving and editing are possible at all.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

using log4net;
using Skybound.VisualTips;
using System.Reflection;
using Csla;
using System.Drawing;

#endregion

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Summary description for DlgSettingUser.
	/// </summary>
	public class DlgSettingUser : FormWithFormClicked, IControlByEdition, ISecuredControl
	{
		#region Implementation

		/// <summary>
		/// The user being edited. It is set by ShowDialog before any handler that reads it runs,
		/// and SaveUser replaces it with the object returned by a successful save.
		/// </summary>
		private User _User;

      /// <summary>
      /// Used only to log a failed reload of the current session's rights after saving.
      /// </summary>
      private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

      /// <summary>
      /// Owns the non-control components, such as the binding source, context menu, error provider
      /// and tooltip provider. It is disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Binds the name, password, confirm password, IsActive and IsAdministrator fields to _User.
      /// The access-right checkboxes are not bound; they are copied to and from _User.AccessRights
      /// by hand.
      /// </summary>
      private BindingSource userBindingSource;
      private CtrlCustomPanel ctrlRootPanel;
      private CtrlStyledSplitContainer splitContainer2;
      private CtrlStyledButton bttnCancel;
      private CtrlStyledButton bttnSave;
      private CtrlCustomPanel ctrlCustomPanel4;
      private Label label1;
      private CtrlStyledCheckBox ctrlIsActive;
      private CtrlStyledCheckBox ctrlReorderStock_Edit;
      private Label label44;
      private Label label46;
      private Label label48;
      private CtrlStyledCheckBox ctrlAdjustStock_Edit;
      private Label label49;
      private CtrlStyledCheckBox ctrlTransferStock_Edit;
      private Label label50;
      private CtrlStyledCheckBox ctrlProductCategory_Edit;
      private CtrlStyledCheckBox ctrlProductCategory_View;
      private Label label53;
      private CtrlStyledCheckBox ctrlHistory_View;
      private Label label55;
      private Label label56;
      private CtrlStyledCheckBox ctrlIsAdministrator;
      private CtrlStyledCheckBox ctrlCompany_Edit;
      private CtrlStyledCheckBox ctrlReports_View;
      private CtrlStyledCheckBox ctrlPurchaseOrder_Edit;
      private CtrlStyledCheckBox ctrlVendor_Edit;
      private CtrlStyledCheckBox ctrlSalesOrder_Edit;
      private CtrlStyledCheckBox ctrlCustomer_Edit;
      private CtrlStyledCheckBox ctrlProduct_Edit;
      private CtrlStyledCheckBox ctrlCompany_View;
      private CtrlStyledCheckBox ctrlPurchaseOrder_View;
      private CtrlStyledCheckBox ctrlVendor_View;
      private CtrlStyledCheckBox ctrlSalesOrder_View;
      private CtrlStyledCheckBox ctrlCustomer_View;
      private CtrlStyledCheckBox ctrlCurrentStock_View;
      private CtrlStyledCheckBox ctrlProduct_View;
      private Label label57;
      private Label label58;
      private Label label59;
      private Label label60;
      private Label label61;
      private Label label62;
      private Label label63;
      private Label label64;
      private Label label65;
      private Label label66;
      private CtrlStyledTextBox textBox3;
      private CtrlStyledTextBox textBox1;
      private Label label67;
      private Label label68;
      private CtrlStyledCheckBox ctrlCountSheet_Edit;
      private CtrlStyledCheckBox ctrlCountSheet_View;
      private Label label2;
      private Label label6;
      private CtrlStyledCheckBox ctrlCostInfo_Edit;
      private CtrlStyledCheckBox ctrlCostInfo_View;
      private Label label3;
      private Label label8;
      private Label label7;
      private CtrlStyledCheckBox ctrlCustomization_Edit;
      private CtrlStyledCheckBox ctrlCustomization_View;
      private CtrlStyledCheckBox ctrlExport_Edit;
      private CtrlStyledCheckBox ctrlImport_Edit;
      private Label label10;
      private Label label11;
      private CtrlStyledCheckBox ctrlBackup_Edit;
      private Label label12;
      /// <summary>
      /// Takes its data source from userBindingSource, so it shows errors reported by the bound
      /// user object.
      /// </summary>
      internal ErrorProvider errorProvider1;
      private TooltipBase visualTipProvider1;
      private CtrlCustomPanel ctrlCustomPanel1;
      private CtrlCustomPanel ctrlCustomPanel2;
      private CtrlCustomPanel ctrlCustomPanel7;
      private CtrlCustomPanel ctrlCustomPanel8;
      private CtrlCustomPanel ctrlCustomPanel9;
      private CtrlCustomPanel ctrlCustomPanel10;
      private Label label4;
      private Label label14;
      private Label label15;
      private CtrlLine ctrlLine1;
      private Label label16;
      private CtrlStyledTextBox ctrlStyledTextBox1;
      private Label label5;
      private CtrlStyledCheckBox ctrlRestoreReset_Edit;
      private CtrlStyledCheckBox ctrlWorkOrder_Edit;
      private Label label17;
      private CtrlStyledCheckBox ctrlWorkOrder_View;
      private CtrlCustomPanel ctrlCustomPanel5;
      private Label label9;
      private PictureBox pictureBox1;
      private Label lblPremiumNote;
      private LinkLabel lnkUpgrade;
      /// <summary>
      /// The entries in its context menu are added at run time by InitCopyFrom.
      /// </summary>
      private CtrlSplitButton bttnCopyFrom;
      private ContextMenuStrip bttnCopyFromStrip;

		/// <summary>
		/// No user exists yet at this point. The refresh calls made here only read the session
		/// edition and security state, not _User.
		/// </summary>
		public DlgSettingUser()
		{
			SuspendLayout();
			InitializeComponent();
         // Registering with both managers lets them call RefreshUIFromEdition and
         // RefreshUIFromSecurityRights later, when the edition or rights change.
         EditionControlsManager.Instance.RegisterEditionControls(this);
			SecurityManager.Instance.RegisterSecuredControls(this);
			UILanguage.RegisterAndUpdateAll(this);
         RefreshUIFromEdition();
			// Passing false ends the suspension without forcing an immediate layout pass.
			ResumeLayout(false);
		}

      /// <summary>
      /// Opens the dialog for an existing user. If User.GetUser throws, the exception reaches the
      /// caller, because nothing here catches it.
      /// </summary>
      public void ShowDialog(FmSetting fmSetting, Int32 userId)
      {
         _User = User.GetUser(userId);
         // Both overloads clear this flag on the user before anything is bound.
         _User.RequireOldPwd = false;
         InitUIForUser();
         base.ShowDialog(fmSetting);
      }

      /// <summary>
      /// Opens the dialog for a new, unsaved user; otherwise it follows the same path as the other
      /// overload.
      /// </summary>
      public void ShowDialog(FmSetting fmSetting)
      {
         _User = User.NewUser();
         _User.RequireOldPwd = false;
         InitUIForUser();
         base.ShowDialog(fmSetting);
      }

      /// <summary>
      /// The order matters. The handler is attached before binding, so administrator changes are
      /// seen. Rights are applied before RefreshCompanyControls so the administrator lock wins.
      /// Menu items are appended, not replaced, so this should run once per dialog.
      /// </summary>
      private void InitUIForUser()
      {
         _User.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(User_OnPropertyChanged);
         userBindingSource.DataSource = _User;
         SetAccessRightsUI(_User.AccessRights);
         
         InitCopyFrom();
         RefreshCompanyControls();

         // Forces a repaint after the controls were changed while the form was not yet shown.
         Invalidate();
      }

      /// <summary>
      /// An empty or null PropertyName means all properties changed, so that case is treated like
      /// an IsAdministrator change. ctrlIsAdministrator updates its source on property change, so
      /// ticking it reaches here at once.
      /// </summary>
      private void User_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         if (String.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "IsAdministrator")
            RefreshCompanyControls();            
      }

      /// <summary>
      /// Administrators always hold the company rights: both boxes are forced on and disabled. For
      /// a non-administrator, the boxes are enabled only when the session may edit
      /// non-access-rights fields. Because Checked is ORed with its own value, clearing the
      /// administrator flag leaves both boxes ticked. For example, with administrator true, Enabled
      /// is false and Checked is true; after switching it to false, Checked stays true.
      /// </summary>
      private void RefreshCompanyControls()
      {
         ctrlCompany_View.Enabled = !_User.IsAdministrator && User.SecurityInstance.CanEditNonAccessRightsFields;
         ctrlCompany_View.Checked = _User.IsAdministrator || ctrlCompany_View.Checked;

         // Company_Edit is set after Company_View; ticking it also fires its handler, which ticks
         // the view box.
         ctrlCompany_Edit.Enabled = !_User.IsAdministrator && User.SecurityInstance.CanEditNonAccessRightsFields;
         ctrlCompany_Edit.Checked = _User.IsAdministrator || ctrlCompany_Edit.Checked;
      }

      /// <summary>
      /// Builds the menu as two fixed entries ("Full Rights" and "No Rights"), then one entry per
      /// other qualifying user.
      /// </summary>
      private void InitCopyFrom()
      {
         ToolStripMenuItem fullRightsMenuItem = new ToolStripMenuItem();
         fullRightsMenuItem.ForeColor = Color.FromArgb(64, 64, 64);
         fullRightsMenuItem.Text = LanguageHelper.GetResource("Full Rights");
         fullRightsMenuItem.Click += new EventHandler(fullRights_Click);
         bttnCopyFrom.ContextMenuStrip.Items.Add(fullRightsMenuItem);

         ToolStripMenuItem noRightsMenuItem = new ToolStripMenuItem();
         noRightsMenuItem.ForeColor = Color.FromArgb(64, 64, 64);
         noRightsMenuItem.Text = LanguageHelper.GetResource("No Rights");
         noRightsMenuItem.Click += new EventHandler(noRights_Click);
         bttnCopyFrom.ContextMenuStrip.Items.Add(noRightsMenuItem);

         bool hasSep = false;

         foreach (UserCacheObject userCache in UserCacheListManager.Instance.Cache)
         {
            // The edited user itself, ids of 1 or less, and inactive users are skipped.
            if (userCache.UserId != _User.UserId && userCache.UserId > 1 && userCache.IsActive)
            {
               // The separator is added once, just before the first user entry, so no separator
               // appears when no user qualifies.
               if (!hasSep)
               {                  
                  bttnCopyFrom.ContextMenuStrip.Items.Add(new ToolStripSeparator());
                  hasSep = true;
               }
               
               ToolStripMenuItem menuItem = new ToolStripMenuItem();
               menuItem.ForeColor = Color.FromArgb(64, 64, 64);
               menuItem.Text = userCache.Name;
               // The cache object travels in Tag so CopyFromUser_Click can look up which user was
               // chosen.
               menuItem.Tag = userCache;
               menuItem.Click += new EventHandler(CopyFromUser_Click);
               bttnCopyFrom.ContextMenuStrip.Items.Add(menuItem);
            }
         }
      }

      /// <summary>
      /// No company refresh is needed here, because every box is already ticked.
      /// </summary>
      private void fullRights_Click(Object sender, EventArgs e)
      {
         SetAllAccessRights(true);
      }

      private void noRights_Click(Object sender, EventArgs e)
      {
         // After clearing everything, RefreshCompanyControls ticks the company boxes again if the
         // user is an administrator.
         SetAllAccessRights(false);
         RefreshCompanyControls();
      }
      
      /// <summary>
      /// Copies another user's rights into the checkboxes only. _User.AccessRights stays unchanged
      /// until Save reads the checkboxes back.
      /// </summary>
      private void CopyFromUser_Click(Object sender, EventArgs e)
      {
         if (!(sender is ToolStripMenuItem))
            return;

         UserCacheObject userCache = ((ToolStripMenuItem)sender).Tag as UserCacheObject;

         // Entries without a cache object in Tag, or with a user id of zero or less, are ignored.
         if (userCache == null || userCache.UserId <= 0)
            return;
         
         try
         {
            // The template is loaded fresh by id rather than taken from the cache object. If
            // loading fails, the handler reports the error and the checkboxes are left as they
            // were.
            User templateUser = User.GetUser(userCache.UserId);

            SetAccessRightsUI(templateUser.AccessRights);

            // Applied after the copy so an administrator's company rights stay forced on.
            RefreshCompanyControls();
         }
         catch (Exception ex)
         {
            StandardExceptionHandler.PublicInstance.HandleException(ex);
         }
      }

      /// <summary>
      /// Sets every access-right box to one value. Each assignment still fires its CheckedChanged
      /// handler, but every cascade pushes toward the same value, so the end state is uniform. For
      /// example, with val false, clearing SalesOrder_View clears SalesOrder_Edit, which is then
      /// cleared again. A new right must be added here, in SetAccessRightsUI and in
      /// GetAccessRightsListFromUI.
      /// </summary>
      private void SetAllAccessRights(Boolean val)
      {
         ctrlSalesOrder_View.Checked = val;            // 1010
         ctrlSalesOrder_Edit.Checked = val;            // 1011
         
         ctrlCustomer_View.Checked = val;              // 1020
         ctrlCustomer_Edit.Checked = val;              // 1021
         
         ctrlPurchaseOrder_View.Checked = val;         // 2010
         ctrlPurchaseOrder_Edit.Checked = val;         // 2011

         ctrlVendor_View.Checked = val;                // 2020
         ctrlVendor_Edit.Checked = val;                // 2021

         ctrlWorkOrder_View.Checked = val;             // 3100
         ctrlWorkOrder_Edit.Checked = val;             // 3101

         ctrlReorderStock_Edit.Checked = val;          // 3011
         
         ctrlCountSheet_View.Checked = val;            // 3020
         ctrlCountSheet_Edit.Checked = val;            // 3021
         
         ctrlAdjustStock_Edit.Checked = val;           // 3041
         ctrlTransferStock_Edit.Checked = val;         // 3031

         ctrlCurrentStock_View.Checked = val;          // 3050
         ctrlHistory_View.Checked = val;               // 3060

         ctrlProduct_View.Checked = val;               // 3070
         ctrlProduct_Edit.Checked = val;               // 3071

         ctrlCostInfo_View.Checked = val;              // 3080
         ctrlCostInfo_Edit.Checked = val;              // 3081

         ctrlProductCategory_View.Checked = val;       // 3090
         ctrlProductCategory_Edit.Checked = val;       // 3091

         ctrlCompany_View.Checked = val;               // 4010
         ctrlCompany_Edit.Checked = val;               // 4011

         ctrlImport_Edit.Checked = val;                // 4041
         ctrlExport_Edit.Checked = val;                // 4051
         ctrlBackup_Edit.Checked = val;                // 4061
         ctrlRestoreReset_Edit.Checked = val;          // 4081
         
         ctrlCustomization_View.Checked = val;         // 4070
         ctrlCustomization_Edit.Checked = val;         // 4071

         ctrlReports_View.Checked = val;               // 5010
      }


      /// <summary>
      /// Clears every box first, so rights missing from the list end up unchecked; an empty list
      /// leaves everything clear. Enum values without a case are ignored, and duplicates are
      /// harmless. Ticking a box fires the dependency handlers, so the UI can hold more than the
      /// list. For example, a list holding only SALES_SalesOrder_Edit ticks SalesOrder_Edit,
      /// SalesOrder_View, Customer_Edit and Customer_View.
      /// </summary>
      private void SetAccessRightsUI(List<AccessRights> rights)
      {
         SetAllAccessRights(false);

         foreach (AccessRights right in rights)
         {
            switch(right)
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

               
               case AccessRights.INV_WorkOrder_View:
                  ctrlWorkOrder_View.Checked = true;
                  break;

               case AccessRights.INV_WorkOrder_Edit:
                  ctrlWorkOrder_Edit.Checked = true;
                  break;


               case AccessRights.INV_ReorderStock_Edit:
                  ctrlReorderStock_Edit.Checked = true;
                  break;


               case AccessRights.INV_CountSheet_View:
                  ctrlCountSheet_View.Checked = true;
                  break;

               case AccessRights.INV_CountSheet_Edit:
                  ctrlCountSheet_Edit.Checked = true;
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
            }
         }
      }

      /// <summary>
      /// Closes the dialog only on SaveSuccess or RecordNoSave. On failure the dialog stays open
      /// with the user's input intact.
      /// </summary>
      private void bttnSave_Click(object sender, EventArgs e)
      {
         // Save is disabled for the BASIC edition. RefreshUIFromEdition only shows a No cursor on
         // the button, so the block itself happens here.
         if (CurrentSession.EditionCurrent == EnumEdition.Enums.BASIC)
         {
            FmNewRootWindow.Instance.HandleFeatureUnavailable();
            return;
         }

         BaseUserControl.SaveStatus recordSaved = SaveUser();

			if (recordSaved == BaseUserControl.SaveStatus.SaveSuccess
			   || recordSaved == BaseUserControl.SaveStatus.RecordNoSave)
			{
            // When users edit their own account, the session's rights and every secured control
            // are refreshed so the change applies immediately. A failure here is only logged, and
            // the dialog still closes.
            if (CurrentSession.LoggedInUserId == _User.UserId)
            {
               try
               {
                  CurrentSession.AppPrincipal.RefetchAccessRightsFromDB();
                  SecurityManager.Instance.RefreshAllUIFromSecurityRights();
               }
               catch (Exception ex)
               {
                  // Log the error.
                  log.Error("Error refetching user access rights after updaing user", ex);
               }
            }

				Close();
			}
      }

      /// <summary>
      /// Writes the checkbox state into _User and saves it, returning SaveSuccess or SaveFailed.
      /// The edition check is repeated so that any caller of this method is also blocked.
      /// </summary>
      private BaseUserControl.SaveStatus SaveUser()
      {
         if (CurrentSession.EditionCurrent == EnumEdition.Enums.BASIC)
         {
            FmNewRootWindow.Instance.HandleFeatureUnavailable();
            return BaseUserControl.SaveStatus.SaveFailed;
         }

         // Pushes any value still being typed in a control into its binding before the object is
         // read.
         BaseCtrlForm.EndEditToDatabinding(this);

         BaseUserControl.SaveStatus recordSaved = BaseUserControl.SaveStatus.SaveFailed;
         
			// Change events stay off while the save swaps objects, so controls are not refreshed
			// halfway through. The finally block turns them back on and calls ResetBindings, so
			// the controls show whichever object ends up bound.
			userBindingSource.RaiseListChangedEvents = false;
			userBindingSource.EndEdit();

         // The unbound checkboxes are the only source of the rights list, including company rights
         // forced on for administrators.
         _User.AccessRights = GetAccessRightsListFromUI();

         try
         {
            // A clone is saved, and _User is reassigned only when Save returns. A failed save
            // therefore leaves the original object bound and still editable.
            User localUser = _User.Clone();

            if (_User.IsNew)
               _User = localUser.Save();
            else
               _User = localUser.Save(true);

            // Rebinds to the object returned by the save, so the dialog shows what was stored.
            userBindingSource.DataSource = _User;

            recordSaved = BaseUserControl.SaveStatus.SaveSuccess;

            // Refreshes the shared user list, which the copy-from menu reads, without waiting for
            // it.
            UserCacheListManager.Instance.UpdateCacheAsync();
         }
         catch (Exception ex)
         {
            // Passing the user gives the handler the object whose save failed; recordSaved stays
            // SaveFailed.
            StandardExceptionHandler.PublicInstance.HandleException(ex, _User);
         }
         finally
         {
            userBindingSource.RaiseListChangedEvents = true;
            userBindingSource.ResetBindings(false);
         }

         return recordSaved;
      }
      
      /// <summary>
      /// The inverse of SetAccessRightsUI: it adds one entry per ticked box, in a fixed order, and
      /// returns an empty list when nothing is ticked.
      /// </summary>
      private List<AccessRights> GetAccessRightsListFromUI()
      {
         List<AccessRights> rightsList = new List<AccessRights>();

         if (ctrlSalesOrder_View.Checked)
            rightsList.Add(AccessRights.SALES_SalesOrder_View);

         if (ctrlSalesOrder_Edit.Checked)
            rightsList.Add(AccessRights.SALES_SalesOrder_Edit);
         

         if (ctrlCustomer_View.Checked)
            rightsList.Add(AccessRights.SALES_Customer_View);

         if (ctrlCustomer_Edit.Checked)
            rightsList.Add(AccessRights.SALES_Customer_Edit);


         if (ctrlPurchaseOrder_View.Checked)
            rightsList.Add(AccessRights.PUR_PurchaseOrder_View);

         if (ctrlPurchaseOrder_Edit.Checked)
            rightsList.Add(AccessRights.PUR_PurchaseOrder_Edit);

         
         if (ctrlVendor_View.Checked)
            rightsList.Add(AccessRights.PUR_Vendor_View);

         if (ctrlVendor_Edit.Checked)
            rightsList.Add(AccessRights.PUR_Vendor_Edit);


         if (ctrlWorkOrder_View.Checked)
            rightsList.Add(AccessRights.INV_WorkOrder_View);

         if (ctrlWorkOrder_Edit.Checked)
            rightsList.Add(AccessRights.INV_WorkOrder_Edit);

         
         if (ctrlReorderStock_Edit.Checked)
            rightsList.Add(AccessRights.INV_ReorderStock_Edit);
         
         
         if (ctrlCountSheet_View.Checked)
            rightsList.Add(AccessRights.INV_CountSheet_View);

         if (ctrlCountSheet_Edit.Checked)
            rightsList.Add(AccessRights.INV_CountSheet_Edit);


         if (ctrlAdjustStock_Edit.Checked)
            rightsList.Add(AccessRights.INV_AdjustStock_Edit);

         if (ctrlTransferStock_Edit.Checked)
            rightsList.Add(AccessRights.INV_TransferStock_Edit);


         if (ctrlCurrentStock_View.Checked)
            rightsList.Add(AccessRights.INV_CurrentStock_View);

         if (ctrlHistory_View.Checked)
            rightsList.Add(AccessRights.INV_History_View);


         if (ctrlProduct_View.Checked)
            rightsList.Add(AccessRights.INV_Product_View);

         if (ctrlProduct_Edit.Checked)
            rightsList.Add(AccessRights.INV_Product_Edit);


         if (ctrlCostInfo_View.Checked)
            rightsList.Add(AccessRights.INV_CostInfo_View);

         if (ctrlCostInfo_Edit.Checked)
            rightsList.Add(AccessRights.INV_CostInfo_Edit);
         

         if (ctrlProductCategory_View.Checked)
            rightsList.Add(AccessRights.INV_ProductCategory_View);

         if (ctrlProductCategory_Edit.Checked)
            rightsList.Add(AccessRights.INV_ProductCategory_Edit);
         
         

         if (ctrlCompany_View.Checked)
            rightsList.Add(AccessRights.SETG_Company_View);

         if (ctrlCompany_Edit.Checked)
            rightsList.Add(AccessRights.SETG_Company_Edit);


         if (ctrlImport_Edit.Checked)
            rightsList.Add(AccessRights.SETG_Import_Edit);

         if (ctrlExport_Edit.Checked)
            rightsList.Add(AccessRights.SETG_Export_Edit);

         if (ctrlBackup_Edit.Checked)
            rightsList.Add(AccessRights.SETG_Backup_Edit);

         if (ctrlRestoreReset_Edit.Checked)
            rightsList.Add(AccessRights.SETG_RestoreReset_Edit);


         if (ctrlCustomization_View.Checked)
            rightsList.Add(AccessRights.SETG_Customization_View);

         if (ctrlCustomization_Edit.Checked)
            rightsList.Add(AccessRights.SETG_Customization_Edit);


         if (ctrlReports_View.Checked)
            rightsList.Add(AccessRights.RPT_Reports_View);


         return rightsList;
      }

      /// <summary>
      /// Reverts pending binding edits on the bound user. Nothing is saved, and CancelButton makes
      /// Esc run the same handler.
      /// </summary>
      private void bttnCancel_Click(object sender, EventArgs e)
      {
         userBindingSource.CancelEdit();
			Close();
      }

      /// <summary>
      /// Sales order edit requires sales order view and customer edit. Ticking it ticks both, and
      /// the Customer_Edit handler then ticks Customer_View.
      /// </summary>
      private void ctrlSalesOrder_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlSalesOrder_Edit.Checked)
         {
            ctrlSalesOrder_View.Checked = true;
            ctrlCustomer_Edit.Checked = true;
         }         
      }

      /// <summary>
      /// Clearing customer edit also clears sales order edit, which keeps the rule above.
      /// </summary>
      private void ctrlCustomer_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCustomer_Edit.Checked)
            ctrlCustomer_View.Checked = true;
         else
            ctrlSalesOrder_Edit.Checked = false;
      }



      /// <summary>
      /// Purchase order edit requires purchase order view and vendor edit. Clearing it clears
      /// reorder stock edit, which depends on it.
      /// </summary>
      private void ctrlPurchaseOrder_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlPurchaseOrder_Edit.Checked)
         {
            ctrlPurchaseOrder_View.Checked = true;
            ctrlVendor_Edit.Checked = true;
         }
         else
            ctrlReorderStock_Edit.Checked = false;
      }

      /// <summary>
      /// Clearing vendor edit clears purchase order edit, which in turn clears reorder stock edit.
      /// </summary>
      private void ctrlVendor_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlVendor_Edit.Checked)
            ctrlVendor_View.Checked = true;
         else
            ctrlPurchaseOrder_Edit.Checked = false;
      }


      /// <summary>
      /// Clearing the view box clears the matching edit box; ticking edit ticks view in the next
      /// handler.
      /// </summary>
      private void ctrlWorkOrder_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlWorkOrder_View.Checked)
            ctrlWorkOrder_Edit.Checked = false;
      }

      private void ctrlWorkOrder_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlWorkOrder_Edit.Checked)
            ctrlWorkOrder_View.Checked = true;
      }


      /// <summary>
      /// Reorder stock edit requires purchase order edit. Ticking it ticks PurchaseOrder_Edit,
      /// which then ticks PurchaseOrder_View, Vendor_Edit and Vendor_View.
      /// </summary>
      private void ctrlReorderStock_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlReorderStock_Edit.Checked)
            ctrlPurchaseOrder_Edit.Checked = true;
      }




      /// <summary>
      /// Count sheet edit requires count sheet view.
      /// </summary>
      private void ctrlCountSheet_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCountSheet_Edit.Checked)
            ctrlCountSheet_View.Checked = true;
      }


      /// <summary>
      /// Product edit requires product view. Clearing it clears cost info edit, which needs product
      /// edit.
      /// </summary>
      private void ctrlProduct_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlProduct_Edit.Checked)
            ctrlProduct_View.Checked = true;
         else
            ctrlCostInfo_Edit.Checked = false;
      }

      /// <summary>
      /// Cost info view requires product view. Clearing it clears cost info edit.
      /// </summary>
      private void ctrlCostInfo_View_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCostInfo_View.Checked)
            ctrlProduct_View.Checked = true;
         else
            ctrlCostInfo_Edit.Checked = false;
      }

      /// <summary>
      /// Cost info edit requires product view, product edit and cost info view, so all three are
      /// ticked.
      /// </summary>
      private void ctrlCostInfo_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCostInfo_Edit.Checked)
         {
            ctrlProduct_View.Checked = true;
            ctrlProduct_Edit.Checked = true;
            ctrlCostInfo_View.Checked = true;
         }
      }


      /// <summary>
      /// Product category edit requires product category view.
      /// </summary>
      private void ctrlProductCategory_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlProductCategory_Edit.Checked)
            ctrlProductCategory_View.Checked = true;
      }


      /// <summary>
      /// Company edit requires company view.
      /// </summary>
      private void ctrlCompany_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCompany_Edit.Checked)
            ctrlCompany_View.Checked = true;
      }


      /// <summary>
      /// Customization edit requires customization view.
      /// </summary>
      private void ctrlCustomization_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlCustomization_Edit.Checked)
            ctrlCustomization_View.Checked = true;
      }







      /// <summary>
      /// Sales order view requires customer view. Clearing it clears sales order edit.
      /// </summary>
      private void ctrlSalesOrder_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlSalesOrder_View.Checked)
            ctrlSalesOrder_Edit.Checked = false;
         else
            ctrlCustomer_View.Checked = true;
      }

      /// <summary>
      /// Clearing customer view clears customer edit and sales order view. Those handlers then
      /// clear sales order edit, so the whole sales group ends up clear.
      /// </summary>
      private void ctrlCustomer_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlCustomer_View.Checked)
         {
            ctrlCustomer_Edit.Checked = false;
            ctrlSalesOrder_View.Checked = false;
         }
      }

      /// <summary>
      /// Purchase order view requires vendor view. Clearing it clears purchase order edit and,
      /// through that handler, reorder stock edit.
      /// </summary>
      private void ctrlPurchaseOrder_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlPurchaseOrder_View.Checked)
            ctrlPurchaseOrder_Edit.Checked = false;
         else
            ctrlVendor_View.Checked = true;
      }

      /// <summary>
      /// Clearing vendor view clears vendor edit and purchase order view, which cascade to purchase
      /// order edit and reorder stock edit.
      /// </summary>
      private void ctrlVendor_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlVendor_View.Checked)
         {
            ctrlVendor_Edit.Checked = false;
            ctrlPurchaseOrder_View.Checked = false;
         }
      }

      /// <summary>
      /// The designer wires this to ctrlCountSheet_View. Clearing that box clears count sheet edit.
      /// </summary>
      private void ctrlCountStock_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlCountSheet_View.Checked)
            ctrlCountSheet_Edit.Checked = false;
      }

      /// <summary>
      /// Clearing product view clears every product right that depends on it: cost info edit and
      /// view, and product edit.
      /// </summary>
      private void ctrlProduct_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlProduct_View.Checked)
         {
            ctrlCostInfo_Edit.Checked = false;
            ctrlCostInfo_View.Checked = false;
            ctrlProduct_Edit.Checked = false;
         }
      }


      /// <summary>
      /// Clearing product category view clears product category edit.
      /// </summary>
      private void ctrlProductCategory_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlProductCategory_View.Checked)
            ctrlProductCategory_Edit.Checked = false;
      }


      /// <summary>
      /// Clearing company view clears company edit. For administrators both boxes are disabled and
      /// forced on by RefreshCompanyControls, so this does not arise there.
      /// </summary>
      private void ctrlCompany_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlCompany_View.Checked)
            ctrlCompany_Edit.Checked = false;
      }



      /// <summary>
      /// Restore/reset requires backup, so clearing backup clears restore/reset.
      /// </summary>
      private void ctrlBackup_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlBackup_Edit.Checked)
            ctrlRestoreReset_Edit.Checked = false;
      }
      /// <summary>
      /// Ticking restore/reset ticks backup.
      /// </summary>
      private void ctrlRestoreReset_Edit_CheckedChanged(object sender, EventArgs e)
      {
         if (ctrlRestoreReset_Edit.Checked)
            ctrlBackup_Edit.Checked = true;
      }






      /// <summary>
      /// Clearing customization view clears customization edit.
      /// </summary>
      private void ctrlCustomization_View_CheckedChanged(object sender, EventArgs e)
      {
         if (!ctrlCustomization_View.Checked)
            ctrlCustomization_Edit.Checked = false;
      }

		#endregion		
		
		#region IControlByEdition Members

      /// <summary>
      /// Called from the constructor and by the edition manager. It adjusts the save button and the
      /// upgrade prompt, then reapplies the security state.
      /// </summary>
      public void RefreshUIFromEdition()
      {
         if (CurrentSession.EditionCurrent == EnumEdition.Enums.BASIC)
            bttnSave.Cursor = Cursors.No;
         else
            bttnSave.Cursor = Cursors.Default;

         // The note and the upgrade link are shown for every edition except PREMIUM.
         lblPremiumNote.Visible = !(CurrentSession.EditionCurrent == EnumEdition.Enums.PREMIUM);
         lnkUpgrade.Visible = !(CurrentSession.EditionCurrent == EnumEdition.Enums.PREMIUM);

			EditionControlsManager.SetToolTipTitleByEdition(visualTipProvider1, bttnSave, EnumEdition.Enums.STANDARD);

         RefreshUIFromSecurityRights();
      }

      /// <summary>
      /// Exposes the form's own IsDisposed through the interface.
      /// </summary>
      bool IControlByEdition.IsDisposed
      {
         get { return IsDisposed; }
      }

      #endregion

      #region ISecuredControl Members

      /// <summary>
      /// The first call passes the whole form together with a list of the text fields, the two flag
      /// checkboxes and the buttons. The calls after it then set those five fields again from
      /// CanEditNonAccessRightsFields, so their final state follows that second permission. The
      /// company boxes are set separately by RefreshCompanyControls.
      /// </summary>
      public void RefreshUIFromSecurityRights()
      {
         bool hasAccessRightEditRights = User.SecurityInstance.CanEditAccessRights;

         UIHelper.SetEnableControls(hasAccessRightEditRights, this, new Control[] { },
												new Control[] {textBox1, textBox3, ctrlStyledTextBox1
                                                   , ctrlIsAdministrator, ctrlIsActive, bttnSave, bttnCancel, lnkUpgrade});

         bool hasNonAccessRightEditRights = User.SecurityInstance.CanEditNonAccessRightsFields;
         UIHelper.SetEnableControls(hasNonAccessRightEditRights, textBox1, new Control[] { }, new Control[] { });
         UIHelper.SetEnableControls(hasNonAccessRightEditRights, textBox3, new Control[] { }, new Control[] { });
         UIHelper.SetEnableControls(hasNonAccessRightEditRights, ctrlStyledTextBox1, new Control[] { }, new Control[] { });
         UIHelper.SetEnableControls(hasNonAccessRightEditRights, ctrlIsAdministrator, new Control[] { }, new Control[] { });
         UIHelper.SetEnableControls(hasNonAccessRightEditRights, ctrlIsActive, new Control[] { }, new Control[] { });
      }

      bool ISecuredControl.IsDisposed
      {
      	get { return IsDisposed; }
      }
		
		#endregion

      /// <summary>
      /// Hands the upgrade request to the root window.
      /// </summary>
      private void lnkUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition);
      }

      #region Generated Area

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Managed components are released only on an explicit dispose; base.Dispose always runs.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSettingUser));
         Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip55 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip56 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip57 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip58 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip61 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip64 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip65 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip77 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip78 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip79 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip80 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip81 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip82 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip83 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip84 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip85 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip86 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip87 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip88 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip89 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip90 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip91 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip92 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.VisualTip visualTip93 = new Skybound.VisualTips.VisualTip();
         Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
         Skybound.VisualTips.VisualTip visualTip94 = new Skybound.VisualTips.VisualTip();
         this.ctrlRootPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
         this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.bttnCopyFrom = new Renrenex.Rapid.Base.CtrlSplitButton();
         this.bttnCopyFromStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.lnkUpgrade = new System.Windows.Forms.LinkLabel();
         this.lblPremiumNote = new System.Windows.Forms.Label();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.label9 = new System.Windows.Forms.Label();
         this.ctrlWorkOrder_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label17 = new System.Windows.Forms.Label();
         this.ctrlWorkOrder_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label16 = new System.Windows.Forms.Label();
         this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
         this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.ctrlLine1 = new Renrenex.Rapid.Base.CtrlLine();
         this.label4 = new System.Windows.Forms.Label();
         this.label14 = new System.Windows.Forms.Label();
         this.label15 = new System.Windows.Forms.Label();
         this.label11 = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this.ctrlCustomization_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCustomization_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label8 = new System.Windows.Forms.Label();
         this.ctrlCostInfo_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCostInfo_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label3 = new System.Windows.Forms.Label();
         this.ctrlCountSheet_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCountSheet_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.ctrlIsActive = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlReorderStock_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label44 = new System.Windows.Forms.Label();
         this.label46 = new System.Windows.Forms.Label();
         this.label48 = new System.Windows.Forms.Label();
         this.ctrlAdjustStock_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label49 = new System.Windows.Forms.Label();
         this.ctrlTransferStock_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label50 = new System.Windows.Forms.Label();
         this.ctrlProductCategory_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlProductCategory_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label53 = new System.Windows.Forms.Label();
         this.ctrlHistory_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label55 = new System.Windows.Forms.Label();
         this.label56 = new System.Windows.Forms.Label();
         this.ctrlIsAdministrator = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCompany_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlReports_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlPurchaseOrder_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlVendor_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlSalesOrder_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCustomer_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlProduct_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCompany_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlPurchaseOrder_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlVendor_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlSalesOrder_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCustomer_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCurrentStock_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlProduct_View = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label57 = new System.Windows.Forms.Label();
         this.label58 = new System.Windows.Forms.Label();
         this.label59 = new System.Windows.Forms.Label();
         this.label60 = new System.Windows.Forms.Label();
         this.label61 = new System.Windows.Forms.Label();
         this.label62 = new System.Windows.Forms.Label();
         this.label63 = new System.Windows.Forms.Label();
         this.label64 = new System.Windows.Forms.Label();
         this.label65 = new System.Windows.Forms.Label();
         this.label66 = new System.Windows.Forms.Label();
         this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
         this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
         this.label67 = new System.Windows.Forms.Label();
         this.label68 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.ctrlRestoreReset_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label6 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.ctrlImport_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlExport_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.label12 = new System.Windows.Forms.Label();
         this.ctrlBackup_Edit = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
         this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel7 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel8 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel9 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel10 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
         this.bttnSave = new Renrenex.Rapid.Base.CtrlStyledButton();
         this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
         this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
         this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
         this.ctrlRootPanel.SuspendLayout();
         this.splitContainer2.Panel1.SuspendLayout();
         this.splitContainer2.Panel2.SuspendLayout();
         this.splitContainer2.SuspendLayout();
         this.ctrlCustomPanel4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
         this.SuspendLayout();
         // 
         // ctrlRootPanel
         // 
         this.ctrlRootPanel.BackColor = System.Drawing.Color.Transparent;
         this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
         this.ctrlRootPanel.Controls.Add(this.splitContainer2);
         this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
         this.ctrlRootPanel.Name = "ctrlRootPanel";
         this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(4);
         this.ctrlRootPanel.Size = new System.Drawing.Size(543, 418);
         this.ctrlRootPanel.StickyParent = null;
         this.ctrlRootPanel.TabIndex = 0;
         this.visualTipProvider1.SetVisualTip(this.ctrlRootPanel, visualTip1);
         // 
         // splitContainer2
         // 
         this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         this.splitContainer2.IsSplitterFixed = true;
         this.splitContainer2.Location = new System.Drawing.Point(4, 4);
         this.splitContainer2.Name = "splitContainer2";
         this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // splitContainer2.Panel1
         // 
         this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel4);
         this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel1, visualTip2);
         // 
         // splitContainer2.Panel2
         // 
         this.splitContainer2.Panel2.Controls.Add(this.bttnSave);
         this.splitContainer2.Panel2.Controls.Add(this.bttnCancel);
         this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel2, visualTip3);
         this.splitContainer2.Panel2MinSize = 30;
         this.splitContainer2.Size = new System.Drawing.Size(535, 410);
         this.splitContainer2.SplitterDistance = 379;
         this.splitContainer2.SplitterWidth = 1;
         this.splitContainer2.TabIndex = 1;
         this.visualTipProvider1.SetVisualTip(this.splitContainer2, visualTip4);
         // 
         // ctrlCustomPanel4
         // 
         this.ctrlCustomPanel4.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.DarkGray;
         this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel4.Controls.Add(this.bttnCopyFrom);
         this.ctrlCustomPanel4.Controls.Add(this.lnkUpgrade);
         this.ctrlCustomPanel4.Controls.Add(this.lblPremiumNote);
         this.ctrlCustomPanel4.Controls.Add(this.pictureBox1);
         this.ctrlCustomPanel4.Controls.Add(this.label9);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlWorkOrder_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label17);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlWorkOrder_View);
         this.ctrlCustomPanel4.Controls.Add(this.label16);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlStyledTextBox1);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlLine1);
         this.ctrlCustomPanel4.Controls.Add(this.label4);
         this.ctrlCustomPanel4.Controls.Add(this.label14);
         this.ctrlCustomPanel4.Controls.Add(this.label15);
         this.ctrlCustomPanel4.Controls.Add(this.label11);
         this.ctrlCustomPanel4.Controls.Add(this.label10);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomization_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomization_View);
         this.ctrlCustomPanel4.Controls.Add(this.label8);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCostInfo_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCostInfo_View);
         this.ctrlCustomPanel4.Controls.Add(this.label3);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCountSheet_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCountSheet_View);
         this.ctrlCustomPanel4.Controls.Add(this.label2);
         this.ctrlCustomPanel4.Controls.Add(this.label1);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlIsActive);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlReorderStock_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label44);
         this.ctrlCustomPanel4.Controls.Add(this.label46);
         this.ctrlCustomPanel4.Controls.Add(this.label48);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlAdjustStock_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label49);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlTransferStock_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label50);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlProductCategory_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlProductCategory_View);
         this.ctrlCustomPanel4.Controls.Add(this.label53);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlHistory_View);
         this.ctrlCustomPanel4.Controls.Add(this.label55);
         this.ctrlCustomPanel4.Controls.Add(this.label56);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlIsAdministrator);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCompany_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlReports_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlPurchaseOrder_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlVendor_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlSalesOrder_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomer_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlProduct_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCompany_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlPurchaseOrder_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlVendor_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlSalesOrder_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomer_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrentStock_View);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlProduct_View);
         this.ctrlCustomPanel4.Controls.Add(this.label57);
         this.ctrlCustomPanel4.Controls.Add(this.label58);
         this.ctrlCustomPanel4.Controls.Add(this.label59);
         this.ctrlCustomPanel4.Controls.Add(this.label60);
         this.ctrlCustomPanel4.Controls.Add(this.label61);
         this.ctrlCustomPanel4.Controls.Add(this.label62);
         this.ctrlCustomPanel4.Controls.Add(this.label63);
         this.ctrlCustomPanel4.Controls.Add(this.label64);
         this.ctrlCustomPanel4.Controls.Add(this.label65);
         this.ctrlCustomPanel4.Controls.Add(this.label66);
         this.ctrlCustomPanel4.Controls.Add(this.textBox3);
         this.ctrlCustomPanel4.Controls.Add(this.textBox1);
         this.ctrlCustomPanel4.Controls.Add(this.label67);
         this.ctrlCustomPanel4.Controls.Add(this.label68);
         this.ctrlCustomPanel4.Controls.Add(this.label5);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlRestoreReset_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label6);
         this.ctrlCustomPanel4.Controls.Add(this.label7);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlImport_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlExport_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.label12);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlBackup_Edit);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel1);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel2);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel7);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel8);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel9);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel10);
         this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel5);
         this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
         this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
         this.ctrlCustomPanel4.Size = new System.Drawing.Size(535, 379);
         this.ctrlCustomPanel4.StickyParent = null;
         this.ctrlCustomPanel4.TabIndex = 3;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel4, visualTip5);
         // 
         // bttnCopyFrom
         // 
         this.bttnCopyFrom.AlwaysDropDown = true;
         this.bttnCopyFrom.AutoEllipsis = true;
         this.bttnCopyFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this.bttnCopyFrom.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
         this.bttnCopyFrom.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
         this.bttnCopyFrom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
         this.bttnCopyFrom.ClickedImage = "Clicked";
         this.bttnCopyFrom.ContextMenuStrip = this.bttnCopyFromStrip;
         this.bttnCopyFrom.DisabledImage = "Disabled";
         this.bttnCopyFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.bttnCopyFrom.FocusedImage = "Focused";
         this.bttnCopyFrom.Font = new System.Drawing.Font("Arial", 9F);
         this.bttnCopyFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.bttnCopyFrom.HoverImage = "Hover";
         this.bttnCopyFrom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.bttnCopyFrom.ImageKey = "Normal";
         this.bttnCopyFrom.Location = new System.Drawing.Point(14, 330);
         this.bttnCopyFrom.Name = "bttnCopyFrom";
         this.bttnCopyFrom.NormalImage = "Normal";
         this.bttnCopyFrom.OverriddenSize = null;
         this.bttnCopyFrom.Size = new System.Drawing.Size(100, 21);
         this.bttnCopyFrom.TabIndex = 397;
         this.bttnCopyFrom.Text = "Copy &from...";
         this.bttnCopyFrom.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.bttnCopyFrom.UseVisualStyleBackColor = true;
         this.visualTipProvider1.SetVisualTip(this.bttnCopyFrom, visualTip6);
         // 
         // bttnCopyFromStrip
         // 
         this.bttnCopyFromStrip.BackColor = System.Drawing.Color.WhiteSmoke;
         this.bttnCopyFromStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bttnCopyFromStrip.Name = "bttnCopyFromStrip";
         this.bttnCopyFromStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.bttnCopyFromStrip.Size = new System.Drawing.Size(61, 4);
         this.visualTipProvider1.SetVisualTip(this.bttnCopyFromStrip, visualTip7);
         // 
         // lnkUpgrade
         // 
         this.lnkUpgrade.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.lnkUpgrade.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.lnkUpgrade.Font = new System.Drawing.Font("Arial", 8.25F);
         this.lnkUpgrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.lnkUpgrade.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.lnkUpgrade.Location = new System.Drawing.Point(432, 357);
         this.lnkUpgrade.Name = "lnkUpgrade";
         this.lnkUpgrade.Size = new System.Drawing.Size(76, 14);
         this.lnkUpgrade.TabIndex = 396;
         this.lnkUpgrade.TabStop = true;
         this.lnkUpgrade.Text = "Upgrade Now!";
         this.lnkUpgrade.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.visualTipProvider1.SetVisualTip(this.lnkUpgrade, visualTip8);
         this.lnkUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpgrade_LinkClicked);
         // 
         // lblPremiumNote
         // 
         this.lblPremiumNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblPremiumNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
         this.lblPremiumNote.Location = new System.Drawing.Point(15, 357);
         this.lblPremiumNote.Name = "lblPremiumNote";
         this.lblPremiumNote.Size = new System.Drawing.Size(414, 14);
         this.lblPremiumNote.TabIndex = 395;
         this.lblPremiumNote.Text = "Only Premium Edition of inFlow can edit access rights.";
         this.lblPremiumNote.TextAlign = System.Drawing.ContentAlignment.TopRight;
         this.visualTipProvider1.SetVisualTip(this.lblPremiumNote, visualTip9);
         // 
         // pictureBox1
         // 
         this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
         this.pictureBox1.Location = new System.Drawing.Point(15, 15);
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size(32, 32);
         this.pictureBox1.TabIndex = 394;
         this.pictureBox1.TabStop = false;
         this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip10);
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F);
         this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
         this.label9.Location = new System.Drawing.Point(50, 25);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(44, 21);
         this.label9.TabIndex = 393;
         this.label9.Text = "User";
         this.visualTipProvider1.SetVisualTip(this.label9, visualTip11);
         // 
         // ctrlWorkOrder_Edit
         // 
         this.ctrlWorkOrder_Edit.AutoSize = true;
         this.ctrlWorkOrder_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlWorkOrder_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlWorkOrder_Edit.Location = new System.Drawing.Point(151, 273);
         this.ctrlWorkOrder_Edit.Name = "ctrlWorkOrder_Edit";
         this.ctrlWorkOrder_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlWorkOrder_Edit.TabIndex = 15;
         this.visualTipProvider1.SetVisualTip(this.ctrlWorkOrder_Edit, visualTip12);
         this.ctrlWorkOrder_Edit.CheckedChanged += new System.EventHandler(this.ctrlWorkOrder_Edit_CheckedChanged);
         // 
         // label17
         // 
         this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label17.Location = new System.Drawing.Point(21, 271);
         this.label17.Margin = new System.Windows.Forms.Padding(0);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(93, 15);
         this.label17.TabIndex = 391;
         this.label17.Text = "Work Order";
         visualTip13.Text = "This is for access to the Purchase Order forms.";
         this.visualTipProvider1.SetVisualTip(this.label17, visualTip13);
         // 
         // ctrlWorkOrder_View
         // 
         this.ctrlWorkOrder_View.AutoSize = true;
         this.ctrlWorkOrder_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlWorkOrder_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlWorkOrder_View.Location = new System.Drawing.Point(120, 273);
         this.ctrlWorkOrder_View.Name = "ctrlWorkOrder_View";
         this.ctrlWorkOrder_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlWorkOrder_View.TabIndex = 14;
         this.visualTipProvider1.SetVisualTip(this.ctrlWorkOrder_View, visualTip14);
         this.ctrlWorkOrder_View.CheckedChanged += new System.EventHandler(this.ctrlWorkOrder_View_CheckedChanged);
         // 
         // label16
         // 
         this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label16.Location = new System.Drawing.Point(252, 103);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(110, 15);
         this.label16.TabIndex = 230;
         this.label16.Text = "Confirm Password";
         visualTip15.Text = "This is the password of the user.";
         this.visualTipProvider1.SetVisualTip(this.label16, visualTip15);
         // 
         // ctrlStyledTextBox1
         // 
         this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlStyledTextBox1.ConvertEnterToTab = true;
         this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
         this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "DataEntryConfirmPassword", true));
         this.ctrlStyledTextBox1.Location = new System.Drawing.Point(368, 99);
         this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
         this.ctrlStyledTextBox1.Size = new System.Drawing.Size(140, 20);
         this.ctrlStyledTextBox1.TabIndex = 2;
         this.ctrlStyledTextBox1.UseSystemPasswordChar = true;
         this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox1, visualTip16);
         // 
         // userBindingSource
         // 
         this.userBindingSource.DataSource = typeof(Renrenex.Rapid.Module.User);
         // 
         // ctrlLine1
         // 
         this.ctrlLine1.Angle = 90;
         this.ctrlLine1.Location = new System.Drawing.Point(14, 132);
         this.ctrlLine1.Name = "ctrlLine1";
         this.ctrlLine1.Size = new System.Drawing.Size(492, 2);
         this.ctrlLine1.TabIndex = 228;
         this.ctrlLine1.TabStop = false;
         this.ctrlLine1.TopLineColor = System.Drawing.Color.LightGray;
         this.visualTipProvider1.SetVisualTip(this.ctrlLine1, visualTip17);
         // 
         // label4
         // 
         this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label4.Location = new System.Drawing.Point(351, 145);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(86, 15);
         this.label4.TabIndex = 227;
         this.label4.Text = "Access Rights";
         this.visualTipProvider1.SetVisualTip(this.label4, visualTip18);
         // 
         // label14
         // 
         this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label14.Location = new System.Drawing.Point(480, 145);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(28, 15);
         this.label14.TabIndex = 226;
         this.label14.Text = "Edit";
         this.visualTipProvider1.SetVisualTip(this.label14, visualTip19);
         // 
         // label15
         // 
         this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label15.Location = new System.Drawing.Point(446, 145);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(33, 15);
         this.label15.TabIndex = 225;
         this.label15.Text = "View";
         this.visualTipProvider1.SetVisualTip(this.label15, visualTip20);
         // 
         // label11
         // 
         this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label11.Location = new System.Drawing.Point(186, 145);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(86, 15);
         this.label11.TabIndex = 212;
         this.label11.Text = "Access Rights";
         this.visualTipProvider1.SetVisualTip(this.label11, visualTip21);
         // 
         // label10
         // 
         this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label10.Location = new System.Drawing.Point(20, 145);
         this.label10.Margin = new System.Windows.Forms.Padding(0);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(86, 15);
         this.label10.TabIndex = 211;
         this.label10.Text = "Access Rights";
         this.visualTipProvider1.SetVisualTip(this.label10, visualTip22);
         // 
         // ctrlCustomization_Edit
         // 
         this.ctrlCustomization_Edit.AutoSize = true;
         this.ctrlCustomization_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCustomization_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlCustomization_Edit.Location = new System.Drawing.Point(486, 242);
         this.ctrlCustomization_Edit.Name = "ctrlCustomization_Edit";
         this.ctrlCustomization_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlCustomization_Edit.TabIndex = 34;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomization_Edit, visualTip23);
         this.ctrlCustomization_Edit.CheckedChanged += new System.EventHandler(this.ctrlCustomization_Edit_CheckedChanged);
         // 
         // ctrlCustomization_View
         // 
         this.ctrlCustomization_View.AutoSize = true;
         this.ctrlCustomization_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCustomization_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCustomization_View.Location = new System.Drawing.Point(455, 242);
         this.ctrlCustomization_View.Name = "ctrlCustomization_View";
         this.ctrlCustomization_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCustomization_View.TabIndex = 33;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomization_View, visualTip24);
         this.ctrlCustomization_View.CheckedChanged += new System.EventHandler(this.ctrlCustomization_View_CheckedChanged);
         // 
         // label8
         // 
         this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label8.Location = new System.Drawing.Point(351, 240);
         this.label8.Margin = new System.Windows.Forms.Padding(0);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(101, 15);
         this.label8.TabIndex = 191;
         this.label8.Text = "Customization";
         visualTip25.Text = "This is for access to the Customization forms.";
         this.visualTipProvider1.SetVisualTip(this.label8, visualTip25);
         // 
         // ctrlCostInfo_Edit
         // 
         this.ctrlCostInfo_Edit.AutoSize = true;
         this.ctrlCostInfo_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCostInfo_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlCostInfo_Edit.Location = new System.Drawing.Point(319, 315);
         this.ctrlCostInfo_Edit.Name = "ctrlCostInfo_Edit";
         this.ctrlCostInfo_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlCostInfo_Edit.TabIndex = 26;
         this.visualTipProvider1.SetVisualTip(this.ctrlCostInfo_Edit, visualTip26);
         this.ctrlCostInfo_Edit.CheckedChanged += new System.EventHandler(this.ctrlCostInfo_Edit_CheckedChanged);
         // 
         // ctrlCostInfo_View
         // 
         this.ctrlCostInfo_View.AutoSize = true;
         this.ctrlCostInfo_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCostInfo_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCostInfo_View.Location = new System.Drawing.Point(288, 315);
         this.ctrlCostInfo_View.Name = "ctrlCostInfo_View";
         this.ctrlCostInfo_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCostInfo_View.TabIndex = 25;
         this.visualTipProvider1.SetVisualTip(this.ctrlCostInfo_View, visualTip27);
         this.ctrlCostInfo_View.CheckedChanged += new System.EventHandler(this.ctrlCostInfo_View_CheckedChanged);
         // 
         // label3
         // 
         this.label3.BackColor = System.Drawing.Color.White;
         this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label3.Location = new System.Drawing.Point(198, 313);
         this.label3.Margin = new System.Windows.Forms.Padding(0);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(87, 15);
         this.label3.TabIndex = 184;
         this.label3.Text = "Cost Info";
         visualTip28.Text = "This is for access to the Cost Info forms.";
         this.visualTipProvider1.SetVisualTip(this.label3, visualTip28);
         // 
         // ctrlCountSheet_Edit
         // 
         this.ctrlCountSheet_Edit.AutoSize = true;
         this.ctrlCountSheet_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCountSheet_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlCountSheet_Edit.Location = new System.Drawing.Point(319, 191);
         this.ctrlCountSheet_Edit.Name = "ctrlCountSheet_Edit";
         this.ctrlCountSheet_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlCountSheet_Edit.TabIndex = 18;
         this.visualTipProvider1.SetVisualTip(this.ctrlCountSheet_Edit, visualTip29);
         this.ctrlCountSheet_Edit.CheckedChanged += new System.EventHandler(this.ctrlCountSheet_Edit_CheckedChanged);
         // 
         // ctrlCountSheet_View
         // 
         this.ctrlCountSheet_View.AutoSize = true;
         this.ctrlCountSheet_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCountSheet_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCountSheet_View.Location = new System.Drawing.Point(288, 191);
         this.ctrlCountSheet_View.Name = "ctrlCountSheet_View";
         this.ctrlCountSheet_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCountSheet_View.TabIndex = 17;
         this.visualTipProvider1.SetVisualTip(this.ctrlCountSheet_View, visualTip30);
         this.ctrlCountSheet_View.CheckedChanged += new System.EventHandler(this.ctrlCountStock_View_CheckedChanged);
         // 
         // label2
         // 
         this.label2.BackColor = System.Drawing.Color.White;
         this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label2.Location = new System.Drawing.Point(188, 187);
         this.label2.Margin = new System.Windows.Forms.Padding(0);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(101, 15);
         this.label2.TabIndex = 181;
         this.label2.Text = "Count Sheet";
         visualTip31.Text = "This is for access to the Count Sheet forms.";
         this.visualTipProvider1.SetVisualTip(this.label2, visualTip31);
         // 
         // label1
         // 
         this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label1.Location = new System.Drawing.Point(11, 101);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(79, 15);
         this.label1.TabIndex = 180;
         this.label1.Text = "Active";
         visualTip32.Text = "This indicates whether or not the user is active.";
         this.visualTipProvider1.SetVisualTip(this.label1, visualTip32);
         // 
         // ctrlIsActive
         // 
         this.ctrlIsActive.AutoSize = true;
         this.ctrlIsActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.userBindingSource, "IsActive", true));
         this.ctrlIsActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlIsActive.ForeColor = System.Drawing.Color.Black;
         this.ctrlIsActive.Location = new System.Drawing.Point(91, 102);
         this.ctrlIsActive.Name = "ctrlIsActive";
         this.ctrlIsActive.Size = new System.Drawing.Size(11, 11);
         this.ctrlIsActive.TabIndex = 5;
         this.visualTipProvider1.SetVisualTip(this.ctrlIsActive, visualTip33);
         // 
         // ctrlReorderStock_Edit
         // 
         this.ctrlReorderStock_Edit.AutoSize = true;
         this.ctrlReorderStock_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlReorderStock_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlReorderStock_Edit.Location = new System.Drawing.Point(319, 170);
         this.ctrlReorderStock_Edit.Name = "ctrlReorderStock_Edit";
         this.ctrlReorderStock_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlReorderStock_Edit.TabIndex = 16;
         this.visualTipProvider1.SetVisualTip(this.ctrlReorderStock_Edit, visualTip34);
         this.ctrlReorderStock_Edit.CheckedChanged += new System.EventHandler(this.ctrlReorderStock_Edit_CheckedChanged);
         // 
         // label44
         // 
         this.label44.BackColor = System.Drawing.Color.White;
         this.label44.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label44.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label44.Location = new System.Drawing.Point(188, 166);
         this.label44.Margin = new System.Windows.Forms.Padding(0);
         this.label44.Name = "label44";
         this.label44.Size = new System.Drawing.Size(101, 15);
         this.label44.TabIndex = 11;
         this.label44.Text = "Reorder Stock";
         visualTip35.Text = "This is for access to the Reorder stock forms.";
         this.visualTipProvider1.SetVisualTip(this.label44, visualTip35);
         // 
         // label46
         // 
         this.label46.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label46.Location = new System.Drawing.Point(313, 145);
         this.label46.Name = "label46";
         this.label46.Size = new System.Drawing.Size(28, 15);
         this.label46.TabIndex = 171;
         this.label46.Text = "Edit";
         this.visualTipProvider1.SetVisualTip(this.label46, visualTip36);
         // 
         // label48
         // 
         this.label48.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label48.Location = new System.Drawing.Point(279, 145);
         this.label48.Name = "label48";
         this.label48.Size = new System.Drawing.Size(33, 15);
         this.label48.TabIndex = 170;
         this.label48.Text = "View";
         this.visualTipProvider1.SetVisualTip(this.label48, visualTip37);
         // 
         // ctrlAdjustStock_Edit
         // 
         this.ctrlAdjustStock_Edit.AutoSize = true;
         this.ctrlAdjustStock_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlAdjustStock_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlAdjustStock_Edit.Location = new System.Drawing.Point(319, 231);
         this.ctrlAdjustStock_Edit.Name = "ctrlAdjustStock_Edit";
         this.ctrlAdjustStock_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlAdjustStock_Edit.TabIndex = 20;
         this.visualTipProvider1.SetVisualTip(this.ctrlAdjustStock_Edit, visualTip38);
         // 
         // label49
         // 
         this.label49.BackColor = System.Drawing.Color.White;
         this.label49.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label49.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label49.Location = new System.Drawing.Point(188, 229);
         this.label49.Margin = new System.Windows.Forms.Padding(0);
         this.label49.Name = "label49";
         this.label49.Size = new System.Drawing.Size(101, 15);
         this.label49.TabIndex = 166;
         this.label49.Text = "Adjust Stock";
         visualTip39.Text = "This is for access to the Adjust stock forms.";
         this.visualTipProvider1.SetVisualTip(this.label49, visualTip39);
         // 
         // ctrlTransferStock_Edit
         // 
         this.ctrlTransferStock_Edit.AutoSize = true;
         this.ctrlTransferStock_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlTransferStock_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlTransferStock_Edit.Location = new System.Drawing.Point(319, 210);
         this.ctrlTransferStock_Edit.Name = "ctrlTransferStock_Edit";
         this.ctrlTransferStock_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlTransferStock_Edit.TabIndex = 19;
         this.visualTipProvider1.SetVisualTip(this.ctrlTransferStock_Edit, visualTip40);
         // 
         // label50
         // 
         this.label50.BackColor = System.Drawing.Color.White;
         this.label50.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label50.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label50.Location = new System.Drawing.Point(188, 208);
         this.label50.Margin = new System.Windows.Forms.Padding(0);
         this.label50.Name = "label50";
         this.label50.Size = new System.Drawing.Size(101, 15);
         this.label50.TabIndex = 162;
         this.label50.Text = "Transfer Stock";
         visualTip41.Text = "This is for access to the Transfer stock forms.";
         this.visualTipProvider1.SetVisualTip(this.label50, visualTip41);
         // 
         // ctrlProductCategory_Edit
         // 
         this.ctrlProductCategory_Edit.AutoSize = true;
         this.ctrlProductCategory_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlProductCategory_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlProductCategory_Edit.Location = new System.Drawing.Point(319, 336);
         this.ctrlProductCategory_Edit.Name = "ctrlProductCategory_Edit";
         this.ctrlProductCategory_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlProductCategory_Edit.TabIndex = 28;
         this.visualTipProvider1.SetVisualTip(this.ctrlProductCategory_Edit, visualTip42);
         this.ctrlProductCategory_Edit.CheckedChanged += new System.EventHandler(this.ctrlProductCategory_Edit_CheckedChanged);
         // 
         // ctrlProductCategory_View
         // 
         this.ctrlProductCategory_View.AutoSize = true;
         this.ctrlProductCategory_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlProductCategory_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlProductCategory_View.Location = new System.Drawing.Point(288, 336);
         this.ctrlProductCategory_View.Name = "ctrlProductCategory_View";
         this.ctrlProductCategory_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlProductCategory_View.TabIndex = 27;
         this.visualTipProvider1.SetVisualTip(this.ctrlProductCategory_View, visualTip43);
         this.ctrlProductCategory_View.CheckedChanged += new System.EventHandler(this.ctrlProductCategory_View_CheckedChanged);
         // 
         // label53
         // 
         this.label53.BackColor = System.Drawing.Color.White;
         this.label53.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label53.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label53.Location = new System.Drawing.Point(188, 334);
         this.label53.Margin = new System.Windows.Forms.Padding(0);
         this.label53.Name = "label53";
         this.label53.Size = new System.Drawing.Size(101, 15);
         this.label53.TabIndex = 154;
         this.label53.Text = "Product Category";
         visualTip44.Text = "This is for access to the Products Categories forms.";
         this.visualTipProvider1.SetVisualTip(this.label53, visualTip44);
         // 
         // ctrlHistory_View
         // 
         this.ctrlHistory_View.AutoSize = true;
         this.ctrlHistory_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlHistory_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlHistory_View.Location = new System.Drawing.Point(288, 273);
         this.ctrlHistory_View.Name = "ctrlHistory_View";
         this.ctrlHistory_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlHistory_View.TabIndex = 22;
         this.visualTipProvider1.SetVisualTip(this.ctrlHistory_View, visualTip45);
         // 
         // label55
         // 
         this.label55.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label55.Location = new System.Drawing.Point(186, 271);
         this.label55.Margin = new System.Windows.Forms.Padding(0);
         this.label55.Name = "label55";
         this.label55.Size = new System.Drawing.Size(99, 15);
         this.label55.TabIndex = 146;
         this.label55.Text = "History";
         visualTip46.Text = "This is for access to the History stock forms.";
         this.visualTipProvider1.SetVisualTip(this.label55, visualTip46);
         // 
         // label56
         // 
         this.label56.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label56.Location = new System.Drawing.Point(11, 76);
         this.label56.Name = "label56";
         this.label56.Size = new System.Drawing.Size(80, 15);
         this.label56.TabIndex = 143;
         this.label56.Text = "Administrator";
         visualTip47.Text = "Check this option to allow this user to add/remove users\' access rights.";
         this.visualTipProvider1.SetVisualTip(this.label56, visualTip47);
         // 
         // ctrlIsAdministrator
         // 
         this.ctrlIsAdministrator.AutoSize = true;
         this.ctrlIsAdministrator.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.userBindingSource, "IsAdministrator", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
         this.ctrlIsAdministrator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlIsAdministrator.ForeColor = System.Drawing.Color.Black;
         this.ctrlIsAdministrator.Location = new System.Drawing.Point(91, 77);
         this.ctrlIsAdministrator.Name = "ctrlIsAdministrator";
         this.ctrlIsAdministrator.Size = new System.Drawing.Size(11, 11);
         this.ctrlIsAdministrator.TabIndex = 4;
         this.visualTipProvider1.SetVisualTip(this.ctrlIsAdministrator, visualTip48);
         // 
         // ctrlCompany_Edit
         // 
         this.ctrlCompany_Edit.AutoSize = true;
         this.ctrlCompany_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCompany_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlCompany_Edit.Location = new System.Drawing.Point(486, 221);
         this.ctrlCompany_Edit.Name = "ctrlCompany_Edit";
         this.ctrlCompany_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlCompany_Edit.TabIndex = 32;
         this.visualTipProvider1.SetVisualTip(this.ctrlCompany_Edit, visualTip49);
         this.ctrlCompany_Edit.CheckedChanged += new System.EventHandler(this.ctrlCompany_Edit_CheckedChanged);
         // 
         // ctrlReports_View
         // 
         this.ctrlReports_View.AutoSize = true;
         this.ctrlReports_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlReports_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlReports_View.Location = new System.Drawing.Point(455, 170);
         this.ctrlReports_View.Name = "ctrlReports_View";
         this.ctrlReports_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlReports_View.TabIndex = 29;
         this.visualTipProvider1.SetVisualTip(this.ctrlReports_View, visualTip50);
         // 
         // ctrlPurchaseOrder_Edit
         // 
         this.ctrlPurchaseOrder_Edit.AutoSize = true;
         this.ctrlPurchaseOrder_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlPurchaseOrder_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlPurchaseOrder_Edit.Location = new System.Drawing.Point(152, 221);
         this.ctrlPurchaseOrder_Edit.Name = "ctrlPurchaseOrder_Edit";
         this.ctrlPurchaseOrder_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlPurchaseOrder_Edit.TabIndex = 11;
         this.visualTipProvider1.SetVisualTip(this.ctrlPurchaseOrder_Edit, visualTip51);
         this.ctrlPurchaseOrder_Edit.CheckedChanged += new System.EventHandler(this.ctrlPurchaseOrder_Edit_CheckedChanged);
         // 
         // ctrlVendor_Edit
         // 
         this.ctrlVendor_Edit.AutoSize = true;
         this.ctrlVendor_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlVendor_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlVendor_Edit.Location = new System.Drawing.Point(152, 242);
         this.ctrlVendor_Edit.Name = "ctrlVendor_Edit";
         this.ctrlVendor_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlVendor_Edit.TabIndex = 13;
         this.visualTipProvider1.SetVisualTip(this.ctrlVendor_Edit, visualTip52);
         this.ctrlVendor_Edit.CheckedChanged += new System.EventHandler(this.ctrlVendor_Edit_CheckedChanged);
         // 
         // ctrlSalesOrder_Edit
         // 
         this.ctrlSalesOrder_Edit.AutoSize = true;
         this.ctrlSalesOrder_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlSalesOrder_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlSalesOrder_Edit.Location = new System.Drawing.Point(152, 170);
         this.ctrlSalesOrder_Edit.Name = "ctrlSalesOrder_Edit";
         this.ctrlSalesOrder_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlSalesOrder_Edit.TabIndex = 7;
         this.visualTipProvider1.SetVisualTip(this.ctrlSalesOrder_Edit, visualTip53);
         this.ctrlSalesOrder_Edit.CheckedChanged += new System.EventHandler(this.ctrlSalesOrder_Edit_CheckedChanged);
         // 
         // ctrlCustomer_Edit
         // 
         this.ctrlCustomer_Edit.AutoSize = true;
         this.ctrlCustomer_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCustomer_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlCustomer_Edit.Location = new System.Drawing.Point(152, 191);
         this.ctrlCustomer_Edit.Name = "ctrlCustomer_Edit";
         this.ctrlCustomer_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlCustomer_Edit.TabIndex = 9;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomer_Edit, visualTip54);
         this.ctrlCustomer_Edit.CheckedChanged += new System.EventHandler(this.ctrlCustomer_Edit_CheckedChanged);
         // 
         // ctrlProduct_Edit
         // 
         this.ctrlProduct_Edit.AutoSize = true;
         this.ctrlProduct_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlProduct_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlProduct_Edit.Location = new System.Drawing.Point(319, 294);
         this.ctrlProduct_Edit.Name = "ctrlProduct_Edit";
         this.ctrlProduct_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlProduct_Edit.TabIndex = 24;
         this.visualTipProvider1.SetVisualTip(this.ctrlProduct_Edit, visualTip55);
         this.ctrlProduct_Edit.CheckedChanged += new System.EventHandler(this.ctrlProduct_Edit_CheckedChanged);
         // 
         // ctrlCompany_View
         // 
         this.ctrlCompany_View.AutoSize = true;
         this.ctrlCompany_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCompany_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCompany_View.Location = new System.Drawing.Point(455, 221);
         this.ctrlCompany_View.Name = "ctrlCompany_View";
         this.ctrlCompany_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCompany_View.TabIndex = 31;
         this.visualTipProvider1.SetVisualTip(this.ctrlCompany_View, visualTip56);
         this.ctrlCompany_View.CheckedChanged += new System.EventHandler(this.ctrlCompany_View_CheckedChanged);
         // 
         // ctrlPurchaseOrder_View
         // 
         this.ctrlPurchaseOrder_View.AutoSize = true;
         this.ctrlPurchaseOrder_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlPurchaseOrder_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlPurchaseOrder_View.Location = new System.Drawing.Point(121, 221);
         this.ctrlPurchaseOrder_View.Name = "ctrlPurchaseOrder_View";
         this.ctrlPurchaseOrder_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlPurchaseOrder_View.TabIndex = 10;
         this.visualTipProvider1.SetVisualTip(this.ctrlPurchaseOrder_View, visualTip57);
         this.ctrlPurchaseOrder_View.CheckedChanged += new System.EventHandler(this.ctrlPurchaseOrder_View_CheckedChanged);
         // 
         // ctrlVendor_View
         // 
         this.ctrlVendor_View.AutoSize = true;
         this.ctrlVendor_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlVendor_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlVendor_View.Location = new System.Drawing.Point(121, 242);
         this.ctrlVendor_View.Name = "ctrlVendor_View";
         this.ctrlVendor_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlVendor_View.TabIndex = 12;
         this.visualTipProvider1.SetVisualTip(this.ctrlVendor_View, visualTip58);
         this.ctrlVendor_View.CheckedChanged += new System.EventHandler(this.ctrlVendor_View_CheckedChanged);
         // 
         // ctrlSalesOrder_View
         // 
         this.ctrlSalesOrder_View.AutoSize = true;
         this.ctrlSalesOrder_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlSalesOrder_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlSalesOrder_View.Location = new System.Drawing.Point(121, 170);
         this.ctrlSalesOrder_View.Name = "ctrlSalesOrder_View";
         this.ctrlSalesOrder_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlSalesOrder_View.TabIndex = 6;
         this.visualTipProvider1.SetVisualTip(this.ctrlSalesOrder_View, visualTip59);
         this.ctrlSalesOrder_View.CheckedChanged += new System.EventHandler(this.ctrlSalesOrder_View_CheckedChanged);
         // 
         // ctrlCustomer_View
         // 
         this.ctrlCustomer_View.AutoSize = true;
         this.ctrlCustomer_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCustomer_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCustomer_View.Location = new System.Drawing.Point(121, 191);
         this.ctrlCustomer_View.Name = "ctrlCustomer_View";
         this.ctrlCustomer_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCustomer_View.TabIndex = 8;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomer_View, visualTip60);
         this.ctrlCustomer_View.CheckedChanged += new System.EventHandler(this.ctrlCustomer_View_CheckedChanged);
         // 
         // ctrlCurrentStock_View
         // 
         this.ctrlCurrentStock_View.AutoSize = true;
         this.ctrlCurrentStock_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlCurrentStock_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlCurrentStock_View.Location = new System.Drawing.Point(288, 252);
         this.ctrlCurrentStock_View.Name = "ctrlCurrentStock_View";
         this.ctrlCurrentStock_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlCurrentStock_View.TabIndex = 21;
         this.visualTipProvider1.SetVisualTip(this.ctrlCurrentStock_View, visualTip61);
         // 
         // ctrlProduct_View
         // 
         this.ctrlProduct_View.AutoSize = true;
         this.ctrlProduct_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlProduct_View.ForeColor = System.Drawing.Color.Black;
         this.ctrlProduct_View.Location = new System.Drawing.Point(288, 294);
         this.ctrlProduct_View.Name = "ctrlProduct_View";
         this.ctrlProduct_View.Size = new System.Drawing.Size(11, 11);
         this.ctrlProduct_View.TabIndex = 23;
         this.visualTipProvider1.SetVisualTip(this.ctrlProduct_View, visualTip62);
         this.ctrlProduct_View.CheckedChanged += new System.EventHandler(this.ctrlProduct_View_CheckedChanged);
         // 
         // label57
         // 
         this.label57.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label57.Location = new System.Drawing.Point(351, 219);
         this.label57.Margin = new System.Windows.Forms.Padding(0);
         this.label57.Name = "label57";
         this.label57.Size = new System.Drawing.Size(101, 15);
         this.label57.TabIndex = 108;
         this.label57.Text = "Company";
         visualTip63.Text = "This is for access to the Company forms.";
         this.visualTipProvider1.SetVisualTip(this.label57, visualTip63);
         // 
         // label58
         // 
         this.label58.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label58.Location = new System.Drawing.Point(351, 168);
         this.label58.Margin = new System.Windows.Forms.Padding(0);
         this.label58.Name = "label58";
         this.label58.Size = new System.Drawing.Size(101, 15);
         this.label58.TabIndex = 107;
         this.label58.Text = "Reports";
         visualTip64.Text = "This is for access to the Reports and Dashboard functions.";
         this.visualTipProvider1.SetVisualTip(this.label58, visualTip64);
         // 
         // label59
         // 
         this.label59.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label59.Location = new System.Drawing.Point(21, 219);
         this.label59.Margin = new System.Windows.Forms.Padding(0);
         this.label59.Name = "label59";
         this.label59.Size = new System.Drawing.Size(94, 15);
         this.label59.TabIndex = 106;
         this.label59.Text = "Purchase Order";
         visualTip65.Text = "This is for access to the Purchase Order forms.";
         this.visualTipProvider1.SetVisualTip(this.label59, visualTip65);
         // 
         // label60
         // 
         this.label60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label60.Location = new System.Drawing.Point(21, 240);
         this.label60.Margin = new System.Windows.Forms.Padding(0);
         this.label60.Name = "label60";
         this.label60.Size = new System.Drawing.Size(93, 15);
         this.label60.TabIndex = 105;
         this.label60.Text = "Vendors";
         visualTip66.Text = "This is for access to the Vendor forms.";
         this.visualTipProvider1.SetVisualTip(this.label60, visualTip66);
         // 
         // label61
         // 
         this.label61.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label61.Location = new System.Drawing.Point(21, 168);
         this.label61.Margin = new System.Windows.Forms.Padding(0);
         this.label61.Name = "label61";
         this.label61.Size = new System.Drawing.Size(93, 15);
         this.label61.TabIndex = 8;
         this.label61.Text = "Sales Order";
         visualTip67.Text = "This is for access to the Sales Order forms.";
         this.visualTipProvider1.SetVisualTip(this.label61, visualTip67);
         // 
         // label62
         // 
         this.label62.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label62.Location = new System.Drawing.Point(21, 189);
         this.label62.Margin = new System.Windows.Forms.Padding(0);
         this.label62.Name = "label62";
         this.label62.Size = new System.Drawing.Size(94, 15);
         this.label62.TabIndex = 103;
         this.label62.Text = "Customers";
         visualTip68.Text = "This is for access to the Customers forms.";
         this.visualTipProvider1.SetVisualTip(this.label62, visualTip68);
         // 
         // label63
         // 
         this.label63.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label63.Location = new System.Drawing.Point(185, 250);
         this.label63.Margin = new System.Windows.Forms.Padding(0);
         this.label63.Name = "label63";
         this.label63.Size = new System.Drawing.Size(100, 15);
         this.label63.TabIndex = 102;
         this.label63.Text = "Current Stock";
         visualTip69.Text = "This is for access to the Current stock forms.";
         this.visualTipProvider1.SetVisualTip(this.label63, visualTip69);
         // 
         // label64
         // 
         this.label64.BackColor = System.Drawing.Color.White;
         this.label64.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.label64.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label64.Location = new System.Drawing.Point(188, 292);
         this.label64.Margin = new System.Windows.Forms.Padding(0);
         this.label64.Name = "label64";
         this.label64.Size = new System.Drawing.Size(97, 15);
         this.label64.TabIndex = 101;
         this.label64.Text = "Products";
         visualTip70.Text = "This is for access to the Products forms.";
         this.visualTipProvider1.SetVisualTip(this.label64, visualTip70);
         // 
         // label65
         // 
         this.label65.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label65.Location = new System.Drawing.Point(146, 145);
         this.label65.Name = "label65";
         this.label65.Size = new System.Drawing.Size(28, 15);
         this.label65.TabIndex = 100;
         this.label65.Text = "Edit";
         this.visualTipProvider1.SetVisualTip(this.label65, visualTip71);
         // 
         // label66
         // 
         this.label66.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label66.Location = new System.Drawing.Point(112, 145);
         this.label66.Name = "label66";
         this.label66.Size = new System.Drawing.Size(33, 15);
         this.label66.TabIndex = 99;
         this.label66.Text = "View";
         this.visualTipProvider1.SetVisualTip(this.label66, visualTip72);
         // 
         // textBox3
         // 
         this.textBox3.BorderColor = System.Drawing.Color.LightGray;
         this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBox3.ConvertEnterToTab = true;
         this.textBox3.ConvertEnterToTabForDialogs = false;
         this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "DataEntryPassword", true));
         this.textBox3.Location = new System.Drawing.Point(368, 74);
         this.textBox3.Name = "textBox3";
         this.textBox3.Size = new System.Drawing.Size(140, 20);
         this.textBox3.TabIndex = 1;
         this.textBox3.UseSystemPasswordChar = true;
         this.visualTipProvider1.SetVisualTip(this.textBox3, visualTip73);
         // 
         // textBox1
         // 
         this.textBox1.BorderColor = System.Drawing.Color.LightGray;
         this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBox1.ConvertEnterToTab = true;
         this.textBox1.ConvertEnterToTabForDialogs = false;
         this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userBindingSource, "Name", true));
         this.textBox1.Location = new System.Drawing.Point(368, 49);
         this.textBox1.Name = "textBox1";
         this.textBox1.Size = new System.Drawing.Size(140, 20);
         this.textBox1.TabIndex = 0;
         this.visualTipProvider1.SetVisualTip(this.textBox1, visualTip74);
         // 
         // label67
         // 
         this.label67.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label67.Location = new System.Drawing.Point(252, 53);
         this.label67.Name = "label67";
         this.label67.Size = new System.Drawing.Size(110, 15);
         this.label67.TabIndex = 91;
         this.label67.Text = "User Name";
         visualTip75.Text = "This is the name of the user.";
         this.visualTipProvider1.SetVisualTip(this.label67, visualTip75);
         // 
         // label68
         // 
         this.label68.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label68.Location = new System.Drawing.Point(252, 78);
         this.label68.Name = "label68";
         this.label68.Size = new System.Drawing.Size(110, 15);
         this.label68.TabIndex = 90;
         this.label68.Text = "User Password";
         visualTip76.Text = "This is the password of the user.";
         this.visualTipProvider1.SetVisualTip(this.label68, visualTip76);
         // 
         // label5
         // 
         this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label5.Location = new System.Drawing.Point(351, 331);
         this.label5.Margin = new System.Windows.Forms.Padding(0);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(128, 15);
         this.label5.TabIndex = 215;
         this.label5.Text = "Restore/Reset";
         visualTip77.Text = "This is for access to Restoring or Resetting your database.";
         this.visualTipProvider1.SetVisualTip(this.label5, visualTip77);
         // 
         // ctrlRestoreReset_Edit
         // 
         this.ctrlRestoreReset_Edit.AutoSize = true;
         this.ctrlRestoreReset_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlRestoreReset_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlRestoreReset_Edit.Location = new System.Drawing.Point(486, 332);
         this.ctrlRestoreReset_Edit.Name = "ctrlRestoreReset_Edit";
         this.ctrlRestoreReset_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlRestoreReset_Edit.TabIndex = 38;
         this.visualTipProvider1.SetVisualTip(this.ctrlRestoreReset_Edit, visualTip78);
         this.ctrlRestoreReset_Edit.CheckedChanged += new System.EventHandler(this.ctrlRestoreReset_Edit_CheckedChanged);
         // 
         // label6
         // 
         this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label6.Location = new System.Drawing.Point(351, 271);
         this.label6.Margin = new System.Windows.Forms.Padding(0);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(128, 15);
         this.label6.TabIndex = 189;
         this.label6.Text = "Import";
         visualTip79.Text = "This is for access to the Import forms.";
         this.visualTipProvider1.SetVisualTip(this.label6, visualTip79);
         // 
         // label7
         // 
         this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label7.Location = new System.Drawing.Point(351, 291);
         this.label7.Margin = new System.Windows.Forms.Padding(0);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(128, 15);
         this.label7.TabIndex = 190;
         this.label7.Text = "Export";
         visualTip80.Text = "This is for access to the Export forms.";
         this.visualTipProvider1.SetVisualTip(this.label7, visualTip80);
         // 
         // ctrlImport_Edit
         // 
         this.ctrlImport_Edit.AutoSize = true;
         this.ctrlImport_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlImport_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlImport_Edit.Location = new System.Drawing.Point(486, 273);
         this.ctrlImport_Edit.Name = "ctrlImport_Edit";
         this.ctrlImport_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlImport_Edit.TabIndex = 35;
         this.visualTipProvider1.SetVisualTip(this.ctrlImport_Edit, visualTip81);
         // 
         // ctrlExport_Edit
         // 
         this.ctrlExport_Edit.AutoSize = true;
         this.ctrlExport_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlExport_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlExport_Edit.Location = new System.Drawing.Point(486, 292);
         this.ctrlExport_Edit.Name = "ctrlExport_Edit";
         this.ctrlExport_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlExport_Edit.TabIndex = 36;
         this.visualTipProvider1.SetVisualTip(this.ctrlExport_Edit, visualTip82);
         // 
         // label12
         // 
         this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.label12.Location = new System.Drawing.Point(351, 311);
         this.label12.Margin = new System.Windows.Forms.Padding(0);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(128, 15);
         this.label12.TabIndex = 213;
         this.label12.Text = "Backup";
         visualTip83.Text = "This is for access to saving Backups of your database.";
         this.visualTipProvider1.SetVisualTip(this.label12, visualTip83);
         // 
         // ctrlBackup_Edit
         // 
         this.ctrlBackup_Edit.AutoSize = true;
         this.ctrlBackup_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.ctrlBackup_Edit.ForeColor = System.Drawing.Color.Black;
         this.ctrlBackup_Edit.Location = new System.Drawing.Point(486, 312);
         this.ctrlBackup_Edit.Name = "ctrlBackup_Edit";
         this.ctrlBackup_Edit.Size = new System.Drawing.Size(11, 11);
         this.ctrlBackup_Edit.TabIndex = 37;
         this.visualTipProvider1.SetVisualTip(this.ctrlBackup_Edit, visualTip84);
         this.ctrlBackup_Edit.CheckedChanged += new System.EventHandler(this.ctrlBackup_Edit_CheckedChanged);
         // 
         // ctrlCustomPanel1
         // 
         this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel1.Location = new System.Drawing.Point(348, 162);
         this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
         this.ctrlCustomPanel1.Size = new System.Drawing.Size(160, 45);
         this.ctrlCustomPanel1.StickyParent = null;
         this.ctrlCustomPanel1.TabIndex = 4;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip85);
         // 
         // ctrlCustomPanel2
         // 
         this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel2.Location = new System.Drawing.Point(181, 162);
         this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
         this.ctrlCustomPanel2.Size = new System.Drawing.Size(160, 189);
         this.ctrlCustomPanel2.StickyParent = null;
         this.ctrlCustomPanel2.TabIndex = 14;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip86);
         // 
         // ctrlCustomPanel7
         // 
         this.ctrlCustomPanel7.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel7.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel7.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel7.Location = new System.Drawing.Point(348, 264);
         this.ctrlCustomPanel7.Name = "ctrlCustomPanel7";
         this.ctrlCustomPanel7.Size = new System.Drawing.Size(160, 87);
         this.ctrlCustomPanel7.StickyParent = null;
         this.ctrlCustomPanel7.TabIndex = 6;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel7, visualTip87);
         // 
         // ctrlCustomPanel8
         // 
         this.ctrlCustomPanel8.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel8.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel8.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel8.Location = new System.Drawing.Point(14, 213);
         this.ctrlCustomPanel8.Name = "ctrlCustomPanel8";
         this.ctrlCustomPanel8.Size = new System.Drawing.Size(160, 45);
         this.ctrlCustomPanel8.StickyParent = null;
         this.ctrlCustomPanel8.TabIndex = 1;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel8, visualTip88);
         // 
         // ctrlCustomPanel9
         // 
         this.ctrlCustomPanel9.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel9.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel9.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel9.Location = new System.Drawing.Point(14, 162);
         this.ctrlCustomPanel9.Name = "ctrlCustomPanel9";
         this.ctrlCustomPanel9.Size = new System.Drawing.Size(160, 45);
         this.ctrlCustomPanel9.StickyParent = null;
         this.ctrlCustomPanel9.TabIndex = 0;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel9, visualTip89);
         // 
         // ctrlCustomPanel10
         // 
         this.ctrlCustomPanel10.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel10.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel10.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel10.Location = new System.Drawing.Point(348, 213);
         this.ctrlCustomPanel10.Name = "ctrlCustomPanel10";
         this.ctrlCustomPanel10.Size = new System.Drawing.Size(160, 45);
         this.ctrlCustomPanel10.StickyParent = null;
         this.ctrlCustomPanel10.TabIndex = 5;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel10, visualTip90);
         // 
         // ctrlCustomPanel5
         // 
         this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
         this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
         this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.LightGray;
         this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.ctrlCustomPanel5.Location = new System.Drawing.Point(15, 264);
         this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
         this.ctrlCustomPanel5.Size = new System.Drawing.Size(160, 31);
         this.ctrlCustomPanel5.StickyParent = null;
         this.ctrlCustomPanel5.TabIndex = 2;
         this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel5, visualTip91);
         // 
         // bttnSave
         // 
         this.bttnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.bttnSave.AutoEllipsis = true;
         this.bttnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this.bttnSave.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
         this.bttnSave.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
         this.bttnSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
         this.bttnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.bttnSave.Font = new System.Drawing.Font("Arial", 9F);
         this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.bttnSave.Location = new System.Drawing.Point(329, 5);
         this.bttnSave.Name = "bttnSave";
         this.bttnSave.OverriddenSize = new System.Drawing.Size(100, 21);
         this.bttnSave.Size = new System.Drawing.Size(100, 21);
         this.bttnSave.TabIndex = 0;
         this.bttnSave.Text = "&Save && Close";
         this.bttnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.bttnSave.UseVisualStyleBackColor = true;
         this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip92);
         this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
         // 
         // bttnCancel
         // 
         this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.bttnCancel.AutoEllipsis = true;
         this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
         this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
         this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
         this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
         this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
         this.bttnCancel.Location = new System.Drawing.Point(435, 5);
         this.bttnCancel.Name = "bttnCancel";
         this.bttnCancel.OverriddenSize = new System.Drawing.Size(100, 21);
         this.bttnCancel.Size = new System.Drawing.Size(100, 21);
         this.bttnCancel.TabIndex = 1;
         this.bttnCancel.Text = "&Cancel";
         this.bttnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.bttnCancel.UseVisualStyleBackColor = true;
         this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip93);
         this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
         // 
         // errorProvider1
         // 
         this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
         this.errorProvider1.ContainerControl = this;
         this.errorProvider1.DataSource = this.userBindingSource;
         this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
         // 
         // visualTipProvider1
         // 
         this.visualTipProvider1.Opacity = 0.95;
         visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
         visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
         visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
         this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
         this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Small;
         // 
         // DlgSettingUser
         // 
         this.AcceptButton = this.bttnSave;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
         this.CancelButton = this.bttnCancel;
         this.ClientSize = new System.Drawing.Size(543, 418);
         this.Controls.Add(this.ctrlRootPanel);
         this.DoubleBuffered = true;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DlgSettingUser";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.visualTipProvider1.SetVisualTip(this, visualTip94);
         this.ctrlRootPanel.ResumeLayout(false);
         this.splitContainer2.Panel1.ResumeLayout(false);
         this.splitContainer2.Panel2.ResumeLayout(false);
         this.splitContainer2.ResumeLayout(false);
         this.ctrlCustomPanel4.ResumeLayout(false);
         this.ctrlCustomPanel4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
      #endregion

   }
}
