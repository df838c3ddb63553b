/*
 * A wizard page that lets the user pick which CSV column supplies each of three bill-of-materials
 * fields: finished product, component item and component quantity. The constructor pairs each
 * nullable combo box with its own binding source and sets its item type. InitMappings must run
 * before GetMapping. It loads the parsed column list into all three sources and binds a fresh
 * ImpExpMappingBom, whose header-index properties follow each combo's SelectedValue. GetMapping
 * commits pending selections and returns that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Set CSV field mappings for a BOM data import.
	/// </summary>
	public class CtrlImportWizardMapBom :
		System.Windows.Forms.UserControl, ICtrlImportWizardMap
	{
		/// <summary>
		/// Stays null until InitMappings runs, so GetMapping returns null if it is called earlier.
		/// </summary>
		private ImpExpMappingBom mapping;


		private System.ComponentModel.IContainer components;
		private Base.CtrlCustomPanel ctrlCustomPanel5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private Base.CtrlNullableComboBox ctrlStyledComboBox2;
		private Base.CtrlNullableComboBox ctrlStyledComboBox1;
		private BindingSource impExpMappingBomBindingSource;
		private BindingSource bindingSource2;
		private BindingSource bindingSource1;
		private Base.CtrlNullableComboBox ctrlNullableComboBox1;
		private System.Windows.Forms.BindingSource bindingSource3;
		private Base.TooltipBase visualTipProvider1;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Keep this order in step with GetBindingSources, because the designer pairs
		/// ctrlStyledComboBox1 with bindingSource1, and so on.
		/// </summary>
		private Base.CtrlNullableComboBox[] GetComboBoxes()
		{
			return
				new Base.CtrlNullableComboBox[]
					{ ctrlStyledComboBox1, ctrlStyledComboBox2, ctrlNullableComboBox1 };
		}

		private BindingSource[] GetBindingSources()
		{
			return new BindingSource[]
				{ bindingSource1, bindingSource2, bindingSource3 };
		}

		public CtrlImportWizardMapBom()
		{
			InitializeComponent();

			FmImportWizard.SetBindingSources( this.GetComboBoxes(), this.GetBindingSources() );

			Base.CtrlNullableComboBox.FlushCachedType( typeof( CSVParseResult.CSVFieldMapping ) );
			foreach ( Base.CtrlNullableComboBox comboBox in this.GetComboBoxes() )
			{
				comboBox.ItemType = typeof( CSVParseResult.CSVFieldMapping );
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			}

			Renrenex.Rapid.Base.UILanguage.RegisterAndUpdateAll( this );
		}

		public void InitMappings( ImpExpManager.ImportResultCSV importResult )
		{
			mapping = new ImpExpMappingBom();

			foreach( BindingSource src in this.GetBindingSources() )
			{
				// All three sources share one Mappings list. Separate BindingSource objects give
				// each combo its own current item, so one combo's choice does not move the others.
				src.DataSource = importResult.ParseResult.Mappings;
			}

			foreach( Base.CtrlNullableComboBox comboBox in this.GetComboBoxes() )
			{
				comboBox.RefreshDataSource();
			}

			mapping.FetchMappings( importResult.ParseResult );

			// Clearing the data source before the new object is assigned makes the bound combos
			// re-read their selected values from the new mapping.
			impExpMappingBomBindingSource.DataSource = null;
			impExpMappingBomBindingSource.DataSource = mapping;
		}

		#region Components Designer generated code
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
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.impExpMappingBomBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.ctrlNullableComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlStyledComboBox2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlStyledComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
			this.ctrlCustomPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.ctrlCustomPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.impExpMappingBomBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.DarkGray;
			this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlCustomPanel6);
			this.ctrlCustomPanel5.Controls.Add(this.label1);
			this.ctrlCustomPanel5.Controls.Add(this.label9);
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(484, 532);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel5, visualTip1);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_importdata;
			this.pictureBox1.Location = new System.Drawing.Point(15, 15);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 393;
			this.pictureBox1.TabStop = false;
			this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip2);
			// 
			// ctrlCustomPanel6
			// 
			this.ctrlCustomPanel6.AutoScroll = true;
			this.ctrlCustomPanel6.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel6.Controls.Add(this.label31);
			this.ctrlCustomPanel6.Controls.Add(this.label30);
			this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox1);
			this.ctrlCustomPanel6.Controls.Add(this.ctrlStyledComboBox2);
			this.ctrlCustomPanel6.Controls.Add(this.ctrlStyledComboBox1);
			this.ctrlCustomPanel6.Controls.Add(this.label2);
			this.ctrlCustomPanel6.Controls.Add(this.label4);
			this.ctrlCustomPanel6.Controls.Add(this.label3);
			this.ctrlCustomPanel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlCustomPanel6.Location = new System.Drawing.Point(18, 87);
			this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
			this.ctrlCustomPanel6.Size = new System.Drawing.Size(451, 423);
			this.ctrlCustomPanel6.StickyParent = null;
			this.ctrlCustomPanel6.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel6, visualTip3);
			// 
			// impExpMappingBomBindingSource
			// 
			this.impExpMappingBomBindingSource.DataSource = typeof(ImpExpMappingBom);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label31.Location = new System.Drawing.Point(11, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(132, 21);
			this.label31.TabIndex = 343;
			this.label31.Text = "Finished Product";
			this.visualTipProvider1.SetVisualTip(this.label31, visualTip4);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label30.Location = new System.Drawing.Point(11, 67);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(102, 21);
			this.label30.TabIndex = 342;
			this.label30.Text = "Components";
			this.visualTipProvider1.SetVisualTip(this.label30, visualTip5);
			// 
			// ctrlNullableComboBox1
			// 
			this.ctrlNullableComboBox1.AutoAdjustItemHeight = false;
			this.ctrlNullableComboBox1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlNullableComboBox1.ConvertEnterToTabForDialogs = false;
			this.ctrlNullableComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingBomBindingSource, "ComponentQuantityHeaderIndex", true));
			this.ctrlNullableComboBox1.DataSource = this.bindingSource3;
			this.ctrlNullableComboBox1.DisplayMember = "ImportHeader";
			this.ctrlNullableComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlNullableComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlNullableComboBox1.FormattingEnabled = true;
			this.ctrlNullableComboBox1.ItemType = null;
			this.ctrlNullableComboBox1.ItemTypeUniqueList = true;
			this.ctrlNullableComboBox1.Location = new System.Drawing.Point(129, 120);
			this.ctrlNullableComboBox1.Name = "ctrlNullableComboBox1";
			this.ctrlNullableComboBox1.Nullable = true;
			this.ctrlNullableComboBox1.SelectedNullableIntValue = null;
			this.ctrlNullableComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlNullableComboBox1.SeparatorMargin = 1;
			this.ctrlNullableComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlNullableComboBox1.SeparatorWidth = 1;
			this.ctrlNullableComboBox1.Size = new System.Drawing.Size(165, 22);
			this.ctrlNullableComboBox1.TabIndex = 2;
			this.ctrlNullableComboBox1.ValueMember = "ImportIndex";
			this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox1, visualTip6);
			// 
			// bindingSource3
			// 
			this.bindingSource3.DataSource = typeof(Inlite.ClearImpexFramework.CSVParseResult.CSVFieldMapping);
			// 
			// ctrlStyledComboBox2
			// 
			this.ctrlStyledComboBox2.AutoAdjustItemHeight = false;
			this.ctrlStyledComboBox2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledComboBox2.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledComboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingBomBindingSource, "ComponentProdIdHeaderIndex", true));
			this.ctrlStyledComboBox2.DataSource = this.bindingSource2;
			this.ctrlStyledComboBox2.DisplayMember = "ImportHeader";
			this.ctrlStyledComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlStyledComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlStyledComboBox2.FormattingEnabled = true;
			this.ctrlStyledComboBox2.ItemType = null;
			this.ctrlStyledComboBox2.ItemTypeUniqueList = true;
			this.ctrlStyledComboBox2.Location = new System.Drawing.Point(129, 93);
			this.ctrlStyledComboBox2.Name = "ctrlStyledComboBox2";
			this.ctrlStyledComboBox2.Nullable = true;
			this.ctrlStyledComboBox2.SelectedNullableIntValue = null;
			this.ctrlStyledComboBox2.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlStyledComboBox2.SeparatorMargin = 1;
			this.ctrlStyledComboBox2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlStyledComboBox2.SeparatorWidth = 1;
			this.ctrlStyledComboBox2.Size = new System.Drawing.Size(165, 22);
			this.ctrlStyledComboBox2.TabIndex = 1;
			this.ctrlStyledComboBox2.ValueMember = "ImportIndex";
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledComboBox2, visualTip7);
			// 
			// bindingSource2
			// 
			this.bindingSource2.DataSource = typeof(Inlite.ClearImpexFramework.CSVParseResult.CSVFieldMapping);
			// 
			// ctrlStyledComboBox1
			// 
			this.ctrlStyledComboBox1.AutoAdjustItemHeight = false;
			this.ctrlStyledComboBox1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledComboBox1.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingBomBindingSource, "FinishedProdIdHeaderIndex", true));
			this.ctrlStyledComboBox1.DataSource = this.bindingSource1;
			this.ctrlStyledComboBox1.DisplayMember = "ImportHeader";
			this.ctrlStyledComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlStyledComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlStyledComboBox1.FormattingEnabled = true;
			this.ctrlStyledComboBox1.ItemType = null;
			this.ctrlStyledComboBox1.ItemTypeUniqueList = true;
			this.ctrlStyledComboBox1.Location = new System.Drawing.Point(129, 34);
			this.ctrlStyledComboBox1.Name = "ctrlStyledComboBox1";
			this.ctrlStyledComboBox1.Nullable = true;
			this.ctrlStyledComboBox1.SelectedNullableIntValue = null;
			this.ctrlStyledComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlStyledComboBox1.SeparatorMargin = 1;
			this.ctrlStyledComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlStyledComboBox1.SeparatorWidth = 1;
			this.ctrlStyledComboBox1.Size = new System.Drawing.Size(165, 22);
			this.ctrlStyledComboBox1.TabIndex = 0;
			this.ctrlStyledComboBox1.ValueMember = "ImportIndex";
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledComboBox1, visualTip8);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Inlite.ClearImpexFramework.CSVParseResult.CSVFieldMapping);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label2.Location = new System.Drawing.Point(15, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 15);
			this.label2.TabIndex = 213;
			this.label2.Text = "Finished Product";
			visualTip12.Text = "This is the name or code of the finished item for this bill of materials.";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip12);
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label4.Location = new System.Drawing.Point(15, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 15);
			this.label4.TabIndex = 215;
			this.label4.Text = "Quantity";
			visualTip13.Text = "This is the quantity of the component that will be used to produce the finished " +
			"product.";
			this.visualTipProvider1.SetVisualTip(this.label4, visualTip13);
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label3.Location = new System.Drawing.Point(15, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 15);
			this.label3.TabIndex = 214;
			this.label3.Text = "Component Item";
			visualTip14.Text = "This is the component item that will be used up to produce the finished product." +
			"";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip14);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label1.Location = new System.Drawing.Point(18, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(451, 14);
			this.label1.TabIndex = 212;
			this.label1.Text = "Please choose the corresponding column for each field, or leave it blank.";
			this.visualTipProvider1.SetVisualTip(this.label1, visualTip15);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label9.Location = new System.Drawing.Point(50, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(419, 21);
			this.label9.TabIndex = 211;
			this.label9.Text = "Import Data - Bill of Materials";
			this.visualTipProvider1.SetVisualTip(this.label9, visualTip16);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.95;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.MacOS;
			// 
			// CtrlImportWizardMapBom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctrlCustomPanel5);
			this.Name = "CtrlImportWizardMapBom";
			this.Size = new System.Drawing.Size(484, 532);
			this.visualTipProvider1.SetVisualTip(this, visualTip17);
			this.ctrlCustomPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ctrlCustomPanel6.ResumeLayout(false);
			this.ctrlCustomPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.impExpMappingBomBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);

		}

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

		public IImpExpMapping GetMapping()
		{
			// Pushes any uncommitted combo selection into mapping's properties, so the returned
			// object reflects what is on screen.
			this.impExpMappingBomBindingSource.EndEdit();
			return mapping;
		}
		#endregion
	}
}
