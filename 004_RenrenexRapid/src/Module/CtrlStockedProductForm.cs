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

        private System.Windows.Forms.ToolStrip ctrlFormToolbar;
        private System.Windows.Forms.ToolStripButton bttnNew;
        private System.Windows.Forms.ToolStripButton bttnVersions;
        private System.Windows.Forms.ToolStripButton bttnDeactivate;
        private System.Windows.Forms.ToolStripSplitButton bttnPrint;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_ProductInfo;
        private System.Windows.Forms.ToolStripMenuItem currentInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_ProductTransactionHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledPictureBox pictureBox5;
        private System.Windows.Forms.ToolStripButton bttnSave;
        private System.Windows.Forms.ToolStripButton bttnCopy;
        /// <summary>
        /// Main binding source for the product fields on this form. Other binding sources hold
        /// lookup lists and child collections separately, so replacing the product here does not
        /// rebind them.
        /// </summary>
        private System.Windows.Forms.BindingSource productBindingSource;
        private System.Windows.Forms.BindingSource companyPreferencesBindingSource;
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
        private System.Windows.Forms.ToolStripButton bttnClose;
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
