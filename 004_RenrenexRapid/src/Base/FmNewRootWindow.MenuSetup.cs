/*
 * Builds the main window's side menu. PrepareMenuItems runs once and hands each module's short
 * list, full list and owned pages to InitSubmenu. InitSubmenu fills the shared lookup dictionaries
 * (submenu item to module, page to module, item lists, submenu panel, colors, short-list flag) and
 * creates a hidden submenu panel. ReBuildSubmenuUI later reads those dictionaries to choose which
 * items to show for the current session, edition and user mode. It then tidies the spacers and
 * asks RefreshSubmenuListUI to recreate the child controls. Cache-update events,
 * RefreshRecentReports and the expand icon rebuild a single module's submenu again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base {

	partial class FmNewRootWindow {

		#region Menu items

		/// <summary>
		/// Must run only once: every registration below uses Dictionary.Add, so a second call, or
		/// any item or page listed under two modules, throws ArgumentException.
		/// </summary>
		private void PrepareMenuItems() {
			mouseClickFilter.LMouseDown += new MouseClickFilter.LMouseDownEventHandler(mouseClickFilter_LMouseDown);
			Application.AddMessageFilter(mouseClickFilter);
			ctrlMenuBasePanel.Width = MenuBasePanelWidth;
			// Add help item to page-to-menu item dictionary
			pageToMenuItem.Add(Page.H_KnowledgeBase, Module.Help);
			pageToMenuItem.Add(Page.H_GetStarted, Module.Help);

			// Each block passes (Module)i with i counting up from 0, so a block is tied to
			// whichever Module has that numeric value; reordering blocks or enum values changes
			// which panel gets which items.
			int i = 0;
			SubmenuItem[] basicItems = new SubmenuItem[] {
				SubmenuItem.G_Overview,
				SubmenuItem.G_Dashboard,
				SubmenuItem.G_GetStarted,
				SubmenuItem.SPACER,
				SubmenuItem.G_ImportData,
				SubmenuItem.G_ExportData
			};
			// The full list must contain every item of the short list, because only full-list
			// items are registered in submenuItemToMenuItem.
			SubmenuItem[] fullItems = new SubmenuItem[] {
				SubmenuItem.G_Overview,
				SubmenuItem.G_Dashboard,
				SubmenuItem.G_GetStarted,
				SubmenuItem.SPACER,
				SubmenuItem.G_ImportData,
				SubmenuItem.G_ExportData,
				SubmenuItem.SPACER,
				SubmenuItem.G_BackupData,
				SubmenuItem.G_RestoreData,
				SubmenuItem.G_ResetAllData,
				SubmenuItem.SPACER,
				SubmenuItem.G_ChangeUser,
			};
			Page[] pages = new Page[] {
				Page.G_Overview,
				Page.G_Dashboard,
				Page.G_GetStarted,
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelGeneral, Color.FromArgb(255, 213, 153));

			++i;
			basicItems = new SubmenuItem[] {
				SubmenuItem.S_NewSO,
				SubmenuItem.S_SOList,
				SubmenuItem.SPACER,
				SubmenuItem.S_NewCustomer,
				SubmenuItem.S_CustomersList,
			};
			fullItems = new SubmenuItem[] {
				SubmenuItem.S_NewSQ,
				SubmenuItem.S_NewSO,
				SubmenuItem.S_SOList,
				SubmenuItem.S_SOList_RecentOrders,
				SubmenuItem.S_SOList_OpenOrders,
				SubmenuItem.S_SOList_ShippedInvoicedOrders,
				SubmenuItem.S_SOList_PaidOrders,
				SubmenuItem.SPACER,
				SubmenuItem.S_NewCustomer,
				SubmenuItem.S_CustomersList,
			};
			pages = new Page[] {
				Page.S_SO,
				Page.S_Customer,
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelSales, Color.FromArgb(244, 255, 182));

			++i;
			basicItems = new SubmenuItem[] {
				SubmenuItem.P_NewPO,
				SubmenuItem.P_POList,
				SubmenuItem.SPACER,
				SubmenuItem.P_NewVendor,
				SubmenuItem.P_VendorsList,
			};
			fullItems = new SubmenuItem[] {
				SubmenuItem.P_NewPO,
				SubmenuItem.P_POList,
				SubmenuItem.P_POList_RecentOrders,
				SubmenuItem.P_POList_OpenOrders,
				SubmenuItem.P_POList_ReceivedOrders,
				SubmenuItem.P_POList_PaidOrders,
				SubmenuItem.SPACER,
				SubmenuItem.P_NewVendor,
				SubmenuItem.P_VendorsList,
			};
			pages = new Page[] {
				Page.P_PO,
				Page.P_Vendor,
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelPurchasing, Color.FromArgb(255, 245, 176));

			++i;
			basicItems = new SubmenuItem[] {
				SubmenuItem.I_NewProduct,
				SubmenuItem.I_ProductsList,
				SubmenuItem.SPACER,
				SubmenuItem.I_CurrentStock,
				SubmenuItem.I_AdjustStock,
				SubmenuItem.I_ReorderStock,
			};
			fullItems = new SubmenuItem[] {
				SubmenuItem.I_NewProduct,
				SubmenuItem.I_ProductsList,
				SubmenuItem.I_ProductCategories,
				SubmenuItem.I_ProductPricing,
				SubmenuItem.SPACER,
				SubmenuItem.I_CurrentStock,
				SubmenuItem.I_MovementHistory,
				SubmenuItem.SPACER,
				SubmenuItem.I_AdjustStock,
				SubmenuItem.I_CountSheet,
				SubmenuItem.I_TransferStock,
				SubmenuItem.SPACER,
				SubmenuItem.I_ReorderStock,
				SubmenuItem.I_WorkOrder,
			};
			pages = new Page[] {
				Page.I_Product,
				Page.I_ProductCategories,
				Page.I_CurrentStock,
				Page.I_MovementHistory,
				Page.I_CountSheet,
				Page.I_WorkOrder,
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelInventory, Color.FromArgb(204, 238, 255));

			++i;
			basicItems = new SubmenuItem[] {
				SubmenuItem.R_ReportsList
			};
			fullItems = new SubmenuItem[] {
				SubmenuItem.R_ReportsList,
				SubmenuItem.R_RecentReport1,
				SubmenuItem.R_RecentReport2,
				SubmenuItem.R_RecentReport3,
				SubmenuItem.R_RecentReport4,
				SubmenuItem.R_RecentReport5,
			};
			pages = new Page[] {
				Page.R_ReportsList,
				Page.R_ReportBase,
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelReports, Color.FromArgb(217, 217, 255));

			++i;
			basicItems = new SubmenuItem[] {
				SubmenuItem.ST_GeneralSettings,
				SubmenuItem.ST_PrintSettings,
				SubmenuItem.ST_PersonalSettings,
				SubmenuItem.SPACER,
				SubmenuItem.ST_MultiUser,
				SubmenuItem.ST_ConnectionSettings,
				SubmenuItem.SPACER,
				SubmenuItem.ST_UpgradeEdition,
			};
			fullItems = new SubmenuItem[] {
				SubmenuItem.ST_GeneralSettings,
				SubmenuItem.ST_PrintSettings,
				SubmenuItem.ST_PersonalSettings,
				SubmenuItem.SPACER,
				SubmenuItem.ST_MultiUser,
				SubmenuItem.ST_ConnectionSettings,
				SubmenuItem.SPACER,
				SubmenuItem.ST_UpgradeEdition,
				SubmenuItem.ST_DowngradeToFree,
				SubmenuItem.ST_AboutinFlow,
			};
			// No pages are mapped to Settings, so the page-to-module lookup has no Settings entry.
			pages = new Page[] {
			};
			InitSubmenu((Module)i, basicItems, fullItems, pages, ctrlMenuPanelSettings, Color.FromArgb(232, 232, 232));
			// Subscribe to new recent reports event
			UserMenuItemsReportsCache.Instance.WeakSubscribe(UserMenuItemsReportsCache_CacheUpdatedEvent);
			UserCacheListManager.Instance.WeakSubscribe(UserCacheListManager_CacheUpdatedEvent);
			// Show General menu
			ChangeToMenu(Module.General);
			// Update Sample Data text
			if (CurrentSession.IsUsingSampleData) {
				switchToSampleDataToolStripMenuItem.Text = LanguageHelper.GetMessage("Switch back to Your Data");
			} else {
				switchToSampleDataToolStripMenuItem.Text = LanguageHelper.GetMessage("Switch to Sample Data");
			}
		}

		/// <summary>
		/// Rebuilding Reports is how new recent-report entries reach the menu, since
		/// RefreshRecentReportsInMenu rereads the cache on every rebuild.
		/// </summary>
		private void UserMenuItemsReportsCache_CacheUpdatedEvent(object sender, System.EventArgs e) {
			ReBuildSubmenuUI(Module.Reports);
		}

		private void UserCacheListManager_CacheUpdatedEvent(object sender, System.EventArgs e) {
			// The event can arrive after the form is closed or before its handle exists, when
			// neither controls nor BeginInvoke can be used.
			if (IsDisposed || !IsHandleCreated) {
				return;
			}
			if (InvokeRequired) {
				// Re-queues this same handler on the UI thread with the same arguments; on that
				// second pass InvokeRequired is false and the rebuild runs.
				BeginInvoke(new EventHandler(UserCacheListManager_CacheUpdatedEvent), new object[] { sender, e });
				return;
			}
			// General is rebuilt because it holds G_ChangeUser, whose visibility depends on the
			// number of active users.
			ReBuildSubmenuUI(Module.General);
		}

		private void InitSubmenu(Module module, SubmenuItem[] basicItems, SubmenuItem[] fullItems, Page[] pages, CtrlCustomPanel menuItem, Color submenuItemSelectColor) {
			// SPACER occurs several times per list and belongs to no module, so it is skipped;
			// adding it twice would throw.
			foreach (SubmenuItem item in fullItems) {
				if (item != SubmenuItem.SPACER) {
					submenuItemToMenuItem.Add(item, module);
				}
			}
			foreach (Page p in pages) {
				pageToMenuItem.Add(p, module);
			}
			menuBasicItemsList.Add(module, new List<SubmenuItem>(basicItems));
			menuFullItemsList.Add(module, new List<SubmenuItem>(fullItems));
			
			// Runs before the panel setup because menuItemBackColor2[module] is read right after
			// it for the border color.
			PrepareMenuItem(module, menuItem);

			// ** SubMenu ** //
			CtrlCustomPanel cPanel = new CtrlCustomPanel();
			cPanel.BackColor = System.Drawing.Color.White;
			cPanel.BorderColor = menuItemBackColor2[module];
			cPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			cPanel.BorderWidth = 5;
			
			// Every submenu panel shares this position and size and starts hidden, so each sits
			// beside the menu at the same spot.
			cPanel.Location = new System.Drawing.Point(205, 16);
			cPanel.Size = new System.Drawing.Size(240, 590);
			cPanel.Visible = false;
			menuItemSubmenuBase[module] = cPanel;
			submenuItemBackColor[module] = submenuItemSelectColor;
			ctrlMenuBasePanel.Controls.Add(cPanel);

			// Every module starts flagged as short list; the rebuild below reads this flag and
			// then stores its own result in it.
			menuIsShortList.Add(module, true);
			ReBuildSubmenuUI(module);
		}

		public void ReBuildSubmenuUI(Module module) {
			// Public entry point that reuses the module's stored short-list flag, so callers need
			// not track it.
			ReBuildSubmenuUI(module, menuIsShortList[module]);
		}

		private void ReBuildSubmenuUI(Module module, bool isShortList) {
			isShortList = false;
			List<SubmenuItem> basicItems = menuBasicItemsList[module];
			List<SubmenuItem> fullItems = menuFullItemsList[module];
			List<SubmenuItem> displayItems = new List<SubmenuItem>();

			// Filter 
			if (isShortList) {
				Dictionary<int, DateTime> userMenuItems = UserMenuItemsCache.Instance.GetUserMenuItems();
				displayItems = new List<SubmenuItem>();
				int lastAccessThresholdDays = UIConstants.MenuItemLastAccessThresholdDays;
				foreach (SubmenuItem item in fullItems) {
					// Show if:
					// 1. It is included in the basic pool, or
					// 2. It is in cache and was last accessed within the set number of days
					if (!basicItems.Contains(item)) {
						if (!userMenuItems.ContainsKey((int)item)) {
							continue;
						}
						if (!(userMenuItems[(int)item].AddDays(lastAccessThresholdDays) >= DateTime.Now)) {
							continue;
						}
					}
					displayItems.Add(item);
				}
			} else {
				foreach (SubmenuItem item in fullItems) {
					displayItems.Add(item);
				}
			}
			// Special requirement
			// Hide the backup data & restore data from General when using sample data
			if (module == Module.General && CurrentSession.IsUsingSampleData) {
				// List.Remove returns false when the item is absent, so these removals are
				// harmless if the item was already filtered out.
				displayItems.Remove(SubmenuItem.G_BackupData);
				displayItems.Remove(SubmenuItem.G_RestoreData);
			}
			// Changing user makes no sense with a single active user, so the entry is hidden.
			if (module == Module.General && HasOneActiveUser()) {
				displayItems.Remove(SubmenuItem.G_ChangeUser);
			}
			// Show/hide different submenu items depend on the different editions used
			if (module == Module.Settings) {
				// Free hides the downgrade entry and Paid hides the upgrade entry; any other
				// edition keeps both. For example, Free in single-user mode drops
				// ST_DowngradeToFree and ST_ConnectionSettings, leaving eight entries including
				// two spacers.
				if (CurrentSession.EditionLicensed == EnumEdition.Enums.Free) {
					displayItems.Remove(SubmenuItem.ST_DowngradeToFree);
				} else if (CurrentSession.EditionLicensed == EnumEdition.Enums.Paid) {
					displayItems.Remove(SubmenuItem.ST_UpgradeEdition);
				}
				if (CurrentSession.IsMultiUserMode) {
					displayItems.Remove(SubmenuItem.ST_MultiUser);
				} else {
					displayItems.Remove(SubmenuItem.ST_ConnectionSettings);
				}
			}
			// Require at least one item in list, not starting with a spacer.
			while (displayItems.Count > 0 && displayItems[0] == SubmenuItem.SPACER) {
				displayItems.RemoveAt(0);
			}
			while (displayItems[displayItems.Count - 1] == SubmenuItem.SPACER) {
				displayItems.RemoveAt(displayItems.Count - 1);
			}
			// Remove redundant spacers
			if (module != Module.Settings) {
				// A spacer is dropped when the previous spacer, at an index above 0, is fewer than
				// three places before it, so one lone item is not boxed in by two lines. For [A,
				// SPACER, B, SPACER, C] the spacer at index 3 is two places after index 1 and is
				// removed, giving [A, SPACER, B, C]. The index then resets so the scan starts
				// again.
				for (int i = 0; i < displayItems.Count; ++i) {
					if (displayItems[i] == SubmenuItem.SPACER) {
						int lastSpacerIdx = -1;
						for (int j = 0; j < i; ++j) {
							if (displayItems[j] == SubmenuItem.SPACER) {
								lastSpacerIdx = j;
							}
						}
						if ((lastSpacerIdx > 0) && (i - lastSpacerIdx < 3)) {
							displayItems.RemoveAt(i);
							i = 0;
						}
					}
				}
			}
			// Covers one exact shape: [NewProduct, ProductsList, SPACER, CurrentStock,
			// AdjustStock, SPACER, ReorderStock] has 7 entries with a spacer at index 5. Removing
			// it joins ReorderStock to the stock group.
			if (module == Module.Inventory && displayItems.Count == 7 && displayItems[5] == SubmenuItem.SPACER) {
				displayItems.RemoveAt(5);
			}
			// Call refresh
			bool showMoreIcon = isShortList;
			if (showMoreIcon && displayItems.Count == fullItems.Count) {
				showMoreIcon = false;
			}
			if (showMoreIcon && module == Module.Reports) {
				showMoreIcon = false;
			}
			if (showMoreIcon && module == Module.Settings && displayItems.Count >= fullItems.Count - 1) {
				showMoreIcon = false;
			}
			RefreshSubmenuListUI(module, displayItems, showMoreIcon);
			// Stores the flag for the next parameterless rebuild.
			menuIsShortList[module] = isShortList;
		}

		/// <summary>
		/// The last parameter decides whether the expand icon is drawn; it is not the module's
		/// short-list state. All children are recreated from scratch and stacked downward from y =
		/// 5.
		/// </summary>
		private void RefreshSubmenuListUI(Module module, List<SubmenuItem> displayItems, bool isShortList) {
			CtrlCustomPanel subMenu = menuItemSubmenuBase[module];
			subMenu.SuspendLayout();
			subMenu.Controls.Clear();
			int currentY = 5;
			foreach (SubmenuItem i in displayItems) {
				bool customAccess = false;
				CtrlCustomPanel submenuItem = null;
				// By pass to add recent reports
				if (i == SubmenuItem.R_RecentReport1 ||
					i == SubmenuItem.R_RecentReport2 ||
					i == SubmenuItem.R_RecentReport3 ||
					i == SubmenuItem.R_RecentReport4 ||
					i == SubmenuItem.R_RecentReport5) {
					// Recent-report items are skipped here because RefreshRecentReportsInMenu
					// appends them after the regular items, labelled from the cache.
					continue;
				}
				// Spacer is NOT a panel-based submenu item
				else if (i == SubmenuItem.SPACER) {
					// The spacer is a 2-pixel line placed one FixedNonContextArticleHelpItems gap
					// below currentY. currentY then advances by two such gaps plus the line's
					// height, leaving equal space above and below.
					submenuItem = new CtrlCustomPanel();
					submenuItem.BackColor = menuItemBackColor2[module];
					submenuItem.Size = new Size(200, 2);
					submenuItem.Location = new Point(20, currentY + FixedNonContextArticleHelpItems);
					currentY += FixedNonContextArticleHelpItems * 2;
				}
				// Non-spacer items ARE panel-based submenu items
				else {
					submenuItem = GetNewSubmenuItemPanel(i, out customAccess);
					submenuItem.Location = new Point(5, currentY);
				}
				// Add to screen
				if (submenuItem != null) {
					// currentY accumulates each control's height, so the next control starts
					// directly below it.
					currentY += submenuItem.Height;
					subMenu.Controls.Add(submenuItem);
				}
			}

			// Recent Reports
			if (module == Module.Reports) {
				currentY = RefreshRecentReportsInMenu(subMenu, currentY);
			}

			// Add expand icon when showing the short list
			if (isShortList) {
				PictureBox moreIcon = new PictureBox();
				moreIcon.Cursor = Cursors.Hand;
				moreIcon.Image = Properties.Resources.NewIcon_Menu_Items_Expand;
				moreIcon.Size = new Size(20, 20);
				moreIcon.SizeMode = PictureBoxSizeMode.Zoom;
				// The Tag carries the module so the shared click handler knows which submenu to
				// expand.
				moreIcon.Tag = module;
				moreIcon.Click += new EventHandler(SubMenuMoreIcon_Click);
				moreIcon.Location = new Point(subMenu.Width / 2 - moreIcon.Width / 2, currentY + FixedNonContextArticleHelpItems);
				subMenu.Controls.Add(moreIcon);
			}
			// Layout is resumed without an immediate layout pass; the controls already have
			// explicit locations.
			subMenu.ResumeLayout(false);
		}

		public void RefreshRecentReports(object sender, EventArgs args) {
			ReBuildSubmenuUI(Module.Reports);
		}

		private int RefreshRecentReportsInMenu(CtrlCustomPanel subMenu, int currentY) {
			// Shows at most the first five cached reports, in cache order; with fewer reports only
			// that many entries appear, and extras are ignored.
			IList<UserMenuItemsReports> reportList = UserMenuItemsReportsCache.Instance.GetUserMenuItemsReports();
			// Recent 1
			if (reportList.Count > 0) {
				InitRecentReport(SubmenuItem.R_RecentReport1, reportList[0], ref currentY, subMenu);
			}
			// Recent 2
			if (reportList.Count > 1) {
				InitRecentReport(SubmenuItem.R_RecentReport2, reportList[1], ref currentY, subMenu);
			}
			// Recent 3
			if (reportList.Count > 2) {
				InitRecentReport(SubmenuItem.R_RecentReport3, reportList[2], ref currentY, subMenu);
			}
			// Recent 4
			if (reportList.Count > 3) {
				InitRecentReport(SubmenuItem.R_RecentReport4, reportList[3], ref currentY, subMenu);
			}
			// Recent 5
			if (reportList.Count > 4) {
				InitRecentReport(SubmenuItem.R_RecentReport5, reportList[4], ref currentY, subMenu);
			}
			// Returns the Y position below the last report added, so the expand icon can be placed
			// after it.
			return currentY;
		}

		private void InitRecentReport(SubmenuItem i, UserMenuItemsReports rpt, ref int currentY, CtrlCustomPanel subMenu) {
			bool customAccess = false;
			CtrlCustomPanel submenuItem = GetNewSubmenuItemPanel(i, out customAccess);
			submenuItem.Location = new Point(5, currentY);
			currentY += submenuItem.Height;
			subMenu.Controls.Add(submenuItem);
			// Relies on the panel from GetNewSubmenuItemPanel having a Label as its first child;
			// the label text is replaced with the saved report name.
			Label lbl = (Label)submenuItem.Controls[0];
			lbl.Text = rpt.ReportName;
			ReportParameter param = new ReportParameter();
			// The report type is stored as a name, so it is mapped back to the enum through its
			// display lookup before being put into the parameter.
			param.ReportType = (EnumReports.Enum)EnumReports.GetEnumDisplayFromName(rpt.ReportType).Value;
			param.SavedReportSettingsId = rpt.SavedReportSettingsId;
			// The Label's Tag carries the report type and saved settings id, so a click can open
			// that saved report.
			lbl.Tag = param;
		}

		private void SubMenuMoreIcon_Click(object sender, EventArgs e) {
			Module m = (Module)((PictureBox)sender).Tag;
			// Passing false rebuilds the module with its full item list and saves that state, so
			// later rebuilds keep it expanded.
			ReBuildSubmenuUI(m, false);
		}

		#endregion

	}
}
