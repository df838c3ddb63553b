/*
 * A modal search form that lets the user edit a DlgSearchProduct_SearchCriteria object through
 * data binding, then hands it back to the caller. When it is built with initDataSources set, the
 * enum lists fill the combo boxes and the criteria object becomes the data of the main binding
 * source, so every field writes straight into that object. Ten custom-field labels and text boxes
 * are renamed and shown or hidden from CustomFields.Instance through two ControlHider instances.
 * Search closes with the criteria kept, Cancel and the window's close command set it to null, and
 * Reset clears it in place.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms; 

using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
	public class DlgSearchProduct : System.Windows.Forms.Form, IDlgSearch 
	{
		#region Non-Public Members

		/// <summary>
		/// Shared by both criteria properties and the button handlers; null after a cancel or when
		/// no data sources were set up.
		/// </summary>
		DlgSearchProduct_SearchCriteria _SearchCriteria = null;
		private ControlHider hider1;
		private ControlHider hider2;

		#endregion


		#region Public Properties

		public DlgSearchProduct_SearchCriteria SearchCriteria
		{
			get { return _SearchCriteria; }
			set { _SearchCriteria = value; }
		}

		public ISearchDialogCriteria SearchDialogCriteria
		{
			get
			{
				return this._SearchCriteria;
			}
			set
			{
				// The cast throws InvalidCastException for any other ISearchDialogCriteria
				// implementation; null passes through.
				this._SearchCriteria = (DlgSearchProduct_SearchCriteria)value;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Sets up no data sources, so _SearchCriteria stays null and the binding source keeps the
		/// design-time type as its data.
		/// </summary>
		private DlgSearchProduct()
		{
			// 
			// Required for Windows Form Designer support
			// 
			InitializeComponent();
			InitializeControlHiders();
		}


		public DlgSearchProduct(bool initDataSources, DlgSearchProduct_SearchCriteria criteria)
		{
			// 
			// Required for Windows Form Designer support
			// 
			InitializeComponent();

			// When false, criteria is ignored and stays unbound, so Reset does nothing and
			// SearchCriteria returns null.
			if (initDataSources)
			{
				this.enumActiveBindingSource.DataSource = EnumActive.List;
				this.enumItemTypeBindingSource.DataSource = EnumItemType.List;
				// The designer sets ItemType to null, so it is given the enum type only here at
				// runtime.
				comboBox5.ItemType = typeof(EnumItemType);

				this._SearchCriteria = criteria;
				dlgSearchItemSearchCriteriaBindingSource.DataSource = this._SearchCriteria;
			}

			// Must run after InitializeComponent, because the hiders take the controls it creates.
			InitializeControlHiders();
		}

		private void InitializeControlHiders()
		{
			hider1 = new ControlHider(
				new Control[]
					{
						lblCustom1,
						lblCustom2,
						lblCustom3,
						lblCustom4,
						lblCustom5,
						lblCustom6,
						lblCustom7,
						lblCustom8,
						lblCustom9,
						lblCustom10,
					}, this);

			hider2 = new ControlHider(
				new Control[]
					{
						ctrlCustom1,
						ctrlCustom2,
						ctrlCustom3,
						ctrlCustom4,
						ctrlCustom5,
						ctrlCustom6,
						ctrlCustom7,
						ctrlCustom8,
						ctrlCustom9,
						ctrlCustom10,
					}
				, null);

			ShowHideBoxes();
		}

		private void ShowHideBoxes()
		{
			// Entry i applies to custom field i+1 and must stay in the same order as the controls
			// in both hider arrays.
			bool[] hideTestArray = new bool[]
				{
					CustomFields.Instance.ProductCustom1,
					CustomFields.Instance.ProductCustom2,
					CustomFields.Instance.ProductCustom3,
					CustomFields.Instance.ProductCustom4,
					CustomFields.Instance.ProductCustom5,
					CustomFields.Instance.ProductCustom6,
					CustomFields.Instance.ProductCustom7,
					CustomFields.Instance.ProductCustom8,
					CustomFields.Instance.ProductCustom9,
					CustomFields.Instance.ProductCustom10
				};

			// set custom field names
			lblCustom1.Text = CustomFields.Instance.ProductCustomName1;
			lblCustom2.Text = CustomFields.Instance.ProductCustomName2;
			lblCustom3.Text = CustomFields.Instance.ProductCustomName3;
			lblCustom4.Text = CustomFields.Instance.ProductCustomName4;
			lblCustom5.Text = CustomFields.Instance.ProductCustomName5;
			lblCustom6.Text = CustomFields.Instance.ProductCustomName6;
			lblCustom7.Text = CustomFields.Instance.ProductCustomName7;
			lblCustom8.Text = CustomFields.Instance.ProductCustomName8;
			lblCustom9.Text = CustomFields.Instance.ProductCustomName9;
			lblCustom10.Text = CustomFields.Instance.ProductCustomName10;

			// The same flags go to the labels and the text boxes, so each label shares the
			// visibility of its box.
			this.hider1.ShowHideControls(hideTestArray);
			this.hider2.ShowHideControls(hideTestArray);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The category list is refreshed on every load, after the base Load handlers run.
			this.RefreshEntityComboBoxes();
		}

		private void RefreshEntityComboBoxes()
		{
			this.ctrlCategory1.RefreshDataSource();
		}

		#endregion

		#region Events

		private void bttnSearch_Click(object sender, EventArgs e)
		{
			// _SearchCriteria is left as edited, so the caller reads the user's input from
			// SearchCriteria.
			Close();
		}

		private void bttnCancel_Click(object sender, EventArgs e)
		{
			// A null criteria tells the caller the search was cancelled. The button's DialogResult
			// is also Cancel.
			this._SearchCriteria = null;
			Close();
		}

		/// <summary>
		/// Closing from the title bar or with Alt+F4 is reported as a cancel, like the Cancel button.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// 0x0112 is WM_SYSCOMMAND. Windows uses the low four bits of wParam internally, so
			// they are masked off before comparing with SC_CLOSE (0xF060).
			if (m.Msg == 0x0112 && ((int)m.WParam & 0xFFF0) == 0xF060)
			{
				this._SearchCriteria = null;
			}
			// The message is still passed on, so the window closes as usual after the criteria is
			// cleared.
			base.WndProc(ref m);
		}

		private void bttnReset_Click(object sender, EventArgs e)
		{
			// Guards the case of a form built without data sources, or one whose criteria was
			// already cleared by a cancel.
			if (this._SearchCriteria == null)
			{
				return;
			}
			this._SearchCriteria.ResetSearchCriteria();
			// The object stays the same instance, so the bound controls are told to read every
			// value again. The false argument means the property set did not change.
			this.dlgSearchItemSearchCriteriaBindingSource.ResetBindings(false);
		}
		#endregion


		#region Dispose

		/// <summary>
		/// The components container owns the binding sources and the tip provider, so disposing it
		/// releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSearchProduct));
			this.dlgSearchItemSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.enumActiveBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.enumItemTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.lblCustom10 = new System.Windows.Forms.Label();
			this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom9 = new System.Windows.Forms.Label();
			this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom8 = new System.Windows.Forms.Label();
			this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom7 = new System.Windows.Forms.Label();
			this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom6 = new System.Windows.Forms.Label();
			this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom5 = new System.Windows.Forms.Label();
			this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom4 = new System.Windows.Forms.Label();
			this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom3 = new System.Windows.Forms.Label();
			this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom2 = new System.Windows.Forms.Label();
			this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.lblCustom1 = new System.Windows.Forms.Label();
			this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCategory1 = new Renrenex.Rapid.Base.CtrlCategory();
			this.comboBox2 = new Renrenex.Rapid.Base.CtrlStyledComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox5 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCurrency4 = new Renrenex.Rapid.Base.CtrlCurrency();
			this.ctrlCurrency1 = new Renrenex.Rapid.Base.CtrlCurrency();
			this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.bttnReset = new Renrenex.Rapid.Base.CtrlStyledButton();
			this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
			this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
			this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dlgSearchItemSearchCriteriaBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enumActiveBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).BeginInit();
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
			this.SuspendLayout();
			// 
			// dlgSearchItemSearchCriteriaBindingSource
			// 
			this.dlgSearchItemSearchCriteriaBindingSource.DataSource = typeof(Renrenex.Rapid.Module.DlgSearchProduct_SearchCriteria);
			// 
			// enumActiveBindingSource
			// 
			this.enumActiveBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumActive);
			// 
			// enumItemTypeBindingSource
			// 
			this.enumItemTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Module.EnumItemType);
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
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel3);
			this.splitContainer1.Panel1MinSize = 32;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(385, 471);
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
			this.ctrlCustomPanel3.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel_CornerCurveMode.TopLeftTopRightCurved;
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
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label5.Location = new System.Drawing.Point(116, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "Products";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel4);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel2);
			this.splitContainer2.Panel2MinSize = 32;
			this.splitContainer2.Size = new System.Drawing.Size(385, 438);
			this.splitContainer2.SplitterDistance = 405;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 0;
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.Gray;
			this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom10);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom10);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom9);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom9);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom8);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom8);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom7);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom7);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom6);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom6);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom5);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom5);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom4);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom4);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom3);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom3);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom2);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom2);
			this.ctrlCustomPanel4.Controls.Add(this.lblCustom1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom1);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCategory1);
			this.ctrlCustomPanel4.Controls.Add(this.comboBox2);
			this.ctrlCustomPanel4.Controls.Add(this.label2);
			this.ctrlCustomPanel4.Controls.Add(this.comboBox5);
			this.ctrlCustomPanel4.Controls.Add(this.label24);
			this.ctrlCustomPanel4.Controls.Add(this.label23);
			this.ctrlCustomPanel4.Controls.Add(this.label3);
			this.ctrlCustomPanel4.Controls.Add(this.textBox2);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency4);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrency1);
			this.ctrlCustomPanel4.Controls.Add(this.textBox1);
			this.ctrlCustomPanel4.Controls.Add(this.label12);
			this.ctrlCustomPanel4.Controls.Add(this.label11);
			this.ctrlCustomPanel4.Controls.Add(this.label6);
			this.ctrlCustomPanel4.Controls.Add(this.label1);
			this.ctrlCustomPanel4.Curvature = 3;
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(385, 405);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 0;
			// 
			// lblCustom10
			// 
			this.lblCustom10.AutoSize = true;
			this.lblCustom10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom10.Location = new System.Drawing.Point(16, 379);
			this.lblCustom10.Name = "lblCustom10";
			this.lblCustom10.Size = new System.Drawing.Size(67, 13);
			this.lblCustom10.TabIndex = 148;
			this.lblCustom10.Text = "Custom Field";
			// 
			// ctrlCustom10
			// 
			this.ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom10.ConvertEnterToTab = true;
			this.ctrlCustom10.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom10", true));
			this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom10", true));
			this.ctrlCustom10.Location = new System.Drawing.Point(148, 375);
			this.ctrlCustom10.Name = "ctrlCustom10";
			this.ctrlCustom10.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom10.TabIndex = 16;
			// 
			// lblCustom9
			// 
			this.lblCustom9.AutoSize = true;
			this.lblCustom9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom9.Location = new System.Drawing.Point(16, 355);
			this.lblCustom9.Name = "lblCustom9";
			this.lblCustom9.Size = new System.Drawing.Size(67, 13);
			this.lblCustom9.TabIndex = 146;
			this.lblCustom9.Text = "Custom Field";
			// 
			// ctrlCustom9
			// 
			this.ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom9.ConvertEnterToTab = true;
			this.ctrlCustom9.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom9", true));
			this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom9", true));
			this.ctrlCustom9.Location = new System.Drawing.Point(148, 351);
			this.ctrlCustom9.Name = "ctrlCustom9";
			this.ctrlCustom9.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom9.TabIndex = 15;
			// 
			// lblCustom8
			// 
			this.lblCustom8.AutoSize = true;
			this.lblCustom8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom8.Location = new System.Drawing.Point(16, 331);
			this.lblCustom8.Name = "lblCustom8";
			this.lblCustom8.Size = new System.Drawing.Size(67, 13);
			this.lblCustom8.TabIndex = 144;
			this.lblCustom8.Text = "Custom Field";
			// 
			// ctrlCustom8
			// 
			this.ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom8.ConvertEnterToTab = true;
			this.ctrlCustom8.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom8", true));
			this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom8", true));
			this.ctrlCustom8.Location = new System.Drawing.Point(148, 327);
			this.ctrlCustom8.Name = "ctrlCustom8";
			this.ctrlCustom8.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom8.TabIndex = 14;
			// 
			// lblCustom7
			// 
			this.lblCustom7.AutoSize = true;
			this.lblCustom7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom7.Location = new System.Drawing.Point(16, 307);
			this.lblCustom7.Name = "lblCustom7";
			this.lblCustom7.Size = new System.Drawing.Size(67, 13);
			this.lblCustom7.TabIndex = 142;
			this.lblCustom7.Text = "Custom Field";
			// 
			// ctrlCustom7
			// 
			this.ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom7.ConvertEnterToTab = true;
			this.ctrlCustom7.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom7", true));
			this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom7", true));
			this.ctrlCustom7.Location = new System.Drawing.Point(148, 303);
			this.ctrlCustom7.Name = "ctrlCustom7";
			this.ctrlCustom7.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom7.TabIndex = 13;
			// 
			// lblCustom6
			// 
			this.lblCustom6.AutoSize = true;
			this.lblCustom6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom6.Location = new System.Drawing.Point(16, 283);
			this.lblCustom6.Name = "lblCustom6";
			this.lblCustom6.Size = new System.Drawing.Size(67, 13);
			this.lblCustom6.TabIndex = 140;
			this.lblCustom6.Text = "Custom Field";
			// 
			// ctrlCustom6
			// 
			this.ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom6.ConvertEnterToTab = true;
			this.ctrlCustom6.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom6", true));
			this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom6", true));
			this.ctrlCustom6.Location = new System.Drawing.Point(148, 279);
			this.ctrlCustom6.Name = "ctrlCustom6";
			this.ctrlCustom6.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom6.TabIndex = 12;
			// 
			// lblCustom5
			// 
			this.lblCustom5.AutoSize = true;
			this.lblCustom5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom5.Location = new System.Drawing.Point(16, 259);
			this.lblCustom5.Name = "lblCustom5";
			this.lblCustom5.Size = new System.Drawing.Size(67, 13);
			this.lblCustom5.TabIndex = 138;
			this.lblCustom5.Text = "Custom Field";
			// 
			// ctrlCustom5
			// 
			this.ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom5.ConvertEnterToTab = true;
			this.ctrlCustom5.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom5", true));
			this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom5", true));
			this.ctrlCustom5.Location = new System.Drawing.Point(148, 255);
			this.ctrlCustom5.Name = "ctrlCustom5";
			this.ctrlCustom5.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom5.TabIndex = 11;
			// 
			// lblCustom4
			// 
			this.lblCustom4.AutoSize = true;
			this.lblCustom4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom4.Location = new System.Drawing.Point(16, 235);
			this.lblCustom4.Name = "lblCustom4";
			this.lblCustom4.Size = new System.Drawing.Size(67, 13);
			this.lblCustom4.TabIndex = 136;
			this.lblCustom4.Text = "Custom Field";
			// 
			// ctrlCustom4
			// 
			this.ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom4.ConvertEnterToTab = true;
			this.ctrlCustom4.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom4", true));
			this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom4", true));
			this.ctrlCustom4.Location = new System.Drawing.Point(148, 231);
			this.ctrlCustom4.Name = "ctrlCustom4";
			this.ctrlCustom4.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom4.TabIndex = 10;
			// 
			// lblCustom3
			// 
			this.lblCustom3.AutoSize = true;
			this.lblCustom3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom3.Location = new System.Drawing.Point(16, 211);
			this.lblCustom3.Name = "lblCustom3";
			this.lblCustom3.Size = new System.Drawing.Size(67, 13);
			this.lblCustom3.TabIndex = 134;
			this.lblCustom3.Text = "Custom Field";
			// 
			// ctrlCustom3
			// 
			this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom3.ConvertEnterToTab = true;
			this.ctrlCustom3.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom3", true));
			this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom3", true));
			this.ctrlCustom3.Location = new System.Drawing.Point(148, 207);
			this.ctrlCustom3.Name = "ctrlCustom3";
			this.ctrlCustom3.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom3.TabIndex = 9;
			// 
			// lblCustom2
			// 
			this.lblCustom2.AutoSize = true;
			this.lblCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom2.Location = new System.Drawing.Point(16, 187);
			this.lblCustom2.Name = "lblCustom2";
			this.lblCustom2.Size = new System.Drawing.Size(67, 13);
			this.lblCustom2.TabIndex = 132;
			this.lblCustom2.Text = "Custom Field";
			// 
			// ctrlCustom2
			// 
			this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom2.ConvertEnterToTab = true;
			this.ctrlCustom2.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom2", true));
			this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom2", true));
			this.ctrlCustom2.Location = new System.Drawing.Point(148, 183);
			this.ctrlCustom2.Name = "ctrlCustom2";
			this.ctrlCustom2.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom2.TabIndex = 8;
			// 
			// lblCustom1
			// 
			this.lblCustom1.AutoSize = true;
			this.lblCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.lblCustom1.Location = new System.Drawing.Point(16, 163);
			this.lblCustom1.Name = "lblCustom1";
			this.lblCustom1.Size = new System.Drawing.Size(67, 13);
			this.lblCustom1.TabIndex = 130;
			this.lblCustom1.Text = "Custom Field";
			// 
			// ctrlCustom1
			// 
			this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustom1.ConvertEnterToTab = true;
			this.ctrlCustom1.ConvertEnterToTabForDialogs = false;
			this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Custom1", true));
			this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCustom1", true));
			this.ctrlCustom1.Location = new System.Drawing.Point(148, 159);
			this.ctrlCustom1.Name = "ctrlCustom1";
			this.ctrlCustom1.Size = new System.Drawing.Size(215, 20);
			this.ctrlCustom1.TabIndex = 7;
			// 
			// ctrlCategory1
			// 
			this.ctrlCategory1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCategory1.ChoosingForProduct = false;
			this.ctrlCategory1.ConvertEnterToTabForDialogs = false;
			this.ctrlCategory1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dlgSearchItemSearchCriteriaBindingSource, "CategoryId", true));
			this.ctrlCategory1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableCategoryId", true));
			this.ctrlCategory1.DisplayAllForNull = false;
			this.ctrlCategory1.DisplayMember = "NameWithDepth";
			this.ctrlCategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlCategory1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlCategory1.FormattingEnabled = true;
			this.ctrlCategory1.HasAddNew = false;
			this.ctrlCategory1.Location = new System.Drawing.Point(148, 111);
			this.ctrlCategory1.Name = "ctrlCategory1";
			this.ctrlCategory1.Nullable = true;
			this.ctrlCategory1.Size = new System.Drawing.Size(215, 21);
			this.ctrlCategory1.TabIndex = 4;
			this.ctrlCategory1.ValueMember = "CategoryId";
			// 
			// comboBox2
			// 
			this.comboBox2.BorderColor = System.Drawing.Color.LightGray;
			this.comboBox2.ConvertEnterToTabForDialogs = false;
			this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dlgSearchItemSearchCriteriaBindingSource, "Show", true));
			this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableShow", true));
			this.comboBox2.DataSource = this.enumActiveBindingSource;
			this.comboBox2.DisplayMember = "DisplayText";
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(148, 15);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(215, 21);
			this.comboBox2.TabIndex = 0;
			this.comboBox2.ValueMember = "Value";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label2.Location = new System.Drawing.Point(16, 115);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 128;
			this.label2.Text = "Category";
			visualTip1.Text = "Search by the category of the product.";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip1);
			// 
			// comboBox5
			// 
			this.comboBox5.BorderColor = System.Drawing.Color.LightGray;
			this.comboBox5.ConvertEnterToTabForDialogs = false;
			this.comboBox5.CustomNullDisplay = "All";
			this.comboBox5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dlgSearchItemSearchCriteriaBindingSource, "ItemType", true));
			this.comboBox5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableItemType", true));
			this.comboBox5.DataSource = this.enumItemTypeBindingSource;
			this.comboBox5.DisplayMember = "DisplayText";
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox5.FormattingEnabled = true;
			this.comboBox5.ItemType = null;
			this.comboBox5.ItemTypeUniqueList = true;
			this.comboBox5.Location = new System.Drawing.Point(148, 87);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Nullable = true;
			this.comboBox5.SelectedNullableIntValue = null;
			this.comboBox5.Size = new System.Drawing.Size(215, 21);
			this.comboBox5.TabIndex = 3;
			this.comboBox5.UseCustomNullDisplay = true;
			this.comboBox5.ValueMember = "Value";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label24.Location = new System.Drawing.Point(16, 91);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(31, 13);
			this.label24.TabIndex = 126;
			this.label24.Text = "Type";
			visualTip2.Text = "Search by the type of the product.";
			this.visualTipProvider1.SetVisualTip(this.label24, visualTip2);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label23.Location = new System.Drawing.Point(16, 19);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(34, 13);
			this.label23.TabIndex = 124;
			this.label23.Text = "Show";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label3.Location = new System.Drawing.Point(16, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 102;
			this.label3.Text = "Description";
			visualTip3.Text = "Search by the description of the product.";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip3);
			// 
			// textBox2
			// 
			this.textBox2.BorderColor = System.Drawing.Color.LightGray;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox2.ConvertEnterToTab = true;
			this.textBox2.ConvertEnterToTabForDialogs = false;
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Description", true));
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableDescription", true));
			this.textBox2.Location = new System.Drawing.Point(148, 63);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(215, 20);
			this.textBox2.TabIndex = 2;
			// 
			// ctrlCurrency4
			// 
			this.ctrlCurrency4.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency4.ConvertEnterToTab = true;
			this.ctrlCurrency4.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency4.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchItemSearchCriteriaBindingSource, "DefaultPriceTo", true));
			this.ctrlCurrency4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableDefaultPriceTo", true));
			this.ctrlCurrency4.EditingCellFormattedValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ctrlCurrency4.EditingCellValueChanged = true;
			this.ctrlCurrency4.Location = new System.Drawing.Point(278, 135);
			this.ctrlCurrency4.Name = "ctrlCurrency4";
			this.ctrlCurrency4.Nullable = true;
			this.ctrlCurrency4.NullableValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ctrlCurrency4.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency4.TabIndex = 6;
			this.ctrlCurrency4.Text = "0";
			this.ctrlCurrency4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// ctrlCurrency1
			// 
			this.ctrlCurrency1.BackColor = System.Drawing.Color.White;
			this.ctrlCurrency1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCurrency1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCurrency1.ConvertEnterToTab = true;
			this.ctrlCurrency1.ConvertEnterToTabForDialogs = false;
			this.ctrlCurrency1.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.dlgSearchItemSearchCriteriaBindingSource, "DefaultPriceFrom", true));
			this.ctrlCurrency1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableDefaultPriceFrom", true));
			this.ctrlCurrency1.EditingCellFormattedValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ctrlCurrency1.EditingCellValueChanged = true;
			this.ctrlCurrency1.Location = new System.Drawing.Point(148, 135);
			this.ctrlCurrency1.Name = "ctrlCurrency1";
			this.ctrlCurrency1.Nullable = true;
			this.ctrlCurrency1.NullableValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ctrlCurrency1.Size = new System.Drawing.Size(85, 20);
			this.ctrlCurrency1.TabIndex = 5;
			this.ctrlCurrency1.Text = "0";
			this.ctrlCurrency1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ctrlCurrency1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// textBox1
			// 
			this.textBox1.BorderColor = System.Drawing.Color.LightGray;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.ConvertEnterToTab = true;
			this.textBox1.ConvertEnterToTabForDialogs = false;
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchItemSearchCriteriaBindingSource, "Name", true));
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchItemSearchCriteriaBindingSource, "EnableName", true));
			this.textBox1.Location = new System.Drawing.Point(148, 39);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(215, 20);
			this.textBox1.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label12.ForeColor = System.Drawing.Color.Gray;
			this.label12.Location = new System.Drawing.Point(117, 142);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(27, 13);
			this.label12.TabIndex = 94;
			this.label12.Text = "from";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label11.ForeColor = System.Drawing.Color.Gray;
			this.label11.Location = new System.Drawing.Point(259, 142);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 13);
			this.label11.TabIndex = 93;
			this.label11.Text = "to";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label6.Location = new System.Drawing.Point(16, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Price";
			visualTip4.Text = "Search by price range of the product.";
			this.visualTipProvider1.SetVisualTip(this.label6, visualTip4);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label1.Location = new System.Drawing.Point(16, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 13);
			this.label1.TabIndex = 89;
			this.label1.Text = "Item Name/Code";
			visualTip5.Text = "Search by the name of the product.";
			this.visualTipProvider1.SetVisualTip(this.label1, visualTip5);
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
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
			this.bttnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.bttnReset.Dock = System.Windows.Forms.DockStyle.Left;
			this.bttnReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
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
			this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.bttnSearch.Dock = System.Windows.Forms.DockStyle.Right;
			this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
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
			this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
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
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(138)))), ((int)(((byte)(195)))));
			this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
			this.ctrlCustomPanel1.Curvature = 3;
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(4, 4);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(393, 479);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 6;
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.9D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(212)))), ((int)(((byte)(240)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Panel;
			// 
			// DlgSearchProduct
			// 
			this.AcceptButton = this.bttnSearch;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(142)))));
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(401, 487);
			this.Controls.Add(this.ctrlCustomPanel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DlgSearchProduct";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TransparencyKey = System.Drawing.Color.WhiteSmoke;
			((System.ComponentModel.ISupportInitialize)(this.dlgSearchItemSearchCriteriaBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enumActiveBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).EndInit();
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
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.BindingSource dlgSearchItemSearchCriteriaBindingSource;
		private System.Windows.Forms.BindingSource enumActiveBindingSource;
		private System.Windows.Forms.BindingSource enumItemTypeBindingSource;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
		private Renrenex.Rapid.Base.CtrlCategory ctrlCategory1;
		private Renrenex.Rapid.Base.CtrlStyledComboBox comboBox2;
		private System.Windows.Forms.Label label2;
		private Renrenex.Rapid.Base.CtrlNullableComboBox comboBox5;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label3;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
		private Renrenex.Rapid.Base.CtrlCurrency ctrlCurrency4;
		private Renrenex.Rapid.Base.CtrlCurrency ctrlCurrency1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnReset;
		private System.Windows.Forms.Label lblCustom3;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
		private System.Windows.Forms.Label lblCustom2;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
		private System.Windows.Forms.Label lblCustom1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
		private System.Windows.Forms.Label lblCustom10;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
		private System.Windows.Forms.Label lblCustom9;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
		private System.Windows.Forms.Label lblCustom8;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
		private System.Windows.Forms.Label lblCustom7;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
		private System.Windows.Forms.Label lblCustom6;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
		private System.Windows.Forms.Label lblCustom5;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
		private System.Windows.Forms.Label lblCustom4;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;

		#endregion

		#region IDlgSearch Members

		/// <summary>
		/// Explicit interface member that passes on to Form.Close, so callers holding only
		/// IDlgSearch can close the dialog.
		/// </summary>
		void IDlgSearch.Close()
		{
			this.Close();
		}

		#endregion
	}
}
