/*
 * Drives the overview panel. Five module panels light up on hover and show their shortcut links;
 * the PO and SO panels also run a dot-by-dot timer animation. Shortcut clicks go to the root
 * window, and in-app messages are chosen and placed to fit the panel for the user's edition.
 * PreparePanels must run before any hover or timer tick. It fills the dictionaries that
 * ChangeToMod, the tick handlers and the hover handler read, and currentType tracks the
 * highlighted module between hovers. RefreshDisplayMsgs picks one message per slot, records it as
 * shown, then calls RefreshUIFromEdition, which ends with RefreshTrialStatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.Linq;


namespace Renrenex.Rapid.Module
{
	public partial class CtrlOverview : UserControl
	{
        #region Panel and dots

        /// <summary>
        /// Builds the per-module lookup tables and the PO and SO dot arrays. Every table is filled
        /// with Dictionary.Add, so a second call with the same keys throws; run it once per control
        /// instance.
        /// </summary>
        private void PreparePanels()
        {
            // Each module gets its title label, picture, shortcut links and two images. The links
            // open the listed submenu item in the current tab.
            PrepareMod(ModType.Vendor, ctrlVendorLink, ctrlVendorPic, new LinkAction[] {
                    new LinkAction(LnkVendor1Title, LnkVendor1Desc, FmNewRootWindow.SubmenuItem.P_NewVendor, FmNewRootWindow.TabAction.CurrentTab, null),
                    new LinkAction(LnkVendor2Title, LnkVendor2Desc, FmNewRootWindow.SubmenuItem.P_VendorsList, FmNewRootWindow.TabAction.CurrentTab, null),
                },
                Base.Properties.Resources.Overview_Vendor_Normal, Base.Properties.Resources.Overview_Vendor);
            PrepareMod(ModType.PO, ctrlPOLink, ctrlPOPic, new LinkAction[] {
                new LinkAction(LnkPO1Title, LnkPO1Desc, FmNewRootWindow.SubmenuItem.P_NewPO, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkPO2Title, LnkPO2Desc, FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.CurrentTab, null),
            },
                Base.Properties.Resources.Overview_PO_Normal, Base.Properties.Resources.Overview_PO);
            PrepareMod(ModType.Inventory, ctrlInventoryLink, ctrlInventoryPic, new LinkAction[] {
                new LinkAction(LnkInv1Title, LnkInv1Desc, FmNewRootWindow.SubmenuItem.I_NewProduct, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkInv2Title, LnkInv2Desc, FmNewRootWindow.SubmenuItem.I_ProductsList, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkInv3Title, LnkInv3Desc, FmNewRootWindow.SubmenuItem.I_CurrentStock, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkInv4Title, LnkInv4Desc, FmNewRootWindow.SubmenuItem.I_AdjustStock, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkInv5Title, LnkInv5Desc, FmNewRootWindow.SubmenuItem.I_ReorderStock, FmNewRootWindow.TabAction.CurrentTab, null),
            },
                Base.Properties.Resources.Overview_Inventory_Normal, Base.Properties.Resources.Overview_Inventory);

            PrepareMod(ModType.SO, ctrlSOLink, ctrlSOPic, new LinkAction[] {
                new LinkAction(LnkSO1Title, LnkSO1Desc, FmNewRootWindow.SubmenuItem.S_NewSO, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkSO2Title, LnkSO2Desc, FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.CurrentTab, null),
            },
                Base.Properties.Resources.Overview_SO_Normal, Base.Properties.Resources.Overview_SO);
            PrepareMod(ModType.Customer, ctrlCustomerLink, ctrlCustomerPic, new LinkAction[] {
                new LinkAction(LnkCustomer1Title, LnkCustomer1Desc, FmNewRootWindow.SubmenuItem.S_NewCustomer, FmNewRootWindow.TabAction.CurrentTab, null),
                new LinkAction(LnkCustomer2Title, LnkCustomer2Desc, FmNewRootWindow.SubmenuItem.S_CustomersList, FmNewRootWindow.TabAction.CurrentTab, null),
            },
                Base.Properties.Resources.Overview_Customer_Normal, Base.Properties.Resources.Overview_Customer);

            // The array order is the order the timer lights the dots, one per tick. It is not the
            // numeric order of the panel names.
            dots.Add(ModType.PO, new CtrlCustomPanel[] {
                ctrlCustomPanel10, ctrlCustomPanel9, ctrlCustomPanel8, ctrlCustomPanel7, ctrlCustomPanel6, ctrlCustomPanel15,
                ctrlCustomPanel14, ctrlCustomPanel13, ctrlCustomPanel12, ctrlCustomPanel11
            });
            dots.Add(ModType.SO, new CtrlCustomPanel[] {
                ctrlCustomPanel21, ctrlCustomPanel20, ctrlCustomPanel19, ctrlCustomPanel18, ctrlCustomPanel16, ctrlCustomPanel26, 
                ctrlCustomPanel25, ctrlCustomPanel24, ctrlCustomPanel23, ctrlCustomPanel22
            });

            // Start every dot in its unlit colour so the animation has a known baseline before the
            // first hover.
            foreach (var ctrl in dots[ModType.PO])
            {
                ctrl.BackColor = PODotNormal;
            }
            foreach (var ctrl in dots[ModType.SO])
            {
                ctrl.BackColor = SODotNormal;
            }
        }

        /// <summary>
        /// Lights the next PO dot on each tick, using timerPOCtr as the index. For example, with 10
        /// dots the ticks light indices 0 to 9. Later ticks do nothing until ChangeToMod stops the
        /// timer and resets the counter to 0.
        /// </summary>
        private void timerPO_Tick(object sender, EventArgs e)
        {
            var arr = dots[ModType.PO];
            // This guard stops the index from running past the array while the timer keeps ticking
            // after the last dot is lit.
            if (timerPOCtr >= arr.Length)
            {
                return;
            }
            arr[timerPOCtr].BackColor = PODotLiteUp;
            timerPOCtr++;
        }
        /// <summary>
        /// Same stepping as the PO handler, but for the SO dots, timerSOCtr and the SO lit colour.
        /// </summary>
        private void timerSO_Tick(object sender, EventArgs e)
        {
            var arr = dots[ModType.SO];
            if (timerSOCtr >= arr.Length)
            {
                return;
            }
            arr[timerSOCtr].BackColor = SODotLiteUp;
            timerSOCtr++;
        }

        #endregion

        #region Prepare Title and Description
        /// <summary>
        /// Registers one module. The label and picture get the ModType as their Tag so the hover
        /// handler can tell which module was hovered. Each link's title and description get the
        /// LinkAction itself as Tag, and start hidden until the module is selected.
        /// </summary>
        private void PrepareMod(ModType modType, Label label, PictureBox pic, LinkAction[] actions, Image imgNormal, Image imgMouseOver)
        {
            label.Tag = modType;
            pic.Tag = modType;
            // All five tables share the same key, and ChangeToMod indexes them directly. A module
            // missing from any table would make the lookup throw.
            titles.Add(modType, label);
            links.Add(modType, actions);
            pics.Add(modType, pic);
            imgsNormal.Add(modType, imgNormal);
            imgsMouseOver.Add(modType, imgMouseOver);
            foreach (var action in actions)
            {
                action.Title.Tag = action;
                action.Title.Visible = false;
                action.Desc.Tag = action;
                action.Desc.Visible = false;
            }
        }
        #endregion

        #region Major event handlers

        /// <summary>
        /// Shared hover handler for the module labels and pictures. The sender's Tag must hold a
        /// ModType set by PrepareMod, or the cast fails.
        /// </summary>
        private void ctrlPanel_MouseHover(object sender, EventArgs e)
        {
            ModType choosenType = (ModType)(((Control)sender).Tag);
            ChangeToMod(choosenType);
        }         

        /// <summary>
        /// Switches the highlight from the current module (if any) to the given one. It restores
        /// the old module's colour, image, links and dot animation, then highlights the new one.
        /// Hovering the module that is already current runs both halves, so a PO or SO animation
        /// restarts from its first dot.
        /// </summary>
        private void ChangeToMod(ModType type)
        {
            // Layout is suspended so the many visibility and image changes apply as one batch.
            // ResumeLayout(false) at the end does not force an immediate layout pass.
            this.SuspendLayout();

            // currentType is null before the first hover, so there is nothing to undo the first
            // time.
            if (currentType != null)
            {
                ModType selType = currentType.Value;

                titles[selType].ForeColor = Color.FromArgb(90, 90, 90);
                pics[selType].Image = imgsNormal[selType];

                foreach (var item in links[currentType.Value])
                {
                    item.Title.Visible = false;
                    item.Desc.Visible = false;
                }

                // Stopping the timer and resetting the counter to 0 means the next selection of
                // this module replays the animation from the start, with all dots back to unlit.
                if (selType == ModType.PO)
                {
                    timerPO.Stop();
                    timerPOCtr = 0;
                    foreach (var ctrl in dots[ModType.PO])
                    {
                        ctrl.BackColor = PODotNormal;
                    }
                }
                
                if (selType == ModType.SO)
                {
                    timerSO.Stop();
                    timerSOCtr = 0;
                    foreach(var ctrl in dots[ModType.SO])
                    {
                        ctrl.BackColor = SODotNormal;
                    }
                } 
            }

            // The selected title uses a darker grey (64,64,64) than the unselected one (90,90,90).
            titles[type].ForeColor = Color.FromArgb(64, 64, 64);
            pics[type].Image = imgsMouseOver[type];
            foreach (var item in links[type])
            {
                item.Title.Visible = true;
                item.Desc.Visible = true;
            }
            // Only PO and SO have dot arrays and timers; the other modules only swap colour, image
            // and links.
            if (type == ModType.PO)
            {
                timerPO.Start();
            }
            if (type == ModType.SO)
            {
                timerSO.Start();
            } 


            // Must be set after the undo block, so the next call undoes this module rather than
            // the previous one.
            currentType = type;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each shortcut handler asks the root window to open a fixed submenu item in the current
        /// tab.
        /// </summary>
        private void ctrlDashboard_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.G_Dashboard, FmNewRootWindow.TabAction.CurrentTab);
        }

        private void ctrlReports_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.R_ReportsList, FmNewRootWindow.TabAction.CurrentTab);
        }

        private void ctrlSettings_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_GeneralSettings, FmNewRootWindow.TabAction.CurrentTab);
        }

        private void ctrlUpgrade_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition, FmNewRootWindow.TabAction.CurrentTab);
        }

        private void ctrlImport_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.G_ImportData, FmNewRootWindow.TabAction.CurrentTab);
        }

        private void ctrlExport_Click(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.G_ExportData, FmNewRootWindow.TabAction.CurrentTab);
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Public entry for a language change. It reloads the message cache before re-picking
        /// messages. Any failure is logged and swallowed, so the overview keeps whatever text it
        /// showed before.
        /// </summary>
        public void RefreshDisplayMsgLanguage()
        {
            try
            {
                inFlowMessageListCacheListManager.Instance.ForceInitializeCache();
                RefreshDisplayMsgs();  
            }
            catch (Exception ex)
            {
                log.Error("Failed to refresh overview message cache for new language.", ex);
            }
        }

        /// <summary>
        /// Picks at most one message per display slot from the cached message list, shows it, and
        /// records it as shown for the logged-in user. Each slot prefers unseen messages, or else
        /// the one seen longest ago. Afterwards it lays the panel out again through
        /// RefreshUIFromEdition.
        /// </summary>
        private void RefreshDisplayMsgs()
        {
            // The extended selection, with online messages and the combined quote/fact slot, needs
            // both the default language and a successful web-service check. The check is given
            // 1000 as its timeout argument.
            bool shouldDisplayMultilang = LanguageHelper.Instance.IsDefaultLanguage()
                && WSProxy.TestWSOnline(1000);

            // Loads the user's per-message "last shown" records, keyed by message id. When several
            // records share a message id, the last one in list order wins. For example, two
            // records for message 7 collapse to whichever comes later in the list.
            inFlowMessagesUserList viewedUserlist = inFlowMessagesUserList
                .GetFromStoredProcedure(CurrentSession.LoggedInUserId);
            Dictionary<int, inFlowMessagesUser> viewedDict = viewedUserlist
                .GroupBy(x => x.LastShowninFlowMessageId)
                .ToDictionary(g => g.Last().LastShowninFlowMessageId, g => g.Last());

            // Each of the following variables holds the current best candidate for one slot. A
            // null value means no message of that kind has been seen yet.
            inFlowMessageListCacheList allmsglist = inFlowMessageListCacheListManager.Instance.Cache;

            inFlowMessageListCacheObject lastTip = null;
            inFlowMessageListCacheObject lastBlog = null;
            inFlowMessageListCacheObject lastTwitter = null;
            inFlowMessageListCacheObject lastToShowicenseExpiring = null;
            inFlowMessageListCacheObject lastVersionTwitter = null;
            inFlowMessageListCacheObject lastToShowSpecialPromo = null;

            // A single pass over the cache. Each message is offered to every slot it can fill, and
            // GetNewToDisplay decides whether it beats that slot's current candidate.
            foreach (var msg in allmsglist)
            {
                if(shouldDisplayMultilang)
                {
                    switch(msg.MsgTypeEnum)
                    {
                        case EnuminFlowMessageType.Enums.Tip:
                            lastTip = GetNewToDisplay(lastTip, msg, viewedDict);
                            break;
                        // In the extended mode, quotes and facts also compete for
                        // lastVersionTwitter. That slot takes the best of both kinds, and it
                        // replaces the separate blog and fact pair when an online message is
                        // shown.
                        case EnuminFlowMessageType.Enums.Quote:
                            lastBlog = GetNewToDisplay(lastBlog, msg, viewedDict);
                            lastVersionTwitter = GetNewToDisplay(lastVersionTwitter, msg, viewedDict);
                            break;
                        case EnuminFlowMessageType.Enums.Fact:
                            lastTwitter = GetNewToDisplay(lastTwitter, msg, viewedDict);
                            lastVersionTwitter = GetNewToDisplay(lastVersionTwitter, msg, viewedDict);
                            break;
                        case EnuminFlowMessageType.Enums.OnlineMsg:
                            if (shouldDisplayMultilang)
                            {
                                // The first online message becomes the candidate. Each later one
                                // replaces it only if it has not expired by today's date, and
                                // either it has a MsgDttm while the held one has none, or its
                                // MsgDttm is later. For example, a held message dated the 3rd is
                                // replaced by an unexpired one dated the 5th, but not by one with
                                // no date. Online messages ignore the viewed history.
                                if (lastToShowicenseExpiring == null)
                                {
                                    lastToShowicenseExpiring = msg;
                                }
                                else if (msg.ExpireDttm != null && msg.ExpireDttm.Value.Date <= DateTime.Now)
                                {
                                }
                                else if (lastToShowicenseExpiring.MsgDttm == null && msg.MsgDttm == null)
                                {
                                }
                                else if (lastToShowicenseExpiring.MsgDttm == null && msg.MsgDttm != null)
                                {
                                    lastToShowicenseExpiring = msg;
                                }
                                else if (lastToShowicenseExpiring.MsgDttm != null && msg.MsgDttm == null)
                                {
                                }
                                else if (lastToShowicenseExpiring.MsgDttm == null || msg.MsgDttm == null)
                                {
                                }
                                else if (lastToShowicenseExpiring.MsgDttm < msg.MsgDttm)
                                {
                                    lastToShowicenseExpiring = msg;
                                }
                                else
                                {
                                    //don't care. do nothing.
                                }   
                            }
                            break;
                        // Upgrade messages fill the promo slot in both modes. RefreshUIFromEdition
                        // decides whether that slot is visible at all.
                        case EnuminFlowMessageType.Enums.UpgradeMsg:
                            lastToShowSpecialPromo = GetNewToDisplay(lastToShowSpecialPromo, msg, viewedDict);
                            break;
                    }
                }
                else
                {
                    // Without the extended mode, online messages and the combined quote/fact slot
                    // are not considered.
                    switch (msg.MsgTypeEnum)
                    {
                        case EnuminFlowMessageType.Enums.Tip:
                            lastTip = GetNewToDisplay(lastTip, msg, viewedDict);
                            break;
                        case EnuminFlowMessageType.Enums.Quote:
                            lastBlog = GetNewToDisplay(lastBlog, msg, viewedDict);
                            break;
                        case EnuminFlowMessageType.Enums.Fact:
                            lastTwitter = GetNewToDisplay(lastTwitter, msg, viewedDict);
                            break;
                        case EnuminFlowMessageType.Enums.UpgradeMsg:
                            lastToShowSpecialPromo = GetNewToDisplay(lastToShowSpecialPromo, msg, viewedDict);
                            break;
                    }
                }
            }

            //put info to show

            if (lastTip != null)
            {
                // Each shown message is saved as viewed now. This pushes it behind unseen or
                // longer-ago messages in later refreshes. viewedDict is not updated, so the rest
                // of this pass still uses the history loaded at the start.
                SaveDisplayedInfo(lastTip, viewedDict);
                ctrlTip.Text = lastTip.MsgContent;
            }
            else
            {
                ctrlTip.Text = "";
            }

            if (lastToShowSpecialPromo != null)
            {
                SaveDisplayedInfo(lastToShowSpecialPromo, viewedDict);
                ctrlUpgradeMsg.Text = lastToShowSpecialPromo.MsgContent;
            }
            else
            {
                ctrlUpgradeMsg.Text = "";
            }

            // With an online message available, ctrlMsg2 shows it and ctrlMsg1 shows the best
            // quote or fact. Otherwise ctrlMsg1 shows the best quote and ctrlMsg2 the best fact.
            if (shouldDisplayMultilang && lastToShowicenseExpiring != null)
            {
                if (lastVersionTwitter != null)
                {
                    SaveDisplayedInfo(lastVersionTwitter, viewedDict);
                    ctrlMsg1.Text = lastVersionTwitter.MsgContent;
                }
                else
                {
                    ctrlMsg1.Text = "";
                }
                // The online message is displayed without SaveDisplayedInfo, so no "shown" record
                // is written for it.
                ctrlMsg2.Text = lastToShowicenseExpiring.MsgContent;
            }   
            else
            {
                if (lastBlog != null)
                {
                    SaveDisplayedInfo(lastBlog, viewedDict);
                    ctrlMsg1.Text = lastBlog.MsgContent;
                }
                else
                {
                    ctrlMsg1.Text = "";
                }
                if (lastTwitter != null)
                {
                    SaveDisplayedInfo(lastTwitter, viewedDict);
                    ctrlMsg2.Text = lastTwitter.MsgContent;
                }
                else
                {
                    ctrlMsg2.Text = "";
                }
            }

            RefreshUIFromEdition();
        }

        /// <summary>
        /// Overload with an object parameter, so it fits callback delegates that pass a state
        /// value. The state is ignored.
        /// </summary>
        private void RefreshTrialStatus(object state)
        {
            RefreshTrialStatus();
        }

        /// <summary>
        /// Sets the trial or free-edition notice. It is safe to call from a background thread
        /// because it re-posts itself to the UI thread.
        /// </summary>
        private void RefreshTrialStatus()
        {
            // A disposed control, or one whose handle is not yet created, cannot be updated or
            // targeted by BeginInvoke, so those calls quietly do nothing.
            if (this.IsDisposed)
            {
                return;
            }
            if(!this.IsHandleCreated)
            {
                return;
            }
            // BeginInvoke queues the same method on the UI thread and returns at once. The queued
            // call passes the checks again and then updates the label.
            if (this.InvokeRequired)
            {
                RefreshTrialStatus_Callback d = new RefreshTrialStatus_Callback(RefreshTrialStatus);
                this.BeginInvoke(d);
                return;
            }
            // Cleared first, so a paid and licensed state, or a free state under the threshold,
            // leaves the label empty.
            lblTrialStatus.Text = "";
            if(ActivationManager.Instance.IsOnTrial())
            {
                // When the remaining day count is unknown, the message shows an empty string in
                // its place.
                int? daysLeft = ActivationManager.Instance.TrialDaysLeft;
                lblTrialStatus.Text = LanguageHelper.GetMessage(
                    "You are now trying the {0} Edition of inFlow.  Your trial will expire in {1} days.",
                    EnumEdition.GetDisplayText(CurrentSession.EditionCurrent),
                    daysLeft == null ? "" : daysLeft.Value.ToString()
                );
            }
            else
            {
                if (CurrentSession.EditionCurrent == EnumEdition.Enums.Free)
                {
                    // Free-edition usage counts cached customers plus cached items together. For
                    // example, 50 customers and 25 items give 75, which is above 70 and shows "75
                    // products and customers saved". A total of exactly 70 shows nothing.
                    int resourceCount = CustomerListCacheListManager.Instance.Cache.Count
                       + ItemCacheListManager.Instance.Cache.Count;
                    if (resourceCount > 70)
                    {
                        lblTrialStatus.Text = LanguageHelper.GetMessage(
                            "{0} products and customers saved.  Free Edition limits to only 100.  Upgrade to save more!",
                            null,
                            resourceCount.ToString()
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Shows import and export only for the Professional licence, and the upgrade link for
        /// everything else. It then stacks the message area vertically under the last visible
        /// shortcut, dropping messages that would not fit the panel. Each MoveControlY reads the
        /// new position of the control placed before it, so the calls must stay in this order.
        /// </summary>
        public void RefreshUIFromEdition()
        {
            ctrlImport.Visible = CurrentSession.EditionLicensed == EnumEdition.Enums.Professional;
            lnkImport.Visible = CurrentSession.EditionLicensed == EnumEdition.Enums.Professional;

            ctrlExport.Visible = CurrentSession.EditionLicensed == EnumEdition.Enums.Professional;
            lnkExport.Visible = CurrentSession.EditionLicensed == EnumEdition.Enums.Professional;

            ctrlUpgrade.Visible = CurrentSession.EditionLicensed != EnumEdition.Enums.Professional;
            lnkUpgrade.Visible = CurrentSession.EditionLicensed != EnumEdition.Enums.Professional;

            // With no cached messages, the message headings and discount labels are hidden and no
            // positions change.
            if (inFlowMessageListCacheListManager.Instance.Cache.Count == 0)
            {
                lblTitleInspiration.Visible = false;
                lblTitleWhyUpgrade.Visible = false;
                lblDiscountDesc.Visible = false;
                lblDiscount.Visible = false;
            }
            else
            {
                if (CurrentSession.EditionLicensed != EnumEdition.Enums.Professional)
                {
                    lblTitleInspiration.Visible = true;
                    // Total bottom edge needed to show both messages. It starts from ctrlUpgrade's
                    // bottom and adds each control's height plus the fixed gaps of 25, 10, 15, 30,
                    // 10 and 15 used by the placement calls below.
                    int msgHeight = ctrlUpgrade.Location.Y + ctrlUpgrade.Height + 25 +
                        lblTitleInspiration.Height + 10 + ctrlMsg1.Height + 15 + ctrlMsg2.Height + 30 +
                        lblTitleWhyUpgrade.Height + 10 + ctrlUpgradeMsg.Height + 15 +
                        lblDiscountDesc.Height + lblDiscount.Height;
                    // Three fallbacks by fit. Show both messages; else drop ctrlMsg2 and its 15
                    // gap; else drop the inspiration block. For example, with a need of 600, a
                    // panel height of 550 and ctrlMsg2 at 60, 600-15-60 = 525 fits, so only
                    // ctrlMsg1 is shown.
                    if (msgHeight < splitContainer1.Panel2.Height)
                    {   //feed as normal

                        ctrlMsg1.Visible = true;
                        ctrlMsg2.Visible = true;
                        UIHelper.MoveControlY(lblTitleInspiration, ctrlUpgrade.Location.Y + ctrlUpgrade.Height + 25);
                        UIHelper.MoveControlY(ctrlMsg1, lblTitleInspiration.Location.Y + lblTitleInspiration.Height + 10);
                        UIHelper.MoveControlY(ctrlMsg2, ctrlMsg1.Location.Y + ctrlMsg1.Height + 15);
                        UIHelper.MoveControlY(lblTitleWhyUpgrade, ctrlMsg2.Location.Y + ctrlMsg2.Height + 30);
                    }
                    else if (msgHeight - 15 - ctrlMsg2.Height < splitContainer1.Panel2.Height)
                    {   //feed 1 msg only

                        ctrlMsg1.Visible = true;
                        ctrlMsg2.Visible = false;
                        UIHelper.MoveControlY(lblTitleInspiration, ctrlUpgrade.Location.Y + ctrlUpgrade.Height + 25);
                        UIHelper.MoveControlY(ctrlMsg1, lblTitleInspiration.Location.Y + lblTitleInspiration.Height + 10);
                        UIHelper.MoveControlY(lblTitleWhyUpgrade, ctrlMsg1.Location.Y + ctrlMsg1.Height + 30);
                    }
                    else
                    {   //feed none

                        // With nothing from the inspiration block shown, the upgrade heading moves
                        // up to 30 below the upgrade link.
                        lblTitleInspiration.Visible = false;
                        ctrlMsg1.Visible = false;
                        ctrlMsg2.Visible = false;
                        UIHelper.MoveControlY(lblTitleWhyUpgrade, ctrlUpgrade.Location.Y + ctrlUpgrade.Height + 30);
                    }
                    // The upgrade message and discount labels always follow the upgrade heading,
                    // wherever the branch above left it.
                    UIHelper.MoveControlY(ctrlUpgradeMsg, lblTitleWhyUpgrade.Location.Y + lblTitleWhyUpgrade.Height + 10);
                    UIHelper.MoveControlY(lblDiscountDesc, ctrlUpgradeMsg.Location.Y + ctrlUpgradeMsg.Height + 15);
                    UIHelper.MoveControlY(lblDiscount, lblDiscountDesc.Location.Y + lblDiscountDesc.Height);
                }
                else
                {   //no upgrade info

                    //msg
                    UIHelper.MoveControlY(lblTitleInspiration, ctrlExport.Location.Y + ctrlExport.Height + 45);
                    // For Professional, the messages sit under the export link with a wider 25 gap
                    // between them. No height check is made in this branch.
                    UIHelper.MoveControlY(ctrlMsg1, lblTitleInspiration.Location.Y + lblTitleInspiration.Height + 10);
                    UIHelper.MoveControlY(ctrlMsg2, ctrlMsg1.Location.Y + ctrlMsg1.Height + 25);
                }
                // The upgrade heading and message show only for non-Professional licences, and the
                // discount labels are hidden for Professional.
                lblTitleWhyUpgrade.Visible = CurrentSession.EditionLicensed != EnumEdition.Enums.Professional;
                ctrlUpgradeMsg.Visible = CurrentSession.EditionLicensed != EnumEdition.Enums.Professional;
                if (CurrentSession.EditionLicensed == EnumEdition.Enums.Professional)
                {
                    lblDiscountDesc.Visible = false;
                    lblDiscount.Visible = false;
                }
            }

            RefreshTrialStatus();
        }

        /// <summary>
        /// Writes a "last shown now" record for this user and message. It reuses the existing
        /// record when the message is in the viewed history, or creates a new one otherwise. Save
        /// failures are only logged as warnings, so displaying the message never depends on the
        /// write.
        /// </summary>
        private void SaveDisplayedInfo(inFlowMessageListCacheObject msg, Dictionary<int, inFlowMessagesUser> viewedDict)
        {
            try
            {
                inFlowMessageUser newuser = inFlowMessageUser.NewinFlowMessageUser();
                if (viewedDict.ContainsKey(msg.inFlowMessageId))
                {
                    inFlowMessagesUser viewEntity = viewedDict[msg.inFlowMessageId];
                    newuser = inFlowMessageUser.GetinFlowMessageUser(viewEntity.inFlowMessagesUser);
                }
                newuser.LastShownDttm = new Csla.SmartDate(DateTime.Now);
                newuser.LastShowninFlowMessageId = msg.inFlowMessageId;
                newuser.LastShownUserId = CurrentSession.LoggedInUserId;
                newuser.Save();
            }
            catch (Exception ex)
            {
                log.Warn(ex.Message, ex);
            }
        }

        /// <summary>
        /// Decides which of two candidates a slot should keep, preferring unseen messages. Among
        /// unseen ones the lower MsgOrder wins, and among seen ones the one shown earlier wins.
        /// Ties keep the held candidate, so the earlier message in the list stays.
        /// </summary>
        private inFlowMessageListCacheObject GetNewToDisplay(
            inFlowMessageListCacheObject last, inFlowMessageListCacheObject msg,
            Dictionary<int, inFlowMessagesUser> viewedDict)
        {
            // The first message offered to a slot always becomes its candidate.
            if (last == null)
            {
                return msg;
            }
            // Both unseen: compare MsgOrder. For example, a held message with order 5 and a new
            // one with order 3 gives the new one. Both MsgOrder values must be set, because .Value
            // is read directly.
            if (!viewedDict.ContainsKey(last.inFlowMessageId) 
                && !viewedDict.ContainsKey(msg.inFlowMessageId))
            {
                if (msg.MsgOrder.Value < last.MsgOrder.Value)
                {
                    return msg;
                }
                else
                {
                    return last;
                }
            }
            // The one seen message loses to an unseen one, whichever side holds it.
            if (!viewedDict.ContainsKey(last.inFlowMessageId)
                && viewedDict.ContainsKey(msg.inFlowMessageId))
            {
                return last;
            }
            if (viewedDict.ContainsKey(last.inFlowMessageId)
                && !viewedDict.ContainsKey(msg.inFlowMessageId))
            {
                return msg;
            }
            // Both seen: the message whose LastShownDttm is earlier wins, so messages rotate
            // through the longest-unseen first.
            if (viewedDict.ContainsKey(last.inFlowMessageId)
                && viewedDict.ContainsKey(msg.inFlowMessageId))
            {
                inFlowMessagesUser lastUserStat = viewedDict[last.inFlowMessageId];
                inFlowMessagesUser msgUserStat = viewedDict[msg.inFlowMessageId];
                if (msgUserStat.LastShownDttm.Date < lastUserStat.LastShownDttm.Date)
                {
                    return msg;
                }
                else
                {
                    return last;
                }
            }
            return last;
        }

        /// <summary>
        /// Closes the overlay box. It saves the questionnaire preference only the first time, so
        /// later clicks just hide the overlay without another save.
        /// </summary>
        private void ctrlOverlayMsgCloseX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!CompanyPreferences.Instance.HasShownStartupQuestionnaire)
            {
                CompanyPreferences.Instance.HasShownStartupQuestionnaire = true;
                CompanyPreferences.Instance.Save();
            }
            ctrlOverlayMsgBox.Visible = false;
        }

        #endregion
    }
}
