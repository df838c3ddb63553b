namespace Renrenex.Rapid.Module
{
    // Methods that objects in the UI implement to allow them to run document generation.
    internal interface ICtrlTemplateOption
    {
        bool Visible { get; set; }

        /// <summary>
        /// The parent settings control is passed in so the option can set itself up against it.
        /// </summary>
        void InitOptions(CtrlPrintSettingTemplates parent);
        DocTemplateOptions Options { get; }

        /// <summary>
        /// The two button methods bracket a preview, setting the buttons for before it and after
        /// it.
        /// </summary>
        void SetButtonsPrePreview();
        void SetButtonsPostPreview();

        // To be implemented by the widget to store the info pathways of any items with has visual changes from the defaults.
        // These should be cached until the user proceeds with ok. Currently done when the child document options objects intialize themselves.
        void SaveCurrentOption();
    }
}
