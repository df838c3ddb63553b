/*
 * Manages the main window's tab strip. Each content tab carries a TabInfo in its Tag that holds
 * the page control it shows and that tab's back/forward history. ChangeTabPage is the central
 * step: it checks whether the current page may be left, finds or creates the target tab, and picks
 * a control through UpdateTabAndGetControlWithDisposeOld and its helper. It then pushes a history
 * entry and either swaps the control into the main panel itself or selects the tab so the
 * selection handler does it. Controls displaced from a tab are parked in reusableControls, at most
 * one per page, and handed out again the next time that page opens. The strip keeps three fixed
 * items before the content tabs and two after them, and the counting, insertion and width code all
 * rely on that layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Renrenex.Rapid.Base.Properties;
using Renrenex.Rapid.Module;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    /// <summary>
    /// Main Window for the application, handling main navigation, and displaying the page content.
    /// </summary>
    public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
    {
        #region Page Changing

        /// <summary>
        /// When a tab is removed
        /// </summary>
        private void ctrlTabStrip_ItemRemoved(object sender, ToolStripItemEventArgs e)
        {
            // Make selected tab the tab to the left of it
            if (e.Item == ctrlTabStrip.SelectedTab && ctrlTabStrip.Items.Count > 5)
            {
                // Count > 5 after removal means at least one content tab is left. Items[Count - 3]
                // is the last content tab, just before the two trailing items; with Count 7 the
                // tabs sit at indexes 3 and 4, so index 4 is picked.
                ctrlTabStrip.SelectedTab = (CtrlTabStripButton)ctrlTabStrip.Items[ctrlTabStrip.Items.Count - 3];
            }

            // Runs even when the removed tab wasn't the selected one, because whether close
            // buttons show depends on how many tabs remain.
            ChangeTabCloseButton(ctrlTabStrip.SelectedTab);

            // The remaining tabs share the freed width, still kept within the 50 to 180 pixel
            // limits.
            ResizeTabsToFit();
        }

        /// <summary>
        /// Shows close buttons on the content tabs only while at least two remain. Count &gt; 6
        /// means more than one item besides the five fixed ones, so with Count 6 the lone tab shows
        /// no close button. bttnNewTab and items that aren't CtrlTabStripButton are left untouched.
        /// </summary>
        private void ChangeTabCloseButton(CtrlTabStripButton changedTo)
        {
            foreach (ToolStripItem item in ctrlTabStrip.Items)
            {
                CtrlTabStripButton tab = item as CtrlTabStripButton;
                if (tab != null && tab != bttnNewTab)
                {
                    tab.ShowCloseButton = (ctrlTabStrip.Items.Count > 6);
                }
            }
        }

        /// <summary>
        /// Runs when the strip's selection moves. It restores the newly selected tab's control,
        /// module colours, help articles and back/forward menus from that tab's TabInfo.
        /// </summary>
        private void ctrlTabStrip_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.SelectedTabAfter == bttnNewTab)
            {
                // Cancelling keeps bttnNewTab from ever becoming the selected tab, so the tab that
                // was shown stays shown.
                e.Cancel = true;
                return;
            }

            if (e.SelectedTabAfter.Tag == null)
            {
                // A tab whose Tag is still empty has nothing to display. ChangeTabPage sets the
                // TabInfo and its current entry before it selects a tab it created, so those tabs
                // always get past this check.
                return;
            }
            // Layout is suspended so the recolouring, panel swap and menu rebuilds settle
            // together; ResumeLayout(false) resumes without forcing an immediate layout pass.
            SuspendLayout();

            CtrlTabStripButton selectedTab = e.SelectedTabAfter;
            TabInfo tabInfo = (TabInfo)((ToolStripItem)selectedTab).Tag;
            TabBasicInfo tabBasicInfo = tabInfo.current;

            // pageToMenuItem maps the current page to its module, and the module chooses the
            // colours of the surrounding chrome.
            ChangeTabControl(pageToMenuItem[tabBasicInfo.page], tabInfo.control);
            UpdateContextArticleList(tabBasicInfo.contextArticleIds);
            UpdateBackForwardButton(tabInfo);

            ChangeTabCloseButton(e.SelectedTabAfter);

            ResumeLayout(false);
        }
        #endregion

        #region Page Changing

        /// <summary>
        /// Tries to close the current tab, and asks if it is allowed to, if it has the IAllowNavigateAway interface
        /// </summary>
        public Boolean CanNavigateAway()
        {
            // End edit in updateable textboxes
            BaseCtrlForm.EndEditToDatabinding(this);

            // Try close the tab
            TabInfo tabInfo = ctrlTabStrip.SelectedTab.Tag as TabInfo;
            // Data bindings are ended first so edits still held in text boxes reach their data
            // source before the page is asked whether it may be left. A selected tab without a
            // TabInfo counts as allowed.
            return CanNavigateAway(tabInfo);
        }

        private Boolean CanNavigateAway(TabInfo tabInfo)
        {
            if (tabInfo == null)
            {
                return true;
            }
            // A control that doesn't implement IAllowNavigateAway can always be left; a control
            // that does makes the decision itself through AllowNavigateAway.
            return !(tabInfo.control is IAllowNavigateAway) || ((IAllowNavigateAway)tabInfo.control).AllowNavigateAway();
        }

        /// <summary>
        /// Puts a page control into the main panel and recolours the surrounding chrome for the
        /// page's module. Controls.Clear only detaches the previous control without disposing it;
        /// that control stays referenced by its own tab's TabInfo and is shown again when that tab
        /// is selected.
        /// </summary>
        private void ChangeTabControl(Module module, Control ctrl)
        {
            // Set border color for tab area and menu
            ctrlTopStrip.BackColor = tabBackColor2[module];
            // All of these use the module's second colour table, so the top strip, status strip
            // and menu button share one tint per module.
            ctrlStatusStripPanel.BackColor = tabBackColor2[module];
            ctrlStatusStripPanel.BackColor2 = tabBackColor2[module];
            bttnMenu.BackColor2 = tabBackColor2[module];
            bttnMenu.Line2Color = tabBackColor2[module];

            // Set dock of the control
            if (ctrl.Dock != DockStyle.Fill)
            {
                // Every page control fills the main panel, whatever dock style it arrived with
                // from the cache or its constructor.
                ctrl.Dock = DockStyle.Fill;
            }

            // tabHideMainPanel is a one-shot flag: it hides the main panel on the next swap and is
            // then cleared, so later swaps leave visibility alone.
            if (tabHideMainPanel)
            {
                ctrlMainPanel.Visible = false;
                this.tabHideMainPanel = false;
            }

            // Add control to main panel
            ctrlMainPanel.Controls.Clear();
            ShowStatusbarText(""); // Clear text from previous tab
            ctrlMainPanel.Controls.Add(ctrl);
        }

        /// <summary>
        /// Convenience overload for callers that don't need to pass a param; it forwards null.
        /// </summary>
        private Control ChangeTabPage(
            TabAction tabAction, Page page, Action action, ShowPanel? show,
            int? id1, int? id2, String historyUIText, EnumHelpArticles[] contextArticleIds)
        {
            return ChangeTabPage(tabAction, page, action, show, id1, id2, historyUIText, contextArticleIds, null);
        }

        /// <summary>
        /// Returns the control now bound to the target tab, or null when the current page refuses
        /// to be left. TabAction picks the target: CurrentTab reuses the selected tab, and the
        /// NewTab values create a tab, focused or not, placed either next to the selection or at
        /// the end. ChangeToExistingTabWithSameSubmenuItem first looks for an open tab with the
        /// same configuration.
        /// </summary>
        private Control ChangeTabPage(
            TabAction tabAction, Page page, Action action, ShowPanel? show,
            int? id1, int? id2, String historyUIText, EnumHelpArticles[] contextArticleIds, Object param)
        {
            // Try close the tab
            if (tabAction == TabAction.CurrentTab && !CanNavigateAway())
            {
                // No control swap will follow, so any pending request to hide the main panel is
                // dropped.
                tabHideMainPanel = false;
                return null;
            }

            // Get tab and control
            Module module = pageToMenuItem[page];
            // The selected tab is the default target; it is replaced below when a new tab is
            // created.
            CtrlTabStripButton tab = ctrlTabStrip.SelectedTab;

            if (tabAction == TabAction.ChangeToExistingTabWithSameSubmenuItem)
            {
                // Find a tab with the exact same configuration to reload
                foreach (ToolStripItem item in ctrlTabStrip.Items)
                {
                    CtrlTabStripButton selectedTab = item as CtrlTabStripButton;
                    if (selectedTab != null && selectedTab.Tag != null && selectedTab.Tag is TabInfo)
                    {
                        TabInfo tabInfo = (TabInfo)selectedTab.Tag;
                        TabBasicInfo tabBasicInfo = tabInfo.current;

                        // A match needs page, action, show and both ids to be equal. Nullable
                        // comparison treats null as equal to null, so a tab opened with no ids
                        // matches another request with no ids. The matching tab is only selected
                        // and its control returned, not rebuilt.
                        if (tabBasicInfo.page == page && tabBasicInfo.action == action && tabBasicInfo.show == show
                                && tabBasicInfo.id1 == id1 && tabBasicInfo.id2 == id2)
                        {
                            ctrlTabStrip.SelectedTab = selectedTab;
                            return tabInfo.control;
                        }
                    }
                }
                tabAction = TabAction.NewTabFocused; // If no suitable tab, we need a new tab
            }

            if (tabAction == TabAction.NewTabFocused || tabAction == TabAction.NewTabUnfocused
                || tabAction == TabAction.NewTabAtTheEndFocused || tabAction == TabAction.NewTabAtTheEndUnfocused)
            {
                // A new tab gets an empty TabInfo before its control is chosen, because the update
                // methods below read and write tab.Tag.
                tab = CreateNewTab(page, tabAction);
                // Push new empty tabInfo onto tab
                ((ToolStripItem)tab).Tag = new TabInfo();
            }

            // Refresh tab and control
            TabInfo tabInfo2 = (TabInfo)((ToolStripItem)tab).Tag;
            // This may replace the tab's control and park the old one in reusableControls, so the
            // new control is read back from the TabInfo afterwards.
            UpdateTabAndGetControlWithDisposeOld(tab, page, param);
            Control ctrl = tabInfo2.control;

            // Push the current selection to history so we can navigate back/forward
            tabInfo2.PushNewCurrent(page, action, show, id1, id2, historyUIText, contextArticleIds, param);

            // Change to new page and refresh context help
            if (tabAction == TabAction.CurrentTab)
            {
                // For CurrentTab the selection stays on the same tab, so this branch updates the
                // panel, the help list and the back/forward menus itself.
                ChangeTabControl(module, ctrl);
                UpdateContextArticleList(contextArticleIds);
                UpdateBackForwardButton(tabInfo2);
            }
            else if (tabAction == TabAction.NewTabFocused || tabAction == TabAction.NewTabAtTheEndFocused)
            {
                // The selection handler reads tabInfo.current, which is why the history entry is
                // pushed above before this selection. Unfocused new tabs are built but leave the
                // shown page unchanged.
                ctrlTabStrip.SelectedTab = tab;
            }
            // Rechecked after any new tab, since adding one can cross the two-tab threshold for
            // close buttons.
            ChangeTabCloseButton(ctrlTabStrip.SelectedTab);
            return ctrl;
        }

        /// <summary>
        /// Opens the record behind a history row. The batch type picks a submenu item for
        /// APIDoAction, and the returned page control is moved to recordId and shown in
        /// PartialListingWithDetails mode. Stock transfers, imports, cost adjustments and unlisted
        /// types open nothing.
        /// </summary>
        public void OpenHistoryItem(int batchType, int? recordId)
        {
            // Every batch type that opens something needs a record id; without one nothing opens.
            if (!recordId.HasValue)
            {
                return;
            }
            switch (batchType)
            {
                case (int)EnumInventoryBatchType.Enums.StockAdjustment:
                    if (!recordId.HasValue)
                    {
                        break;
                    }
                    // APIDoAction's result is cast to the page type expected for that submenu
                    // item; a null result skips showing the record.
                    CtrlCountSheet ctrlCount = (CtrlCountSheet)APIDoAction(SubmenuItem.I_CountSheet);
                    if (ctrlCount == null)
                    {
                        break;
                    }
                    ctrlCount.ShowRecord(recordId.Value);
                    ctrlCount.Show(ShowPanel.PartialListingWithDetails);
                    break;

                case (int)EnumInventoryBatchType.Enums.Picking:
                case (int)EnumInventoryBatchType.Enums.Shipping:
                case (int)EnumInventoryBatchType.Enums.Restock:
                    // Picking, shipping and restock batches all open in the sales order page.
                    CtrlSalesOrder ctrlSO = (CtrlSalesOrder)APIDoAction(SubmenuItem.S_NewSO);
                    if (ctrlSO == null)
                    {
                        break;
                    }
                    ((BaseListingControl)ctrlSO).ShowRecord(recordId.Value);
                    ctrlSO.Show(ShowPanel.PartialListingWithDetails);
                    break;

                case (int)EnumInventoryBatchType.Enums.Receiving:
                case (int)EnumInventoryBatchType.Enums.Unstocking:
                case (int)EnumInventoryBatchType.Enums.PurchasingCosts:
                    // Receiving, unstocking and purchasing-cost batches open in the purchase order
                    // page; as with sales orders, ShowRecord is reached through
                    // BaseListingControl.
                    CtrlPurchaseOrder ctrlPO = (CtrlPurchaseOrder)APIDoAction(SubmenuItem.P_NewPO);
                    if (ctrlPO == null)
                    {
                        break;
                    }
                    ((BaseListingControl)ctrlPO).ShowRecord(recordId.Value);
                    ctrlPO.Show(ShowPanel.PartialListingWithDetails);
                    break;

                case (int)EnumInventoryBatchType.Enums.WoPicking:
                case (int)EnumInventoryBatchType.Enums.WoUse:
                case (int)EnumInventoryBatchType.Enums.WoPutAway:
                    // The three work order batch steps open in the work order page.
                    CtrlWorkOrder ctrlWO = (CtrlWorkOrder)APIDoAction(SubmenuItem.I_WorkOrder);
                    if (ctrlWO == null)
                    {
                        break;
                    }
                    ctrlWO.ShowRecord(recordId.Value);
                    ctrlWO.Show(ShowPanel.PartialListingWithDetails);
                    break;

                case (int)EnumInventoryBatchType.Enums.StockTransfer:
                case (int)EnumInventoryBatchType.Enums.InventoryImport:
                case (int)EnumInventoryBatchType.Enums.CostAdjustment:
                    // These batch types have no page to open and fall through with no effect.
                    break;

            }
        }

        /// <summary>
        /// Resizes the tab controls to fit along the width of the strip, stops at a minimum and maximum width however.
        /// </summary>
        private void ResizeTabsToFit()
        {
            // Constants
            int tabMaxWidth = 180;
            int tabMinWidth = 50;

            // Five strip items are not content tabs (three leading, two trailing), so Count - 5 is
            // the number of tabs to size.
            int numTabs = ctrlTabStrip.Items.Count - 5;

            // Get remaining controlStrip width
            int controlWidth = ctrlTabStrip.Width;
            // The width left for tabs is the strip width minus the five fixed items and a 5-pixel
            // margin.
            controlWidth -= ctrlTabStrip.Items[0].Width;
            controlWidth -= ctrlTabStrip.Items[1].Width;
            controlWidth -= ctrlTabStrip.Items[2].Width;
            controlWidth -= ctrlTabStrip.Items[ctrlTabStrip.Items.Count - 2].Width;
            controlWidth -= ctrlTabStrip.Items[ctrlTabStrip.Items.Count - 1].Width;
            controlWidth -= 5;

            // Work out target width, between allowances
            int newTabWidth = controlWidth / numTabs;
            // Integer share per tab, clamped to 50 to 180 pixels. For example, 795 spare pixels
            // over 4 tabs gives 198, which is clamped to 180; 295 pixels over 3 tabs gives 98.
            if (newTabWidth < tabMinWidth) newTabWidth = tabMinWidth;
            if (newTabWidth > tabMaxWidth) newTabWidth = tabMaxWidth;

            // Finally, resize all the tabs
            int extra = controlWidth - newTabWidth * numTabs;
            // extra is the leftover width spread one pixel per tab. Unclamped, it is the division
            // remainder (295 minus 98 times 3 is 1, so the first tab gets 99). When the cap leaves
            // more than 50 pixels (795 minus 720 is 75), extra is zeroed and every tab stays at
            // 180. Under the 50 floor it goes negative and no tab is padded.
            if (extra > tabMinWidth)
            {
                extra = 0;
            }
            for (int i = 0; i < numTabs; i++)
            {
                if (extra > 0)
                {
                    // Content tabs start at index 3, after the three leading items; the first
                    // extra tabs each get one more pixel.
                    ctrlTabStrip.Items[i + 3].Width = newTabWidth + 1;
                    extra--;
                }
                else
                {

                    ctrlTabStrip.Items[i + 3].Width = newTabWidth;
                }
            }
        }
        /// <summary>
        /// Any change in the strip's width redistributes the tab widths.
        /// </summary>
        private void ctrlTabStrip_SizeChanged(object sender, EventArgs e)
        {
            ResizeTabsToFit();
        }

        /// <summary>
        /// Binds the page's control to the tab and recycles the control it replaces; the tab's Tag
        /// must already hold a TabInfo. When the control changes, the old one is cached under the
        /// page it was showing, and a different control already cached for that page is disposed.
        /// For example, a tab switching from Customer to Vendor caches its CtrlCustomer under
        /// S_Customer and disposes any earlier cached CtrlCustomer, so reusableControls never holds
        /// more than one control per page.
        /// </summary>
        private void UpdateTabAndGetControlWithDisposeOld(CtrlTabStripButton tab, Page page, Object param)
        {
            TabInfo tabInfo = (TabInfo)tab.Tag;

            // Get old control if applicable
            Control oldControl = null;
            Page? oldControlType = null;
            // A tab with no history yet has no previous control to recycle.
            if (tabInfo != null && tabInfo.current != null)
            {
                oldControl = tabInfo.control;
                oldControlType = tabInfo.current.page;
            }

            // Change tab to new configuration
            Control newControl = UpdateTabAndGetControlWithDisposeOldHelper(tab, page, param);

            // Save and maintain old controls
            if (oldControl != null && newControl != oldControl && oldControlType != null)
            {
                Page realOldControlType = oldControlType.Value;

                Control existingControl = null;
                if (reusableControls.ContainsKey(realOldControlType))
                {
                    existingControl = reusableControls[realOldControlType];
                }

                // Save old controls and dispose of the tab it replaces, only limit of 1 per pagetype
                reusableControls[realOldControlType] = oldControl;
                // The assignment above already overwrote the older cached control's entry; it is
                // disposed unless it is the very control just re-cached.
                if (existingControl != null && existingControl != oldControl)
                {
                    existingControl.Dispose();
                }
            }

            // Set tab info
            tabInfo.control = newControl;
        }

        /// <summary>
        /// Chooses the control for a page and restyles the tab. For each page the order is: keep
        /// the tab's current control if it already has the right type, otherwise take the cached
        /// control for that page out of reusableControls, otherwise construct one. Taking a control
        /// out of the cache removes its entry, so no control is both cached and bound to a tab.
        /// </summary>
        private Control UpdateTabAndGetControlWithDisposeOldHelper(CtrlTabStripButton tab, Page page, Object param)
        {
            TabInfo tabInfo = (TabInfo)tab.Tag;

            // Get associated control
            Control ctrl = null;
            String text = "";
            Image icon = null;

            switch (page)
            {
                #region Get Section
                case Page.G_Overview:
                    {
                        text = "Homepage";

                        icon = Resources.NewIcon_General_overview;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlOverview)
                        {
                            // Keeping the same control means the caller sees no change and caches
                            // nothing; the other page cases follow this same three-way pattern.
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlOverview();
                        }
                        break;
                    }
                case Page.G_Dashboard:
                    {
                        text = "Dashboard";

                        icon = Resources.NewIcon_General_dashboard;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlDashboard)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlDashboard();
                        }
                        break;
                    }
                case Page.G_GetStarted:
                // Both Get Started pages use CtrlGetStarted, but the cache is keyed by page, so
                // each page has its own cached slot. A tab already showing CtrlGetStarted keeps it
                // when moving between the two pages.
                case Page.H_GetStarted:
                    {
                        text = "Get Started";
                        icon = Resources.NewIcon_General_getstarted;

                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlGetStarted)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlGetStarted();
                        }
                        break;
                    }
                case Page.S_SO:
                    {
                        text = "Sales Order";
                        // A string param replaces the default Sales Order title before the title
                        // is localized; any other param type leaves the default.
                        String tmpText = param as String;
                        if (tmpText != null) text = tmpText;

                        icon = Resources.NewIcon_Sale_salesorder;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlSalesOrder)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlSalesOrder();
                        }
                        break;
                    }
                case Page.S_Customer:
                    {
                        text = "Customer";

                        icon = Resources.NewIcon_Sale_customer;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlCustomer)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlCustomer();
                        }
                        break;
                    }
                case Page.P_PO:
                    {
                        text = "Purchase Order";

                        icon = Resources.NewIcon_Purchase_purchaseorder;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlPurchaseOrder)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlPurchaseOrder();
                        }
                        break;
                    }
                case Page.P_Vendor:
                    {
                        text = "Vendor";

                        icon = Resources.NewIcon_Purchase_vendor;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlVendor)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlVendor();
                        }
                        break;
                    }
                case Page.I_Product:
                    {
                        text = "Product";

                        icon = Resources.NewIcon_Inventory_Product;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlProduct)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlProduct();
                        }
                        break;
                    }
                case Page.I_ProductCategories:
                    {
                        text = "Product Category";

                        icon = Resources.NewIcon_Inventory_productcat;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlProductCategory)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlProductCategory();
                        }
                        break;
                    }
                case Page.I_CurrentStock:
                    {
                        text = "Current Stock";

                        icon = Resources.NewIcon_Inventory_currentstock;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlCurrentStock)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlCurrentStock();
                        }
                        break;
                    }
                case Page.I_MovementHistory:
                    {
                        text = "Movement History";

                        icon = Resources.NewIcon_Inventory_movementhistory;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlHistory)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlHistory();
                        }
                        break;
                    }
                case Page.I_CountSheet:
                    {
                        text = "Count Sheet";

                        icon = Resources.NewIcon_Inventory_countstock;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlCountSheet)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlCountSheet();
                        }
                        break;
                    }
                case Page.I_WorkOrder:
                    {
                        text = "Work Order";

                        icon = Resources.NewIcon_Inventory_workorder;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlWorkOrder)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlWorkOrder();
                        }
                        break;
                    }
                case Page.R_ReportsList:
                    {
                        text = "Reports List";

                        icon = Resources.NewIcon_Reports_reportslist;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlReports)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlReports();
                        }
                        break;
                    }
                case Page.R_ReportBase:
                    {
                        // Here param must be a ReportParameter; the tab title is the display name
                        // of its report type rather than a fixed string.
                        text = EnumReports.GetEnumDisplay(((ReportParameter)param).ReportType);
                        icon = Resources.NewIcon_Reports_reports;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlReportBase)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            ctrl = new CtrlReportBase();
                        }
                        break;
                    }
                case Page.H_KnowledgeBase:
                    {
                        text = "Knowledge Base";

                        icon = Resources.NewIcon_Help_32;
                        // Reuse or don't create new bits
                        if (tabInfo != null && tabInfo.control is CtrlHelpScreen)
                        {
                            ctrl = tabInfo.control;
                        }
                        else if (reusableControls.ContainsKey(page) && reusableControls[page] != null)
                        {
                            ctrl = reusableControls[page];
                            reusableControls.Remove(page);
                        }
                        else
                        {
                            // Help screens come from CtrlHelpScreen.GetNewInstance instead of a
                            // constructor. ChangeScreenToParam below runs for reused and new help
                            // screens alike, and a param of any other type reaches it as null.
                            ctrl = CtrlHelpScreen.GetNewInstance();
                        }
                        ((CtrlHelpScreen)ctrl).ChangeScreenToParam(param as CtrlHelpScreen.CtrlHelpScreenParam);
                        break;
                    }

                    #endregion
            }

            // Determine module the page belongs to (for colours)
            Module module = pageToMenuItem[page];

            // Change text and image of Tab
            tab.Text = LanguageHelper.GetResource(text);
            tab.Image = icon;

            // Change colour of Tab based on active module
            tab.BackColor = tabBackColor1[module];
            // The four colour tables are indexed by module and give the tab's normal and hover
            // gradients.
            tab.BackColor2 = tabBackColor2[module];
            tab.BackColorHot = tabBackColorHot1[module];
            tab.BackColor2Hot = tabBackColorHot2[module];

            return ctrl;
        }
        /// <summary>
        /// Builds a tab button with a fixed style and no auto-sizing, inserts it into the strip,
        /// and then resizes all tabs, so its starting 165-pixel width is replaced by the computed
        /// width.
        /// </summary>
        private CtrlTabStripButton CreateNewTab(Page page, TabAction tabAction)
        {
            // General setup
            CtrlTabStripButton tab = new CtrlTabStripButton();
            tab.AutoSize = false;
            tab.BackColorInactive = Color.FromArgb(190, 190, 190);
            tab.BackColor2Inactive = Color.FromArgb(210, 210, 210);
            tab.BorderColor = Color.Silver;
            tab.BorderColorHot = Color.Silver;
            tab.BorderColorInactive = Color.Silver;
            tab.Checked = false;
            tab.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            tab.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((Byte)(0)));
            tab.Name = "ctrlTab" + (ctrlTabStrip.Items.Count - 3);
            // ChangeTabPage calls ChangeTabCloseButton afterwards, which resets this according to
            // the tab count.
            tab.ShowCloseButton = true;
            tab.Size = new Size(165, 35);
            tab.TextColor = Color.FromArgb(64, 64, 64);
            tab.TextColorHot = Color.FromArgb(64, 64, 64);
            tab.TextColorInactive = Color.FromArgb(110, 110, 110);
            tab.VerticalOffset = 1;
            tab.VerticalOffsetInactive = 1;
            tab.VerticalOffsetHot = 1;

            // At-end tabs go in at Count - 2, before the two trailing items, so they become the
            // last content tab.
            if (tabAction == TabAction.NewTabAtTheEndFocused || tabAction == TabAction.NewTabAtTheEndUnfocused)
            {
                // Add next to the end
                ctrlTabStrip.Items.Insert(ctrlTabStrip.Items.Count - 2, tab);
            }
            else
            {
                // Insert after the currently selected tab
                int insertPos = 3;
                // Only content-tab positions are searched for the selected tab, and the new tab
                // goes right after it; if no selected tab is found, it is inserted at index 4.
                for (int i = 3; i < ctrlTabStrip.Items.Count - 2; i++)
                {
                    if (ctrlTabStrip.Items[i] == ctrlTabStrip.SelectedTab)
                    {
                        insertPos = i;
                        break;
                    }
                }
                ctrlTabStrip.Items.Insert(insertPos + 1, tab);
            }
            ResizeTabsToFit();
            return tab;
        }
        /// <summary>
        /// Adds a history entry to the selected tab without swapping its control; this overload
        /// takes the help articles as params and passes no param.
        /// </summary>
        public void PushCurrentTabHistory(Page page, Action action, ShowPanel? show, int? id1, int? id2, String historyUIText, params EnumHelpArticles[] contextArticleIds)
        {
            PushCurrentTabHistory(page, action, show, id1, id2, historyUIText, contextArticleIds, null);
        }

        public void PushCurrentTabHistory(Page page, Action action, ShowPanel? show, int? id1, int? id2, String historyUIText, EnumHelpArticles[] contextArticleIds, Object param)
        {
            TabInfo tabInfo = GetCurrentTabInfo();
            // Does nothing when the selected tab carries no TabInfo.
            if (tabInfo == null)
            {
                return;
            }
            tabInfo.PushNewCurrent(page, action, show, id1, id2, historyUIText, contextArticleIds, param);
            UpdateContextArticleList(contextArticleIds);
            // The help list and back/forward menus are rebuilt from the updated TabInfo so they
            // reflect the new entry.
            UpdateBackForwardButton(tabInfo);
        }

        /// <summary>
        /// Retitles the tab that hosts searchControl, or the selected tab when no host tab is
        /// found. The header is localized through LanguageHelper.GetResource like every other tab
        /// title.
        /// </summary>
        public void UpdateBigTabHeader(String newHeader, Control searchControl)
        {
            // find the big Tab that the searchControl is inside of
            CtrlTabStripButton tab = FindBigTabFor(searchControl);
            if (tab == null)
            {
                tab = ctrlTabStrip.SelectedTab;
            }

            tab.Text = LanguageHelper.GetResource(newHeader);
        }

        /// <summary>
        /// Maps each content tab's page control to its tab, then climbs from searchControl through
        /// Parent until it reaches one of those controls or runs out of parents. A control nested
        /// deep inside a page therefore resolves to that page's tab, even when the tab isn't
        /// selected.
        /// </summary>
        private CtrlTabStripButton FindBigTabFor(Control searchControl)
        {
            Dictionary<Control, CtrlTabStripButton> tabContains = new Dictionary<Control, CtrlTabStripButton>();
            foreach (Object btn in ctrlTabStrip.Items)
            {
                if (btn is CtrlTabStripButton)
                {
                    TabInfo tabInfo = ((CtrlTabStripButton)btn).Tag as TabInfo;
                    if (tabInfo != null)
                    {
                        // Dictionary.Add throws on a duplicate key, so each page control must
                        // belong to only one tab; taking controls out of reusableControls on reuse
                        // keeps it that way.
                        tabContains.Add(tabInfo.control, (CtrlTabStripButton)btn);
                    }
                }
            }

            while (searchControl != null && !tabContains.ContainsKey(searchControl))
            {
                searchControl = searchControl.Parent;
            }

            return tabContains.GetWithDefault(searchControl, null);
        }

        /// <summary>
        /// Returns null when the selected tab's Tag holds no TabInfo.
        /// </summary>
        public TabInfo GetCurrentTabInfo()
        {
            return ctrlTabStrip.SelectedTab.Tag as TabInfo;
        }

        #endregion

        #region Page Changing/Rendering
        /// <summary>
        /// Rebuilds both dropdown menus from the tab's back and forward entries and enables each
        /// button only when its list is non-empty, so after a tab switch the buttons show that
        /// tab's own history.
        /// </summary>
        private void UpdateBackForwardButton(TabInfo tabInfo)
        {
            bttnBackContextMenuStrip.Items.Clear();
            foreach (TabBasicInfo bi in tabInfo.back)
            {
                bttnBackContextMenuStrip.Items.Add(CreateNewBackForwardItem(bi));
            }
            bttnBack.Enabled = tabInfo.back.Count > 0;

            bttnForwardContextMenuStrip.Items.Clear();
            foreach (TabBasicInfo bi in tabInfo.forward)
            {
                bttnForwardContextMenuStrip.Items.Add(CreateNewBackForwardItem(bi));
            }
            bttnForward.Enabled = tabInfo.forward.Count > 0;
        }

        /// <summary>
        /// Each menu item carries its TabBasicInfo in Tag and shows the entry's historyUIText; the
        /// click handler reads the Tag back to jump to that entry.
        /// </summary>
        private ToolStripMenuItem CreateNewBackForwardItem(TabBasicInfo bi)
        {
            ToolStripMenuItem item2 = new ToolStripMenuItem();

            item2.Name = "toolStripMenuItem";
            item2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            item2.Size = new System.Drawing.Size(152, 22);

            item2.Text = bi.historyUIText;
            item2.Tag = bi;
            item2.Click += new System.EventHandler(backForwardDropdownItem_Click);
            return item2;
        }

        private void backForwardDropdownItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item2 = (ToolStripMenuItem)sender;
            TabBasicInfo tbi = (TabBasicInfo)item2.Tag;
            // The casts rely on the sender being an item built by CreateNewBackForwardItem, whose
            // Tag is always a TabBasicInfo.
            MoveTabHistoryTo(tbi);
        }

        /// <summary>
        /// A press on the enabled back button shows the pressed image, starts bttnBackTimer and
        /// keeps the mouse event in backEvent for the code that runs later; a press on the disabled
        /// button is ignored.
        /// </summary>
        private void bttnBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.bttnBack.Enabled)
            {
                bttnBack.BackgroundImage = Resources.NewIcon_Back_Mouseclick;
                bttnBackTimer.Start();
                this.backEvent = e;
            }
        }

        #endregion
    }
}
