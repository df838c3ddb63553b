/*
 * A modal search dialog that collects sales-order filter criteria into a
 * DlgSearchSalesOrder_SearchCriteria object and hands it back through SearchCriteria. Most fields
 * reach the object through data bindings on a binding source. The multi-select status control is
 * not bound, so its selection is copied by hand when criteria are assigned, read, searched or
 * reset. Cancel, Esc and the title-bar close button set the criteria to null, so after closing a
 * caller can treat null as "no search". The three custom-field rows are labelled and shown or
 * hidden from the global custom-field settings once the form is built.
 */
namespace Renrenex.Rapid.Module {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using Renrenex.Rapid.Base;
	using System.Drawing;

	public class DlgSearchSalesOrder : System.Windows.Forms.Form {
		#region Private Properties
		
		/// <summary>
		/// Null both before criteria are supplied and after any cancel; every handler checks for
		/// null before using it.
		/// </summary>
		private DlgSearchSalesOrder_SearchCriteria _SearchCriteria;
		private ControlHider hider1;
		private ControlHider hider2;

		#endregion

		#region Public Properties

		/// <summary>
		/// The getter pulls the current status selection into the object before returning it, so
		/// reading this after the dialog closes always gives the latest checked statuses. It
		/// returns null when the dialog was cancelled.
		/// </summary>
		public DlgSearchSalesOrder_SearchCriteria SearchCriteria {
			get {
                if (_SearchCriteria != null)
				{
					_SearchCriteria.OrderStatus = this.ctrlOrderStatus.SelectedValues;
				}
				return _SearchCriteria;
			}
			set {
				_SearchCriteria = value;
                if (_SearchCriteria != null)
				{
					// The binding source is pointed at the new object; the status control is not
					// bound, so it is pushed by hand.
					this.dlgSearchSalesOrderSearchCriteriaBindingSource.DataSource = _SearchCriteria;
					this.ctrlOrderStatus.SelectedValues = _SearchCriteria.OrderStatus;
				}
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Leaves the criteria null, so any Search from a form built this way also returns null.
		/// </summary>
		private DlgSearchSalesOrder() {
			InitializeComponent();
			InitializeControlHiders();
		}

		/// <summary>
		/// When initDataSources is false, criteria is ignored and the dialog returns null. When it
		/// is true, criteria must be non-null, because its OrderStatus is read directly.
		/// </summary>
		public DlgSearchSalesOrder(Boolean initDataSources, DlgSearchSalesOrder_SearchCriteria criteria) {
			InitializeComponent();

			if (initDataSources) {
				// Gives the customer dropdown search criteria whose Show is set to the Active
				// value.
				DlgSearchCustomer_SearchCriteria CustomerCriteria = new DlgSearchCustomer_SearchCriteria();
				CustomerCriteria.Show = (int)EnumActive.Enums.Active;
				this.ctrlCustomer.SearchCriteria = CustomerCriteria;

				_SearchCriteria = criteria;

				// Replaces the design-time type source,
				// typeof(DlgSearchSalesOrder_SearchCriteria), with the live object so the bound
				// controls show and edit its values.
				this.dlgSearchSalesOrderSearchCriteriaBindingSource.DataSource = _SearchCriteria;
				this.ctrlOrderStatus.SelectedValues = criteria.OrderStatus;
			}
			// Runs after InitializeComponent so that the custom labels and text boxes already
			// exist.
			InitializeControlHiders();
		}
		#endregion

		/// <summary>
		/// Also reached through Enter, since this button is the form's AcceptButton.
		/// </summary>
		private void bttnSearch_Click(object sender, EventArgs e) {
			if (_SearchCriteria != null)
			{
				_SearchCriteria.OrderStatus = this.ctrlOrderStatus.SelectedValues;
			}
			Close();
		}

		private void bttnCancel_Click(object sender, EventArgs e) {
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
			// The message still goes to the base class, so the close itself goes ahead.
			base.WndProc(ref m);
		}

		#region ControlHider
		private void InitializeControlHiders()
		{
			// Labels and input boxes share the same three flags, so a hidden custom field loses
			// both its caption and its box.
			hider1 = new ControlHider(new Control[] {this.lblCustom1, this.lblCustom2, this.lblCustom3}, this);
			hider2 = new ControlHider(new Control[] {this.ctrlCustom1, this.ctrlCustom2, this.ctrlCustom3}, null);

			ShowHideBoxes();
		}

		private void ShowHideBoxes()
		{
			// Index i of this array drives the i-th label and the i-th text box in both hiders.
			bool[] CustomFields = {
									  ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustom1,
									  ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustom2,
									  ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustom3
								  };
			this.lblCustom1.Text = ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustomName1;
			this.lblCustom2.Text = ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustomName2;
			this.lblCustom3.Text = ((GenCustomFields)Renrenex.Rapid.Module.CustomFields.Instance).SalesOrderCustomName3;
			hider1.ShowHideControls(CustomFields);
			hider2.ShowHideControls(CustomFields);
		}
		#endregion

		#region Private Event Handler

		/// <summary>
		/// Clears the criteria object and then calls ResetBindings(false), which re-reads the
		/// values without a schema change so the bound controls show the cleared state. The status
		/// selection is emptied even when no criteria object exists.
		/// </summary>
		private void bttnReset_Click(object sender, EventArgs e)
		{
			if (this._SearchCriteria != null)
			{
				this._SearchCriteria.ResetSearchCriteria();
				this.dlgSearchSalesOrderSearchCriteriaBindingSource.ResetBindings(false);
			}
			this.ctrlOrderStatus.SelectedValues = new List<Int32>();
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource dlgSearchSalesOrderSearchCriteriaBindingSource;
		private CtrlStyledSplitContainer splitContainer1;
		private CtrlCustomPanel ctrlCustomPanel3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private CtrlStyledSplitContainer splitContainer2;
		private CtrlCustomPanel ctrlCustomPanel4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private CtrlCustomPanel ctrlCustomPanel2;
		private CtrlStyledButton bttnSearch;
		private CtrlStyledButton bttnCancel;
		private CtrlCustomPanel ctrlCustomPanel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private CtrlCurrency ctrlCurrency2;
		private CtrlCurrency ctrlCurrency3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private CtrlDropdownHostDate ctrlDate3;
		private CtrlDropdownHostDate ctrlDate4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private CtrlBorderTextBox CtrlBorderTextBox1;
		private CtrlCurrency ctrlCurrency7;
		private CtrlCurrency ctrlCurrency8;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private CtrlCurrency ctrlCurrency1;
		private CtrlCurrency ctrlCurrency4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private CtrlDropdownHostDate ctrlDate7;
		private CtrlDropdownHostDate ctrlDate8;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private CtrlDropdownHostDate ctrlDate5;
		private CtrlDropdownHostDate ctrlDate6;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.BindingSource customerListCacheObjectBindingSource;
		private CtrlDropdownHostCustomer ctrlCustomer;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private CtrlStyledButton bttnReset;
		/// <summary>
		/// Offers statuses with values 1 to 6 and 10, plus an "all" entry. Its selection is synced
		/// by hand instead of bound.
		/// </summary>
		private CtrlSOStatus ctrlOrderStatus;
		private CtrlBorderTextBox ctrlBorderTextBox2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblCustom3;
		private CtrlStyledTextBox ctrlCustom3;
		private System.Windows.Forms.Label lblCustom2;
		private CtrlStyledTextBox ctrlCustom2;
		private System.Windows.Forms.Label lblCustom1;
		private CtrlStyledTextBox ctrlCustom1;
		private CtrlBorderTextBox ctrlSalesRep;
		private System.Windows.Forms.Label label19;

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
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			EnumDisplay enumDisplay1 = new EnumDisplay();
			EnumDisplay enumDisplay2 = new EnumDisplay();
			EnumDisplay enumDisplay3 = new EnumDisplay();
			EnumDisplay enumDisplay4 = new EnumDisplay();
			EnumDisplay enumDisplay5 = new EnumDisplay();
			EnumDisplay enumDisplay6 = new EnumDisplay();
			EnumDisplay enumDisplay7 = new EnumDisplay();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSearchSalesOrder));
			this.splitContainer1 = new CtrlStyledSplitContainer();
			this.ctrlCustomPanel3 = new CtrlCustomPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.splitContainer2 = new CtrlStyledSplitContainer();
			this.ctrlCustomPanel4 = new CtrlCustomPanel();
			this.ctrlSalesRep = new CtrlBorderTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.lblCustom3 = new System.Windows.Forms.Label();
			this.ctrlCustom3 = new CtrlStyledTextBox();
			this.lblCustom2 = new System.Windows.Forms.Label();
			this.ctrlCustom2 = new CtrlStyledTextBox();
			this.lblCustom1 = new System.Windows.Forms.Label();
			this.ctrlCustom1 = new CtrlStyledTextBox();
			this.ctrlBorderTextBox2 = new CtrlBorderTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.CtrlBorderTextBox1 = new CtrlBorderTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.ctrlDate7 = new CtrlDropdownHostDate();
			this.ctrlDate8 = new CtrlDropdownHostDate();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.ctrlDate5 = new CtrlDropdownHostDate();
			this.ctrlDate6 = new CtrlDropdownHostDate();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.ctrlDate3 = new CtrlDropdownHostDate();
			this.ctrlDate4 = new CtrlDropdownHostDate();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel2 = new CtrlCustomPanel();
			this.bttnReset = new CtrlStyledButton();
			this.bttnSearch = new CtrlStyledButton();
			this.bttnCancel = new CtrlStyledButton();
			this.ctrlCustomPanel1 = new CtrlCustomPanel();
			this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.dlgSearchSalesOrderSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlOrderStatus = new CtrlSOStatus();
			this.ctrlCustomer = new CtrlDropdownHostCustomer();
			this.ctrlCurrency7 = new CtrlCurrency();
			this.ctrlCurrency8 = new CtrlCurrency();
			this.ctrlCurrency1 = new CtrlCurrency();
			this.ctrlCurrency4 = new CtrlCurrency();
			this.ctrlCurrency2 = new CtrlCurrency();
			this.ctrlCurrency3 = new CtrlCurrency();
			this.customerListCacheObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.ctrlCustomPanel4.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			this.ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dlgSearchSalesOrderSearchCriteriaBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customerListCacheObjectBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(4, 4);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel3);
			this.splitContainer1.Panel1MinSize = 32;
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(385, 439);
			this.splitContainer1.SplitterDistance = 32;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.AliceBlue;
			this.ctrlCustomPanel3.Controls.Add(this.label5);
			this.ctrlCustomPanel3.Controls.Add(this.label4);
			this.ctrlCustomPanel3.Controls.Add(this.pictureBox1);
			this.ctrlCustomPanel3.Curvature = 30;
			this.ctrlCustomPanel3.CurveMode = CtrlCustomPanel_CornerCurveMode.None;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(385, 32);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.label5.Location = new System.Drawing.Point(116, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "Sales Order";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.label4.Location = new System.Drawing.Point(42, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 23);
			this.label4.TabIndex = 1;
			this.label4.Text = "Search";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Search_32;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(4, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel4);
			this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel2);
			this.splitContainer2.Panel2MinSize = 32;
			this.splitContainer2.Size = new System.Drawing.Size(385, 406);
			this.splitContainer2.SplitterDistance = 373;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 0;
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(228, 242, 217);
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.Gray;
			this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel4.Controls.Add(this.ctrlSalesRep);
			this.ctrlCustomPanel4.Controls.Add(this.label19);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom3);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom3);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom2);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom2);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlBorderTextBox2);
			this.ctrlCustomPanel4.Controls.Add(this.label16);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlOrderStatus);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomer);
			this.ctrlCustomPanel4.Controls.Add(this.CtrlBorderTextBox1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency7);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency8);
			this.ctrlCustomPanel4.Controls.Add(this.label15);
			this.ctrlCustomPanel4.Controls.Add(this.label18);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency4);
			this.ctrlCustomPanel4.Controls.Add(this.label9);
			this.ctrlCustomPanel4.Controls.Add(this.label10);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate7);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate8);
			this.ctrlCustomPanel4.Controls.Add(this.label25);
			this.ctrlCustomPanel4.Controls.Add(this.label26);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate5);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate6);
			this.ctrlCustomPanel4.Controls.Add(this.label20);
			this.ctrlCustomPanel4.Controls.Add(this.label21);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate3);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlDate4);
			this.ctrlCustomPanel4.Controls.Add(this.label11);
			this.ctrlCustomPanel4.Controls.Add(this.label12);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency2);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency3);
			this.ctrlCustomPanel4.Controls.Add(this.label8);
			this.ctrlCustomPanel4.Controls.Add(this.label14);
			this.ctrlCustomPanel4.Controls.Add(this.label2);
			this.ctrlCustomPanel4.Controls.Add(this.label24);
			this.ctrlCustomPanel4.Controls.Add(this.label23);
			this.ctrlCustomPanel4.Controls.Add(this.label17);
			this.ctrlCustomPanel4.Controls.Add(this.label13);
			this.ctrlCustomPanel4.Controls.Add(this.label3);
			this.ctrlCustomPanel4.Controls.Add(this.label7);
			this.ctrlCustomPanel4.Controls.Add(this.label6);
			this.ctrlCustomPanel4.Controls.Add(this.label1);
			this.ctrlCustomPanel4.Curvature = 3;
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(385, 373);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 0;
			// 
			// ctrlSalesRep
			// 
			this.ctrlSalesRep.AcceptsReturn = false;
			this.ctrlSalesRep.AcceptsTab = false;
			this.ctrlSalesRep.BackColor = System.Drawing.Color.LightGray;
			this.ctrlSalesRep.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSalesRep.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableSalesRep", true));
			this.ctrlSalesRep.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "SalesRep", true));
			this.ctrlSalesRep.Location = new System.Drawing.Point(148, 140);
			this.ctrlSalesRep.Multiline = false;
			this.ctrlSalesRep.Name = "ctrlSalesRep";
			this.ctrlSalesRep.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlSalesRep.ReadOnly = false;
			this.ctrlSalesRep.Size = new System.Drawing.Size(215, 20);
			this.ctrlSalesRep.TabIndex = 186;
			this.ctrlSalesRep.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label19.Location = new System.Drawing.Point(16, 144);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 13);
			this.label19.TabIndex = 187;
			this.label19.Text = "Sales Rep";
			visualTip1.Text = "Search by the sales representative for an order";
			this.visualTipProvider1.SetVisualTip(this.label19, visualTip1);
			// 
			// lblCustom3
			// 
			this.lblCustom3.AutoSize = true;
			this.lblCustom3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.lblCustom3.Location = new System.Drawing.Point(16, 343);
			this.lblCustom3.Name = "lblCustom3";
			this.lblCustom3.Size = new System.Drawing.Size(67, 13);
			this.lblCustom3.TabIndex = 185;
			this.lblCustom3.Text = "Custom Field";
			// 
			// ctrlCustom3
			// 
			this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom3.ConvertEnterToTab = true;
			this.ctrlCustom3.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "Custom3", true));
			this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableCustom3", true));
			this.ctrlCustom3.Location = new System.Drawing.Point(148, 339);
			this.ctrlCustom3.Name = "ctrlCustom3";
			this.ctrlCustom3.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom3.TabIndex = 18;
			// 
			// lblCustom2
			// 
			this.lblCustom2.AutoSize = true;
			this.lblCustom2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.lblCustom2.Location = new System.Drawing.Point(16, 319);
			this.lblCustom2.Name = "lblCustom2";
			this.lblCustom2.Size = new System.Drawing.Size(67, 13);
			this.lblCustom2.TabIndex = 184;
			this.lblCustom2.Text = "Custom Field";
			// 
			// ctrlCustom2
			// 
			this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom2.ConvertEnterToTab = true;
			this.ctrlCustom2.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "Custom2", true));
			this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableCustom2", true));
			this.ctrlCustom2.Location = new System.Drawing.Point(148, 315);
			this.ctrlCustom2.Name = "ctrlCustom2";
			this.ctrlCustom2.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom2.TabIndex = 17;
			// 
			// lblCustom1
			// 
			this.lblCustom1.AutoSize = true;
			this.lblCustom1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.lblCustom1.Location = new System.Drawing.Point(16, 295);
			this.lblCustom1.Name = "lblCustom1";
			this.lblCustom1.Size = new System.Drawing.Size(67, 13);
			this.lblCustom1.TabIndex = 183;
			this.lblCustom1.Text = "Custom Field";
			// 
			// ctrlCustom1
			// 
			this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom1.ConvertEnterToTab = true;
			this.ctrlCustom1.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "Custom1", true));
			this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableCustom1", true));
			this.ctrlCustom1.Location = new System.Drawing.Point(148, 291);
			this.ctrlCustom1.Name = "ctrlCustom1";
			this.ctrlCustom1.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom1.TabIndex = 16;
			// 
			// ctrlBorderTextBox2
			// 
			this.ctrlBorderTextBox2.AcceptsReturn = false;
			this.ctrlBorderTextBox2.AcceptsTab = false;
			this.ctrlBorderTextBox2.BackColor = System.Drawing.Color.LightGray;
			this.ctrlBorderTextBox2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlBorderTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnablePONumber", true));
			this.ctrlBorderTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "PONumber", true));
			this.ctrlBorderTextBox2.Location = new System.Drawing.Point(148, 115);
			this.ctrlBorderTextBox2.Multiline = false;
			this.ctrlBorderTextBox2.Name = "ctrlBorderTextBox2";
			this.ctrlBorderTextBox2.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlBorderTextBox2.ReadOnly = false;
			this.ctrlBorderTextBox2.Size = new System.Drawing.Size(215, 20);
			this.ctrlBorderTextBox2.TabIndex = 5;
			this.ctrlBorderTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label16.Location = new System.Drawing.Point(16, 119);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(38, 13);
			this.label16.TabIndex = 163;
			this.label16.Text = "P.O. #";
			visualTip2.Text = "Search by purchase order number for an order";
			this.visualTipProvider1.SetVisualTip(this.label16, visualTip2);
			// 
			// CtrlBorderTextBox1
			// 
			this.CtrlBorderTextBox1.AcceptsReturn = false;
			this.CtrlBorderTextBox1.AcceptsTab = false;
			this.CtrlBorderTextBox1.BackColor = System.Drawing.Color.LightGray;
			this.CtrlBorderTextBox1.BorderColor = System.Drawing.Color.LightGray;
			this.CtrlBorderTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "OrderNumber", true));
			this.CtrlBorderTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderNumber", true));
			this.CtrlBorderTextBox1.Location = new System.Drawing.Point(148, 15);
			this.CtrlBorderTextBox1.Multiline = false;
			this.CtrlBorderTextBox1.Name = "CtrlBorderTextBox1";
			this.CtrlBorderTextBox1.Padding = new System.Windows.Forms.Padding(1);
			this.CtrlBorderTextBox1.ReadOnly = false;
			this.CtrlBorderTextBox1.Size = new System.Drawing.Size(215, 20);
			this.CtrlBorderTextBox1.TabIndex = 0;
			this.CtrlBorderTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label15.ForeColor = System.Drawing.Color.Gray;
			this.label15.Location = new System.Drawing.Point(117, 245);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(27, 13);
			this.label15.TabIndex = 160;
			this.label15.Text = "from";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label18.ForeColor = System.Drawing.Color.Gray;
			this.label18.Location = new System.Drawing.Point(259, 245);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 13);
			this.label18.TabIndex = 159;
			this.label18.Text = "to";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label9.ForeColor = System.Drawing.Color.Gray;
			this.label9.Location = new System.Drawing.Point(117, 221);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(27, 13);
			this.label9.TabIndex = 156;
			this.label9.Text = "from";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label10.ForeColor = System.Drawing.Color.Gray;
			this.label10.Location = new System.Drawing.Point(259, 221);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 13);
			this.label10.TabIndex = 155;
			this.label10.Text = "to";
			// 
			// ctrlDate7
			// 
			this.ctrlDate7.BackColor = System.Drawing.Color.White;
			this.ctrlDate7.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderDateTo", true));
			this.ctrlDate7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "OrderDateTo", true));
			this.ctrlDate7.EditingControlDataGridView = null;
			this.ctrlDate7.EditingControlFormattedValue = null;
			this.ctrlDate7.EditingControlRowIndex = 0;
			this.ctrlDate7.EditingControlValueChanged = false;
			this.ctrlDate7.HorizontalOffset = -1;
			this.ctrlDate7.Location = new System.Drawing.Point(278, 40);
			this.ctrlDate7.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate7.Name = "ctrlDate7";
			this.ctrlDate7.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate7.ShowDropdownOnEntry = false;
			this.ctrlDate7.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate7.TabIndex = 2;
			this.ctrlDate7.Value = null;
			this.ctrlDate7.VerticalOffset = 0;
			// 
			// ctrlDate8
			// 
			this.ctrlDate8.BackColor = System.Drawing.Color.White;
			this.ctrlDate8.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate8.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderDateFrom", true));
			this.ctrlDate8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "OrderDateFrom", true));
			this.ctrlDate8.EditingControlDataGridView = null;
			this.ctrlDate8.EditingControlFormattedValue = null;
			this.ctrlDate8.EditingControlRowIndex = 0;
			this.ctrlDate8.EditingControlValueChanged = false;
			this.ctrlDate8.HorizontalOffset = -1;
			this.ctrlDate8.Location = new System.Drawing.Point(148, 40);
			this.ctrlDate8.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate8.Name = "ctrlDate8";
			this.ctrlDate8.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate8.ShowDropdownOnEntry = false;
			this.ctrlDate8.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate8.TabIndex = 1;
			this.ctrlDate8.Value = null;
			this.ctrlDate8.VerticalOffset = 0;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label25.ForeColor = System.Drawing.Color.Gray;
			this.label25.Location = new System.Drawing.Point(259, 44);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(16, 13);
			this.label25.TabIndex = 152;
			this.label25.Text = "to";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label26.ForeColor = System.Drawing.Color.Gray;
			this.label26.Location = new System.Drawing.Point(117, 44);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(27, 13);
			this.label26.TabIndex = 151;
			this.label26.Text = "from";
			// 
			// ctrlDate5
			// 
			this.ctrlDate5.BackColor = System.Drawing.Color.White;
			this.ctrlDate5.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "DueDateTo", true));
			this.ctrlDate5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableDueDateTo", true));
			this.ctrlDate5.EditingControlDataGridView = null;
			this.ctrlDate5.EditingControlFormattedValue = null;
			this.ctrlDate5.EditingControlRowIndex = 0;
			this.ctrlDate5.EditingControlValueChanged = false;
			this.ctrlDate5.HorizontalOffset = -1;
			this.ctrlDate5.Location = new System.Drawing.Point(278, 192);
			this.ctrlDate5.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate5.Name = "ctrlDate5";
			this.ctrlDate5.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate5.ShowDropdownOnEntry = false;
			this.ctrlDate5.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate5.TabIndex = 9;
			this.ctrlDate5.Value = null;
			this.ctrlDate5.VerticalOffset = 0;
			// 
			// ctrlDate6
			// 
			this.ctrlDate6.BackColor = System.Drawing.Color.White;
			this.ctrlDate6.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "DueDateFrom", true));
			this.ctrlDate6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableDueDateFrom", true));
			this.ctrlDate6.EditingControlDataGridView = null;
			this.ctrlDate6.EditingControlFormattedValue = null;
			this.ctrlDate6.EditingControlRowIndex = 0;
			this.ctrlDate6.EditingControlValueChanged = false;
			this.ctrlDate6.HorizontalOffset = -1;
			this.ctrlDate6.Location = new System.Drawing.Point(148, 192);
			this.ctrlDate6.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate6.Name = "ctrlDate6";
			this.ctrlDate6.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate6.ShowDropdownOnEntry = false;
			this.ctrlDate6.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate6.TabIndex = 8;
			this.ctrlDate6.Value = null;
			this.ctrlDate6.VerticalOffset = 0;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label20.ForeColor = System.Drawing.Color.Gray;
			this.label20.Location = new System.Drawing.Point(259, 196);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(16, 13);
			this.label20.TabIndex = 148;
			this.label20.Text = "to";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label21.ForeColor = System.Drawing.Color.Gray;
			this.label21.Location = new System.Drawing.Point(117, 196);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(27, 13);
			this.label21.TabIndex = 147;
			this.label21.Text = "from";
			// 
			// ctrlDate3
			// 
			this.ctrlDate3.BackColor = System.Drawing.Color.White;
			this.ctrlDate3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "RequestShipDateTo", true));
			this.ctrlDate3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableRequestShipDateTo", true));
			this.ctrlDate3.EditingControlDataGridView = null;
			this.ctrlDate3.EditingControlFormattedValue = null;
			this.ctrlDate3.EditingControlRowIndex = 0;
			this.ctrlDate3.EditingControlValueChanged = false;
			this.ctrlDate3.HorizontalOffset = -1;
			this.ctrlDate3.Location = new System.Drawing.Point(278, 165);
			this.ctrlDate3.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate3.Name = "ctrlDate3";
			this.ctrlDate3.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate3.ShowDropdownOnEntry = false;
			this.ctrlDate3.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate3.TabIndex = 7;
			this.ctrlDate3.Value = null;
			this.ctrlDate3.VerticalOffset = 0;
			// 
			// ctrlDate4
			// 
			this.ctrlDate4.BackColor = System.Drawing.Color.White;
			this.ctrlDate4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDate4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "RequestShipDateFrom", true));
			this.ctrlDate4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableRequestShipDateFrom", true));
			this.ctrlDate4.EditingControlDataGridView = null;
			this.ctrlDate4.EditingControlFormattedValue = null;
			this.ctrlDate4.EditingControlRowIndex = 0;
			this.ctrlDate4.EditingControlValueChanged = false;
			this.ctrlDate4.HorizontalOffset = -1;
			this.ctrlDate4.Location = new System.Drawing.Point(148, 165);
			this.ctrlDate4.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlDate4.Name = "ctrlDate4";
			this.ctrlDate4.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDate4.ShowDropdownOnEntry = false;
			this.ctrlDate4.Size = new System.Drawing.Size(85, 21);
			this.ctrlDate4.TabIndex = 6;
			this.ctrlDate4.Value = null;
			this.ctrlDate4.VerticalOffset = 0;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label11.ForeColor = System.Drawing.Color.Gray;
			this.label11.Location = new System.Drawing.Point(259, 169);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 13);
			this.label11.TabIndex = 144;
			this.label11.Text = "to";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label12.ForeColor = System.Drawing.Color.Gray;
			this.label12.Location = new System.Drawing.Point(117, 169);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(27, 13);
			this.label12.TabIndex = 143;
			this.label12.Text = "from";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label8.ForeColor = System.Drawing.Color.Gray;
			this.label8.Location = new System.Drawing.Point(117, 269);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(27, 13);
			this.label8.TabIndex = 134;
			this.label8.Text = "from";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label14.ForeColor = System.Drawing.Color.Gray;
			this.label14.Location = new System.Drawing.Point(259, 269);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 13);
			this.label14.TabIndex = 133;
			this.label14.Text = "to";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label2.Location = new System.Drawing.Point(16, 169);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 128;
			this.label2.Text = "Request Ship Date";
			visualTip3.Text = "Search by the Sales Order's request ship date range.";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip3);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label24.Location = new System.Drawing.Point(16, 94);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(51, 13);
			this.label24.TabIndex = 126;
			this.label24.Text = "Customer";
			visualTip4.Text = "Search by the customer of the Sales Order.";
			this.visualTipProvider1.SetVisualTip(this.label24, visualTip4);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label23.Location = new System.Drawing.Point(16, 19);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(43, 13);
			this.label23.TabIndex = 124;
			this.label23.Text = "Order #";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label17.Location = new System.Drawing.Point(16, 269);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(46, 13);
			this.label17.TabIndex = 114;
			this.label17.Text = "Balance";
			visualTip5.Text = "Search by the Sales Order's balance range.";
			this.visualTipProvider1.SetVisualTip(this.label17, visualTip5);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label13.Location = new System.Drawing.Point(16, 245);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(28, 13);
			this.label13.TabIndex = 109;
			this.label13.Text = "Paid";
			visualTip6.Text = "Search by the Sales Order's paid amount range.";
			this.visualTipProvider1.SetVisualTip(this.label13, visualTip6);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label3.Location = new System.Drawing.Point(16, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 13);
			this.label3.TabIndex = 102;
			this.label3.Text = "Status";
			visualTip7.Text = "Search by the Sales Order's status.";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip7);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label7.Location = new System.Drawing.Point(16, 221);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(31, 13);
			this.label7.TabIndex = 92;
			this.label7.Text = "Total";
			visualTip8.Text = "Search by the Sales Order's Total Balance range.";
			this.visualTipProvider1.SetVisualTip(this.label7, visualTip8);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label6.Location = new System.Drawing.Point(16, 195);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 13);
			this.label6.TabIndex = 91;
			this.label6.Text = "Due Date";
			visualTip9.Text = "Search by the Sales Order's due date range.";
			this.visualTipProvider1.SetVisualTip(this.label6, visualTip9);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label1.Location = new System.Drawing.Point(16, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 89;
			this.label1.Text = "Order Date";
			visualTip10.Text = "Search by the Sales Order's order date range.";
			this.visualTipProvider1.SetVisualTip(this.label1, visualTip10);
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(199, 212, 247);
			this.ctrlCustomPanel2.Controls.Add(this.bttnReset);
			this.ctrlCustomPanel2.Controls.Add(this.bttnSearch);
			this.ctrlCustomPanel2.Controls.Add(this.bttnCancel);
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(385, 32);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			// 
			// bttnReset
			// 
			this.bttnReset.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.bttnReset.Dock = System.Windows.Forms.DockStyle.Left;
			this.bttnReset.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bttnReset.Location = new System.Drawing.Point(0, 6);
			this.bttnReset.Name = "bttnReset";
			this.bttnReset.Size = new System.Drawing.Size(80, 23);
			this.bttnReset.TabIndex = 0;
			this.bttnReset.Text = "&Reset";
			this.bttnReset.UseVisualStyleBackColor = true;
			this.bttnReset.Click += new System.EventHandler(this.bttnReset_Click);
			// 
			// bttnSearch
			// 
			this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.bttnSearch.Dock = System.Windows.Forms.DockStyle.Right;
			this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bttnSearch.Location = new System.Drawing.Point(225, 6);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.Size = new System.Drawing.Size(80, 23);
			this.bttnSearch.TabIndex = 1;
			this.bttnSearch.Text = "&Search";
			this.bttnSearch.UseVisualStyleBackColor = true;
			this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bttnCancel.Location = new System.Drawing.Point(305, 6);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Size = new System.Drawing.Size(80, 23);
			this.bttnCancel.TabIndex = 2;
			this.bttnCancel.Text = "&Cancel";
			this.bttnCancel.UseVisualStyleBackColor = true;
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(124, 193, 66);
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(214, 229, 156);
			this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
			this.ctrlCustomPanel1.Curvature = 3;
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(4, 4);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(393, 447);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 6;
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.9;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(228, 242, 217);
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(212, 228, 163);
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(124, 193, 66);
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Always;
			// 
			// dlgSearchSalesOrderSearchCriteriaBindingSource
			// 
			this.dlgSearchSalesOrderSearchCriteriaBindingSource.DataSource = typeof(DlgSearchSalesOrder_SearchCriteria);
			// 
			// ctrlOrderStatus
			// 
			this.ctrlOrderStatus.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlOrderStatus.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderStatus", true));
			enumDisplay1.DisplayText = "Quote";
			enumDisplay1.Name = "Quote";
			enumDisplay1.Value = 1;
			enumDisplay2.DisplayText = "Open";
			enumDisplay2.Name = "Open";
			enumDisplay2.Value = 2;
			enumDisplay3.DisplayText = "In Progress";
			enumDisplay3.Name = "InProgress";
			enumDisplay3.Value = 3;
			enumDisplay4.DisplayText = "Fully Shipped";
			enumDisplay4.Name = "FullyShipped";
			enumDisplay4.Value = 4;
			enumDisplay5.DisplayText = "Invoiced";
			enumDisplay5.Name = "Invoiced";
			enumDisplay5.Value = 5;
			enumDisplay6.DisplayText = "Paid";
			enumDisplay6.Name = "Paid";
			enumDisplay6.Value = 6;
			enumDisplay7.DisplayText = "Cancelled";
			enumDisplay7.Name = "Cancelled";
			enumDisplay7.Value = 10;
			this.ctrlOrderStatus.EnumDisplayed = new EnumDisplay[] {
				enumDisplay1,
				enumDisplay2,
				enumDisplay3,
				enumDisplay4,
				enumDisplay5,
				enumDisplay6,
				enumDisplay7};
			this.ctrlOrderStatus.HasAll = true;
			this.ctrlOrderStatus.HorizontalOffset = -1;
			this.ctrlOrderStatus.Labels = ((List<string>)(resources.GetObject("ctrlOrderStatus.Labels")));
			this.ctrlOrderStatus.Location = new System.Drawing.Point(148, 64);
			this.ctrlOrderStatus.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlOrderStatus.Name = "ctrlOrderStatus";
			this.ctrlOrderStatus.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlOrderStatus.SelectedValues = ((List<int>)(resources.GetObject("ctrlOrderStatus.SelectedValues")));
			this.ctrlOrderStatus.ShowDropdownOnEntry = true;
			this.ctrlOrderStatus.Size = new System.Drawing.Size(215, 23);
			this.ctrlOrderStatus.TabIndex = 3;
			this.ctrlOrderStatus.Value = null;
			this.ctrlOrderStatus.Values = ((Dictionary<string, bool>)(resources.GetObject("ctrlOrderStatus.Values")));
			this.ctrlOrderStatus.VerticalOffset = 0;
			// 
			// ctrlCustomer
			// 
			this.ctrlCustomer.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustomer.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "CustomerId", true));
			this.ctrlCustomer.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableCustomerId", true));
			this.ctrlCustomer.EditingControlDataGridView = null;
			this.ctrlCustomer.EditingControlFormattedValue = null;
			this.ctrlCustomer.EditingControlRowIndex = 0;
			this.ctrlCustomer.EditingControlValueChanged = false;
			this.ctrlCustomer.HorizontalOffset = -1;
			this.ctrlCustomer.Location = new System.Drawing.Point(148, 90);
			this.ctrlCustomer.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlCustomer.Name = "ctrlCustomer";
			this.ctrlCustomer.NullValue = 0;
			this.ctrlCustomer.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlCustomer.ShowDropdownOnEntry = false;
			this.ctrlCustomer.Size = new System.Drawing.Size(215, 21);
			this.ctrlCustomer.TabIndex = 4;
			this.ctrlCustomer.Value = null;
			this.ctrlCustomer.VerticalOffset = 0;
			// 
			// ctrlCurrency7
			// 
			this.ctrlCurrency7.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency7.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency7.ConvertEnterToTab = true;
			this.ctrlCurrency7.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableAmountPaidTo", true));
			this.ctrlCurrency7.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "AmountPaidTo", true));
			this.ctrlCurrency7.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency7.EditingCellValueChanged = true;
			this.ctrlCurrency7.Location = new System.Drawing.Point(278, 241);
			this.ctrlCurrency7.Name = "ctrlCurrency7";
			this.ctrlCurrency7.Nullable = true;
			this.ctrlCurrency7.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency7.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency7.TabIndex = 13;
			this.ctrlCurrency7.Text = "0";
			this.ctrlCurrency7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency7.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// ctrlCurrency8
			// 
			this.ctrlCurrency8.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency8.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency8.ConvertEnterToTab = true;
			this.ctrlCurrency8.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency8.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableAmountPaidFrom", true));
			this.ctrlCurrency8.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "AmountPaidFrom", true));
			this.ctrlCurrency8.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency8.EditingCellValueChanged = true;
			this.ctrlCurrency8.Location = new System.Drawing.Point(148, 241);
			this.ctrlCurrency8.Name = "ctrlCurrency8";
			this.ctrlCurrency8.Nullable = true;
			this.ctrlCurrency8.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency8.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency8.TabIndex = 12;
			this.ctrlCurrency8.Text = "0";
			this.ctrlCurrency8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency8.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// ctrlCurrency1
			// 
			this.ctrlCurrency1.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency1.ConvertEnterToTab = true;
			this.ctrlCurrency1.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderTotalTo", true));
			this.ctrlCurrency1.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "OrderTotalTo", true));
			this.ctrlCurrency1.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency1.EditingCellValueChanged = true;
			this.ctrlCurrency1.Location = new System.Drawing.Point(278, 217);
			this.ctrlCurrency1.Name = "ctrlCurrency1";
			this.ctrlCurrency1.Nullable = true;
			this.ctrlCurrency1.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency1.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency1.TabIndex = 11;
			this.ctrlCurrency1.Text = "0";
			this.ctrlCurrency1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency1.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// ctrlCurrency4
			// 
			this.ctrlCurrency4.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency4.ConvertEnterToTab = true;
			this.ctrlCurrency4.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableOrderTotalFrom", true));
			this.ctrlCurrency4.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "OrderTotalFrom", true));
			this.ctrlCurrency4.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency4.EditingCellValueChanged = true;
			this.ctrlCurrency4.Location = new System.Drawing.Point(148, 217);
			this.ctrlCurrency4.Name = "ctrlCurrency4";
			this.ctrlCurrency4.Nullable = true;
			this.ctrlCurrency4.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency4.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency4.TabIndex = 10;
			this.ctrlCurrency4.Text = "0";
			this.ctrlCurrency4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency4.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// ctrlCurrency2
			// 
			this.ctrlCurrency2.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency2.ConvertEnterToTab = true;
			this.ctrlCurrency2.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableInvoiceBalanceTo", true));
			this.ctrlCurrency2.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "InvoiceBalanceTo", true));
			this.ctrlCurrency2.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency2.EditingCellValueChanged = true;
			this.ctrlCurrency2.Location = new System.Drawing.Point(278, 265);
			this.ctrlCurrency2.Name = "ctrlCurrency2";
			this.ctrlCurrency2.Nullable = true;
			this.ctrlCurrency2.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency2.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency2.TabIndex = 15;
			this.ctrlCurrency2.Text = "0";
			this.ctrlCurrency2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency2.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// ctrlCurrency3
			// 
			this.ctrlCurrency3.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency3.ConvertEnterToTab = true;
			this.ctrlCurrency3.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "EnableInvoiceBalanceFrom", true));
			this.ctrlCurrency3.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchSalesOrderSearchCriteriaBindingSource, "InvoiceBalanceFrom", true));
			this.ctrlCurrency3.EditingCellFormattedValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency3.EditingCellValueChanged = true;
			this.ctrlCurrency3.Location = new System.Drawing.Point(148, 265);
			this.ctrlCurrency3.Name = "ctrlCurrency3";
			this.ctrlCurrency3.Nullable = true;
			this.ctrlCurrency3.NullableValue = new decimal(new int[] {0, 0, 0, 0});
			this.ctrlCurrency3.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency3.TabIndex = 14;
			this.ctrlCurrency3.Text = "0";
			this.ctrlCurrency3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency3.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// customerListCacheObjectBindingSource
			// 
			this.customerListCacheObjectBindingSource.DataSource = typeof(CustomerListCacheObject);
			// 
			// DlgSearchSalesOrder
			// 
			this.AcceptButton = this.bttnSearch;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(63, 147, 53);
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(401, 455);
			this.Controls.Add(this.ctrlCustomPanel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(475, 485);
			this.Name = "DlgSearchSalesOrder";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TransparencyKey = System.Drawing.Color.WhiteSmoke;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ctrlCustomPanel3.ResumeLayout(false);
			this.ctrlCustomPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ctrlCustomPanel4.ResumeLayout(false);
			this.ctrlCustomPanel4.PerformLayout();
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dlgSearchSalesOrderSearchCriteriaBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customerListCacheObjectBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
