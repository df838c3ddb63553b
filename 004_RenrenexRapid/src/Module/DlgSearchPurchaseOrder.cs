/*
 * Shows a modal search form for purchase orders that edits a DlgSearchPurchaseOrder_SearchCriteria
 * object in place. Most fields reach that object through the binding source, but the order-status
 * list is not bound, so it is copied into the status control when criteria are set and copied back
 * on read and on Search. Cancel, Escape or the title-bar close sets the criteria to null, so a
 * null SearchCriteria tells the caller the search was abandoned. Custom-field rows are shown or
 * hidden and renamed from CustomFields settings when the form is built.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class DlgSearchPurchaseOrder : Form
	{
		private DlgSearchPurchaseOrder_SearchCriteria _SearchCriteria;
		
        /// <summary>
        /// Leaves _SearchCriteria null, so SearchCriteria returns null however the dialog is
        /// closed.
        /// </summary>
        private DlgSearchPurchaseOrder()
		{
			InitializeComponent();
            
            // Initialize the control hider classes.
            this.InitializeControlHiders();
        }

        /// <summary>
        /// When initDataSources is false, criteria is ignored and the dialog behaves like the
        /// parameterless constructor.
        /// </summary>
        public DlgSearchPurchaseOrder(bool initDataSources, DlgSearchPurchaseOrder_SearchCriteria criteria)
        {
            this.InitializeComponent();

            // Set the databindings and search criteria.
            if (initDataSources)
            {
                // Limits the vendor dropdown's own search to vendors whose Show value is Active.
                ctrlVendor.SearchCriteria = new DlgSearchVendor_SearchCriteria() { Show = (int)EnumActive.Enums.Active };

                _SearchCriteria = criteria;
                dlgSearchPurchaseOrderSearchCriteriaBindingSource.DataSource = _SearchCriteria;

                // Initialize the order status.
                this.ctrlOrderStatus.SelectedValues = criteria.OrderStatus;
            }

            // Initialize the control hider classes.
            this.InitializeControlHiders();
        }

		public DlgSearchPurchaseOrder_SearchCriteria SearchCriteria
		{
		    get
		    {
		        // The status selection lives only in ctrlOrderStatus, so each read pulls the
		        // latest selection into the criteria.
		        if (_SearchCriteria != null)
		        {
		            _SearchCriteria.OrderStatus = ctrlOrderStatus.SelectedValues;
                }
		        return _SearchCriteria;
		    }
		    set
		    {
                _SearchCriteria = value;
		        if (_SearchCriteria != null)
		        {
		            dlgSearchPurchaseOrderSearchCriteriaBindingSource.DataSource = _SearchCriteria;
		            ctrlOrderStatus.SelectedValues = _SearchCriteria.OrderStatus;
                }
		    }		    
		}

        #region Control Hiding Code ************************************************************************************
        
        private Base.ControlHider hider1;
        private Base.ControlHider hider2;
        
        /// <summary>
        /// Initializes the control hiders for custom fields.
        /// </summary>
        private void InitializeControlHiders()
        {
            // Initialize those.
            this.hider1 = new Base.ControlHider(new Control[] { this.lblCustom1, this.lblCustom2, this.lblCustom3 }, this);
            this.hider2 = new Base.ControlHider(new Control[] { this.ctrlCustom1, this.ctrlCustom2, this.ctrlCustom3 }, null);

            // Show/Hide.
            this.ShowHideBoxes();
        }

        /// <summary>
        /// Shows/Hides certain controls.
        /// </summary>
        private void ShowHideBoxes()
        {
            // Get the flags and setup the custom field labels.
            bool[] showFlags = new bool[] { CustomFields.Instance.PurchaseOrderCustom1, CustomFields.Instance.PurchaseOrderCustom2, CustomFields.Instance.PurchaseOrderCustom3 };
            this.lblCustom1.Text = CustomFields.Instance.PurchaseOrderCustomName1;
            this.lblCustom2.Text = CustomFields.Instance.PurchaseOrderCustomName2;
            this.lblCustom3.Text = CustomFields.Instance.PurchaseOrderCustomName3;

            // Hide or Show.
            this.hider1.ShowHideControls(showFlags);
            // Both hiders get the same flags, so each custom field's label and text box are shown
            // or hidden together.
            this.hider2.ShowHideControls(showFlags);
        }

        #endregion
        
        #region GUI Control Events *************************************************************************************

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            if (_SearchCriteria != null)
            {
                _SearchCriteria.OrderStatus = this.ctrlOrderStatus.SelectedValues;
            }
            
            Close();
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            // CancelButton points here, so Escape also runs this handler and nulls the criteria.
            _SearchCriteria = null;
            Close();
        }

        /// <summary>
        /// Closing from the title bar or with Alt+F4 is reported as a cancel, like the Cancel button.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND and 0xF060 is SC_CLOSE. The low four bits of WParam are
            // masked off because Windows uses them internally.
            if (m.Msg == 0x0112 && ((int)m.WParam & 0xFFF0) == 0xF060)
            {
                _SearchCriteria = null;
            }
            base.WndProc(ref m);
        }

        private void bttnReset_Click(object sender, EventArgs e)
        {
            // Without a criteria object (built with initDataSources false) only the status list
            // is cleared.
            if (this._SearchCriteria != null)
            {
                this._SearchCriteria.ResetSearchCriteria();
                // The criteria were changed in place, so the bound controls are refreshed. Passing
                // false means only the values changed, not the schema.
                this.dlgSearchPurchaseOrderSearchCriteriaBindingSource.ResetBindings(false);
            }
            // The status list is not data-bound, so it is cleared directly whether or not criteria
            // exist.
            ctrlOrderStatus.SelectedValues = new List<int>();
        }

        #endregion
	}
}
