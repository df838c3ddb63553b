/*
 * Drives back/forward history for the main window's tab strip. A short click on the back or
 * forward button jumps one step, while holding the button lets a timer open a drop-down list of
 * history entries instead. MoveTabHistoryTo is the shared path: it finds the target entry in the
 * current tab's back or forward list by reference, rebuilds the tab's control from that entry,
 * then moves entries between the two lists and refreshes the help article list and the button
 * state. The rest of the file maps submenu items to help articles, checks access rights and offers
 * short overloads of APIDoAction.
 */
#region Using directives
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Deployment;
using System.Deployment.Application;
using System.Security.Principal;
using Renrenex.Rapid.Module;
using Microsoft.Win32;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Filter;
#endregion

namespace Renrenex.Rapid.Base
{
    public partial class FmNewRootWindow : FormWithFormClicked, Renrenex.Rapid.Base.IFormWithStatusBar, IInitializeClass,
		IControlByEdition, ISecuredControl, IControlByOptions
    {				
        /// <summary>
        /// Only an enabled button reacts: it shows the pressed image and starts the hold timer, so
        /// a disabled button can never open the history menu.
        /// </summary>
        private void bttnForward_MouseDown(object sender, MouseEventArgs e)
        {
            if (bttnForward.Enabled)
            {
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward_Mouseclick;

                bttnForwardTimer.Start();
                // The mouse-down args are kept so that bttnForwardTimer_Tick can place the
                // drop-down at the point where the press began.
                forwardEvent = e;
            }
        }

        /// <summary>
        /// The timer is stopped on every release, so a release before the timer ticks cancels the
        /// hold and counts as a plain click.
        /// </summary>
        private void bttnBack_MouseUp(object sender, MouseEventArgs e)
        {
            if (bttnBack.Enabled)
            bttnBack.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back;
           
            bttnBackTimer.Stop();

            // The menu is visible only if the hold timer already fired; in that case the release
            // does not navigate, and the user picks an entry from the menu instead.
            if (bttnBackContextMenuStrip.Visible == false)
            {
                TabInfo ti = GetCurrentTabInfo();
                // Index 0 of the back list is the most recent page before the current one, so a
                // plain click steps back exactly one page; a missing tab or an empty list does
                // nothing.
                if(ti != null && ti.back != null && ti.back.Count > 0)
                MoveTabHistoryTo(ti.back[0]);
            }
        }

        private void bttnForward_MouseUp(object sender, MouseEventArgs e)
        {
            if(bttnForward.Enabled)
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward;

            bttnForwardTimer.Stop();

            if (bttnForwardContextMenuStrip.Visible == false)
            {
                TabInfo ti = GetCurrentTabInfo();
                // Mirrors the back case: forward[0] is the page that was left most recently by
                // going back.
                if(ti != null && ti.forward != null && ti.forward.Count > 0)
                MoveTabHistoryTo(ti.forward[0]);
            }
        }

        /// <summary>
        /// Fires once the button has been held for the timer's interval; the menu opens at the
        /// stored press point.
        /// </summary>
        private void bttnBackTimer_Tick(object sender, EventArgs e)
        {
            bttnBackContextMenuStrip.Show(PointToScreen(backEvent.Location));
            
            // Stopping here keeps the menu from being reopened on each later interval while the
            // button stays held.
            bttnBackTimer.Stop();
        }

        private void bttnForwardTimer_Tick(object sender, EventArgs e)
        {
            bttnForwardContextMenuStrip.Show(PointToScreen(forwardEvent.Location));
            
            bttnForwardTimer.Stop();
        }

        /// <summary>
        /// Callers pass an entry taken from the current tab's back or forward list (the buttons
        /// pass back[0] or forward[0]); the restacking step reads forwardIndex.Value whenever the
        /// entry is not found in the back list, so an entry in neither list makes that read throw.
        /// </summary>
        private void MoveTabHistoryTo(TabBasicInfo bi)
        {
            // Leaves the page untouched when the current page refuses to be left; the history
            // lists are not changed either.
            if (!CanNavigateAway())
                return;

            TabInfo ti = GetCurrentTabInfo();
            // Identity is used, not value equality, so two history entries for the same page are
            // still separate positions in the lists.
            if (ReferenceEquals(ti.current, bi))
                return; //are already on this page!
            
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout(); //stop constant relayout (causes flicker)     

            // Both indexes are found before anything changes, so they refer to positions in the
            // lists as they are before restacking.
            int? backIndex = null;
            int? forwardIndex = null;
            for (int i = 0; i < ti.back.Count; i++)
                if (ReferenceEquals(ti.back[i], bi)) { backIndex = i; break; }
            // The forward search runs only when the back search failed; at most one of the two
            // indexes ends up set.
            for (int i = 0; !backIndex.HasValue && i < ti.forward.Count; i++) //not needed if already found...
                if (ReferenceEquals(ti.forward[i], bi)) { forwardIndex = i; break; }
            
            UpdateCurrentTabFromHistory(bi);
            RestackTabHistory(ti, backIndex, forwardIndex); //must call after UpdateCurrentTab...

            // The help article ids stored with the history entry are restored, so the help list
            // matches the page being returned to.
            UpdateContextArticleList(bi.contextArticleIds);            
            // Runs after restacking, so the button state is worked out from the new back and
            // forward lists.
            UpdateBackForwardButton(ti);            
            
            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass.
            ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the selected tab for the entry's page and parameter, makes the rebuilt control
        /// the visible one, and then replays the entry's action on it. Listing controls are
        /// refreshed and put on a new or a shown record, and report controls are re-run with their
        /// saved settings.
        /// </summary>
        private void UpdateCurrentTabFromHistory(TabBasicInfo bi)
        {
            CtrlTabStripButton currentTabButton = ctrlTabStrip.SelectedTab;
            TabInfo currentTabInfo = (TabInfo)currentTabButton.Tag;

            //Very special logic is needed if the current tab is a listing with a record and we are trying to
            //move to the New or List version of the listing. As the current front-most version of the listing is not saved
            //by moving to a new page, we must make sure that moving to a new record version of the page will not pull
            //up the 'old' unsaved front-most version. i.e. we must have different 'stages' for the page, as in the case
            //where a listing control is asked for, any front-most version of the page can be returned with unsaved information...

            UpdateTabAndGetControlWithDisposeOld(currentTabButton, bi.page, bi.param);
            // The control is read from the tab's TabInfo after the rebuild call, so the steps
            // below work on the rebuilt control and not on the one that was shown before.
            Control ctrl = currentTabInfo.control;
            ChangeTabControl(pageToMenuItem[bi.page], ctrl); //must call before SetViewMode which calls our beginUpdateCurrentTab

            // The as-cast yields null for controls that are not listings, so they skip the whole
            // block.
            BaseListingControl wholeListCtrl = ctrl as BaseListingControl;
            if (wholeListCtrl != null)
            {
                switch(bi.action)
                {
                    case Action.New:
                        wholeListCtrl.RefreshWholeList(false);
                        // For the sales order page id1 carries the order type to create; without
                        // it the type falls back to Order. Every other listing page uses the plain
                        // NewRecord.
                        if (bi.page == Page.S_SO && bi.id1.HasValue)
                            ((CtrlSalesOrder)wholeListCtrl).NewRecord((EnumSalesOrderType.Enums)bi.id1.Value, true, false);
                        else if (bi.page == Page.S_SO && !bi.id1.HasValue)
                            ((CtrlSalesOrder)wholeListCtrl).NewRecord(EnumSalesOrderType.Enums.Order, true, false);
                        else 
                        wholeListCtrl.NewRecord(true, false);                                           
                        break;
                    case Action.View:
                        // With no id1 a View entry only refreshes the list and shows no record.
                        wholeListCtrl.RefreshWholeList(false); //RefreshWholeList wont hide textbox etc, so call to handle edition switch
                        if (bi.id1.HasValue)
                            wholeListCtrl.ShowRecord(bi.id1.Value, true, false);                    
                        break;
                }
                // The optional show value is applied after the action, and also for actions that
                // match no case in the switch.
                if (bi.show.HasValue)
                    wholeListCtrl.Show(bi.show.Value);
            }

            // Report entries must carry a ReportParameter in bi.param; any other type makes the
            // explicit cast throw InvalidCastException.
            if (ctrl is CtrlReportBase) //fix for pos
            {
                CtrlReportBase crb = ctrl as CtrlReportBase;
                ReportParameter param = (ReportParameter)bi.param;
                IReportParam irp;
                SavedReportSettings srs;

                // Only the IReportParam output is passed on; the saved settings output is not used
                // in this method.
                param.LoadSavedReportSettings(out srs, out irp);

                crb.ViewReport(param.ReportType, irp); //must call after setting current page type...
            }
        }

        /// <summary>
        /// Index 0 of each list is the entry nearest the current page. Example: back [B1,B2,B3],
        /// current C, forward [F1], target B2 with backIndex 1. C goes to the front of forward,
        /// giving [C,F1], and current becomes B2. The loop then moves B1, giving forward [B1,C,F1]
        /// and back [B2,B3], and the last removal leaves back [B3]. Going forward from B2 now
        /// reaches B1 and then C again.
        /// </summary>
        private void RestackTabHistory(TabInfo tabInfo, int? backIndex, int? forwardIndex)
        {
            if (backIndex.HasValue) //stack the tab history
            {
                tabInfo.forward.Insert(0, tabInfo.current); //put current item at front of forward stack (cause going backward)
                tabInfo.current = tabInfo.back[backIndex.Value]; //set up jump to target item
                // Runs backIndex times, so every entry between the current page and the target
                // moves across in order; a backIndex of 0 moves nothing.
                for (int i = 0; i < backIndex; i++) //put all the back items up to (bt not including it) the target at front of forward stack
                {
                    tabInfo.forward.Insert(0, tabInfo.back[0]);
                    tabInfo.back.RemoveAt(0);
                }
                // After the loop the target is back[0], so removing index 0 drops exactly the
                // entry that has just become current.
                tabInfo.back.RemoveAt(0); //remove the new current item from the back stack
            }
            else
            {
                // Mirror of the back case. Example: forward [F1,F2] with target F2 at index 1.
                // Back receives C and then F1, so it starts [F1,C,...], current becomes F2, and
                // forward ends up empty.
                tabInfo.back.Insert(0, tabInfo.current);
                // Reached whenever backIndex is null, so forwardIndex must hold a value here.
                tabInfo.current = tabInfo.forward[forwardIndex.Value];
                for (int i = 0; i < forwardIndex; i++)
                {
                    tabInfo.back.Insert(0, tabInfo.forward[0]);
                    tabInfo.forward.RemoveAt(0);
                }
                tabInfo.forward.RemoveAt(0);
            }
        }
        /// <summary>
        /// Returns true when the session's principal has the right. Otherwise it runs
        /// HandleInsufficientAccessRights and returns false, so callers should abandon the action
        /// on false.
        /// </summary>
        private bool CheckSecurityRights(Security.AccessRights right)
        {
            if (!CurrentSession.AppPrincipal.HasAccess(right))
            {
				HandleInsufficientAccessRights();
                return false;
            }
            return true;
        }
        #region API		
        /// <summary>
        /// Returns a new array on each call, listing every help article relevant to the submenu
        /// item. Items with no articles, and the default case, return an empty array rather than
        /// null, so callers can loop over the result without checking it. Related items, such as
        /// all sales order views, share identical lists.
        /// </summary>
        public EnumHelpArticles[] GetContextArticlesIds(SubmenuItem action)
        {
            switch (action)
            {
				case SubmenuItem.G_Overview:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.G_Dashboard:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.G_GetStarted:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.G_ImportData:
                    return new EnumHelpArticles[] { EnumHelpArticles.ImportData };
				case SubmenuItem.G_ExportData:
                    return new EnumHelpArticles[] { EnumHelpArticles.ExportAllInflowCsvdatafiles};
				case SubmenuItem.G_BackupData:
                    return new EnumHelpArticles[] { EnumHelpArticles.BackupandRestore };
				case SubmenuItem.G_RestoreData:
                    return new EnumHelpArticles[] { EnumHelpArticles.BackupandRestore };
				case SubmenuItem.G_ResetAllData:
                    return new EnumHelpArticles[] { EnumHelpArticles.ResetAllDatainflow };
				case SubmenuItem.S_NewSQ:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatinganewquotation };
				case SubmenuItem.S_NewSO:
                    // All six sales order items return the same eight articles in the same order;
                    // a change for one of them must be repeated in the others to keep them equal.
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_SOList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_SOList_RecentOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_SOList_OpenOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_SOList_ShippedInvoicedOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_SOList_PaidOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforsalesorders, EnumHelpArticles.Creatingalistofsalesorders, EnumHelpArticles.Printingsalesorderdocuments, EnumHelpArticles.Deletingsalesorders, EnumHelpArticles.Completingsalesorders, EnumHelpArticles.Creatingpickingslips, EnumHelpArticles.Notessalesorders, EnumHelpArticles.Attachmentssalesorders };
				case SubmenuItem.S_NewCustomer:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforcustomers };
				case SubmenuItem.S_CustomersList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforcustomers };
				case SubmenuItem.P_NewPO:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_POList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_POList_RecentOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_POList_OpenOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_POList_ReceivedOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_POList_PaidOrders:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforpurchaseorders, EnumHelpArticles.Creatingalistofpurchaseorders, EnumHelpArticles.Printingpurchaseorderdocuments, EnumHelpArticles.Deletingpurchaseorders, EnumHelpArticles.Notespurchaseorders, EnumHelpArticles.Attachmentspurchaseorders };
				case SubmenuItem.P_NewVendor:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforvendors };
				case SubmenuItem.P_VendorsList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforvendors };
				case SubmenuItem.I_NewProduct:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforproducts, EnumHelpArticles.Notesproducts, EnumHelpArticles.Attachmentsproducts, EnumHelpArticles.Commonlyboughtandsoldproducts };
				case SubmenuItem.I_ProductsList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Creatingandsearchingforproducts, EnumHelpArticles.Notesproducts, EnumHelpArticles.Attachmentsproducts, EnumHelpArticles.Commonlyboughtandsoldproducts };
				case SubmenuItem.I_ProductCategories:
                    return new EnumHelpArticles[] { EnumHelpArticles.Commonlyboughtandsoldproducts };
				case SubmenuItem.I_ProductPricing:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.I_CurrentStock:
                    return new EnumHelpArticles[] { EnumHelpArticles.Currentstocklevelreport };
				case SubmenuItem.I_MovementHistory:
                    return new EnumHelpArticles[] { EnumHelpArticles.Stockmovementshistory };
				case SubmenuItem.I_AdjustStock:
                    return new EnumHelpArticles[] { EnumHelpArticles.Adjustingstocklevels };
				case SubmenuItem.I_CountSheet:
                    return new EnumHelpArticles[] { EnumHelpArticles.Printingandusingpickingcountsheets };
				case SubmenuItem.I_TransferStock:
                    return new EnumHelpArticles[] { EnumHelpArticles.Transferringstock };
				case SubmenuItem.I_ReorderStock:
                    return new EnumHelpArticles[] { EnumHelpArticles.Reorderingstock };
				case SubmenuItem.I_WorkOrder:
                    return new EnumHelpArticles[] { EnumHelpArticles.Assemblingorderingparts };
				case SubmenuItem.R_ReportsList:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_ReportBase:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_RecentReport1:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_RecentReport2:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_RecentReport3:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_RecentReport4:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.R_RecentReport5:
                    return new EnumHelpArticles[] { EnumHelpArticles.Filteringreports, EnumHelpArticles.Printingreportsasdocumentsoremailingthem, EnumHelpArticles.Viewingreportsonscreen };
				case SubmenuItem.ST_GeneralSettings:
                    // General settings is the only settings item that lists several settings
                    // articles; print settings, lower down, lists none.
                    return new EnumHelpArticles[] { EnumHelpArticles.Settingsgenerals, EnumHelpArticles.Settingsdocuments, EnumHelpArticles.Settingsproducts, EnumHelpArticles.Settingslocations, EnumHelpArticles.Settingsmisceantypefieldsetc };
				case SubmenuItem.ST_PrintSettings:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.ST_PersonalSettings:
                    return new EnumHelpArticles[] { EnumHelpArticles.Settingspersonalaccounttousersecurityetc };
				case SubmenuItem.ST_MultiUser:
                    return new EnumHelpArticles[] { EnumHelpArticles.Usingmultipleusers_SinglePC, EnumHelpArticles.Usingmultipleusers_MultiplePCs_CentralisedData, EnumHelpArticles.Usingmultipleusers_MultiplePCs_MultipleData };
				case SubmenuItem.ST_SingleUser:
                    return new EnumHelpArticles[] { EnumHelpArticles.Usingmultipleusers_SinglePC, EnumHelpArticles.Usingmultipleusers_MultiplePCs_CentralisedData, EnumHelpArticles.Usingmultipleusers_MultiplePCs_MultipleData };
				case SubmenuItem.ST_ConnectionSettings:
                    return new EnumHelpArticles[] { EnumHelpArticles.Usingmultipleusers_SinglePC, EnumHelpArticles.Usingmultipleusers_MultiplePCs_CentralisedData, EnumHelpArticles.Usingmultipleusers_MultiplePCs_MultipleData };
				case SubmenuItem.ST_SampleData:
                    return new EnumHelpArticles[] { EnumHelpArticles.Loadingsampledata };
				case SubmenuItem.ST_UpgradeEdition:
                    return new EnumHelpArticles[] { EnumHelpArticles.AbouteditionsEstandardonenetwork, EnumHelpArticles.Howtoupgradetoastandardorenetworkedition };
				case SubmenuItem.ST_DowngradeToFree:
                    return new EnumHelpArticles[] { EnumHelpArticles.AbouteditionsEstandardonenetwork, EnumHelpArticles.Howtoupgradetoastandardorenetworkedition };
				case SubmenuItem.ST_AboutinFlow:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.H_KnowledgeBase:
                    return new EnumHelpArticles[] { EnumHelpArticles.Goingthroughalistofallhelparticles };
				case SubmenuItem.H_OnlineForum:
                    return new EnumHelpArticles[] { EnumHelpArticles.Usingtheonlineforum };
				case SubmenuItem.H_inFlowWebsite:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.H_GetStarted:
                    return new EnumHelpArticles[] { EnumHelpArticles.Doingthequestionnaireagain };
				case SubmenuItem.H_SampleData:
                    return new EnumHelpArticles[] { EnumHelpArticles.Loadingsampledata };
				case SubmenuItem.H_ViewArticle:
                    return new EnumHelpArticles[] { EnumHelpArticles.Goingthroughalistofallhelparticles };
				case SubmenuItem.O_ChangeConnection:
                    return new EnumHelpArticles[] { EnumHelpArticles.Usingmultipleusers_SinglePC, EnumHelpArticles.Usingmultipleusers_MultiplePCs_CentralisedData, EnumHelpArticles.Usingmultipleusers_MultiplePCs_MultipleData };
				case SubmenuItem.O_GoToWebURL:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.O_StartupQuestionnaire:
                    return new EnumHelpArticles[] { };
				case SubmenuItem.O_GoToOnlineForum:
                    return new EnumHelpArticles[] { };
                // Unlisted items get an empty array, never null.
                default: return new EnumHelpArticles[]{};
            }
        }

        /// <summary>
        /// Returns one article for the submenu item, or null when there is none. This value is not
        /// always the first entry of GetContextArticlesIds: sales and purchase order items return
        /// an overview article that the array does not contain, and online forum and downgrade
        /// return null while the array holds articles.
        /// </summary>
        public EnumHelpArticles? GetContextArticlesId(SubmenuItem action)
        {
            switch (action)
            {
				case SubmenuItem.G_Overview:
                    return null;
				case SubmenuItem.G_Dashboard:
                    return null;
				case SubmenuItem.G_GetStarted:
                    return null;
				case SubmenuItem.G_ImportData:
                    return EnumHelpArticles.ImportData;
				case SubmenuItem.G_ExportData:
                    return EnumHelpArticles.ExportAllInflowCsvdatafiles;
				case SubmenuItem.G_BackupData:
                    return EnumHelpArticles.BackupandRestore;
				case SubmenuItem.G_RestoreData:
                    return EnumHelpArticles.BackupandRestore;
				case SubmenuItem.G_ResetAllData:
                    return EnumHelpArticles.ResetAllDatainflow;
				case SubmenuItem.S_NewSQ:
                    return EnumHelpArticles.Creatinganewquotation;
				case SubmenuItem.S_NewSO:
                    // Every sales order view resolves to the same overview article.
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_SOList:
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_SOList_RecentOrders:
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_SOList_OpenOrders:
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_SOList_ShippedInvoicedOrders:
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_SOList_PaidOrders:
                    return EnumHelpArticles.Salesordersoverview;
				case SubmenuItem.S_NewCustomer:
                    return EnumHelpArticles.Creatingandsearchingforcustomers;
				case SubmenuItem.S_CustomersList:
                    return EnumHelpArticles.Creatingandsearchingforcustomers;
				case SubmenuItem.P_NewPO:
                    // Every purchase order view resolves to the same overview article, in the same
                    // way as the sales order views.
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_POList:
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_POList_RecentOrders:
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_POList_OpenOrders:
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_POList_ReceivedOrders:
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_POList_PaidOrders:
                    return EnumHelpArticles.Purchaseordersoverview;
				case SubmenuItem.P_NewVendor:
                    return EnumHelpArticles.Creatingandsearchingforvendors;
				case SubmenuItem.P_VendorsList:
                    return EnumHelpArticles.Creatingandsearchingforvendors;
				case SubmenuItem.I_NewProduct:
                    return EnumHelpArticles.Creatingandsearchingforproducts;
				case SubmenuItem.I_ProductsList:
                    return EnumHelpArticles.Creatingandsearchingforproducts;
				case SubmenuItem.I_ProductCategories:
                    return EnumHelpArticles.Commonlyboughtandsoldproducts;
				case SubmenuItem.I_ProductPricing:
                    return null;
				case SubmenuItem.I_CurrentStock:
                    return EnumHelpArticles.Currentstocklevelreport;
				case SubmenuItem.I_MovementHistory:
                    return EnumHelpArticles.Stockmovementshistory;
				case SubmenuItem.I_AdjustStock:
                    return EnumHelpArticles.Adjustingstocklevels;
				case SubmenuItem.I_CountSheet:
                    return EnumHelpArticles.Printingandusingpickingcountsheets;
				case SubmenuItem.I_TransferStock:
                    return EnumHelpArticles.Transferringstock;
				case SubmenuItem.I_ReorderStock:
                    return EnumHelpArticles.Reorderingstock;
				case SubmenuItem.I_WorkOrder:
                    return EnumHelpArticles.Assemblingorderingparts;
				case SubmenuItem.R_ReportsList:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_ReportBase:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_RecentReport1:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_RecentReport2:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_RecentReport3:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_RecentReport4:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.R_RecentReport5:
                    return EnumHelpArticles.Filteringreports;
				case SubmenuItem.ST_GeneralSettings:
                    return EnumHelpArticles.Settingsgenerals;
				case SubmenuItem.ST_PrintSettings:
                    return null;
				case SubmenuItem.ST_PersonalSettings:
                    return EnumHelpArticles.Settingspersonalaccounttousersecurityetc;
				case SubmenuItem.ST_MultiUser:
                    return EnumHelpArticles.Usingmultipleusers_SinglePC;
				case SubmenuItem.ST_SingleUser:
                    return EnumHelpArticles.Usingmultipleusers_SinglePC;
				case SubmenuItem.ST_ConnectionSettings:
                    return EnumHelpArticles.Usingmultipleusers_SinglePC;
				case SubmenuItem.ST_SampleData:
                    return EnumHelpArticles.Loadingsampledata;
				case SubmenuItem.ST_UpgradeEdition:
                    return EnumHelpArticles.AbouteditionsEstandardonenetwork;
				case SubmenuItem.ST_DowngradeToFree:
                    // Null here even though GetContextArticlesIds gives this item two edition
                    // articles.
                    return null;
				case SubmenuItem.ST_AboutinFlow:
                    return null;
				case SubmenuItem.H_KnowledgeBase:
                    return EnumHelpArticles.Goingthroughalistofallhelparticles;
				case SubmenuItem.H_OnlineForum:
                    // Null here while GetContextArticlesIds gives this item the online forum
                    // article.
                    return null;
				case SubmenuItem.H_inFlowWebsite:
                    return null;
				case SubmenuItem.H_GetStarted:
                    return EnumHelpArticles.Doingthequestionnaireagain;
				case SubmenuItem.H_SampleData:
                    return EnumHelpArticles.Loadingsampledata;
				case SubmenuItem.H_ViewArticle:
                    return EnumHelpArticles.Goingthroughalistofallhelparticles;
				case SubmenuItem.O_ChangeConnection:
                    return EnumHelpArticles.Usingmultipleusers_SinglePC;
				case SubmenuItem.O_GoToWebURL:
                    return null;
				case SubmenuItem.O_StartupQuestionnaire:
                    return null;
				case SubmenuItem.O_GoToOnlineForum:
                    return null;
                // Unlisted items fall through to null, meaning no single article.
                default: return null;
            }
        }

        /// <summary>
        /// Shorthand that opens the action in a new, focused tab and passes null for the third
        /// argument.
        /// </summary>
        public Control APIDoAction(SubmenuItem action)
        {
            return APIDoAction(action, TabAction.NewTabFocused, null);
        }

        /// <summary>
        /// Keeps the caller's tab behaviour and passes null for the third argument of the full
        /// overload.
        /// </summary>
        public Control APIDoAction(SubmenuItem action, TabAction tabAction)
        {
            return APIDoAction(action, tabAction, null);
        }
    #endregion        
    }
}
