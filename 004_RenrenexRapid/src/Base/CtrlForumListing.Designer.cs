namespace Renrenex.Rapid.Base
{
	partial class CtrlForumListing
	{
		private System.ComponentModel.IContainer components = null;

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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			this.ctrlRootPanel = new CtrlCustomPanel();
			this.ctrlTitleSplitPanel = new CtrlStyledSplitContainer();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.ctrlLinkForumTitle = new System.Windows.Forms.Label();
			this.ctrlMainPanel = new CtrlCustomPanel();
			this.splitContainer1 = new CtrlStyledSplitContainer();
			this.ctrlCustomPanel1 = new CtrlCustomPanel();
			this.button6 = new CtrlStyledButton();
			this.button3 = new CtrlStyledButton();
			this.ctrlSearchTextbox = new CtrlStyledTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ctrlThreadsTable = new RenrenexDataGridView();
			this.enumForumMessageTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.displayNameValueListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.forumMessageListObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.userNameValueListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.TypeImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Forum = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.subjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NumFollowUps = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lastModDttmDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ctrlRootPanel.SuspendLayout();
			this.ctrlTitleSplitPanel.Panel1.SuspendLayout();
			this.ctrlTitleSplitPanel.Panel2.SuspendLayout();
			this.ctrlTitleSplitPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.ctrlMainPanel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlThreadsTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enumForumMessageTypeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.displayNameValueListBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.forumMessageListObjectBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userNameValueListBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlRootPanel
			// 
			this.ctrlRootPanel.BackColor = System.Drawing.Color.FromArgb(183, 235, 254);
			this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlRootPanel.BorderColor = System.Drawing.Color.FromArgb(53, 138, 195);
			this.ctrlRootPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlRootPanel.Controls.Add(this.ctrlTitleSplitPanel);
			this.ctrlRootPanel.Curvature = 3;
			this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlRootPanel.Name = "ctrlRootPanel";
			this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(4);
			this.ctrlRootPanel.Size = new System.Drawing.Size(576, 558);
			this.ctrlRootPanel.StickyParent = null;
			this.ctrlRootPanel.TabIndex = 1;
			// 
			// ctrlTitleSplitPanel
			// 
			this.ctrlTitleSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlTitleSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlTitleSplitPanel.IsSplitterFixed = true;
			this.ctrlTitleSplitPanel.Location = new System.Drawing.Point(4, 4);
			this.ctrlTitleSplitPanel.Name = "ctrlTitleSplitPanel";
			this.ctrlTitleSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.pictureBox6);
			this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.ctrlLinkForumTitle);
			this.ctrlTitleSplitPanel.Panel1MinSize = 32;
			this.ctrlTitleSplitPanel.Panel2.Controls.Add(this.ctrlMainPanel);
			this.ctrlTitleSplitPanel.Size = new System.Drawing.Size(568, 550);
			this.ctrlTitleSplitPanel.SplitterDistance = 32;
			this.ctrlTitleSplitPanel.SplitterWidth = 1;
			this.ctrlTitleSplitPanel.TabIndex = 0;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox6.Location = new System.Drawing.Point(4, 0);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(32, 32);
			this.pictureBox6.TabIndex = 3;
			this.pictureBox6.TabStop = false;
			// 
			// ctrlLinkForumTitle
			// 
			this.ctrlLinkForumTitle.AutoSize = true;
			this.ctrlLinkForumTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForumTitle.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlLinkForumTitle.Location = new System.Drawing.Point(42, 5);
			this.ctrlLinkForumTitle.Name = "ctrlLinkForumTitle";
			this.ctrlLinkForumTitle.Size = new System.Drawing.Size(84, 23);
			this.ctrlLinkForumTitle.TabIndex = 0;
			this.ctrlLinkForumTitle.Text = "Product";
			// 
			// ctrlMainPanel
			// 
			this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(237, 255, 255);
			this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlMainPanel.BorderColor = System.Drawing.Color.Gray;
			this.ctrlMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlMainPanel.Controls.Add(this.splitContainer1);
			this.ctrlMainPanel.Curvature = 3;
			this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainPanel.Name = "ctrlMainPanel";
			this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(10);
			this.ctrlMainPanel.Size = new System.Drawing.Size(568, 517);
			this.ctrlMainPanel.StickyParent = null;
			this.ctrlMainPanel.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(10, 10);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel1);
			this.splitContainer1.Panel1.Controls.Add(this.button3);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlSearchTextbox);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.ctrlThreadsTable);
			this.splitContainer1.Size = new System.Drawing.Size(548, 497);
			this.splitContainer1.SplitterDistance = 48;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.Controls.Add(this.button6);
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(460, 0);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(88, 48);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 3;
			// 
			// button6
			// 
			this.button6.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.button6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button6.Location = new System.Drawing.Point(3, 16);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(80, 23);
			this.button6.TabIndex = 0;
			this.button6.Text = "&New Article";
			this.button6.UseVisualStyleBackColor = true;
			visualTip1.Text = "Add a new Help Center post with your own content.";
			this.visualTipProvider1.SetVisualTip(this.button6, visualTip1);
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.button3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(183, 16);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(80, 23);
			this.button3.TabIndex = 2;
			this.button3.Text = "&Search";
			this.button3.UseVisualStyleBackColor = true;
			visualTip2.Text = "Search the Help Center for related help.";
			this.visualTipProvider1.SetVisualTip(this.button3, visualTip2);
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// ctrlSearchTextbox
			// 
			this.ctrlSearchTextbox.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSearchTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlSearchTextbox.ConvertEnterToTab = true;
			this.ctrlSearchTextbox.ConvertEnterToTabForDialogs = false;
			this.ctrlSearchTextbox.Location = new System.Drawing.Point(0, 17);
			this.ctrlSearchTextbox.Name = "ctrlSearchTextbox";
			this.ctrlSearchTextbox.Size = new System.Drawing.Size(177, 20);
			this.ctrlSearchTextbox.TabIndex = 1;
			this.ctrlSearchTextbox.EnterPressed += new System.EventHandler(this.button3_Click);
			this.ctrlSearchTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlSearchTextbox_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label2.Location = new System.Drawing.Point(-3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "Search";
			// 
			// ctrlThreadsTable
			// 
			this.ctrlThreadsTable.AllowUserToAddRows = false;
			this.ctrlThreadsTable.AllowUserToDeleteRows = false;
			this.ctrlThreadsTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(204, 231, 250);
			this.ctrlThreadsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.ctrlThreadsTable.AutoGenerateColumns = false;
			this.ctrlThreadsTable.BackgroundColor = System.Drawing.Color.FromArgb(237, 255, 255);
			this.ctrlThreadsTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ctrlThreadsTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(162, 213, 243);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ctrlThreadsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.ctrlThreadsTable.ColumnHeadersHeight = 40;
			this.ctrlThreadsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ctrlThreadsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.TypeImage,
			this.typeDataGridViewTextBoxColumn,
			this.Forum,
			this.subjectDataGridViewTextBoxColumn,
			this.NumFollowUps,
			this.lastModDttmDataGridViewTextBoxColumn});
			this.ctrlThreadsTable.CustomActive = true;
			this.ctrlThreadsTable.CustomReadOnly = true;
			this.ctrlThreadsTable.DataSource = this.forumMessageListObjectBindingSource;
			this.ctrlThreadsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlThreadsTable.EnableHeadersVisualStyles = false;
			this.ctrlThreadsTable.GridColor = System.Drawing.Color.FromArgb(190, 190, 190);
			this.ctrlThreadsTable.Location = new System.Drawing.Point(0, 0);
			this.ctrlThreadsTable.LossSelectionOnUnfocus = false;
			this.ctrlThreadsTable.MultiSelect = false;
			this.ctrlThreadsTable.Name = "ctrlThreadsTable";
			this.ctrlThreadsTable.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(136, 198, 237);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ctrlThreadsTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.ctrlThreadsTable.RowHeadersVisible = false;
			this.ctrlThreadsTable.RowHeadersWidth = 25;
			this.ctrlThreadsTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(237, 255, 255);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ctrlThreadsTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.ctrlThreadsTable.SaveColumnTableName = "FORUM_Listing";
			this.ctrlThreadsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ctrlThreadsTable.ShowGridBorder = true;
			this.ctrlThreadsTable.Size = new System.Drawing.Size(548, 448);
			this.ctrlThreadsTable.StandardTab = true;
			this.ctrlThreadsTable.TabIndex = 0;
			this.ctrlThreadsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctrlThreadsTable_CellContentClick);
			this.ctrlThreadsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			// 
			// enumForumMessageTypeBindingSource
			// 
			this.enumForumMessageTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Module.EnumForumMessageType);
			// 
			// displayNameValueListBindingSource
			// 
			this.displayNameValueListBindingSource.DataSource = typeof(DisplayNameValueList);
			// 
			// forumMessageListObjectBindingSource
			// 
			this.forumMessageListObjectBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ForumMessageListObject);
			// 
			// userNameValueListBindingSource
			// 
			this.userNameValueListBindingSource.DataSource = typeof(DisplayNameValueList);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.9;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(237, 255, 255);
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(183, 235, 254);
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(53, 138, 195);
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
			// 
			// TypeImage
			// 
			this.TypeImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.TypeImage.FillWeight = 16F;
			this.TypeImage.HeaderText = "";
			this.TypeImage.MinimumWidth = 16;
			this.TypeImage.Name = "TypeImage";
			this.TypeImage.ReadOnly = true;
			this.TypeImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.TypeImage.Visible = false;
			// 
			// typeDataGridViewTextBoxColumn
			// 
			this.typeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
			this.typeDataGridViewTextBoxColumn.DataSource = this.enumForumMessageTypeBindingSource;
			this.typeDataGridViewTextBoxColumn.DisplayMember = "Value";
			this.typeDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.typeDataGridViewTextBoxColumn.HeaderText = "Type";
			this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
			this.typeDataGridViewTextBoxColumn.ReadOnly = true;
			this.typeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.typeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.typeDataGridViewTextBoxColumn.ValueMember = "Key";
			this.typeDataGridViewTextBoxColumn.Visible = false;
			// 
			// Forum
			// 
			this.Forum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Forum.DataPropertyName = "ForumId";
			this.Forum.DataSource = this.displayNameValueListBindingSource;
			this.Forum.DisplayMember = "Value";
			this.Forum.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.Forum.HeaderText = "Section";
			this.Forum.Name = "Forum";
			this.Forum.ReadOnly = true;
			this.Forum.ValueMember = "Key";
			this.Forum.Visible = false;
			// 
			// subjectDataGridViewTextBoxColumn
			// 
			this.subjectDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
			this.subjectDataGridViewTextBoxColumn.FillWeight = 467F;
			this.subjectDataGridViewTextBoxColumn.HeaderText = "Subject";
			this.subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
			this.subjectDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// NumFollowUps
			// 
			this.NumFollowUps.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NumFollowUps.DataPropertyName = "NumFollowUps";
			this.NumFollowUps.FillWeight = 80F;
			this.NumFollowUps.HeaderText = "# of Follow-Ups";
			this.NumFollowUps.Name = "NumFollowUps";
			this.NumFollowUps.ReadOnly = true;
			// 
			// lastModDttmDataGridViewTextBoxColumn
			// 
			this.lastModDttmDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.lastModDttmDataGridViewTextBoxColumn.DataPropertyName = "CreatedDttm";
			this.lastModDttmDataGridViewTextBoxColumn.HeaderText = "Posted Time";
			this.lastModDttmDataGridViewTextBoxColumn.Name = "lastModDttmDataGridViewTextBoxColumn";
			this.lastModDttmDataGridViewTextBoxColumn.ReadOnly = true;
			this.lastModDttmDataGridViewTextBoxColumn.Visible = false;
			// 
			// CtrlForumListing
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlRootPanel);
			this.Name = "CtrlForumListing";
			this.Size = new System.Drawing.Size(576, 558);
			this.ctrlRootPanel.ResumeLayout(false);
			this.ctrlTitleSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlTitleSplitPanel.Panel1.PerformLayout();
			this.ctrlTitleSplitPanel.Panel2.ResumeLayout(false);
			this.ctrlTitleSplitPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ctrlMainPanel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ctrlCustomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlThreadsTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enumForumMessageTypeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.displayNameValueListBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.forumMessageListObjectBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userNameValueListBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		private CtrlCustomPanel ctrlRootPanel;
		private CtrlStyledSplitContainer ctrlTitleSplitPanel;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label ctrlLinkForumTitle;
		private CtrlCustomPanel ctrlMainPanel;
		private CtrlStyledSplitContainer splitContainer1;
		private System.Windows.Forms.Label label2;
		private CtrlStyledButton button3;
		private CtrlStyledTextBox ctrlSearchTextbox;
		private System.Windows.Forms.BindingSource forumMessageListObjectBindingSource;
		private System.Windows.Forms.BindingSource userNameValueListBindingSource;
		private System.Windows.Forms.BindingSource enumForumMessageTypeBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private CtrlStyledButton button6;
		private RenrenexDataGridView ctrlThreadsTable;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private System.Windows.Forms.BindingSource displayNameValueListBindingSource;
		private System.Windows.Forms.DataGridViewImageColumn TypeImage;
		private System.Windows.Forms.DataGridViewComboBoxColumn typeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn Forum;
		private System.Windows.Forms.DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn NumFollowUps;
		private System.Windows.Forms.DataGridViewTextBoxColumn lastModDttmDataGridViewTextBoxColumn;
	}
}
