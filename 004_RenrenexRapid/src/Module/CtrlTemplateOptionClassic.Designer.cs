namespace Renrenex.Rapid.Module
{
    partial class CtrlTemplateOptionClassic
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlFontChooser1 = new Renrenex.Rapid.Base.CtrlFontChooser();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxColorPicker1 = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxColorPicker2 = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxColorPicker3 = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.bttnPreview = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnReset = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.docTemplateOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.docTemplateOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Font";
            // 
            // ctrlFontChooser1
            // 
            this.ctrlFontChooser1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.docTemplateOptionsBindingSource, "FontFamily", true));
            this.ctrlFontChooser1.FormattingEnabled = true;
            this.ctrlFontChooser1.Location = new System.Drawing.Point(95, 4);
            this.ctrlFontChooser1.Name = "ctrlFontChooser1";
            this.ctrlFontChooser1.Size = new System.Drawing.Size(155, 21);
            this.ctrlFontChooser1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Font size";
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.docTemplateOptionsBindingSource, "FontSize", true));
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(95, 31);
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(50, 21);
            this.ctrlStyledTextBox1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Light text colour";
            // 
            // comboBoxColorPicker1
            // 
            this.comboBoxColorPicker1.DataBindings.Add(new System.Windows.Forms.Binding("Color", this.docTemplateOptionsBindingSource, "Font1Color", true));
            this.comboBoxColorPicker1.FormattingEnabled = true;
            this.comboBoxColorPicker1.Location = new System.Drawing.Point(95, 58);
            this.comboBoxColorPicker1.Name = "comboBoxColorPicker1";
            this.comboBoxColorPicker1.Size = new System.Drawing.Size(155, 21);
            this.comboBoxColorPicker1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Dark text colour";
            // 
            // comboBoxColorPicker2
            // 
            this.comboBoxColorPicker2.DataBindings.Add(new System.Windows.Forms.Binding("Color", this.docTemplateOptionsBindingSource, "Font2Color", true));
            this.comboBoxColorPicker2.FormattingEnabled = true;
            this.comboBoxColorPicker2.Location = new System.Drawing.Point(95, 85);
            this.comboBoxColorPicker2.Name = "comboBoxColorPicker2";
            this.comboBoxColorPicker2.Size = new System.Drawing.Size(155, 21);
            this.comboBoxColorPicker2.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Module colour";
            // 
            // comboBoxColorPicker3
            // 
            this.comboBoxColorPicker3.DataBindings.Add(new System.Windows.Forms.Binding("Color", this.docTemplateOptionsBindingSource, "Base1Color", true));
            this.comboBoxColorPicker3.FormattingEnabled = true;
            this.comboBoxColorPicker3.Location = new System.Drawing.Point(95, 112);
            this.comboBoxColorPicker3.Name = "comboBoxColorPicker3";
            this.comboBoxColorPicker3.Size = new System.Drawing.Size(155, 21);
            this.comboBoxColorPicker3.TabIndex = 9;
            // 
            // bttnPreview
            // 
            this.bttnPreview.Location = new System.Drawing.Point(95, 148);
            this.bttnPreview.Name = "bttnPreview";
            this.bttnPreview.Size = new System.Drawing.Size(75, 23);
            this.bttnPreview.TabIndex = 10;
            this.bttnPreview.Text = "&Preview";
            this.bttnPreview.UseVisualStyleBackColor = true;
            this.bttnPreview.Click += new System.EventHandler(this.bttnPreview_Click);
            // 
            // bttnReset
            // 
            this.bttnReset.Location = new System.Drawing.Point(175, 148);
            this.bttnReset.Name = "bttnReset";
            this.bttnReset.Size = new System.Drawing.Size(75, 23);
            this.bttnReset.TabIndex = 11;
            this.bttnReset.Text = "&Reset";
            this.bttnReset.UseVisualStyleBackColor = true;
            this.bttnReset.Click += new System.EventHandler(this.bttnReset_Click);
            // 
            // docTemplateOptionsBindingSource
            // 
            this.docTemplateOptionsBindingSource.DataSource = typeof(Renrenex.Rapid.Module.DocTemplateOptions);
            // 
            // CtrlTemplateOptionClassic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ctrlFontChooser1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ctrlStyledTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxColorPicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxColorPicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxColorPicker3);
            this.Controls.Add(this.bttnPreview);
            this.Controls.Add(this.bttnReset);
            this.Name = "CtrlTemplateOptionClassic";
            this.Size = new System.Drawing.Size(255, 178);
            ((System.ComponentModel.ISupportInitialize)(this.docTemplateOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
