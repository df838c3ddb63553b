/*
 * Builds the customer search dialog and ties its input controls to a
 * DlgSearchCustomer_SearchCriteria object through dlgSearchCustomerSearchCriteriaBindingSource, so
 * typing into a box writes straight into that criteria object. The caller passes the criteria in,
 * shows the dialog, and reads SearchCriteria afterwards: Search closes with the object still set,
 * while Cancel or the window's close command sets it to null. The ten custom-field rows are
 * labelled and shown or hidden from CustomFields.Instance when the dialog is built.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
    public partial class DlgSearchCustomer : Form, IDlgSearch
    {
        #region Fields

        /// <summary>
        /// Same object the binding source edits; null after closing means the search was cancelled.
        /// </summary>
        private DlgSearchCustomer_SearchCriteria _SearchCriteria;
        
        /// <summary>
        /// Each hider holds one column of the ten custom rows, where index i is custom field i+1.
        /// </summary>
        private ControlHider hider1;
        private ControlHider hider2;

        #endregion

        #region Properties

        public DlgSearchCustomer_SearchCriteria SearchCriteria
        {
            get { return _SearchCriteria; }
            set { _SearchCriteria = value; }
        }

        public ISearchDialogCriteria SearchDialogCriteria
        {
            get { return _SearchCriteria; }
            // A value of any other ISearchDialogCriteria type throws InvalidCastException here;
            // null is stored as is.
            set { _SearchCriteria = (DlgSearchCustomer_SearchCriteria)value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Binds no data sources, so _SearchCriteria stays null.
        /// </summary>
        private DlgSearchCustomer()
        {
            this.InitializeComponent();
            InitializeControlHiders();
        }

        /// <summary>
        /// When initDataSources is false no criteria is bound and _SearchCriteria stays null, so
        /// Reset does nothing on that instance.
        /// </summary>
        public DlgSearchCustomer(bool initDataSources, DlgSearchCustomer_SearchCriteria criteria)
        {
            this.InitializeComponent();
            if (initDataSources)
            {
                this.enumActiveBindingSource.DataSource = EnumActive.List;
                _SearchCriteria = criteria;
                // The binding source and the field share one instance, so edits made in the
                // controls land in the caller's criteria.
                this.dlgSearchCustomerSearchCriteriaBindingSource.DataSource = _SearchCriteria;
            }
            InitializeControlHiders();
        }

        private void InitializeControlHiders()
        {
            hider1 = new ControlHider(new Control[] 
                { lblCustom1, lblCustom2, lblCustom3, lblCustom4, lblCustom5, lblCustom6, lblCustom7, lblCustom8, lblCustom9, lblCustom10 }, this);

            hider2 = new ControlHider(new Control[] 
                { ctrlCustom1, ctrlCustom2, ctrlCustom3, ctrlCustom4, ctrlCustom5, ctrlCustom6, ctrlCustom7, ctrlCustom8, ctrlCustom9, ctrlCustom10 }, null);

            ShowHideBoxes();
        }

        #endregion

        #region Methods

        private void ShowHideBoxes()
        {
            // Order must match both hiders' control arrays; flag 0 drives lblCustom1 and
            // ctrlCustom1, and both hiders get the same array so a label and its box follow one
            // flag.
            bool[] showHide = 
                {CustomFields.Instance.CustomerCustom1
                    , CustomFields.Instance.CustomerCustom2
                    , CustomFields.Instance.CustomerCustom3
                    , CustomFields.Instance.CustomerCustom4
                    , CustomFields.Instance.CustomerCustom5
                    , CustomFields.Instance.CustomerCustom6
                    , CustomFields.Instance.CustomerCustom7
                    , CustomFields.Instance.CustomerCustom8
                    , CustomFields.Instance.CustomerCustom9
                    , CustomFields.Instance.CustomerCustom10};

            lblCustom1.Text = CustomFields.Instance.CustomerCustomName1;
            lblCustom2.Text = CustomFields.Instance.CustomerCustomName2;
            lblCustom3.Text = CustomFields.Instance.CustomerCustomName3;
            lblCustom4.Text = CustomFields.Instance.CustomerCustomName4;
            lblCustom5.Text = CustomFields.Instance.CustomerCustomName5;
            lblCustom6.Text = CustomFields.Instance.CustomerCustomName6;
            lblCustom7.Text = CustomFields.Instance.CustomerCustomName7;
            lblCustom8.Text = CustomFields.Instance.CustomerCustomName8;
            lblCustom9.Text = CustomFields.Instance.CustomerCustomName9;
            lblCustom10.Text = CustomFields.Instance.CustomerCustomName10;

            hider1.ShowHideControls(showHide);
            hider2.ShowHideControls(showHide);
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad so the pricing scheme list is filled when the form loads.
            this.ctrlPricingScheme.RefreshDataSource();
        }

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            // Leaving _SearchCriteria set is what marks the search as accepted.
            this.Close();
        }


        private void bttnCancel_Click(object sender, EventArgs e)
        {
            _SearchCriteria = null;
            this.Close();
        }

        /// <summary>
        /// Closing from the title bar or with Alt+F4 is reported as a cancel, like the Cancel button.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND and 0xF060 is SC_CLOSE; the low four bits of WParam are
            // masked off because the system uses them internally.
            if (m.Msg == 0x0112 && ((int)m.WParam & 0xFFF0) == 0xF060)
            {
                _SearchCriteria = null;
            }
            base.WndProc(ref m);
        }

        private void bttnReset_Click(object sender, EventArgs e)
        {
            if (_SearchCriteria == null)
            {
                return;
            }
            _SearchCriteria.ResetSearchCriteria();
            // Makes every bound control re-read the reset values; false means the property schema
            // itself is unchanged.
            this.dlgSearchCustomerSearchCriteriaBindingSource.ResetBindings(false);
        }
        #endregion
    }
}
