/*
 * Builds and runs the main window's dropdown menu and its status bar. Module entries registered by
 * PrepareMenuItem switch which submenu base is visible through ChangeToMenu. Panels built by
 * GetNewSubmenuItemPanel for a SubmenuItem highlight on hover through ChangeToSubmenu, and when
 * clicked they close the menu and hand the item to APIDoAction. These methods share maps keyed by
 * module or submenu value (menuItem, menuItemBackColor1/2, menuItemSubmenuBase, submenuItem,
 * submenuItemToMenuItem) and the nullable currentActiveMenu and currentActiveSubmenu, and a module
 * must go through PrepareMenuItem before ChangeToMenu reads its saved colours. Status text updates
 * are posted to the UI thread, and tab removals are vetoed when CanNavigateAway refuses or the tab
 * is the new-tab button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Base
{
    public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
    {
        #region GetNewSubmenuItemPanel
        /// <summary>
        /// Maps a submenu enum value to a translated title and an optional icon, then builds the
        /// clickable panel for it. A null icon selects the compact 30-pixel-high text-only layout
        /// and sets isSmallItem to true, while an icon selects the 46-pixel layout with a 32x32
        /// picture. The panel is stored in submenuItem under i and tagged with i, which is how the
        /// mouse handlers later find the item. Example: S_SOList_OpenOrders has no icon, so it
        /// becomes a small panel labelled with the translated "Open Orders".
        /// </summary>
        private CtrlCustomPanel GetNewSubmenuItemPanel(SubmenuItem i, out bool isSmallItem)
        {
            // Values that no case sets, such as R_ReportBase, ST_SingleUser or any value not
            // listed, keep the empty title and null icon and so produce a small panel with blank
            // text.
            String menuTitle = "";
            Image icon = null;

            switch (i)
            {
                case SubmenuItem.G_Overview:
                    menuTitle = "Homepage";
                    icon = Properties.Resources.NewIcon_General_overview;
                    break;

                case SubmenuItem.G_Dashboard:
                    menuTitle = "Dashboard";
                    icon = Properties.Resources.NewIcon_General_dashboard;
                    break;

                case SubmenuItem.G_GetStarted:
                    menuTitle = "Get Started";
                    icon = Properties.Resources.NewIcon_General_getstarted;
                    break;

                case SubmenuItem.G_ImportData:
                    menuTitle = "Import Data";
                    icon = Properties.Resources.NewIcon_General_importdata;
                    break;

                case SubmenuItem.G_ExportData:
                    menuTitle = "Export Data";
                    icon = Properties.Resources.NewIcon_General_exportdata;
                    break;

                case SubmenuItem.G_BackupData:
                    menuTitle = "Backup Data";
                    icon = Properties.Resources.NewIcon_General_backupdata;
                    break;

                case SubmenuItem.G_RestoreData:
                    menuTitle = "Restore Data";
                    icon = Properties.Resources.NewIcon_General_restoredata;
                    break;

                case SubmenuItem.G_ResetAllData:
                    menuTitle = "Reset All Data";
                    icon = Properties.Resources.NewIcon_General_resetalldata;
                    break;

                case SubmenuItem.G_ChangeUser:
                    menuTitle = "Change User";
                    icon = Properties.Resources.NewIcon_General_changeuser;
                    break;

                case SubmenuItem.S_NewSQ:
                    menuTitle = "New Sales Quote";
                    icon = Properties.Resources.NewIcon_Sale_newsalesquote;
                    break;

                case SubmenuItem.S_NewSO:
                    menuTitle = "New Sales Order";
                    icon = Properties.Resources.NewIcon_Sale_newsalesorder;
                    break;

                case SubmenuItem.S_SOList:
                    menuTitle = "Sales Order List";
                    icon = Properties.Resources.NewIcon_Sale_salesorderslist;
                    break;

                case SubmenuItem.S_SOList_RecentOrders:
                    menuTitle = "Recent Orders";
                    icon = null;
                    break;

                case SubmenuItem.S_SOList_OpenOrders:
                    menuTitle = "Open Orders";
                    icon = null;
                    break;

                case SubmenuItem.S_SOList_ShippedInvoicedOrders:
                    menuTitle = "Invoiced Orders";
                    icon = null;
                    break;

                case SubmenuItem.S_SOList_PaidOrders:
                    menuTitle = "Paid Orders";
                    icon = null;
                    break;

                case SubmenuItem.S_NewCustomer:
                    menuTitle = "New Customer";
                    icon = Properties.Resources.NewIcon_Sale_newcustomer;
                    break;

                case SubmenuItem.S_CustomersList:
                    menuTitle = "Customer List";
                    icon = Properties.Resources.NewIcon_customer_list;
                    break;


                case SubmenuItem.P_NewPO:
                    menuTitle = "New Purchase Order";
                    icon = Properties.Resources.NewIcon_Purchase_newpurchaseorder;
                    break;

                case SubmenuItem.P_POList:
                    menuTitle = "Purchase Order List";
                    icon = Properties.Resources.NewIcon_Purchase_purchaseorderlist;
                    break;

                case SubmenuItem.P_POList_RecentOrders:
                    menuTitle = "Recent Orders";
                    icon = null;
                    break;

                case SubmenuItem.P_POList_OpenOrders:
                    menuTitle = "Open Orders";
                    icon = null;
                    break;

                case SubmenuItem.P_POList_ReceivedOrders:
                    menuTitle = "Received Orders";
                    icon = null;
                    break;

                case SubmenuItem.P_POList_PaidOrders:
                    menuTitle = "Paid Orders";
                    icon = null;
                    break;

                case SubmenuItem.P_NewVendor:
                    menuTitle = "New Vendor";
                    icon = Properties.Resources.NewIcon_Purchase_newvendor;
                    break;

                case SubmenuItem.P_VendorsList:
                    menuTitle = "Vendor List";
                    icon = Properties.Resources.NewIcon_Purchase_vendorlist;
                    break;

                case SubmenuItem.I_NewProduct:
                    menuTitle = "New Product";
                    icon = Properties.Resources.NewIcon_Inventory_newproduct;
                    break;

                case SubmenuItem.I_ProductsList:
                    menuTitle = "Product List";
                    icon = Properties.Resources.NewIcon_Inventory_productlist;
                    break;

                case SubmenuItem.I_ProductCategories:
                    menuTitle = "Product Categories";
                    icon = Properties.Resources.NewIcon_Inventory_productcat;
                    break;

                case SubmenuItem.I_ProductPricing:
                    menuTitle = "Product Pricing";
                    icon = Properties.Resources.NewIcon_Inventory_productpricing;
                    break;

                case SubmenuItem.I_CurrentStock:
                    menuTitle = "Current Stock";
                    icon = Properties.Resources.NewIcon_Inventory_currentstock;
                    break;

                case SubmenuItem.I_MovementHistory:
                    menuTitle = "Movement History";
                    icon = Properties.Resources.NewIcon_Inventory_movementhistory;
                    break;

                case SubmenuItem.I_AdjustStock:
                    menuTitle = "Adjust Stock";
                    icon = Properties.Resources.NewIcon_Inventory_adjuststock;
                    break;

                case SubmenuItem.I_CountSheet:
                    menuTitle = "Count Sheet";
                    icon = Properties.Resources.NewIcon_Inventory_countstock;
                    break;

                case SubmenuItem.I_TransferStock:
                    menuTitle = "Transfer Stock";
                    icon = Properties.Resources.NewIcon_Inventory_transferstock;
                    break;

                case SubmenuItem.I_ReorderStock:
                    menuTitle = "Reorder Stock";
                    icon = Properties.Resources.NewIcon_Inventory_reorderstock;
                    break;

                case SubmenuItem.I_WorkOrder:
                    menuTitle = "Work Order";
                    icon = Properties.Resources.NewIcon_Inventory_workorder;
                    break;

                case SubmenuItem.R_ReportsList:
                    menuTitle = "Report List";
                    icon = Properties.Resources.NewIcon_Reports_reportslist;
                    break;

                case SubmenuItem.R_ReportBase:
                    break;

                // All five recent-report slots share one fixed title and no icon here, so this
                // method alone does not tell them apart.
                case SubmenuItem.R_RecentReport1:
                case SubmenuItem.R_RecentReport2:
                case SubmenuItem.R_RecentReport3:
                case SubmenuItem.R_RecentReport4:
                case SubmenuItem.R_RecentReport5:
                menuTitle = "Most Recent Report";
                icon = null;
                    break;

                case SubmenuItem.ST_GeneralSettings:
                    menuTitle = "General Settings";
                    icon = Properties.Resources.NewIcon_Settings_generalsettings;
                    break;

                case SubmenuItem.ST_PrintSettings:
                    menuTitle = "Print Settings";
                    icon = Properties.Resources.NewIcon_Settings_printsettings;
                    break;

                case SubmenuItem.ST_PersonalSettings:
                    menuTitle = "Personal Settings";
                    icon = Properties.Resources.NewIcon_Settings_personalsetting;
                    break;

                case SubmenuItem.ST_SingleUser:
                    break;

                case SubmenuItem.ST_MultiUser:
                    menuTitle = "Multi-User Mode";
                    icon = Properties.Resources.NewIcon_Settings_switchtonetworkmode;
                    break;

                case SubmenuItem.ST_ConnectionSettings:
                    menuTitle = "Connection Settings";
                    icon = Properties.Resources.NewIcon_Settings_checkforupdates;
                    break;

                case SubmenuItem.ST_SampleData:
                    menuTitle = "Load Sample Data";
                    icon = Properties.Resources.NewIcon_Settings_switchtosampledata;
                    break;

                case SubmenuItem.ST_UpgradeEdition:
                    menuTitle = "Upgrade inFlow";
                    icon = Properties.Resources.Icon_inFlowLogo_32;
                    break;

                case SubmenuItem.ST_DowngradeToFree:
                    menuTitle = "Downgrade To Free";
                    icon = Properties.Resources.NewIcon_Settings_downgradetofreeedition;
                    break;

                case SubmenuItem.ST_AboutinFlow:
                    menuTitle = "About inFlow";
                    icon = Properties.Resources.NewIcon_Settings_aboutinflow1;
                    break;
            }

            // Translation happens once after the switch, so each case only supplies the source
            // text.
            menuTitle = UILanguage.GetUpdatedResource(menuTitle);

            // The icon alone decides the layout: a case that sets a title but leaves the icon
            // null, like the order list filters, is drawn as a small item with its label starting
            // further right (x = 75 against 65 for large items).
            if (icon == null)
            { // small item (no icon)
                isSmallItem = true;

                // label
                Label smallItemLabel = new Label();
                smallItemLabel.AutoSize = false;
                // With AutoSize off and the size fixed at 150 pixels wide and one preferred line
                // high, long titles are cut off with an ellipsis instead of wrapping or widening
                // the panel.
                smallItemLabel.AutoEllipsis = true;
                smallItemLabel.Cursor = Cursors.Hand;
                smallItemLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
                smallItemLabel.ForeColor = Color.FromArgb(90, 90, 90);
                smallItemLabel.Location = new Point(75, 7);
                smallItemLabel.Text = menuTitle;
                // The label covers most of the panel and receives its own mouse events, so click
                // and enter are wired here too; the handlers climb to the parent panel to read the
                // tag.
                smallItemLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrlSubmenuPanel_MouseClick);
                smallItemLabel.MouseEnter += new System.EventHandler(this.ctrlSubmenuPanel_MouseEnter);
                smallItemLabel.Size = new Size(150, smallItemLabel.PreferredHeight);
                smallItemLabel.MaximumSize = new Size(150, smallItemLabel.PreferredHeight);

                // panel
                CtrlCustomPanel smallItemPanel = new CtrlCustomPanel();
                smallItemPanel.BackColor = Color.White;
                smallItemPanel.Cursor = Cursors.Hand;
                smallItemPanel.Size = new Size(230, 30);
                // MouseLeave is wired only on the panel. WinForms raises it when the pointer moves
                // from the panel onto its label, but the label's MouseEnter then highlights the
                // same item again.
                smallItemPanel.MouseLeave += new System.EventHandler(this.ctrlSubmenuPanel_MouseLeave);
                smallItemPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrlSubmenuPanel_MouseClick);
                smallItemPanel.MouseEnter += new System.EventHandler(this.ctrlSubmenuPanel_MouseEnter);
                smallItemPanel.Controls.Add(smallItemLabel);
                // The tag carries the enum value that ChangeToSubmenu and
                // ctrlSubmenuPanel_MouseClick cast back.
                smallItemPanel.Tag = i;

                // process
                submenuItem[i] = smallItemPanel;

                return smallItemPanel;
            }
            else
            { // large item (with icon)
                isSmallItem = false;

                // label
                Label largeItemLabel = new Label();
                // Unlike the small label, this one sizes itself to its text, but MaximumSize caps
                // it at 170 pixels wide and one preferred line high.
                largeItemLabel.AutoSize = true;
                largeItemLabel.Cursor = Cursors.Hand;
                largeItemLabel.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
                largeItemLabel.ForeColor = Color.FromArgb(90, 90, 90);
                largeItemLabel.Location = new Point(65, 13);
                largeItemLabel.Text = menuTitle;
                largeItemLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrlSubmenuPanel_MouseClick);
                largeItemLabel.MouseEnter += new System.EventHandler(this.ctrlSubmenuPanel_MouseEnter);
                largeItemLabel.AutoEllipsis = true;
                largeItemLabel.MaximumSize = new Size(170, largeItemLabel.PreferredHeight);

                // icon
                PictureBox largeItemIcon = new PictureBox();
                largeItemIcon.Cursor = Cursors.Hand;
                largeItemIcon.Image = icon;
                largeItemIcon.Location = new Point(27, 8);
                largeItemIcon.Size = new Size(32, 32);
                largeItemIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                largeItemIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrlSubmenuPanel_MouseClick);
                largeItemIcon.MouseEnter += new System.EventHandler(this.ctrlSubmenuPanel_MouseEnter);

                // panel
                CtrlCustomPanel largeItemPanel = new CtrlCustomPanel();
                largeItemPanel.BackColor = Color.White;
                largeItemPanel.Cursor = Cursors.Hand;
                largeItemPanel.Size = new Size(230, 46);
                largeItemPanel.MouseLeave += new System.EventHandler(this.ctrlSubmenuPanel_MouseLeave);
                largeItemPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrlSubmenuPanel_MouseClick);
                largeItemPanel.MouseEnter += new System.EventHandler(this.ctrlSubmenuPanel_MouseEnter);
                // The icon is added before the label, so Controls[0] of a large panel is the
                // picture box; ctrlSubmenuPanel_MouseClick reads its extra object from that first
                // child.
                largeItemPanel.Controls.Add(largeItemIcon);
                largeItemPanel.Controls.Add(largeItemLabel);
                largeItemPanel.Tag = i;

                // process
                submenuItem[i] = largeItemPanel;

                return largeItemPanel;
            }

        }
        #endregion
        #region PrepareMenuItem
        /// <summary>
        /// Registers a module's top-level entry: its tag is set and the maps menuItem,
        /// menuItemBackColor1 and menuItemBackColor2 are keyed by the module. The designer colours
        /// are saved before being replaced with the inactive colours, because ChangeToMenu restores
        /// exactly these saved colours as the active look. Since the maps are filled with Add, each
        /// module is meant to be prepared once.
        /// </summary>
        private void PrepareMenuItem(Module m, CtrlCustomPanel menu)
        {
            menu.Tag = m;
            menuItem.Add(m, menu);
            menuItemBackColor1.Add(m, menu.BackColor);
            menuItemBackColor2.Add(m, menu.BackColor2);

            menu.BackColor = MenuItemBackColorInactive1;
            menu.BackColor2 = MenuItemBackColorInactive2;

            // Only the first Label child is recoloured; ChangeToMenu follows the same first-label
            // rule.
            foreach (Control c in menu.Controls)
                if (c is Label)
                { c.ForeColor = MenuItemLabelColorInactive; break; }
        }
        #endregion


        /// <summary>
        /// Closes the dropdown when the left button goes down anywhere on this form outside the
        /// menu panel and the menu button. It does nothing while another form is active.
        /// </summary>
        private void mouseClickFilter_LMouseDown()
        {
            if (ReferenceEquals(Form.ActiveForm, this))
            {
                this.PointToClient(Cursor.Position);
                // FindControl walks down to the deepest control under the cursor, so a click on a
                // nested label still counts as inside the menu.
                Control control = this.FindControl(this);

                // A null result means the cursor is over no child control, and the menu then stays
                // open. The menu button is excluded so its own Click handler can toggle the menu
                // without it first being closed here and then reopened.
                if (control != null)
                    if (!CheckRecursiveControlContains(control, ctrlMenuBasePanel) && 
                        !CheckRecursiveControlContains(control, bttnMenu))
                        CloseMenu();

            }
        }

        /// <summary>
        /// Depth-first search: true when toFind is toCheck itself or any control below it in the
        /// tree. Example: a submenu label inside a panel inside ctrlMenuBasePanel returns true
        /// after two levels of recursion.
        /// </summary>
        private bool CheckRecursiveControlContains(
            Control toFind,
            Control toCheck)
        {
            if (toFind == toCheck)
                return true;

            foreach (Control cont in toCheck.Controls)
            {
                if (this.CheckRecursiveControlContains(toFind, cont))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// GetChildAtPoint only returns a direct child, so the method recurses with the cursor
        /// converted into each child's client coordinates. When a child has children but none under
        /// the cursor, the child itself is the answer; null comes back only when nothing at this
        /// level is under the cursor.
        /// </summary>
        private Control FindControl(
            Control cont)
        {
            Point point = cont.PointToClient(Cursor.Position);
            Control child = cont.GetChildAtPoint(point);

            if (child != null)
            {
                if (child.HasChildren)
                {
                    Control childControl = this.FindControl(child);
                    if (childControl != null)
                        return childControl;
                    else
                        return child;
                }
                else
                    return child;
            }
            return null;
        }

        /// <summary>
        /// The panel's visibility is the open or closed state, so the button toggles between
        /// OpenMenu and CloseMenu.
        /// </summary>
        private void bttnMenu_Click(object sender, EventArgs e)
        {
            if (!ctrlMenuBasePanel.Visible)
                this.OpenMenu();
            else
                this.CloseMenu();
        }

        /// <summary>
        /// Restores the button to the top strip's colours and single-pixel lines, then hides the
        /// panel; OpenMenu sets the matching open look, and LineY moves between 16 here and 15
        /// there.
        /// </summary>
        private void CloseMenu()
        {
            this.bttnMenu.BackColor2 = this.ctrlTopStrip.BackColor;
            this.bttnMenu.LineColor = this.ctrlTabStrip.BorderColor;
            this.bttnMenu.LineWidth = 1;
            this.bttnMenu.Line2Color = this.ctrlTopStrip.BackColor;
            this.bttnMenu.Line2Width = 1;
            this.bttnMenu.LineY = 16;
            this.ctrlMenuBasePanel.Visible = false;
        }

        private void OpenMenu()
        {
            // While open, the button takes a white background and the panel's border colour and
            // width, so its edges match the panel's.
            this.bttnMenu.BackColor2 = Color.White;
            this.bttnMenu.LineColor = this.ctrlMenuBasePanel.BorderColor;
            this.bttnMenu.LineWidth = this.ctrlMenuBasePanel.BorderWidth;
            this.bttnMenu.Line2Color = this.ctrlMenuBasePanel.BorderColor;
            this.bttnMenu.Line2Width = this.ctrlMenuBasePanel.BorderWidth;
            this.bttnMenu.LineY = 15;
            this.ctrlMenuBasePanel.Visible = true;

            // Preferences are per logged-in user; if none load, fresh defaults are used so the tip
            // check below still runs.
            Renrenex.Rapid.Module.UserPreferences userPrefs =
                Renrenex.Rapid.Module.UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);

            if (userPrefs == null)
                userPrefs = Renrenex.Rapid.Module.UserPreferences.NewUserPreferences();

            // The first time a user opens the menu, the arrow display on an overview tab is
            // refreshed with false and the flag is saved, so later openings skip this block.
            // SaveAsync is started and its completion is not waited for here.
            if (!userPrefs.ShownMenuButtonTip)
            {
                TabInfo tabInfo = (TabInfo)this.ctrlTabStrip.SelectedTab.Tag;
                 
                // Only an overview control in the selected tab is refreshed; any other tab content
                // makes the as-cast yield null and is left alone.
                Renrenex.Rapid.Module.CtrlOverview ctrlOverview = tabInfo.control as Renrenex.Rapid.Module.CtrlOverview;
                                                                                          
                if (ctrlOverview != null)
                    ctrlOverview.RefreshMenuArrowDisplay(false);

                userPrefs.ShownMenuButtonTip = true;
                userPrefs.SaveAsync();
            }
        }

        private void ctrlMenuPanelGeneral_MouseEnter(object sender, EventArgs e)
        {
        }

        private void ctrlMenuPanelGeneral_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hover and click on a module entry do the same thing: switch the visible submenu. The
        /// sender may be the panel or its label or picture box, so children are mapped to their
        /// parent panel to read the module tag.
        /// </summary>
        private void ctrlMenuPanelGeneral_MouseHover(object sender, EventArgs e)
        {
            CtrlCustomPanel ctrl = sender as CtrlCustomPanel;

            if (ctrl == null && sender is Label)
                ctrl = ((Label)sender).Parent as CtrlCustomPanel;

            if (ctrl == null && sender is PictureBox)
                ctrl = ((PictureBox)sender).Parent as CtrlCustomPanel;

            this.ChangeToMenu((Module)ctrl.Tag);
        }

        private void ctrlMenuPanelGeneral_Click(object sender, EventArgs e)
        {
            CtrlCustomPanel ctrl = sender as CtrlCustomPanel;

            if (ctrl == null && sender is Label)
                ctrl = ((Label)sender).Parent as CtrlCustomPanel;

            if (ctrl == null && sender is PictureBox)
                ctrl = ((PictureBox)sender).Parent as CtrlCustomPanel;

            this.ChangeToMenu((Module)ctrl.Tag);
        }

        /// <summary>
        /// One module is shown at a time: the previous entry gets the inactive colours, width and
        /// label colour and its submenu base is hidden, then the new one gets the colours saved by
        /// PrepareMenuItem, the active width and a visible submenu base. Passing the current module
        /// again just redoes the same state. Layout is suspended around the changes and resumed
        /// without forcing an immediate layout pass.
        /// </summary>
        private void ChangeToMenu(Module module)
        {
            ctrlMenuBasePanel.SuspendLayout();

            if (currentActiveMenu != null)
            {
                menuItem[currentActiveMenu.Value].BackColor = MenuItemBackColorInactive1;
                menuItem[currentActiveMenu.Value].BackColor2 = MenuItemBackColorInactive2;
                menuItem[currentActiveMenu.Value].Width = MenuItemWidthInactive;

                foreach (Control c in menuItem[currentActiveMenu.Value].Controls)
                    if (c is Label) { c.ForeColor = MenuItemLabelColorInactive; break; }

                menuItemSubmenuBase[currentActiveMenu.Value].Visible = false;
            }

            menuItem[module].BackColor = menuItemBackColor1[module];
            menuItem[module].BackColor2 = menuItemBackColor2[module];
            menuItem[module].Width = MenuItemWidthActive;

            foreach (Control c in menuItem[module].Controls)
                if (c is Label) { c.ForeColor = MenuItemLabelColorActive; break; }

            menuItemSubmenuBase[module].Visible = true;

            currentActiveMenu = module;

            ctrlMenuBasePanel.ResumeLayout(false);
        }

        private void ctrlSubmenuPanel_MouseEnter(object sender, EventArgs e)
        {
            CtrlCustomPanel panel = sender as CtrlCustomPanel;
            if (panel == null && sender is Label) panel = ((Label)sender).Parent as CtrlCustomPanel;
            if (panel == null && sender is PictureBox) panel = ((PictureBox)sender).Parent as CtrlCustomPanel;

            // The highlight follows the pointer rather than clicks.
            this.ChangeToSubmenu((SubmenuItem)panel.Tag);
        }

        /// <summary>
        /// Keeps at most one submenu item highlighted. The highlight colour depends on the owning
        /// module: submenuItemToMenuItem maps the item to its module and submenuItemBackColor
        /// supplies that module's colour. Example: moving from New Customer to Customer List resets
        /// New Customer to the inactive colour first, then colours Customer List.
        /// </summary>
        private void ChangeToSubmenu(SubmenuItem submenu)
        {
            this.ctrlMenuBasePanel.SuspendLayout();

            if (currentActiveSubmenu != null)
            {
                submenuItem[currentActiveSubmenu.Value].BackColor = SubmenuItemBackColorInactive;
            }

            submenuItem[submenu].BackColor = submenuItemBackColor[submenuItemToMenuItem[submenu]];

            currentActiveSubmenu = submenu;
            this.ctrlMenuBasePanel.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the highlight and the current submenu, so nothing stays coloured after the
        /// pointer leaves an item.
        /// </summary>
        private void ctrlSubmenuPanel_MouseLeave(object sender, EventArgs e)
        {
            this.ctrlMenuBasePanel.SuspendLayout();

            if (currentActiveSubmenu != null)
            {
                submenuItem[currentActiveSubmenu.Value].BackColor = SubmenuItemBackColorInactive;
                currentActiveSubmenu = null;
            }

            this.ctrlMenuBasePanel.ResumeLayout(false);
        }

        /// <summary>
        /// Closes the menu first, then runs the chosen item through APIDoAction. A middle click
        /// opens the result in a new focused tab; every other button reuses the current tab.
        /// </summary>
        private void ctrlSubmenuPanel_MouseClick(object sender, MouseEventArgs e)
        {
            CtrlCustomPanel panel = sender as CtrlCustomPanel;
            if (panel == null && sender is Label) panel = ((Label)sender).Parent as CtrlCustomPanel;
            if (panel == null && sender is PictureBox) panel = ((PictureBox)sender).Parent as CtrlCustomPanel;

            CloseMenu();

            SubmenuItem submenu = (SubmenuItem)panel.Tag;
            // The extra object comes from the panel's first child, which is the icon for large
            // items and the label for small ones; GetNewSubmenuItemPanel sets no tag on either.
            Object addObject = panel.Controls[0].Tag;
             
            Module module = submenuItemToMenuItem[submenu];
             
            TabAction action = TabAction.CurrentTab;
            if (e.Button == MouseButtons.Middle)
            {
                action = TabAction.NewTabFocused;
            }

            APIDoAction(submenu, action, addObject); 
        }

        #region ShowStatusbarText
        /// <summary>
        /// Plain status text is shown with the Success style, which uses the same dark grey as
        /// Description.
        /// </summary>
        public void ShowStatusbarText(String s)
        {
            this.EndProgressBar(EnumStatusBarStatusType.StatusType.Success, s);
        }
        #endregion
        #region ShowStatusbarText (type)
        public void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, String s)
        {
            this.EndProgressBar(type, s);
        }
        #endregion

        #region StartProgressBar
        /// <summary>
        /// Shows a busy state: wait cursor plus the status text. The disposal and handle check
        /// comes first because BeginInvoke needs a live window handle. Calls from other threads are
        /// re-posted to the UI thread with BeginInvoke and return at once, without waiting for the
        /// update.
        /// </summary>
        public void StartProgressBar(String statusText)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // updated resource
            statusText = LanguageHelper.GetResource(statusText);

            if (InvokeRequired)
            {
                StartProgressBarCallback d = new StartProgressBarCallback(StartProgressBar);
                this.BeginInvoke(d, new Object[] { statusText });
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            this.ctrlStatusLabel.ForeColor = Color.FromArgb(64, 64, 64);
            // Two leading spaces pad the text away from the strip's edge, and Refresh repaints
            // now, since the UI thread may stay busy with the work this text announces.
            this.ctrlStatusLabel.Text = "  " + statusText;
            this.ctrlStatusStrip.Refresh();
        }
        #endregion
        #region EndProgressBar
        /// <summary>
        /// Ends the busy state with a coloured message; the disposal check and thread handling
        /// match StartProgressBar.
        /// </summary>
        public void EndProgressBar(EnumStatusBarStatusType.StatusType type, String statusText)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // updated resource
            statusText = LanguageHelper.GetResource(statusText);

            if (InvokeRequired)
            {
                EndProgressBarCallback d = new EndProgressBarCallback(EndProgressBar);
                this.BeginInvoke(d, new Object[] { type, statusText });
                return;
            }

            // Description and Success share dark grey and Error uses a magenta-red; a type not
            // listed keeps the label's current colour.
            switch (type)
            {
                case EnumStatusBarStatusType.StatusType.Description:
                    this.ctrlStatusLabel.ForeColor = Color.FromArgb(64, 64, 64);
                    break;
                case EnumStatusBarStatusType.StatusType.Success:
                    this.ctrlStatusLabel.ForeColor = Color.FromArgb(64, 64, 64);
                    break;
                case EnumStatusBarStatusType.StatusType.Error:
                    this.ctrlStatusLabel.ForeColor = Color.FromArgb(200, 16, 118);
                    break;
            }
            // Resets the cursor, pairing with the wait cursor set in StartProgressBar.
            Cursor.Current = Cursors.Default;
            this.ctrlStatusLabel.Text = "  " + statusText;
            this.ctrlStatusStrip.Refresh();
        }
        #endregion

        /// <summary>
        /// The new-tab button opens the overview page in a focused tab appended at the end.
        /// </summary>
        private void bttnNewTab_Click(object sender, EventArgs e)
        {
            this.APIDoAction(SubmenuItem.G_Overview, TabAction.NewTabAtTheEndFocused);
        }

        #region ctrlTabStrip_ItemBeforeRemove
        /// <summary>
        /// Cancels a tab removal when CanNavigateAway returns false, or when the tab being removed
        /// is the new-tab button, which sits in the tab strip beside the real tabs.
        /// </summary>
        public void ctrlTabStrip_ItemBeforeRemove(object sender, ItemBeforeRemoveEventArgs e)
        {
            if (!this.CanNavigateAway())
            {
                e.Cancel = true;
                return;
            }

            if (ReferenceEquals(e.RemovingTab, this.bttnNewTab))
                e.Cancel = true;
        }
        #endregion
    }
}
