using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlStockedProductForm : BaseCtrlForm, ICtrlDetails, Renrenex.Rapid.Base.IAllowNavigateAway, ISecuredControl, IControlByOptions, IGetCurrentObject
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private System.Windows.Forms.ToolStrip ctrlFormToolbar;
        private System.Windows.Forms.ToolStripButton bttnNew;
        private System.Windows.Forms.ToolStripButton bttnVersions;
        private System.Windows.Forms.ToolStripButton bttnDeactivate;
        private System.Windows.Forms.ToolStripSplitButton bttnPrint;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_ProductInfo;
        private System.Windows.Forms.ToolStripMenuItem currentInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_ProductTransactionHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Renrenex.Rapid.Base.CtrlStyledTab ctrlTab;
        private System.Windows.Forms.TabPage tabPage1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlPurchasable;
        private System.Windows.Forms.Label label42;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlSellable;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblSublocation;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label40;
        private Renrenex.Rapid.Base.CtrlStyledComboBox comboBox9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
        private System.Windows.Forms.Label ctrlLblCustom3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
        private System.Windows.Forms.Label ctrlLblCustom2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
        private System.Windows.Forms.Label ctrlLblCustom1;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText7;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox20;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label ctrlLblCost;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPreferredVendor;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblUnits;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText6;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText5;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText2;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlItemTaxCode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblBarcode;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
        private System.Windows.Forms.Label label3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage4;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Renrenex.Rapid.Base.CtrlStyledPictureBox pictureBox5;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText1;
        private System.Windows.Forms.TabPage tabPage3;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
        private System.Windows.Forms.TabPage tabPage2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlBarcode;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private Renrenex.Rapid.Base.RenrenexDataGridView dataGridView1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private Renrenex.Rapid.Base.RenrenexDataGridView dataGridView2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.Label lblQuantityOnOrder;
        private System.Windows.Forms.Label lblQuantityAvailable;
        private System.Windows.Forms.Label lblQuantitySold;
        private System.Windows.Forms.Label lblQuantityOnHand;
        private System.Windows.Forms.ToolStripButton bttnSave;
        private System.Windows.Forms.ToolStripButton bttnCopy;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity2;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity1;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlCost;
        /// <summary>
        /// Main binding source for the product fields on this form. Other binding sources hold
        /// lookup lists and child collections separately, so replacing the product here does not
        /// rebind them.
        /// </summary>
        private System.Windows.Forms.BindingSource productBindingSource;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity8;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity7;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity6;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity5;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity4;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity3;
        private System.Windows.Forms.BindingSource enumItemTypeBindingSource;
        private System.Windows.Forms.BindingSource categoryCacheListBindingSource;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlUnits;
        private System.Windows.Forms.BindingSource customFieldsBindingSource;
        private Renrenex.Rapid.Base.CtrlDropdownHostSublocation ctrlSublocation;
        private Renrenex.Rapid.Base.CtrlUploadFileBttn ctrlUploadFileBttn1;
        private Renrenex.Rapid.Base.CtrlPrices ctrlPrices1;
        private System.Windows.Forms.BindingSource itemInventoryListBindingSource;
        private System.Windows.Forms.BindingSource itemTransactionHistoryListBindingSource;
        private System.Windows.Forms.BindingSource enumInventoryBatchTypeBindingSource;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityOnHand;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityAvailable;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityOnOrder;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantitySold;
        private Renrenex.Rapid.Base.CtrlCategory ctrlCategory1;
        private System.Windows.Forms.BindingSource productVendorItemBindingSource;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlCurrency2;
        private System.Windows.Forms.BindingSource companyPreferencesBindingSource;
        private System.Windows.Forms.Label ctrlLblLastPurchasePrice;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlLastPurchasePrice;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText9;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText8;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity13;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity14;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity15;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Provides the rich tooltips for controls on this form. It needs components to be disposed
        /// through the container above.
        /// </summary>
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionsToolStripMenuItem;
        /// <summary>
        /// Declared internal rather than private, so other types in the same assembly can reach
        /// this error provider. Narrowing it to private limits access to this class alone.
        /// </summary>
        internal System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlClearPictureButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText10;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDropdownHostDate1;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDropdownHostDate2;
        private System.Windows.Forms.ToolStripButton bttnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationColumn2;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay Column3;
        private Renrenex.Rapid.Base.CtrlDGVQuantity Column4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnAdjustStock;
        private Renrenex.Rapid.Base.CtrlDropdownHostLocation ctrlLocation;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
        private System.Windows.Forms.Label ctrlLblCustom5;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;
        private System.Windows.Forms.Label ctrlLblCustom4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
        private System.Windows.Forms.Label ctrlLblCustom10;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
        private System.Windows.Forms.Label ctrlLblCustom9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
        private System.Windows.Forms.Label ctrlLblCustom8;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
        private System.Windows.Forms.Label ctrlLblCustom7;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
        private System.Windows.Forms.Label ctrlLblCustom6;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlCustomInfoHeader;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnTransferStock;
        private System.Windows.Forms.LinkLabel ctrlAddCustomFields;
        private System.Windows.Forms.ContextMenuStrip currentQtyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem adjustSelectedStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferSelectedRowToolStripMenuItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn transactionTypeColumn;
        private Renrenex.Rapid.Base.CtrlDGVDateTimeColumn transactionDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay sublocationDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity quantityBeforeDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity quantityAfterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedUserName;
        private System.Windows.Forms.ToolStripButton bttnAttachment;
        private System.Windows.Forms.ToolStripMenuItem addAttachmentToolStripMenuItem;

        /// <summary>
        /// The product the form is currently showing. It is kept apart from the binding sources so
        /// the form can refer to it directly.
        /// </summary>
        private Product _Product;
        /// <summary>
        /// Created in the field initializer, so it exists before the constructor body runs. Any
        /// setup code in the constructor can use it without a null check.
        /// </summary>
        private ReferenceTableCoordinator UomCoordinator = new ReferenceTableCoordinator();
        /// <summary>
        /// Listing that opened this form, if any. It may stay null when the form is opened on its
        /// own, so uses of it must allow for that.
        /// </summary>
        private ICtrlListing _ParentListing;

        // Manages getting and setting the picutre and pictureFilename properties.
        // Separates them from binding source so the binding source can be swapped out without having to re-link events 
        // and its aware of what object its showing a picture of
        private Base.PictureManager pictureManager;

        // Maintains a collection of shortcut keys and toolstrip menu items
        private Dictionary<ToolStripMenuItem, Keys> shortcutMap = new Dictionary<ToolStripMenuItem,Keys>();

        private object _CurrentShowingId = null;  // When form handed list and user is navigting the form, keep track of what object the form is showing so we know what listindex to highlight in the calling list if the user ends the loop on the form.
        #region CLOSE/DISPOSE
        /// <summary>
        /// Runs once from Dispose() with disposing true, and from the finalizer with disposing
        /// false. Managed members may only be touched on the true path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path other managed objects may already be finalized, so components
            // is released only when disposing is true. It stays null when the form holds no
            // container-owned component, hence the null check.
            if (disposing && (components != null))
            {
                // Releases every component that registered itself in this container, such as the
                // binding sources, error provider and tip provider, when they were added with the
                // container.
                components.Dispose();
            }
            // Must run on both paths and after the components are released, because the base class
            // tears down the window handle and child controls. Skipping it when components is null
            // would leak them.
            base.Dispose(disposing);
        }
        #endregion CLOSE/DISPOSE

    }//end class
}// end namespace
