/*
 * A user control for editing one set of document template options through a binding source, which
 * sends previews to a parent print-settings control. InitOptions must run before preview, reset or
 * save, because it sets Options and the weak parent reference that those paths use. Preview and
 * reset both disable the two buttons before asking the parent to re-render. SetButtonsPostPreview
 * turns them back on only for users with the customization edit right. A static Instance property
 * hands out one shared control and rebuilds it once the previous one has been disposed.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    public partial class CtrlTemplateOptionClean : UserControl, ICtrlTemplateOption
    {

        /// <summary>
        /// Shared control returned by Instance; replaced whenever it is null or disposed.
        /// </summary>
        private static CtrlTemplateOptionClean instance;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Base.CtrlStyledButton bttnReset;
        private Base.CtrlStyledButton bttnPreview;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker3;
        private Base.CtrlFontChooser ctrlFontChooser1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker2;
        private System.Windows.Forms.Label label5;
        private Base.CtrlStyledTextBox ctrlStyledTextBox1;
        private System.Windows.Forms.BindingSource docTemplateOptionsBindingSource;
        private Base.TooltipBase visualTipProvider1;

        public CtrlTemplateOptionClean()
        {
            this.InitializeComponent();
        }

        public static CtrlTemplateOptionClean Instance
        {
            get
            {
                // A disposed WinForms control cannot be shown again, so a new one is built in that
                // case.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new CtrlTemplateOptionClean();
                }
                return instance;
            }
        }

        public DocTemplateOptions Options { get; private set; }

        /// <summary>
        /// Held weakly so the long-lived shared instance does not keep the parent control alive; it
        /// is null until InitOptions runs.
        /// </summary>
        private System.WeakReference ParentReference;

        private void RefreshParentDisplay()
        {
            // If the parent has already been collected, the preview request is dropped without any
            // notice.
            if (this.ParentReference.IsAlive)
            {
                CtrlPrintSettingTemplates parentCtrl = this.ParentReference.Target as CtrlPrintSettingTemplates;
                parentCtrl.ConfigureAndRefreshDoc(this.Options);
            }
        }

        public void InitOptions(CtrlPrintSettingTemplates parent)
        {
            // Options always come from the cached options of the sample A4 portrait template,
            // whatever parent is passed in.
            int templateOptionsId = DocTemplateOptionsCacheListManager.GetTemplateOptions(EnumPrintTemplate.Enums.SampleA4Portrait).DocTemplateOptionsId;
            this.Options = DocTemplateOptions.GetDocTemplateOptions(templateOptionsId);
            // Binding the loaded object lets the child editors write straight into Options.
            this.docTemplateOptionsBindingSource.DataSource = this.Options;
            this.ParentReference = new System.WeakReference(parent);
        }

        public void SetButtonsPrePreview()
        {
            this.bttnPreview.Enabled = false;
            this.bttnReset.Enabled = false;
        }

        public void SetButtonsPostPreview()
        {
            // Re-enabled only for users holding the customization edit right.
            this.bttnPreview.Enabled = CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.SETG_Customization_Edit);
            this.bttnReset.Enabled = CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.SETG_Customization_Edit);
        }

        public void SaveCurrentOption()
        {
            // Pending edits in bound editors are committed into Options before saving.
            BaseCtrlForm.EndEditToDatabinding(this);
            // List-change events are paused so ApplyEdit and Save do not rebind mid-save; the
            // finally block restores them even when saving fails.
            this.docTemplateOptionsBindingSource.RaiseListChangedEvents = false;
            lock (this.Options)
            {
                try
                {
                    this.Options.ApplyEdit();
                    this.Options.Save();
                }
                catch (Exception ex)
                {
                    // Errors go to the shared handler and are not rethrown, so callers cannot tell
                    // whether the save succeeded.
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
                finally
                {
                    this.docTemplateOptionsBindingSource.RaiseListChangedEvents = true;
                }
            }
        }

        private void bttnPreview_Click(object sender, EventArgs e)
        {
            this.SetButtonsPrePreview();
            this.RefreshParentDisplay();
        }

        private void bttnReset_Click(object sender, EventArgs e)
        {
            // Values are reset first so the parent re-renders with the restored options.
            this.Options.ResetOptions();
            this.SetButtonsPrePreview();
            this.RefreshParentDisplay();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
