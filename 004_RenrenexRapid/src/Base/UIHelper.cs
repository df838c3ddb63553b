/*
 * Static helpers for Windows Forms screens. They cover a save dialog for exported documents that
 * remembers the last folder, cleanup of redundant menu separators, and moving controls along one
 * axis. Others make bold or italic copies of fonts and show the save-or-discard prompts used when
 * leaving an edited object. Enabling or disabling a control tree runs from SetEnableControls
 * through SetEnableControlsHelper, which consults ShouldProcessControl for each control and shares
 * one visited set across the whole walk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public static class UIHelper
    {
        public enum NavigationChoices
        {
            Save = 0,
            DontSave,
            Cancel
        }

        /// <summary>
        /// Uses the report viewer's standard export filter and passes the chosen filter entry back,
        /// so the caller can pick the export format.
        /// </summary>
        public static string AskForExportedDocumentName(IWin32Window dialogParent, string unsanitizedDefaultName, out Int32 filterIndex)
        {
            string docTypeFilter = CtrlReportViewer.StandardExportTypesFilter;
            return AskForExportedDocumentName(dialogParent, unsanitizedDefaultName, docTypeFilter, out filterIndex);
        }

        /// <summary>
        /// The filter has two entries, Word documents and all files, and the chosen index is
        /// discarded.
        /// </summary>
        public static string AskForExportedWordDocumentName(IWin32Window dialogParent, string unsanitizedDefaultName)
        {
            string docTypeFilter = "Word Documents|*.DOC;*.DOCX|All Files|*.*";
            int filterIndex = 0;

            return AskForExportedDocumentName(dialogParent, unsanitizedDefaultName, docTypeFilter, out filterIndex);
        }

        /// <summary>
        /// The default name is sanitized before it becomes the dialog's file name, and filterIndex
        /// is set whether or not the user confirms. On OK, the chosen folder is stored in
        /// RegistryHelper so the next export opens there; any other result returns null.
        /// </summary>
        private static string AskForExportedDocumentName(IWin32Window dialogParent, string unsanitizedDefaultName, string docTypeFilter, out Int32 filterIndex)
        {
            using (SaveFileDialog reportSaveDialog = new SaveFileDialog())
            {
                reportSaveDialog.FileName = StringUtil.SanitizeFileName(unsanitizedDefaultName);
                reportSaveDialog.InitialDirectory = RegistryHelper.LastExportedDocumentDirectory;
                reportSaveDialog.RestoreDirectory = true;
                reportSaveDialog.Filter = docTypeFilter;
                DialogResult result = reportSaveDialog.ShowDialog(dialogParent);
                filterIndex = reportSaveDialog.FilterIndex;

                if (result == DialogResult.OK)
                {
                    RegistryHelper.LastExportedDocumentDirectory = Path.GetDirectoryName(reportSaveDialog.FileName);
                    return reportSaveDialog.FileName;
                }

                return null;
            }
        }
        /// <summary>
        /// Only each top-level item's own drop-down list is processed; deeper submenus are not
        /// visited.
        /// </summary>
        public static void HideRedundantSeparators(MenuStrip menu)
        {            
            foreach (ToolStripItem item in menu.Items)
            {
                HideRedundantSeparators(item);
            }
        }
        
        /// <summary>
        /// This function takes a single menu item and hides redundant separators 
        /// (i.e. 2 consecutive separators, separators at the start of drop downs, or separators at the end of drop downs)
        /// </summary>
        /// <param name="item">A menu item.</param>
        public static void HideRedundantSeparators(ToolStripItem item)
        {
            if (!(item is ToolStripDropDownItem))
            {
                return;
            }

            // Tracks the last item that is currently available. Hidden items are skipped, so
            // separators on both sides of a hidden item count as adjacent.
            ToolStripItem prevItem = null;

            foreach (ToolStripItem eachDropDownItem in ((ToolStripDropDownItem)item).DropDownItems)
            {

                // A separator that now follows a visible regular item is switched back on, so
                // earlier hiding is undone when the surrounding items change.
                if (eachDropDownItem is ToolStripSeparator)
                {
                    if (prevItem == null)
                    {
                        //hide a separator at the beginning of a dropdown
                        eachDropDownItem.Available = false;
                    }
                    else if (prevItem is ToolStripSeparator)
                    {
                        //hide a separator after another separator
                        eachDropDownItem.Available = false;
                    }
                    else
                    {
                        //show this item. (a regular item, or a separator that is followed directly by a regular item);
                        eachDropDownItem.Available = true;
                    }

                }
                
                // For A, separator, separator, B, separator with A and B shown: the second
                // separator is hidden and the first stays. The last separator remains as prevItem
                // and is hidden after the loop.
                if (eachDropDownItem.Available)
                {
                    prevItem = eachDropDownItem;
                }
            }
            
            if (prevItem is ToolStripSeparator)
            {
                //hide a separator at the end of a dropdown
                prevItem.Available = false;
            }
        }
               

        public static void MoveControlX(Control c, int newX)
        {
            if (c == null)
            {
                return;
            }
            Point location = c.Location;
            location.X = newX;
            c.Location = location;
        }

        /// <summary>
        /// This is an extension method, so it can also be called as control.MoveControlY(y). A null
        /// control is ignored.
        /// </summary>
        public static void MoveControlY(this Control c, int newY)
        {
            if (c == null)
            {
                return;
            }
            Point location = c.Location;
            location.Y = newY;
            c.Location = location;
        }

        /// <summary>
        /// Builds a new font with only the bold style or no style, so any italic or underline on f
        /// is dropped. If construction throws, the original font is returned.
        /// </summary>
        public static Font GetBoldFont(Font f, bool boldIt)
        {
            try
            {
                return new Font(f, boldIt ? FontStyle.Bold : FontStyle.Regular);
            }
            catch (Exception)
            {

            }
            return f;
        }

        /// <summary>
        /// Follows the same pattern for italic, which drops bold on the copy.
        /// </summary>
        public static Font GetItalicFont(Font f, bool italicIt)
        {
            try
            {
                return new Font(f, italicIt ? FontStyle.Italic : FontStyle.Regular);
            }
            catch (Exception)
            {

            }
            return f;
        }

        public static NavigationChoices PromptOrAutoSave(Form parentForm, IRenrenexBusinessBase bo)
        {
            return PromptOrAutoSave(parentForm, bo, true);
        }

        /// <summary>
        /// An object that cannot be edited needs no prompt and yields DontSave. When the warning
        /// preference is 1, the user is asked, with a third Cancel button only if allowCancel is
        /// set. Any other preference value saves without asking.
        /// </summary>
        public static NavigationChoices PromptOrAutoSave(Form parentForm, IRenrenexBusinessBase bo, bool allowCancel)
        {
            if (!bo.CanEditObject())
            {
                return NavigationChoices.DontSave;
            }
            else if (PersonalPreferences.Instance.ShowWarningDialog == 1)
            {
                PopupDialogResult selection;
                
                if (allowCancel)
                {
                    selection = DlgPopupDialog.ShowDialog(parentForm, PopupDialogType.Question3Bttns, "&Save", "&Don't Save", "&Cancel", "Your changes haven't been saved yet.  Do you want them saved?", false);
                }
                else
                {
                    selection = DlgPopupDialog.ShowDialog(parentForm, PopupDialogType.Question, "&Save", "&Don't Save", "Your changes haven't been saved yet.  Do you want them saved?", false);
                }

                // The dialog's Proceed result maps to Save and its Cancel result to DontSave; the
                // third button and any other result map to Cancel.
                switch (selection)
                {
                    case PopupDialogResult.Proceed:
                        return NavigationChoices.Save;
                    case PopupDialogResult.Cancel:
                        return NavigationChoices.DontSave;
                    case PopupDialogResult.Bttn3:
                    default:
                        return NavigationChoices.Cancel;
                }
            }
            else
            {
                return NavigationChoices.Save;
            }

        }



        /// <summary>
        /// No data to save, or a successful save, lets navigation proceed at once. Any other status
        /// asks the user whether to leave without saving.
        /// </summary>
        public static bool AllowNavigateAwayAfterSave(Form parentForm, BaseUserControl.SaveStatus status)
        {
            if (status == BaseUserControl.SaveStatus.NoDataToSave || status == BaseUserControl.SaveStatus.SavedSuccessfully)
            {
                return true;
            }

            PopupDialogResult selection = DlgPopupDialog.ShowDialog(parentForm, PopupDialogType.Question, "Your changes have some errors and cannot be saved.  Do you want to proceed without saving?", true);

            if (selection == PopupDialogResult.Proceed)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The checks run in order. A control already in the requested state is skipped, even when
        /// listed in include; include wins over exclude. Exclude and a data-bound Enabled then rule
        /// a control out. Otherwise only custom-enable controls and the listed standard types
        /// qualify, so plain labels and panels keep their state.
        /// </summary>
        private static bool ShouldProcessControl(bool isActive,
           Control c,
           HashedSet<Control> include,
           HashedSet<Control> exclude)
        {
            if (c is ICustomEnableControl)
            {
                if (((ICustomEnableControl)c).CustomActive == isActive)
                {
                    return false;
                }
            }
            else
            {
                if (c.Enabled == isActive)
                {
                    return false;
                }
            }

            if (include.Contains(c))
            {
                return true;
            }

            if (exclude.Contains(c))
            {
                return false;
            }

            // avoid changing enable/disable of a databinding control
            if (UIConstants.IsEnabledDataBound(c))
            { 
                return false; 
            }

            // Allow enable/disable for any of the following:
            // assume any custom control can be enabled/disabled
            return (c is ICustomEnableControl
                || c is TextBox
                || c is Button
                || c is CheckBox
                || c is ComboBox
                || c is ListBox
                || c is CtrlDropdownHost
                || c is LinkLabel
                || c is ToolStrip
                );
        }

        private static void SetEnableControlsHelper
            (bool isActive,
            Control c,
            HashedSet<Control> include,
            HashedSet<Control> exclude,
            HashedSet<Control> visited)
        {
            // Stops a control from being processed twice when it is reachable both from the root
            // and from an extra control.
            if (visited.Contains(c))
            {
                return;
            }

            if (ShouldProcessControl(isActive, c, include, exclude))
            {
                if (c is ICustomEnableControl)
                {
                    ((ICustomEnableControl)c).CustomActive = isActive;
                }
                else
                {
                    c.Enabled = isActive;
                }
            }

            // The control is marked visited even when left unchanged, and its children are walked
            // regardless, so a skipped container still has its contents processed.
            visited.Add(c);

            for (int i = 0; i < c.Controls.Count; i++)
            {
                SetEnableControlsHelper(isActive, c.Controls[i], include, exclude, visited);
            }
        }

        public static void SetEnableControls
            (bool isActive,
            Control c,
            IEnumerable<Control> include,
            IEnumerable<Control> exclude)
        {
            SetEnableControls(isActive, c, null, include, exclude);
        }

        public static void SetEnableControls
            (bool isActive,
            Control c,
            IEnumerable<Control> extraControls,
            IEnumerable<Control> include,
            IEnumerable<Control> exclude)
        {
            // include and exclude become hash sets for fast membership checks during the walk.
            HashedSet<Control> _includeMap = new HashedSet<Control>(include);
            HashedSet<Control> _excludeMap = new HashedSet<Control>(exclude);
            var _visited = new HashedSet<Control>();

            SetEnableControlsHelper(isActive, c, _includeMap, _excludeMap, _visited);

            // Extra controls share the visited set, so a control already reached under c is not
            // processed again.
            if (extraControls != null)
            {
                foreach (Control extra in extraControls)
                {
                    SetEnableControlsHelper(isActive, extra, _includeMap, _excludeMap, _visited);
                }
            }
        }

    }
}
