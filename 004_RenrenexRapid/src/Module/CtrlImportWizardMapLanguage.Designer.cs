using Inlite.ClearImpexFramework;
namespace Renrenex.Rapid.Module
{
    partial class CtrlImportWizardMapLanguage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlLanguage = new Renrenex.Rapid.Base.CtrlDropdownHostLanguage();
            this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.impExpMappingLanguageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_custom = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_default = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_language = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.languageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlCustomPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingLanguageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlLanguage);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlCustomPanel6);
            this.ctrlCustomPanel5.Controls.Add(this.label6);
            this.ctrlCustomPanel5.Controls.Add(this.lbl_language);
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
            // ctrlLanguage
            // 
            this.ctrlLanguage.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLanguage.EditingControlDataGridView = null;
            this.ctrlLanguage.EditingControlFormattedValue = "";
            this.ctrlLanguage.EditingControlRowIndex = 0;
            this.ctrlLanguage.EditingControlValueChanged = true;
            this.ctrlLanguage.HorizontalOffset = -1;
            this.ctrlLanguage.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostLanguage.RelatedItemSource.DataGridViewDataBoundObject;
            this.ctrlLanguage.ItemSourceProperty = "Value";
            this.ctrlLanguage.Location = new System.Drawing.Point(178, 70);
            this.ctrlLanguage.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlLanguage.Name = "ctrlLanguage";
            this.ctrlLanguage.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlLanguage.ShowDropdownOnEntry = false;
            this.ctrlLanguage.Size = new System.Drawing.Size(165, 21);
            this.ctrlLanguage.TabIndex = 0;
            this.ctrlLanguage.TextColor = System.Drawing.SystemColors.WindowText;
            this.ctrlLanguage.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLanguage.Value = "";
            this.ctrlLanguage.VerticalOffset = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlLanguage, visualTip3);
            // 
            // ctrlCustomPanel6
            // 
            this.ctrlCustomPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCustomPanel6.AutoScroll = true;
            this.ctrlCustomPanel6.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel6.Controls.Add(this.label1);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox3);
            this.ctrlCustomPanel6.Controls.Add(this.lbl_custom);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox2);
            this.ctrlCustomPanel6.Controls.Add(this.lbl_default);
            this.ctrlCustomPanel6.Location = new System.Drawing.Point(23, 167);
            this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
            this.ctrlCustomPanel6.Size = new System.Drawing.Size(350, 123);
            this.ctrlCustomPanel6.StickyParent = null;
            this.ctrlCustomPanel6.TabIndex = 220;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel6, visualTip4);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.label1.Location = new System.Drawing.Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 21);
            this.label1.TabIndex = 265;
            this.label1.Text = "Text && Labels";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip5);
            // 
            // ctrlNullableComboBox3
            // 
            this.ctrlNullableComboBox3.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox3.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingLanguageBindingSource, "CustomValueHeaderIndex", true));
            this.ctrlNullableComboBox3.DataSource = this.bindingSource3;
            this.ctrlNullableComboBox3.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox3.FormattingEnabled = true;
            this.ctrlNullableComboBox3.ItemType = null;
            this.ctrlNullableComboBox3.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox3.Location = new System.Drawing.Point(155, 81);
            this.ctrlNullableComboBox3.Name = "ctrlNullableComboBox3";
            this.ctrlNullableComboBox3.Nullable = false;
            this.ctrlNullableComboBox3.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox3.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox3.SeparatorMargin = 1;
            this.ctrlNullableComboBox3.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox3.SeparatorWidth = 1;
            this.ctrlNullableComboBox3.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox3.TabIndex = 1;
            this.ctrlNullableComboBox3.ValueMember = "ImportIndex";
            visualTip6.Text = "This is the text/label that you prefer to display.";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox3, visualTip6);
            // 
            // impExpMappingLanguageBindingSource
            // 
            this.impExpMappingLanguageBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ImpExpMappingLanguageResource);
            // 
            // bindingSource3
            // 
            this.bindingSource3.DataSource = typeof(Inlite.ClearImpexFramework.CSVParseResult.CSVFieldMapping);
            // 
            // lbl_custom
            // 
            this.lbl_custom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_custom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_custom.Location = new System.Drawing.Point(15, 85);
            this.lbl_custom.Name = "lbl_custom";
            this.lbl_custom.Size = new System.Drawing.Size(135, 15);
            this.lbl_custom.TabIndex = 264;
            this.lbl_custom.Text = "Custom Text/Label";
            this.visualTipProvider1.SetVisualTip(this.lbl_custom, visualTip6);
            // 
            // ctrlNullableComboBox2
            // 
            this.ctrlNullableComboBox2.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingLanguageBindingSource, "DefaultValueHeaderIndex", true));
            this.ctrlNullableComboBox2.DataSource = this.bindingSource2;
            this.ctrlNullableComboBox2.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox2.FormattingEnabled = true;
            this.ctrlNullableComboBox2.ItemType = null;
            this.ctrlNullableComboBox2.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox2.Location = new System.Drawing.Point(155, 54);
            this.ctrlNullableComboBox2.Name = "ctrlNullableComboBox2";
            this.ctrlNullableComboBox2.Nullable = false;
            this.ctrlNullableComboBox2.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox2.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox2.SeparatorMargin = 1;
            this.ctrlNullableComboBox2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox2.SeparatorWidth = 1;
            this.ctrlNullableComboBox2.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox2.TabIndex = 0;
            this.ctrlNullableComboBox2.ValueMember = "ImportIndex";
            visualTip7.Text = "This is the default text/label in English.";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox2, visualTip7);
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(Inlite.ClearImpexFramework.CSVParseResult.CSVFieldMapping);
            // 
            // lbl_default
            // 
            this.lbl_default.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_default.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_default.Location = new System.Drawing.Point(15, 58);
            this.lbl_default.Name = "lbl_default";
            this.lbl_default.Size = new System.Drawing.Size(135, 15);
            this.lbl_default.TabIndex = 213;
            this.lbl_default.Text = "Default Text/Label";
            this.visualTipProvider1.SetVisualTip(this.lbl_default, visualTip7);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(20, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(402, 32);
            this.label6.TabIndex = 219;
            this.label6.Text = "Please choose the corresponding column for each field, or leave it blank.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip8);
            // 
            // lbl_language
            // 
            this.lbl_language.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_language.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lbl_language.Location = new System.Drawing.Point(38, 72);
            this.lbl_language.Name = "lbl_language";
            this.lbl_language.Size = new System.Drawing.Size(135, 15);
            this.lbl_language.TabIndex = 217;
            this.lbl_language.Text = "Import Language";
            visualTip9.Text = "This is the language of the custom text/labels.";
            this.visualTipProvider1.SetVisualTip(this.lbl_language, visualTip9);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.label9.Location = new System.Drawing.Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(392, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Import Data - Language";
            this.visualTipProvider1.SetVisualTip(this.label9, visualTip10);
            // 
            // languageBindingSource
            // 
            this.languageBindingSource.DataSource = typeof(Renrenex.Rapid.Module.LanguageCacheObject);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Small;
            // 
            // CtrlImportWizardMapLanguage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel5);
            this.Name = "CtrlImportWizardMapLanguage";
            this.Size = new System.Drawing.Size(484, 532);
            this.visualTipProvider1.SetVisualTip(this, visualTip11);
            this.ctrlCustomPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingLanguageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource impExpMappingLanguageBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource3;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private System.Windows.Forms.Label lbl_language;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox3;
        private System.Windows.Forms.Label lbl_custom;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox2;
        private System.Windows.Forms.Label lbl_default;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource languageBindingSource;
        private Renrenex.Rapid.Base.CtrlDropdownHostLanguage ctrlLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
