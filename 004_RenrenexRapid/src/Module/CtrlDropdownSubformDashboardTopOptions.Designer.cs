namespace Renrenex.Rapid.Module
{
	partial class CtrlDropdownSubformDashboardTopOptions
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ctrlBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlBaseSplitContainer = new System.Windows.Forms.SplitContainer();
			this.ctrlGraphTypeTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
			this.displayTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.enumDashboardTopTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlShowNumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlShowTopBottom = new Renrenex.Rapid.Base.CtrlStyledComboBox();
			this.ctrlTopOptionsDateRange = new Renrenex.Rapid.Base.CtrlDropdownHostDateRange();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlBasePanel.SuspendLayout();
			this.ctrlBaseSplitContainer.Panel1.SuspendLayout();
			this.ctrlBaseSplitContainer.Panel2.SuspendLayout();
			this.ctrlBaseSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGraphTypeTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enumDashboardTopTypeBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlBasePanel
			// 
			this.ctrlBasePanel.BackColor = System.Drawing.Color.Black;
			this.ctrlBasePanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlBasePanel.BorderColor = System.Drawing.Color.Black;
			this.ctrlBasePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlBasePanel.Controls.Add(this.ctrlBaseSplitContainer);
			this.ctrlBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlBasePanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlBasePanel.Name = "ctrlBasePanel";
			this.ctrlBasePanel.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlBasePanel.Size = new System.Drawing.Size(234, 372);
			this.ctrlBasePanel.StickyParent = null;
			this.ctrlBasePanel.TabIndex = 0;
			// 
			// ctrlBaseSplitContainer
			// 
			this.ctrlBaseSplitContainer.BackColor = System.Drawing.Color.LightGray;
			this.ctrlBaseSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlBaseSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.ctrlBaseSplitContainer.IsSplitterFixed = true;
			this.ctrlBaseSplitContainer.Location = new System.Drawing.Point(1, 1);
			this.ctrlBaseSplitContainer.Name = "ctrlBaseSplitContainer";
			this.ctrlBaseSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlBaseSplitContainer.Panel1
			// 
			this.ctrlBaseSplitContainer.Panel1.Controls.Add(this.ctrlGraphTypeTable);
			// 
			// ctrlBaseSplitContainer.Panel2
			// 
			this.ctrlBaseSplitContainer.Panel2.BackColor = System.Drawing.Color.White;
			this.ctrlBaseSplitContainer.Panel2.Controls.Add(this.ctrlShowNumber);
			this.ctrlBaseSplitContainer.Panel2.Controls.Add(this.ctrlShowTopBottom);
			this.ctrlBaseSplitContainer.Panel2.Controls.Add(this.ctrlTopOptionsDateRange);
			this.ctrlBaseSplitContainer.Panel2.Controls.Add(this.label2);
			this.ctrlBaseSplitContainer.Panel2.Controls.Add(this.label1);
			this.ctrlBaseSplitContainer.Panel2MinSize = 60;
			this.ctrlBaseSplitContainer.Size = new System.Drawing.Size(232, 370);
			this.ctrlBaseSplitContainer.SplitterDistance = 308;
			this.ctrlBaseSplitContainer.SplitterWidth = 2;
			this.ctrlBaseSplitContainer.TabIndex = 0;
			// 
			// ctrlGraphTypeTable
			// 
			this.ctrlGraphTypeTable.AllowUserToAddRows = false;
			this.ctrlGraphTypeTable.AllowUserToDeleteRows = false;
			this.ctrlGraphTypeTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlGraphTypeTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.ctrlGraphTypeTable.AutoGenerateColumns = false;
			this.ctrlGraphTypeTable.BackgroundColor = System.Drawing.Color.White;
			this.ctrlGraphTypeTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ctrlGraphTypeTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ctrlGraphTypeTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.ctrlGraphTypeTable.ColumnHeadersHeight = 30;
			this.ctrlGraphTypeTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ctrlGraphTypeTable.ColumnHeadersVisible = false;
			this.ctrlGraphTypeTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayTextDataGridViewTextBoxColumn});
			this.ctrlGraphTypeTable.ColumnSettingsManager = null;
			this.ctrlGraphTypeTable.ColumnSettingsTableName = "CTRL_DropdownDashboardTopOptions";
			this.ctrlGraphTypeTable.CustomActive = true;
			this.ctrlGraphTypeTable.CustomReadOnly = true;
			this.ctrlGraphTypeTable.DataSource = this.enumDashboardTopTypeBindingSource;
			this.ctrlGraphTypeTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlGraphTypeTable.EnableHeadersVisualStyles = false;
			this.ctrlGraphTypeTable.GridColor = System.Drawing.Color.White;
			this.ctrlGraphTypeTable.Location = new System.Drawing.Point(0, 0);
			this.ctrlGraphTypeTable.LossSelectionOnUnfocus = false;
			this.ctrlGraphTypeTable.MultiSelect = false;
			this.ctrlGraphTypeTable.Name = "ctrlGraphTypeTable";
			this.ctrlGraphTypeTable.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ctrlGraphTypeTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.ctrlGraphTypeTable.RowHeadersVisible = false;
			this.ctrlGraphTypeTable.RowHeadersWidth = 25;
			this.ctrlGraphTypeTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlGraphTypeTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.ctrlGraphTypeTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ctrlGraphTypeTable.ShowGridBorder = false;
			this.ctrlGraphTypeTable.Size = new System.Drawing.Size(232, 308);
			this.ctrlGraphTypeTable.StandardTab = true;
			this.ctrlGraphTypeTable.TabIndex = 2;
			this.ctrlGraphTypeTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlGraphTypeTable_CellMouseClick);
			this.ctrlGraphTypeTable.SelectionChanged += new System.EventHandler(this.ctrlGraphTypeTable_SelectionChanged);
			// 
			// displayTextDataGridViewTextBoxColumn
			// 
			this.displayTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.displayTextDataGridViewTextBoxColumn.DataPropertyName = "Value";
			this.displayTextDataGridViewTextBoxColumn.DataSource = this.enumDashboardTopTypeBindingSource;
			this.displayTextDataGridViewTextBoxColumn.DisplayMember = "DisplayText";
			this.displayTextDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.displayTextDataGridViewTextBoxColumn.HeaderText = "DisplayText";
			this.displayTextDataGridViewTextBoxColumn.Name = "displayTextDataGridViewTextBoxColumn";
			this.displayTextDataGridViewTextBoxColumn.ReadOnly = true;
			this.displayTextDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.displayTextDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.displayTextDataGridViewTextBoxColumn.ValueMember = "Value";
			// 
			// enumDashboardTopTypeBindingSource
			// 
			this.enumDashboardTopTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
			// 
			// ctrlShowNumber
			// 
			this.ctrlShowNumber.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlShowNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlShowNumber.ConvertEnterToTab = true;
			this.ctrlShowNumber.ConvertEnterToTabForDialogs = false;
			this.ctrlShowNumber.Location = new System.Drawing.Point(156, 35);
			this.ctrlShowNumber.Name = "ctrlShowNumber";
			this.ctrlShowNumber.Size = new System.Drawing.Size(63, 20);
			this.ctrlShowNumber.TabIndex = 4;
			// 
			// ctrlShowTopBottom
			// 
			this.ctrlShowTopBottom.AutoAdjustItemHeight = false;
			this.ctrlShowTopBottom.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlShowTopBottom.ConvertEnterToTabForDialogs = false;
			this.ctrlShowTopBottom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ctrlShowTopBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlShowTopBottom.FormattingEnabled = true;
			this.ctrlShowTopBottom.Items.AddRange(new object[] {
            "Top",
            "Bottom"});
			this.ctrlShowTopBottom.Location = new System.Drawing.Point(48, 34);
			this.ctrlShowTopBottom.Name = "ctrlShowTopBottom";
			this.ctrlShowTopBottom.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlShowTopBottom.SeparatorMargin = 1;
			this.ctrlShowTopBottom.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlShowTopBottom.SeparatorWidth = 1;
			this.ctrlShowTopBottom.Size = new System.Drawing.Size(102, 21);
			this.ctrlShowTopBottom.TabIndex = 3;
			// 
			// ctrlTopOptionsDateRange
			// 
			this.ctrlTopOptionsDateRange.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlTopOptionsDateRange.DateRange = null;
			this.ctrlTopOptionsDateRange.EnumDateRangesList = null;
			this.ctrlTopOptionsDateRange.HorizontalOffset = -1;
			this.ctrlTopOptionsDateRange.Location = new System.Drawing.Point(48, 7);
			this.ctrlTopOptionsDateRange.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlTopOptionsDateRange.Name = "ctrlTopOptionsDateRange";
			this.ctrlTopOptionsDateRange.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlTopOptionsDateRange.ShowDropdownOnEntry = false;
			this.ctrlTopOptionsDateRange.Size = new System.Drawing.Size(171, 23);
			this.ctrlTopOptionsDateRange.TabIndex = 2;
			this.ctrlTopOptionsDateRange.TextColor = System.Drawing.SystemColors.WindowText;
			this.ctrlTopOptionsDateRange.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlTopOptionsDateRange.Value = null;
			this.ctrlTopOptionsDateRange.VerticalOffset = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label2.Location = new System.Drawing.Point(8, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Show";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Date";
			// 
			// CtrlDropdownSubformDashboardTopOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(234, 372);
			this.ControlBox = false;
			this.Controls.Add(this.ctrlBasePanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "CtrlDropdownSubformDashboardTopOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.ctrlBasePanel.ResumeLayout(false);
			this.ctrlBaseSplitContainer.Panel1.ResumeLayout(false);
			this.ctrlBaseSplitContainer.Panel2.ResumeLayout(false);
			this.ctrlBaseSplitContainer.Panel2.PerformLayout();
			this.ctrlBaseSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlGraphTypeTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enumDashboardTopTypeBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlBasePanel;
		private System.Windows.Forms.SplitContainer ctrlBaseSplitContainer;
		private Renrenex.Rapid.Base.RenrenexDataGridView ctrlGraphTypeTable;
		private Renrenex.Rapid.Base.CtrlDropdownHostDateRange ctrlTopOptionsDateRange;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlShowNumber;
		private Renrenex.Rapid.Base.CtrlStyledComboBox ctrlShowTopBottom;
		private System.Windows.Forms.BindingSource enumDashboardTopTypeBindingSource;
		private System.Windows.Forms.DataGridViewComboBoxColumn displayTextDataGridViewTextBoxColumn;
	}
}
