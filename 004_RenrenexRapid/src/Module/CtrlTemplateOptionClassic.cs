#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

#endregion

namespace Renrenex.Rapid.Module
{
    /// <summary>
    ///     Control for changing the preview options for the Classic template.
    /// </summary>
    public partial class CtrlTemplateOptionClassic : UserControl, ICtrlTemplateOption
    {
        private static CtrlTemplateOptionClassic instance;

        private WeakReference ParentReference;
        private IContainer components;

        private CtrlStyledButton bttnReset;
        private CtrlStyledButton bttnPreview;

        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker3;
        private CtrlFontChooser ctrlFontChooser1;

        private Label label6;
        private Label label2;
        private Label label3;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker2;
        private Label label1;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker1;
        private Label label5;

        private CtrlStyledTextBox ctrlStyledTextBox1;
        private BindingSource docTemplateOptionsBindingSource;

        private TooltipBase visualTipProvider1;

        public CtrlTemplateOptionClassic()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     The instance of the template options control.
        /// </summary>
        public static CtrlTemplateOptionClassic Instance
        {
            get
            {
                // A disposed control cannot be shown again, so a new one replaces it; callers must
                // not keep the old reference.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new CtrlTemplateOptionClassic();
                }

                return instance;
            }
        }
        /// <summary>
        ///     Options set in this control.
        /// </summary>
        public DocTemplateOptions Options { get; private set; }
        
        #region ICtrlTemplateOption Members

        /// <summary>
        ///     Initialize the options.
        /// </summary>
        public void InitOptions(CtrlPrintSettingTemplates parent)
        {
            int optionId =
                DocTemplateOptionsCacheListManager.GetTemplateOptions(EnumPrintTemplate.Enums.Classic)
                                                  .DocTemplateOptionsId;
            // A fresh load replaces any unsaved edits, and the binding then points at the new
            // object.
            Options = DocTemplateOptions.GetDocTemplateOptions(optionId);
            docTemplateOptionsBindingSource.DataSource = Options;

            // The static instance can outlive the parent, so it holds the parent weakly and does
            // not keep it in memory.
            ParentReference = new WeakReference(parent);
        }

        /// <summary>
        ///     Set preview-related buttons to disabled, based on options to be previewed.
        /// </summary>
        public void SetButtonsPrePreview()
        {
            bttnPreview.Enabled = false;
            bttnReset.Enabled = false;
        }

        /// <summary>
        ///     Set preview-related buttons to enabled, based on the user's edit rights.
        /// </summary>
        public void SetButtonsPostPreview()
        {
            // Both buttons follow the same edit right, so users without it can neither preview nor
            // reset.
            bttnPreview.Enabled = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit);
            bttnReset.Enabled = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit);
        }

        /// <summary>
        ///     Save any changes to the options.
        /// </summary>
        public void SaveCurrentOption()
        {
            // Pending edits in the focused control must reach Options before ApplyEdit, or the
            // last typed value is not saved.
            BaseCtrlForm.EndEditToDatabinding(this);

            // Bound controls are not refreshed during the save; the finally block turns the events
            // back on even when the save fails.
            docTemplateOptionsBindingSource.RaiseListChangedEvents = false;

            lock (Options)
            {
                try
                {
                    // The edit is committed first so that Save persists the changes.
                    Options.ApplyEdit();
                    Options.Save();
                }
                catch (Exception ex)
                {
                    // The error is reported here and not rethrown, so callers cannot tell whether
                    // the save succeeded.
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
                finally
                {
                    docTemplateOptionsBindingSource.RaiseListChangedEvents = true;
                }
            }
        }

        /// <summary>
        ///     Update the view of the control to reflect the in-memory state of the option.
        /// </summary>
        public void RefreshFromOptions()
        {
            // Passing false refreshes only the values, because the shape of the bound data does
            // not change.
            docTemplateOptionsBindingSource.ResetBindings(false);
        }

        #endregion

        /// <summary>
        ///     Refresh the options preview.
        /// </summary>
        private void RefreshParentDisplay()
        {
            // If the parent has been collected, the preview is skipped without any message.
            if (ParentReference.IsAlive)
            {
                CtrlPrintSettingTemplates parent = ParentReference.Target as CtrlPrintSettingTemplates;
                parent.ConfigureAndRefreshDoc(Options);
            }
        }

        /// <summary>
        ///     Change to preview-unsaved mode.
        /// </summary>
        private void bttnPreview_Click(object sender, EventArgs e)
        {
            // The buttons stay disabled until SetButtonsPostPreview is called again.
            SetButtonsPrePreview();
            RefreshParentDisplay();
        }

        /// <summary>
        ///     Reset the options to their defaults, and refresh.
        /// </summary>
        private void bttnReset_Click(object sender, EventArgs e)
        {
            // This changes only the in-memory options, which are not saved until SaveCurrentOption
            // runs.
            Options.ResetOptions();
            SetButtonsPrePreview();
            RefreshParentDisplay();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
