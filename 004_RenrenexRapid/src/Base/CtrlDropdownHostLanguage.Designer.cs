#region Using


using System.Windows.Forms;


#endregion

namespace Renrenex.Rapid.Base
{
public partial class CtrlDropdownHostLanguage
{
    
    #region Constructors

    
    #endregion

    #region Domain Specific
					
    public CtrlDropdownHostLanguage() 
	{

		InitializeComponent();
		if (! BaseUserControl.DesignMode)
        {
            Disposed += CtrlDropdownHostLanguage_Disposed;
					textBox.TextChanged += textBox_TextChanged;
					textBox.LostFocus += textBox_FocusLeave;
                    textBox.KeyPress += textBox_KeyPress;
        		this.Displayer = this;
		 	
			textBox.ConvertEnterToTab = false;
                

			value = LanguageHelper.Instance.CurrentLanguage.LanguageId ;
            this.Subform = MySubform;
		}
	}
    #endregion

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CtrlDropdownHostLanguage";
        this.ResumeLayout(false);
    }

}
}
