/*
 * Translates the text of WinForms controls into the current UI language and remembers which
 * containers and tooltip holders it has translated, so that a language change can translate them
 * all again. GetUpdatedResource maps a text that may already be a translation back to its resource
 * key before looking up the current value, so the same text can be translated again and again from
 * any language. RegisterAndUpdateAll stores a container and the TooltipBase fields found by
 * reflection, then walks its control tree; UpdateSavedControlsLabels reloads the resources and
 * walks every stored control again. UpdateControlLabel chooses what to translate by control type,
 * and labels also get a right-click "Customize" menu that opens the language settings page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using System.ComponentModel;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Base
{
    class UILanguage : LanguageHelper
    {
        /// <summary>
        /// Containers and tooltip holders kept for retranslation on a language change;
        /// UpdateSavedControlsLabels also locks on each list while walking it.
        /// </summary>
        private static WeakReferenceList<Control> savedControlCollections = new WeakReferenceList<Control>();
        private static WeakReferenceList<TooltipBase> savedTipBase = new WeakReferenceList<TooltipBase>();

        /// <summary>
        /// Null or empty text is returned unchanged. A text that matches a known translated value
        /// is mapped back to its key first, so text already showing the translation for key K is
        /// looked up again as K; any other text is used as the key itself.
        /// </summary>
        public static string GetUpdatedResource(string valOrKey)
        {
            if (string.IsNullOrEmpty(valOrKey)) return valOrKey;
            string key = GetResourceKeyByValue(valOrKey);
            if (key == null) key = valOrKey;
            return GetResource(key);
        }


        /// <summary>
        /// The name of multi-user mode in the current language, for window captions.
        /// </summary>
        public static string Caption_MultiUserMode
        {
            get { return GetResource("Multi-User Mode"); }
        }

        /// <summary>
        /// Only ContainerControl instances are handled; any other component passed in is ignored
        /// without error.
        /// </summary>
        public static void RegisterAndTranslateContainer(IComponent containerControl)
        {
            if (!(containerControl is System.Windows.Forms.ContainerControl))
                return;
            UILanguage.RegisterAndUpdateAll(containerControl as ContainerControl);
        }

        public static void RegisterAndUpdateAll(Control containerControl)
        {
            try
            {
                // Nothing runs in design mode, and any error is logged rather than thrown, so a
                // translation failure does not reach the caller.
                if (BaseUserControl.DesignMode) return;
                if (containerControl == null) return;

                // The container and its tooltips are registered before anything is translated,
                // then the controls are translated, then the tooltips.
                List<TooltipBase> tips = RegisterControlWithTooltips(containerControl);
                UpdateControlsLabels(containerControl);
                UpdateTipsBase(tips);
            }
            catch (Exception ex)
            {
                log.Error("Cannot register and update labels for i18n.", ex);
            }
        }

        private static List<TooltipBase> RegisterControlWithTooltips(Control containerControl)
        {
            savedControlCollections.Add(containerControl);
            List<TooltipBase> tips = GetListOfTooltips(containerControl);
            foreach (TooltipBase ctp in tips)
            {
                savedTipBase.Add(ctp);
            }
            return tips;
        }

        /// <summary>
        /// Reflection reads only non-public instance fields declared on the container's own type
        /// whose declared type is exactly TooltipBase; private fields of base classes and fields
        /// typed as subclasses are not found.
        /// </summary>
        private static List<TooltipBase> GetListOfTooltips(Control containerControl)
        {
            List<TooltipBase> tips = new List<TooltipBase>();

            Type type = containerControl.GetType();
            FieldInfo[] fInfo = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (FieldInfo fld in fInfo)
            {
                if (fld.FieldType == typeof(TooltipBase))
                    tips.Add((TooltipBase)fld.GetValue(containerControl));
            }
            return tips;
        }

        /// <summary>
        /// The tab is stored for later retranslation and translated now, including its own Text.
        /// </summary>
        public static void RegisterAndUpdateDynamicTab(TabPage tab)
        {
            savedControlCollections.Add(tab);
            UpdateControlLabel(tab);
            tab.Text = GetUpdatedResource(tab.Text);
        }

        /// <summary>
        /// The tooltips are translated but not stored, so a later language change does not
        /// retranslate them.
        /// </summary>
        public static void FindAndUpdateTooltips(Control control)
        {
            List<TooltipBase> tips = GetListOfTooltips(control);
            UpdateTipsBase(tips);
        }

        /// <summary>
        /// Title, text and footer of each tip go through GetUpdatedResource; null entries from
        /// GetVisualTips are skipped.
        /// </summary>
        private static void UpdateTipsBase(IEnumerable<TooltipBase> toolTipsBase)
        {
            foreach (TooltipBase ctp in toolTipsBase)
            {
                foreach (Skybound.VisualTips.VisualTip visualTip in ctp.GetVisualTips())
                {
                    if (visualTip != null)
                    {
                        visualTip.Title = GetUpdatedResource(visualTip.Title);
                        visualTip.Text = GetUpdatedResource(visualTip.Text);
                        visualTip.FooterText = GetUpdatedResource(visualTip.FooterText);
                    }
                }
            }
        }

        /// <summary>
        /// If the resources cannot be reloaded, nothing is retranslated and the error is only
        /// logged.
        /// </summary>
        public static void UpdateSavedControlsLabels()
        {
            try
            {
                Instance.LoadResources();
            }
            catch (Exception ex)
            {
                log.Error("Cannot load resources for i18n.", ex);
                return;
            }

            lock (savedControlCollections)
            {
                // The root window's edition text is refreshed together with the stored controls.
                FmNewRootWindow.Instance.UpdateEditionText();
                foreach (Control c in savedControlCollections)
                {
                    // Each control has its own try, so one failing control does not stop the rest.
                    try
                    {
                        UpdateControlLabel(c);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Cannot update labels for i18n.", ex);
                    }
                }
            }

            lock (savedTipBase)
            {
                // A single try covers all stored tooltips, so the first failure skips every
                // tooltip after it.
                try
                {
                    UpdateTipsBase(savedTipBase);
                }
                catch (Exception ex)
                {
                    log.Error("Cannot update labels for i18n.", ex);
                }
            }
        }

        private static void UpdateControlsLabels(Control containerControl)
        {
            // A control implementing ICustomTranslate that returns false keeps its own text and
            // children untouched.
            if (containerControl is ICustomTranslate)
                if (!((ICustomTranslate)containerControl).UpdateForLanguage())
                    return;

            // recursively use this function to update labels for each child control
            containerControl.Text = GetUpdatedResource(containerControl.Text);

            // Each child goes through UpdateControlLabel, which in turn recurses into that child's
            // own Controls.
            UpdateControlsLabels(containerControl.Controls);
        }

        private static void UpdateControlsLabels(Control.ControlCollection controls)
        {
            if (controls == null) return;
            foreach (Control c in controls)
            {
                UpdateControlLabel(c);
            }
        }

        /// <summary>
        /// Handles one control: the type-specific branch runs first, then the control's Text is
        /// translated and its children are walked, except where a branch returns early.
        /// </summary>
        public static void UpdateControlLabel(Control c)
        {
            if (c == null) return;

            if (c is ICustomTranslate)
                if (!((ICustomTranslate)c).UpdateForLanguage())
                    return;

            // A TextBox keeps its text, and its children are not visited.
            if (c is TextBox) return;

            if (c is CtrlSplitButton) //This must be placed before Label, as CtrlSplitButton 
                                      //inherits Label
            {
                UpdateCtrlSplitButton(c as CtrlSplitButton);
            }
            else if (c is Label)
            {
                UpdateLabelControl(c as Label);
            }
            else if (c is ToolStrip)
            {
                UpdateToolStripItems(((ToolStrip)c).Items);
            }
            else if (c is DataGridView)
            {
                UpdateDataGridView(c as DataGridView);
            }
            else if (c is TabControl)
            {
                UpdateTabControl(c as TabControl);
            }
            else if (c is ContextMenuStrip)
            {
                UpdateContextMenuStrip(c as ContextMenuStrip);
            }
            else if (c is ComboBox)
            {
                UpdateComboBoxItems(((ComboBox)c).Items);
            }
            else if (c is CtrlLineWithText)
            {
                ((CtrlLineWithText)c).Caption = GetUpdatedResource(((CtrlLineWithText)c).Caption);
                // Only the caption is translated; the control's Text and children are skipped.
                return;
            }
            else if (c is CtrlOverview)
            {
                ((CtrlOverview)c).RefreshDisplayMsgLanguage();
                ((CtrlOverview)c).RefreshOverlayMessages();
            }
            else if (c is CtrlOverviewMsg && c.Parent is CtrlOverview && !c.Name.Equals("ctrlOverviewMsg1"))
            {
                // Overview message controls placed inside a CtrlOverview are skipped entirely,
                // except the one named ctrlOverviewMsg1.
                return;
            }

            // Every branch that does not return falls through to here, so labels, tool strips,
            // grids and tab controls also get their own Text translated.
            string newText = GetUpdatedResource(c.Text);
            c.Text = newText;


            UpdateControlsLabels(c.Controls);
        }

        private static void UpdateLabelControl(Label label)
        {
            // Returning here only skips the Customize menu; the caller still translates the
            // label's Text.
            if (isCustomFieldLabel(label))
                return;
            string itemSName = "Customize";
            string itemName = GetUpdatedResource(itemSName);
            // Removing before adding keeps a single handler even though this runs on every
            // language change.
            label.MouseClick -= new MouseEventHandler(label_MouseClick);
            label.MouseClick += new MouseEventHandler(label_MouseClick);
            // A menu the label already has is reused, and the item is added to it.
            if (label.ContextMenuStrip == null)
            {
                ContextMenuStrip ctxLabelMenuStrip = new ContextMenuStrip();
                ctxLabelMenuStrip.BackColor = Color.WhiteSmoke;
                ctxLabelMenuStrip.RenderMode = ToolStripRenderMode.System;
                label.ContextMenuStrip = ctxLabelMenuStrip;
            }
            // Items are matched by Name, which always holds the untranslated key, so later calls
            // only retranslate the text. Every existing item in the label's menu is checked,
            // whatever its item type.
            foreach (ToolStripItem m in label.ContextMenuStrip.Items)
            {
                if (m.Name == itemSName)
                {
                    m.Text = itemName;                    
                    return;
                }
            }
            // The new item's Tag carries the label so the click handler knows which text to open
            // in the settings.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = itemSName;
            item.Text = itemName;
            item.ForeColor = Color.FromArgb(90, 90, 90);
            item.Font = new Font("Arial", 9.0F);
            item.Tag = label;
            item.Click += new EventHandler(customizeToolStripItem_Click);
            label.ContextMenuStrip.Items.Add(item);

            // AutoEllipsis is set only when the item is first added.
            label.AutoEllipsis = true;
        }

        private static void label_MouseClick(object sender, MouseEventArgs e)
        {
            Label label = (Label)sender;
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a label opens its menu, which holds the Customize item added
                // above.
                label.ContextMenuStrip.Show();
            }
        }

        private static void customizeToolStripItem_Click(object sender, EventArgs e)
        {


            // Users without the customization edit right get an error dialog, and the settings
            // window is not opened.
            if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit))
            {
                DlgPopupDialog.ShowDialog(FmNewRootWindow.Instance, PopupDialogType.Error, "Sorry, your system administrator needs to grant you the security access rights for this action.");

                return;
            }

            // The settings window is shown, switched to the Language page, and the resource
            // matching the label's current displayed text is selected.
            Label label = (Label)((ToolStripMenuItem)sender).Tag;
            Control c = FmSetting.Instance;
            c.Show();

            CtrlSettingLanguage ctrCulture = (CtrlSettingLanguage)FmSetting.Instance.ChangePage(FmSetting.Pages.Language);
            ctrCulture.SelectResource(label.Text);
        }

        /// <summary>
        /// Only ToolStripSplitButton drop-downs are walked further; drop-down items of other item
        /// types keep their text.
        /// </summary>
        private static void UpdateToolStripItems(ToolStripItemCollection items)
        {
            if (items != null && items.Count > 0)
            {
                foreach (ToolStripItem item in items)
                {
                    if (item != null)
                    {
                        item.Text = GetUpdatedResource(item.Text);
                        if (item is ToolStripSplitButton)
                        {
                            UpdateToolStripItems(((ToolStripSplitButton)item).DropDownItems);
                        }
                    }
                }
            }
        }

        private static void UpdateComboBoxItems(ComboBox.ObjectCollection Items)
        {

        }

        /// <summary>
        /// Each header is translated first, then the button or link text for columns of those
        /// types.
        /// </summary>
        private static void UpdateDataGridView(DataGridView view)
        {
            foreach (DataGridViewColumn c in view.Columns)
            {
                c.HeaderText = GetUpdatedResource(c.HeaderText);
                if (c is DataGridViewLinkColumn)
                {
                    UpdateDataGridViewLinkColumn((DataGridViewLinkColumn)c);
                }
                else if (c is CtrlDGVHybridButtonImageColumn)
                {
                    UpdateDataGridViewHybridButtonImageColumn((CtrlDGVHybridButtonImageColumn)c);
                }
                else if (c is DataGridViewButtonColumn)
                {
                    UpdateDataGridViewButtonColumn((DataGridViewButtonColumn)c);
                }
            }
            // The grid's context menu is translated too, plus the column header menu when the grid
            // is a RenrenexDataGridView.
            UpdateContextMenuStrip(view.ContextMenuStrip);
            if (view is RenrenexDataGridView)
            {
                UpdateContextMenuStrip(((RenrenexDataGridView)view).ColumnHeaderContextMenuStrip);
            }
        }

        private static void UpdateCtrlSplitButton(CtrlSplitButton button)
        {
            if (button != null)
            {
                UpdateContextMenuStrip(button.ContextMenuStrip);
            }
        }

        /// <summary>
        /// Only top-level ToolStripMenuItem texts are translated; other item types and submenus are
        /// left as they are.
        /// </summary>
        public static void UpdateContextMenuStrip(ContextMenuStrip strip)
        {
            if (strip != null)
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    if (item is ToolStripMenuItem)
                    {
                        item.Text = GetUpdatedResource(item.Text);
                    }
                }
            }
        }

        private static void UpdateDataGridViewLinkColumn(DataGridViewLinkColumn dataGridViewLinkColumn)
        {
            if (dataGridViewLinkColumn != null)
            {
                dataGridViewLinkColumn.Text = GetUpdatedResource(dataGridViewLinkColumn.Text);
            }
        }

        private static void UpdateDataGridViewButtonColumn(DataGridViewButtonColumn column)
        {
            if (column != null)
            {
                column.Text = GetUpdatedResource(column.Text);
            }
        }
        private static void UpdateDataGridViewHybridButtonImageColumn(CtrlDGVHybridButtonImageColumn column)
        {
            if (column != null)
            {
                column.Text = GetUpdatedResource(column.Text);
                column.ChangeUIFromValue();
            }
        }

        /// <summary>
        /// Each page goes through UpdateControlLabel, so its text and its child controls are
        /// translated.
        /// </summary>
        private static void UpdateTabControl(TabControl tabControl)
        {
            if (tabControl != null)
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    UpdateControlLabel(tabPage);
                }
            }
        }

        /// <summary>
        /// Matches the text anywhere in the name, ignoring case; for example a label named
        /// LblCustomField1 counts as a custom field label.
        /// </summary>
        private static bool isCustomFieldLabel(Label label)
        {
            if (label.Name.IndexOf("lblCustom", StringComparison.InvariantCultureIgnoreCase) >= 0)
                return true;
            return false;
        }
    }
}
