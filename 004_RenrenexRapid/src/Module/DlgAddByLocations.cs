/*
 * Shows cached locations in a grid so the user can pick some by selecting rows. The constructor
 * wraps the location cache in a filtered, sorted list, filters it once and binds it to the grid.
 * The Show All check box re-runs the same filter and toggles the Active column. Add copies each
 * selected row's LocationId into selectedLocationsId and closes the form.
 */
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	public class DlgAddByLocations : FormWithFormClicked
	{
		#region Instance data

		private FilterSortBindingList<LocationCacheObject> filteredList;

		/// <summary>
		/// Null until Add is clicked; an empty list means Add was clicked with no rows selected.
		/// </summary>
		public List<int> selectedLocationsId;

		#endregion /Instance data

		#region Constructors

		public DlgAddByLocations(string description)
		{
			SuspendLayout();

			InitializeComponent();
			lblDescription.Text = LanguageHelper.GetMessage(description);

			ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlEditableListing);
			// This one list is what ApplyFilter filters and what the binding source shows.
			filteredList = FilterSortBindingList<LocationCacheObject>.New(((GenLocationCacheListManager)LocationCacheListManager.Instance).Cache);

			// Active?
			isActiveDataGridViewCheckBoxColumn.Visible = checkBox1.Checked;
			// Filtering before the list is bound below means the grid's first fill already leaves
			// out filtered rows.
			ApplyFilter();

			locationCacheListBindingSource.DataSource = filteredList;

			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		#endregion /Constructors

		#region Methods

		private void ApplyFilter()
		{
			// Rebuilt from the check box state on each call. The two LocationId filters drop both
			// picked-location entries whatever that state, and rows are sorted by Name in
			// descending order.
			CompoundFilterProvider filters = new CompoundFilterProvider();
			// Active?
			filters.addFilter(new SimpleFilter("IsActive", EnumActive.FilterIsActiveShowAll, checkBox1.Checked));
			filters.addFilter(new SimpleFilter("LocationId", Filters.FilterExcludeValue, Constants.PickedLocationId));
			filters.addFilter(new SimpleFilter("LocationId", Filters.FilterExcludeValue, Constants.WorkOrderPickedLocationId));

			filteredList.ApplyFilterSort(filters, "Name", System.ComponentModel.ListSortDirection.Descending);
		}

		#endregion /Methods

		#region Events

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			isActiveDataGridViewCheckBoxColumn.Visible = checkBox1.Checked;
			ApplyFilter();
		}

		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void bttnAdd_Click(object sender, System.EventArgs e)
		{
			selectedLocationsId = new List<int>();
			foreach (System.Windows.Forms.DataGridViewRow row in ctrlEditableListing.SelectedRows)
			{
				// DataBoundItem is the cached object behind the row, so only rows left by the
				// filter can be chosen.
				LocationCacheObject item = (LocationCacheObject)row.DataBoundItem;
				selectedLocationsId.Add(item.LocationId);
			}
			Close();
		}

		#endregion /Events

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip label4Tip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip pictureBox1Tip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip lblDescriptionTip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip label2Tip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip checkBox1Tip = new Skybound.VisualTips.VisualTip();
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.VisualTip listingTip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip bttnAddTip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip bttnCancelTip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer tipRenderer = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddByLocations));
			Skybound.VisualTips.VisualTip formTip = new Skybound.VisualTips.VisualTip();
			label4 = new System.Windows.Forms.Label();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			lblDescription = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			checkBox1 = new CtrlStyledCheckBox();
			ctrlEditableListing = new RenrenexDataGridView();
			isActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			locationCacheListBindingSource = new System.Windows.Forms.BindingSource(components);
			bttnAdd = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			visualTipProvider1 = new TooltipBase(components);
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)ctrlEditableListing).BeginInit();
			((System.ComponentModel.ISupportInitialize)locationCacheListBindingSource).BeginInit();
			SuspendLayout();
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("Tahoma", 15.75F);
			label4.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
			label4.Location = new System.Drawing.Point(51, 24);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(162, 25);
			label4.TabIndex = 1;
			label4.Text = "Add by Location";
			visualTipProvider1.SetVisualTip(label4, label4Tip);
			//
			// pictureBox1
			//
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Inventory_currentstock;
			pictureBox1.Location = new System.Drawing.Point(16, 17);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(32, 32);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			visualTipProvider1.SetVisualTip(pictureBox1, pictureBox1Tip);
			//
			// lblDescription
			//
			lblDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblDescription.ForeColor = System.Drawing.Color.FromArgb(166, 166, 166);
			lblDescription.Location = new System.Drawing.Point(13, 57);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size(373, 28);
			lblDescription.TabIndex = 0;
			lblDescription.Text = "Select inventory locations to include in a physical/cycle count.  All known products at this location will be added to your count sheet.";
			visualTipProvider1.SetVisualTip(lblDescription, lblDescriptionTip);
			//
			// label2
			//
			label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label2.ForeColor = System.Drawing.Color.FromArgb(166, 166, 166);
			label2.Location = new System.Drawing.Point(34, 319);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(50, 14);
			label2.TabIndex = 3;
			label2.Text = "Show All";
			visualTipProvider1.SetVisualTip(label2, label2Tip);
			//
			// checkBox1
			//
			checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			checkBox1.AutoSize = true;
			checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			checkBox1.ForeColor = System.Drawing.Color.Black;
			checkBox1.Location = new System.Drawing.Point(16, 321);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new System.Drawing.Size(11, 11);
			checkBox1.TabIndex = 2;
			checkBox1Tip.Text = "Check this option to include deactivated locations as well.";
			visualTipProvider1.SetVisualTip(checkBox1, checkBox1Tip);
			checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			//
			// ctrlEditableListing
			//
			ctrlEditableListing.AllowUserToAddRows = false;
			ctrlEditableListing.AllowUserToDeleteRows = false;
			ctrlEditableListing.AllowUserToResizeRows = false;
			alternatingRowsStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			ctrlEditableListing.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			ctrlEditableListing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ctrlEditableListing.AutoGenerateColumns = false;
			ctrlEditableListing.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			ctrlEditableListing.BackgroundColor = System.Drawing.Color.White;
			ctrlEditableListing.BorderStyle = System.Windows.Forms.BorderStyle.None;
			ctrlEditableListing.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			columnHeadersStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			columnHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			ctrlEditableListing.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			ctrlEditableListing.ColumnHeadersHeight = 35;
			ctrlEditableListing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			ctrlEditableListing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				isActiveDataGridViewCheckBoxColumn,
				nameDataGridViewTextBoxColumn});
			ctrlEditableListing.ColumnSettingsManager = null;
			ctrlEditableListing.ColumnSettingsTableName = "CTRL_DlgAddByLocations";
			ctrlEditableListing.CustomActive = true;
			ctrlEditableListing.CustomReadOnly = true;
			ctrlEditableListing.DataSource = locationCacheListBindingSource;
			ctrlEditableListing.EnableHeadersVisualStyles = false;
			ctrlEditableListing.GridColor = System.Drawing.Color.FromArgb(209, 209, 209);
			ctrlEditableListing.Location = new System.Drawing.Point(16, 93);
			ctrlEditableListing.LossSelectionOnUnfocus = false;
			ctrlEditableListing.Name = "ctrlEditableListing";
			ctrlEditableListing.ReadOnly = true;
			rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			rowHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			ctrlEditableListing.RowHeadersDefaultCellStyle = rowHeadersStyle;
			ctrlEditableListing.RowHeadersVisible = false;
			ctrlEditableListing.RowHeadersWidth = 25;
			ctrlEditableListing.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			ctrlEditableListing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			ctrlEditableListing.ShowGridBorder = true;
			ctrlEditableListing.Size = new System.Drawing.Size(370, 211);
			ctrlEditableListing.StandardTab = true;
			ctrlEditableListing.TabIndex = 1;
			visualTipProvider1.SetVisualTip(ctrlEditableListing, listingTip);
			//
			// isActiveDataGridViewCheckBoxColumn
			//
			isActiveDataGridViewCheckBoxColumn.DataPropertyName = "IsActive";
			isActiveDataGridViewCheckBoxColumn.HeaderText = "Active";
			isActiveDataGridViewCheckBoxColumn.Name = "isActiveDataGridViewCheckBoxColumn";
			isActiveDataGridViewCheckBoxColumn.ReadOnly = true;
			isActiveDataGridViewCheckBoxColumn.Width = 60;
			//
			// nameDataGridViewTextBoxColumn
			//
			nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			nameDataGridViewTextBoxColumn.HeaderText = "Name";
			nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			nameDataGridViewTextBoxColumn.ReadOnly = true;
			//
			// locationCacheListBindingSource
			//
			locationCacheListBindingSource.DataSource = typeof(LocationCacheObject);
			//
			// bttnAdd
			//
			bttnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			bttnAdd.AutoEllipsis = true;
			bttnAdd.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			bttnAdd.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			bttnAdd.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			bttnAdd.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			bttnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bttnAdd.Font = new System.Drawing.Font("Arial", 9F);
			bttnAdd.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			bttnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			bttnAdd.Location = new System.Drawing.Point(220, 316);
			bttnAdd.Name = "bttnAdd";
			bttnAdd.OverriddenSize = new System.Drawing.Size(80, 21);
			bttnAdd.Size = new System.Drawing.Size(80, 21);
			bttnAdd.TabIndex = 0;
			bttnAdd.Text = "&Add";
			bttnAdd.UseVisualStyleBackColor = true;
			bttnAddTip.Text = "Include these locations in your physical/cycle counting process.";
			visualTipProvider1.SetVisualTip(bttnAdd, bttnAddTip);
			bttnAdd.Click += new System.EventHandler(bttnAdd_Click);
			//
			// bttnCancel
			//
			bttnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			bttnCancel.AutoEllipsis = true;
			bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
			bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			bttnCancel.Location = new System.Drawing.Point(306, 316);
			bttnCancel.Name = "bttnCancel";
			bttnCancel.OverriddenSize = new System.Drawing.Size(80, 21);
			bttnCancel.Size = new System.Drawing.Size(80, 21);
			bttnCancel.TabIndex = 1;
			bttnCancel.Text = "&Cancel";
			bttnCancel.UseVisualStyleBackColor = true;
			visualTipProvider1.SetVisualTip(bttnCancel, bttnCancelTip);
			bttnCancel.Click += new System.EventHandler(bttnCancel_Click);
			//
			// visualTipProvider1
			//
			visualTipProvider1.Opacity = 0.95D;
			tipRenderer.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
			tipRenderer.BackColorGradient = System.Drawing.Color.FromArgb(141, 217, 255);
			tipRenderer.BorderColor = System.Drawing.Color.FromArgb(21, 177, 255);
			visualTipProvider1.Renderer = tipRenderer;
			visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Ambient;
			//
			// DlgAddByLocations
			//
			AcceptButton = bttnAdd;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			CancelButton = bttnCancel;
			ClientSize = new System.Drawing.Size(401, 349);
			Controls.Add(label2);
			Controls.Add(bttnAdd);
			Controls.Add(checkBox1);
			Controls.Add(bttnCancel);
			Controls.Add(lblDescription);
			Controls.Add(label4);
			Controls.Add(ctrlEditableListing);
			Controls.Add(pictureBox1);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(475, 415);
			MinimizeBox = false;
			Name = "DlgAddByLocations";
			Padding = new System.Windows.Forms.Padding(4);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			visualTipProvider1.SetVisualTip(this, formTip);
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)ctrlEditableListing).EndInit();
			((System.ComponentModel.ISupportInitialize)locationCacheListBindingSource).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private CtrlStyledButton bttnAdd;
		private CtrlStyledButton bttnCancel;
		private System.Windows.Forms.Label label4;
		private RenrenexDataGridView ctrlEditableListing;
		private CtrlStyledCheckBox checkBox1;
		private System.Windows.Forms.BindingSource locationCacheListBindingSource;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isActiveDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private TooltipBase visualTipProvider1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDescription;

		#endregion /Windows Form Designer generated code
	}
}
