/*
 * Runs the purchase order detail form's toolbar actions, record navigation and save pipeline, with
 * _PurchaseOrder as the order they all share. Every path that loads, copies, reverts or saves an
 * order ends by passing the current object to RebindPurchaseOrder so the bound controls show it.
 * NewRecord, ShowRecord, VersionFormClosing and Close first call AllowNavigateAway unless the
 * caller has pre-authorized, and that check may itself save through SaveRecord. The four-argument
 * SaveRecord runs an optional PreSaveOperation against _PurchaseOrder, persists it and restores a
 * snapshot on failure. After a successful save it offers to write vendor and product defaults back
 * and notifies inventory listeners.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla.Core;
using log4net;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlPurchaseOrderForm : BaseCtrlForm,  ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
    {
        /// <summary>
        /// Builds one coordinator per reference-table control. The two payment-method controls
        /// share the same PaymentMethodReferenceTable instance but each gets its own coordinator.
        /// In each block, Initialize runs last, after the table, the control list and the control's
        /// back-reference have been set.
        /// </summary>
        private void InitRefTables()
        {
            PaymentMethodCoordinator = new ReferenceTableCoordinator();
            PaymentMethodCoordinator.ReferenceTableSize = 1;
            PaymentMethodCoordinator.Table = PaymentMethodReferenceTable.Instance;
            PaymentMethodCoordinator.Controls = new List<CtrlReferenceTable>();
            PaymentMethodCoordinator.Controls.Add(ctrlPaymentMethod);
            ctrlPaymentMethod.Coordinator = PaymentMethodCoordinator;
            PaymentMethodCoordinator.Initialize();

            SWPaymentMethodCoordinator = new ReferenceTableCoordinator();
            SWPaymentMethodCoordinator.ReferenceTableSize = 1;
            SWPaymentMethodCoordinator.Table = PaymentMethodReferenceTable.Instance;
            SWPaymentMethodCoordinator.Controls = new List<CtrlReferenceTable>();
            SWPaymentMethodCoordinator.Controls.Add(ctrlSWPaymentMethod);
            ctrlSWPaymentMethod.Coordinator = SWPaymentMethodCoordinator;
            SWPaymentMethodCoordinator.Initialize();

            CarrierCoordinator = new ReferenceTableCoordinator();
            CarrierCoordinator.ReferenceTableSize = 1;
            CarrierCoordinator.Table = CarrierReferenceTable.Instance;
            CarrierCoordinator.Controls = new List<CtrlReferenceTable>();
            CarrierCoordinator.Controls.Add(ctrlCarrier);
            ctrlCarrier.Coordinator = CarrierCoordinator;
            CarrierCoordinator.Initialize();
        }

        private void bttnNew_Click(object sender, EventArgs e)
        {
            // Checking Enabled makes the handler do nothing whenever it runs while the button is
            // disabled; the same guard appears on the Save, Copy and Versions handlers.
            if (!bttnNew.Enabled)
                return;
            ((CtrlPurchaseOrder)ParentListing).NewRecord(true);
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            if (!bttnSave.Enabled)
                return;
            SaveRecord();
        }

        /// <summary>
        /// Clicking the main part of the split button only opens its drop-down; the actual copy
        /// actions are the menu item handlers.
        /// </summary>
        private void bttnCopy_ButtonClick(object sender, EventArgs e)
        {
            bttnCopy.ShowDropDown();
        }

        private void duplicatePOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bttnCopy.Enabled)
                return;
            // Pending edits are pushed from the controls into the object first, so the order
            // captured in originalPO includes what is on screen.
            EndEditToDatabinding();
            var originalPO = _PurchaseOrder;
            // originalPO keeps the reference to the source order, and the copy goes into whatever
            // _PurchaseOrder holds once the listing's NewRecord returns OK. If the user cancels at
            // the navigation prompt, nothing is copied.
            if (originalPO != null && ParentListing.NewRecord() == NavigationResult.OK)
            {
                _PurchaseOrder.CloneFrom(originalPO);
                _PurchaseOrder.ResetVersion();
                RebindPurchaseOrder(_PurchaseOrder);
                // A source that was new and never edited gives a clean copy, so AllowNavigateAway,
                // which skips its prompt for non-dirty orders, will not ask to save an untouched
                // duplicate.
                if (originalPO.IsNew && !originalPO.IsDirty)
                {
                    _PurchaseOrder.MarkAsClean();
                }
                UsageTracker.Instance.QueueUpPerformedAction(
                    UsageTracker.Module.Purchase, 
                    UsageTracker.Entity.Purchase_PO, 
                    UsageTracker.Action.Duplicate);
            }
        }

        private void createSOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending edits are committed before the order is converted. The root window then
            // opens a new sales order form, which is switched to the listing-with-details panel
            // and given the converted order, with layout suspended around these calls.
            EndEditToDatabinding();
            var so = _PurchaseOrder.DuplicateToSO();
            var salesOrderForm = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_NewSO);
            salesOrderForm.SuspendLayout();
            salesOrderForm.Show(ShowPanel.PartialListingWithDetails);
            salesOrderForm.ShowRecord(so);
            salesOrderForm.ResumeLayout(false);
        }

        private void bttnVersions_Click(object sender, EventArgs e)
        {
            if (!bttnVersions.Enabled)
                return;
            // Only saved orders have versions. The version list is fetched by PurchaseOrderId, and
            // any exception from the fetch or the dialog goes to the standard handler instead of
            // escaping the click.
            if (!_PurchaseOrder.IsNew)
            {
                try
                {
                    using (var vf = new FmVersion(PurchaseOrderVersionList.GetFromStoredProcedure(_PurchaseOrder.PurchaseOrderId), ColorSchemeConstants.PurchasingModuleTheme))
                    {
                        vf.ShowDialog(ParentForm);
                        // The selection is read while the dialog is still inside the using block,
                        // before it is disposed.
                        VersionFormClosing(vf);
                    }
                }
                catch (Exception ex)
                {
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
            }
        }

        private void VersionFormClosing(FmVersion form)
        {
            int selectedVersion = form.SelectedVersion;
            int maxVersion = form.MaxVersion;

            // A selected version of 0 or below means no version was chosen, and nothing happens.
            if (selectedVersion > 0)
            {
                // The user may be prompted to save or discard current edits before the displayed
                // order is replaced.
                if (!AllowNavigateAway())
                    return;

                ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Purchase Order", ""));
                bool success = false;
                try
                {
                    // Example: with MaxVersion 5, choosing 5 re-fetches the current order from the
                    // database, while choosing 3 calls SetToVersion(3, 5) on the existing object.
                    // When maxVersion is 0, any positive selection takes the SetToVersion branch.
                    if (maxVersion > 0 && selectedVersion == maxVersion)
                    {
                        _PurchaseOrder = PurchaseOrder.GetPurchaseOrder(_PurchaseOrder.PurchaseOrderId);
                    }
                    else
                    {
                        _PurchaseOrder.SetToVersion(selectedVersion, maxVersion);
                    }
                    UsageTracker.Instance.QueueUpPerformedAction(
                        UsageTracker.Module.Purchase, 
                        UsageTracker.Entity.Purchase_PO, 
                        UsageTracker.Action.Version);
                    success = true;
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
                // The rebind runs even when loading failed, so the controls show whatever
                // _PurchaseOrder holds at that point.
                RebindPurchaseOrder(_PurchaseOrder);
                // Any version other than the latest is shown read-only, with Save and sticky notes
                // disabled. AllowNavigateAway also skips its save prompt while Version differs
                // from MaxVersion.
                if (selectedVersion != maxVersion)
                {
                    bttnSave.Enabled = false;
                    bttnSticky.Enabled = false;
                    SetReadOnly();
                }
                ShowLoadVersionFinish(
                    LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[] { "Purchase Order", "Order #" }, new[] { _PurchaseOrder.OrderNumber }),
                    LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Purchase Order version", ""), success);
            }
        }

        private void SetReadOnly()
        {
            SetEnableControls(false);
            ctrlCancelOrder.Enabled = false;
            ctrlMainOrderPanel.StickyManager.DisableAllStickies();
        }

        private void bttnClose_Click(object sender, EventArgs e)
        {
            // Once the parent shows the full listing, later AllowNavigateAway calls return true
            // immediately.
            if (!AllowNavigateAway())
                return;
            ((CtrlPurchaseOrder)ParentListing).Show(ShowPanel.FullListing);
        }

        #region "ICtrlDetails required methods..."
        /// <summary>
        /// Code in this file casts this value to CtrlPurchaseOrder, so it must hold that type or
        /// those casts throw InvalidCastException.
        /// </summary>
        public ICtrlListing ParentListing
        {
            get { return _ParentListing; }
            set { _ParentListing = value; }
        }

        public void ActivateRecord(bool isActive)
        {
            // Calling this always throws; purchase orders have no active/inactive state on this
            // form.
            ApplicationFlowException.ThrowNewApplicationFlowException("Not used.  You can't activate/deactivate Purchase Order.");
        }

        /// <summary>
        /// The overloads funnel into NewRecord(preAuthorizeNavigateAway,
        /// updateUIBackForwardButton): this one passes false for both, and the one-argument form
        /// passes false for pre-authorization.
        /// </summary>
        public NavigationResult NewRecord()
        {
            return NewRecord(false);
        }

        public NavigationResult NewRecord(bool updateUIBackForwardButton)
        {
            return NewRecord(false, updateUIBackForwardButton);
        }

        public NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // When the logged-in user has no stored preferences, a fresh default preferences
            // object is used. Its workflow and shipping flags decide how the new order is created.
            var rp = UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);
            if (rp == null)
                rp = UserPreferences.NewUserPreferences();
            
            // The preferences are loaded before the navigation check. Passing
            // preAuthorizeNavigateAway true skips the check when the caller has already handled
            // unsaved changes.
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;
            
            var po = PurchaseOrder.NewPurchaseOrder(rp.PurchasingFullWorkflow, rp.PurchasingShowShipping);
            tabControl1.SelectedIndex = 0;
            if (ParentForm != null)
            {
                ((IFormWithStatusBar)ParentForm).ShowStatusbarText("New Purchase Order");
            }
            // When exactly one vendor is active, the new order gets that vendor preselected.
            int? preselectVendorId = ShouldSelectOnlyVendor();
            if (preselectVendorId != null)
            {
                po.VendorId = preselectVendorId.Value;
            }
            RebindPurchaseOrder(po);
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase, 
                UsageTracker.Entity.Purchase_PO, 
                UsageTracker.Action.New);
            // Only callers that ask for it record the new record in the tab's back/forward
            // history.
            if (updateUIBackForwardButton)
            {
                FmNewRootWindow.Instance.PushCurrentTabHistory(
                    FmNewRootWindow.Page.P_PO, FmNewRootWindow.Action.New, ((CtrlPurchaseOrder)ParentListing).NowShowing, null, null, "New Purchase Order",
                    EnumHelpArticles.DH_PurchaseOrder_Table,
                    EnumHelpArticles.DH_Vendor_Table,
                    EnumHelpArticles.DH_WarehouseLocation_Table,
                    EnumHelpArticles.DH_Carrier_Table,
                    EnumHelpArticles.DH_PaymentMethod_Table,
                    EnumHelpArticles.DH_PurchasingModuleTheme);
            }
            return NavigationResult.OK;
        }

        /// <summary>
        /// Returns the id only when exactly one active vendor is cached. Example: active ids [7]
        /// give 7; with [7, 9] the loop reaches 9 while 7 is already held and returns null; no
        /// active vendors also give null.
        /// </summary>
        private int? ShouldSelectOnlyVendor()
        {
            int? preselectVendorId = null;
            foreach (VendorListCacheObject v in VendorListCacheListManager.Instance.Cache.Where(x => x.IsActive))
            {
                if (preselectVendorId != null)
                    return null;
                preselectVendorId = v.VendorId;
            }
            return preselectVendorId;
        }

        /// <summary>
        /// Binds an already-built order directly, with no loading messages and no history entry.
        /// </summary>
        public NavigationResult ShowRecord(PurchaseOrder po, bool preAuthorizeNavigateAway)
        {
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;
            RebindPurchaseOrder(po);
            return NavigationResult.OK;
        }

        /// <summary>
        /// Both shorter overloads call the three-argument ShowRecord with pre-authorization off.
        /// </summary>
        public NavigationResult ShowRecord(int id)
        {
            return ShowRecord(id, false, false);
        }

        public NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
        {
            return ShowRecord(id, false, updateUIBackForwardButton);
        }

        public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;

            ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Purchase Order", ""));
            bool success = false;
            PurchaseOrder po;
            try
            {
                //Fetch the purchaseorder object from the database...
                po = PurchaseOrder.GetPurchaseOrder(id);
                success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // On a failed fetch the error is logged and a blank new order is bound instead, so
                // the form is never left with a null order. The method then returns Failed and
                // adds no history entry.
                po = PurchaseOrder.NewPurchaseOrder();
            }

            RebindPurchaseOrder(po);
            tabControl1.SelectedIndex = 0;

            ShowLoadRecordFinish(
                LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[]{"Purchase Order","Order #"}, new[]{_PurchaseOrder.OrderNumber}),
                LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Purchase Order", ""), success);

            if (success)
            {
                if (updateUIBackForwardButton)
                {
                    FmNewRootWindow.Instance.PushCurrentTabHistory(
                        FmNewRootWindow.Page.P_PO, FmNewRootWindow.Action.View, ((CtrlPurchaseOrder)ParentListing).NowShowing, id, null, "Purchase Order - Order #" + po.OrderNumber,
                        EnumHelpArticles.DH_PurchaseOrder_Table,
                        EnumHelpArticles.DH_Vendor_Table,
                        EnumHelpArticles.DH_WarehouseLocation_Table,
                        EnumHelpArticles.DH_Carrier_Table,
                        EnumHelpArticles.DH_PaymentMethod_Table,
                        EnumHelpArticles.DH_PurchasingModuleTheme);
                }

                return NavigationResult.OK;
            }
            return NavigationResult.Failed;
        }

        public object CurrentShowingId
        {
            get { return _CurrentShowingId; }
        }

        /// <summary>
        /// Nothing is asked when the listing alone is shown, no order is held, the order is
        /// unchanged, it has a data conflict or an older version of it is shown.
        /// </summary>
        public bool AllowNavigateAway()
        {
            // Edits still held in the controls are committed first, so IsDirty reflects what the
            // user typed.
            EndEditToDatabinding();
            if (((CtrlPurchaseOrder)_ParentListing).NowShowing == ShowPanel.FullListing)
                return true;
            // Sticky notes are copied into the order before the dirty check, so sticky-only
            // changes still count as unsaved.
            if (_PurchaseOrder != null)
                UpdateStickiesToObject();
            if (_PurchaseOrder == null || !_PurchaseOrder.IsDirty || _PurchaseOrder.HasDataConflict
                || (_PurchaseOrder.MaxVersion > 0 && _PurchaseOrder.Version != _PurchaseOrder.MaxVersion))
                return true;

            // Choosing Save navigates away only when the save result allows it. Choosing not to
            // save discards the changes, and any other choice keeps the user on the record.
            switch (UIHelper.PromptOrAutoSave(ParentForm, _PurchaseOrder))
            {
                case UIHelper.NavigationChoices.Save:
                    return UIHelper.AllowNavigateAwayAfterSave(ParentForm, SaveRecord());
                case UIHelper.NavigationChoices.DontSave:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Each PreSaveOperation method matches the delegate SaveRecord invokes before persisting.
        /// Returning false aborts the save, and SaveRecord's snapshot then undoes the operation's
        /// changes. The argument is ignored except in Receive and Unstock.
        /// </summary>
        public bool PreSaveOperationUnstockAll(object ignored)
        {
            return _PurchaseOrder.UnstockAll();
        }

        public bool PreSaveOperationPayOrder(object ignored)
        {
            return _PurchaseOrder.PayOrder();
        }

        public bool PreSaveOperationPayOrderSW(object ignored)
        {
            return _PurchaseOrder.PayOrderSW();
        }

        public bool PreSaveOperationRefundOrder(object ignored)
        {
            return _PurchaseOrder.RefundOrder();
        }

        public bool PreSaveOperationCompleteOrder(object ignored)
        {
            return _PurchaseOrder.CompleteOrder();
        }

        public bool PreSaveOperationSWComplete(object ignored)
        {
            return _PurchaseOrder.SWCompleteOrder();
        }
        
        public bool PreSaveOperationSWCompleteAndPay(object ignored)
        {
            return _PurchaseOrder.SWCompleteOrderAndPay();
        }

        /// <summary>
        /// Cancel, Reopen and ReopenCancelledOrder all call ReopenOrCancelOrder, so which change
        /// happens is left to the order object.
        /// </summary>
        public bool PreSaveOperationCancel(object ignored)
        {
            return _PurchaseOrder.ReopenOrCancelOrder();
        }

        public bool PreSaveOperationReopen(object ignored)
        {
            return _PurchaseOrder.ReopenOrCancelOrder();
        }

        public bool PreSaveOperationReopenCancelledOrder(object ignored)
        {
            return _PurchaseOrder.ReopenOrCancelOrder();
        }

        public bool PreSaveOperationReceiveAll(object ignored)
        {
            return _PurchaseOrder.ReceiveAll();
        }

        public bool PreSaveOperationReceive(object opParameter)
        {
            // The parameter must be a PreSaveOperationReceiveParam, or the cast throws
            // InvalidCastException.
            var parameter = (PreSaveOperationReceiveParam)opParameter;
            int PurchaseOrderReceiveLineId = parameter.PurchaseOrderReceiveLineId;

            foreach (var polr in _PurchaseOrder.PurchaseOrderReceiveLineList)
            {
                if (polr.PurchaseOrderReceiveLineId == PurchaseOrderReceiveLineId)
                {
                    polr.ReceiveNow();
                    // ConfirmedComplete null means the user is asked, true completes without
                    // asking, and false skips completion. The answer is stored back on the
                    // parameter object, which SaveRecord also hands to NegativeInventoryHandler,
                    // so a retried save can reuse the answer without asking again.
                    if ((parameter.ConfirmedComplete ?? true) && _PurchaseOrder.GetCanCompleteOrder() && _PurchaseOrder.AllReceiveLinesAreReceived())
                    {
                        if (parameter.ConfirmedComplete == true || DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Question, "Yes", "No",
                            "Mark order as Fully Received?") == PopupDialogResult.Proceed)
                        {
                            parameter.ConfirmedComplete = true;
                            return _PurchaseOrder.CompleteOrder();
                        }
                        else
                        {
                            parameter.ConfirmedComplete = false;
                        }
                    }
                    // The line was received, and the save goes ahead whether or not the order was
                    // completed. If no line matches the id, false is returned and the save is
                    // aborted.
                    return true;
                }
            }
            return false;
        }

        public bool PreSaveOperationUnstock(object opParameter)
        {
            // The parameter must be a boxed int line id. A line id that is not found returns false
            // and aborts the save.
            var purchaseOrderUnstockLineId = (int)opParameter;
            foreach (var unstockLine in _PurchaseOrder.PurchaseOrderUnstockLineList)
            {
                if (unstockLine.PurchaseOrderUnstockLineId == purchaseOrderUnstockLineId)
                {
                    unstockLine.UnstockNow();
                    return true;
                }
            }
            return false;
        }

        public BaseUserControl.SaveStatus SaveRecord()
        {
            return SaveRecord(null, null);
        }

        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter)
        {
            return SaveRecord(op, opParameter, null);
        }

        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages)
        {
            // When the caller does not choose, the company's negative-inventory preference is
            // used.
            return SaveRecord(op, opParameter, saveMessages, CompanyPreferences.Instance.AllowNegativeInventory);
        }

        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages, bool allowNegativeInventory)
        {
            // A null message set falls back to DefaultSaveMessages for both the initial and the
            // result messages.
            if (saveMessages == null)
                saveMessages = DefaultSaveMessages;
            ShowInitialMessage(saveMessages);

            SuspendLayout();

            EndEditToDatabinding();

            var saveStatus = BaseUserControl.SaveStatus.Failed;

            // List-changed events are switched off while edits are committed and the save runs, so
            // bound lists do not refresh midway. The finally block switches them back on before
            // rebinding.
            foreach (var bs in BindingSources)
                bs.RaiseListChangedEvents = false;

            foreach (var bs in BindingSources)
                bs.EndEdit();

            // The vendor name is taken from the control's text and passed to Save.
            string vendorName = ctrlVendor.Text;

            UpdateStickiesToObject();

            //because only certain operations touch inventory clear it here and call save
            _PurchaseOrder.InventoryUpdated = false;

            // Snapshot of the order before any pre-save operation changes it. Example: if op
            // returns false, the early return still runs the finally block, which finds originalPo
            // non-null and restores the snapshot, undoing the operation's changes before
            // rebinding.
            var originalPo = _PurchaseOrder.Clone();
            try
            {
                // The override is only ever switched on here; a false argument leaves the order's
                // existing setting untouched.
                if (allowNegativeInventory)
                {
                    _PurchaseOrder.OverrideAllowNegativeInventory = true;
                }
                if (op != null && !op.Invoke(opParameter))
                {
                    ResumeLayout(false);
                    return saveStatus;                    
                }

                // Save returns a new object, which replaces _PurchaseOrder. Only a first-time save
                // adds a history entry, because only then does the order have a PurchaseOrderId
                // and an order number to show.
                if (_PurchaseOrder.IsNew)
                {
                    _PurchaseOrder = _PurchaseOrder.Save(vendorName);
                    FmNewRootWindow.Instance.PushCurrentTabHistory(
                        FmNewRootWindow.Page.P_PO, FmNewRootWindow.Action.View, ((CtrlPurchaseOrder)ParentListing).NowShowing, _PurchaseOrder.PurchaseOrderId, null, "Purchase Order - Order #" + _PurchaseOrder.OrderNumber,
                        EnumHelpArticles.DH_PurchaseOrder_Table,
                        EnumHelpArticles.DH_Vendor_Table,
                        EnumHelpArticles.DH_WarehouseLocation_Table,
                        EnumHelpArticles.DH_Carrier_Table,
                        EnumHelpArticles.DH_PaymentMethod_Table,
                        EnumHelpArticles.DH_PurchasingModuleTheme);
                }
                else
                    _PurchaseOrder = _PurchaseOrder.Save(vendorName, true);

                _ParentListing.RefreshCacheAndListingAsync();

                saveStatus = BaseUserControl.SaveStatus.OK;

                UsageTracker.Instance.QueueUpPerformedAction(
                    UsageTracker.Module.Purchase, 
                    UsageTracker.Entity.Purchase_PO, 
                    UsageTracker.Action.Save);
                // Clearing the snapshot on success keeps the finally block from overwriting the
                // saved order.
                originalPo = null;
            }
            catch (Exception ex)
            {
                // On failure the pre-save state is restored. A NegativeInventoryHandler, given the
                // same op, parameter and messages, is registered for row-version conflicts before
                // the exception is handled.
                if (originalPo != null)
                    _PurchaseOrder = originalPo;
                originalPo = null;
                var errorparams = new ErrorHandlerWithParameters(NegativeInventoryHandler, new[] { op, opParameter, saveMessages });
                var exceptionHandler = StandardExceptionHandler.NewInstance;
                exceptionHandler.RegisterErrorHandler(ServerReturnedError.ErrorNumber.NonMatchingRowVersion, errorparams);
                if (exceptionHandler.HandleException(ex, _PurchaseOrder) == UIConstants.ErrorHandlingStatus.Retry)
                // Need to change status so that refreshlisting gets called and actually fetches the most current object for the editing window.
                // Its not appropriate to simply set access mode to update.
                {
                    saveStatus = BaseUserControl.SaveStatus.OKButCantSave;
                }
                else
                {
                    log.Error(ex);
                }
            }
            finally
            {
                if (originalPo != null)
                    _PurchaseOrder = originalPo;

                foreach (var bs in BindingSources)
                    bs.RaiseListChangedEvents = true;

                // This rebind runs on every path, including the early return and failures, so the
                // controls always match _PurchaseOrder afterwards.
                RebindPurchaseOrder(_PurchaseOrder);
                ShowSaveResultMessage(saveMessages, saveStatus);
            }

            if (saveStatus == BaseUserControl.SaveStatus.OK)
            {
                // Runs only after a successful save. It gathers the vendor fields that changed and
                // the lines whose descriptions differ, then asks at most once about writing them
                // back as defaults.
                var updatedInfo = _PurchaseOrder.GetUpdatedVendorInformation();
                var linesToSaveDescriptions = _PurchaseOrder.LinesToUpdateDescriptions();

                var askForVendorChanges = updatedInfo.Any(x => !x.AlwaysDoThis());

                var askForProductChanges = false;
                if (linesToSaveDescriptions.Any())
                {
                    // The product-description item joins the vendor items only when some line
                    // needs it, so a single dialog covers both.
                    updatedInfo.Add(ProductInformationUpdatedProductDescriptionFromPurchasing.Instance);
                    askForProductChanges |= !ProductInformationUpdatedProductDescriptionFromPurchasing.Instance.AlwaysDoThis();
                }

                // ProceedWithSave returns No only when the user closes the dialog without OK.
                // onlySaveAlwaysDoThis is then true and is passed to every ShouldSave call below.
                var onlySaveAlwaysDoThis = ProceedWithSave(updatedInfo, GetLocalizedQuestionText(askForVendorChanges, askForProductChanges)) == DialogResult.No;

                var saveProducts = linesToSaveDescriptions.Any() 
                    && ProductInformationUpdatedProductDescriptionFromPurchasing.Instance.ShouldSave(onlySaveAlwaysDoThis);

                var vendorSaveStatus = SaveVendorInformation(
                    updatedInfo
                        .OfType<IVendorInformationUpdated>()
                        .Where(x => x.ShouldSave(onlySaveAlwaysDoThis)));

                var productSaveStatus = true;

                // The &= operator does not short-circuit, so every line is still attempted after
                // one fails, and productSaveStatus ends false if any line failed.
                if (saveProducts)
                    foreach (var line in linesToSaveDescriptions)
                        productSaveStatus &= line.SaveProductInformationToProduct(saveProducts);

                DisplaySaveStatusResult(saveMessages, vendorSaveStatus, productSaveStatus);
            }
            else
                ShowSaveResultMessage(saveMessages, saveStatus);

            // InventoryUpdated was reset before the save, so this fires only when the save itself
            // changed inventory.
            if (saveStatus == BaseUserControl.SaveStatus.OK && _PurchaseOrder.InventoryUpdated)
            {
                PushInventoryUpdated();
            }

            ResumeLayout(false);
            return saveStatus;
        }

        private void DisplaySaveStatusResult(BaseUserControl.SaveMessages saveMessages, BaseUserControl.SaveStatus saveVendorResult, bool saveProductSuccess)
        {
            // A vendor failure is reported before a product failure; the plain success message is
            // shown only when both write-backs succeeded.
            if (saveVendorResult == BaseUserControl.SaveStatus.Failed)
            {
                ShowOperationFinishFail("Saved the Purchase Order, but couldn't save the updated Vendor information.");
            }
            else if (!saveProductSuccess)
            {
                ShowOperationFinishFail("Saved the Purchase Order, but couldn't save the updated Product information.");
            }
            else
            {
                ShowSaveResultMessage(saveMessages, BaseUserControl.SaveStatus.OK);
            }
        }

        private string GetLocalizedQuestionText(bool askForVendorChanges, bool askForProductChanges)
        {
            if (askForVendorChanges && askForProductChanges)
                return LanguageHelper.GetResource("Do you want to save these as the Vendor/Product defaults?");
            if (askForVendorChanges)
                return LanguageHelper.GetResource("Do you want to save these as the Vendor defaults?");
            if (askForProductChanges)
                return LanguageHelper.GetResource("Do you want to save these as the Product defaults?");
            // When neither kind of change needs asking, the question text is empty.
            return "";
        }

        private void PushInventoryUpdated()
        {
            // Notifies this control's own subscribers first, then the application-wide inventory
            // notifier.
            PushUpdate(this, EventArgs.Empty);
            InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
        }

        private DialogResult ProceedWithSave(IEnumerable<IInformationUpdated> updatedInfo, string localizedQuestionText)
        {
            //If no update float on by...
            if(!updatedInfo.Any())
                return DialogResult.None;
            //If "always update" update all and float on...
            if (updatedInfo.All(x => x.AlwaysDoThis()))
            {
                if (updatedInfo.Any(x => x.ShouldSave()))
                    return DialogResult.Yes;
                return DialogResult.None;
            }

            using (var wf = new DlgSaveBackChanges(updatedInfo, localizedQuestionText))
            {
                wf.ShowDialog(ParentForm);
                // Any dialog result other than OK becomes No. After OK, the result is Yes if any
                // item should be saved, otherwise None.
                if (wf.DialogResult != DialogResult.OK)
                    return DialogResult.No;
                if (updatedInfo.Any(x => x.ShouldSave()))
                    return DialogResult.Yes;
                return DialogResult.None;
            }
        }
    }
}
