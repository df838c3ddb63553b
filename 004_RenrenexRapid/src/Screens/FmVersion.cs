/*
 * Shows a version list in a modal dialog and hands the chosen version back through properties the
 * caller reads after it closes. The constructor scans the list once for MaxVersion and then binds
 * it to the grid. The Load button, Enter (the accept button) and a row double-click all go through
 * LoadSelectedVersion. Close and Escape leave SelectedVersion at 0.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Lists the saved versions of a record (product, purchase order, work order) with who changed
	/// it and when. Loading a row closes the form with SelectedVersion set to that row's version;
	/// closing it leaves SelectedVersion at 0. MaxVersion is the highest version in the list, 0 for
	/// an empty one.
	/// </summary>
	public class FmVersion : FormWithFormClicked
	{
		private int _SelectedVersion;
		private int _MaxVersion;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		private DataGridView ctrlVersionList;
		private DataGridViewTextBoxColumn versionColumn;
		private DataGridViewTextBoxColumn lastModDttmColumn;
		private DataGridViewTextBoxColumn lastModUserNameColumn;
		private CtrlStyledButton bttnLoad;
		private CtrlStyledButton bttnClose;

		public FmVersion(IList versionList, ModuleTheme theme)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			if (theme != null)
			{
				lblTitle.ForeColor = theme.LabelTitleColor;
			}

			// Each item must expose a property named Version, read the same way
			// LoadSelectedVersion reads the chosen row.
			foreach (object version in versionList)
			{
				_MaxVersion = Math.Max(_MaxVersion, GetVersion(version));
			}
			ctrlVersionList.DataSource = versionList;
		}

		public int SelectedVersion
		{
			get { return _SelectedVersion; }
		}

		public int MaxVersion
		{
			get { return _MaxVersion; }
		}

		private static int GetVersion(object version)
		{
			// TypeDescriptor finds the property by name, so any item type works, and
			// Convert.ToInt32 accepts other numeric property types.
			return Convert.ToInt32(TypeDescriptor.GetProperties(version)["Version"].GetValue(version));
		}

		private void LoadSelectedVersion()
		{
			// With no row selected, for example when the list is empty, the dialog stays open.
			if (ctrlVersionList.CurrentRow == null || ctrlVersionList.CurrentRow.DataBoundItem == null)
			{
				return;
			}
			_SelectedVersion = GetVersion(ctrlVersionList.CurrentRow.DataBoundItem);
			// Setting DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}

		private void bttnLoad_Click(object sender, EventArgs e)
		{
			LoadSelectedVersion();
		}

		private void ctrlVersionList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on the header gives RowIndex -1 and is ignored.
			if (e.RowIndex >= 0)
			{
				LoadSelectedVersion();
			}
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			ctrlVersionList = new DataGridView();
			versionColumn = new DataGridViewTextBoxColumn();
			lastModDttmColumn = new DataGridViewTextBoxColumn();
			lastModUserNameColumn = new DataGridViewTextBoxColumn();
			bttnLoad = new CtrlStyledButton();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			((ISupportInitialize)ctrlVersionList).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(420, 360));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(ctrlVersionList);
			ctrlCustomPanel1.Controls.Add(bttnLoad);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			ScreenStyle.Label(lblTitle, "lblTitle", "Versions", new Point(20, 15), new Size(380, 22));
			lblTitle.Font = new Font("Arial", 12.75f);
			// 
			// versionColumn
			// 
			versionColumn.DataPropertyName = "Version";
			versionColumn.HeaderText = "Version";
			versionColumn.Name = "versionColumn";
			versionColumn.Width = 70;
			// 
			// lastModDttmColumn
			// 
			lastModDttmColumn.DataPropertyName = "LastModDttm";
			lastModDttmColumn.HeaderText = "Changed On";
			lastModDttmColumn.Name = "lastModDttmColumn";
			lastModDttmColumn.Width = 150;
			// 
			// lastModUserNameColumn
			// 
			lastModUserNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			lastModUserNameColumn.DataPropertyName = "LastModUserName";
			lastModUserNameColumn.HeaderText = "Changed By";
			lastModUserNameColumn.Name = "lastModUserNameColumn";
			// 
			// ctrlVersionList
			// 
			ctrlVersionList.AllowUserToAddRows = false;
			ctrlVersionList.AllowUserToDeleteRows = false;
			ctrlVersionList.AutoGenerateColumns = false;
			ctrlVersionList.BackgroundColor = Color.White;
			ctrlVersionList.Columns.AddRange(new DataGridViewColumn[] { versionColumn, lastModDttmColumn, lastModUserNameColumn });
			ctrlVersionList.Location = new Point(20, 45);
			ctrlVersionList.MultiSelect = false;
			ctrlVersionList.Name = "ctrlVersionList";
			ctrlVersionList.ReadOnly = true;
			ctrlVersionList.RowHeadersVisible = false;
			ctrlVersionList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			ctrlVersionList.Size = new Size(380, 255);
			ctrlVersionList.TabIndex = 0;
			ctrlVersionList.CellDoubleClick += ctrlVersionList_CellDoubleClick;
			// 
			// bttnLoad
			// 
			ScreenStyle.Button(bttnLoad, "bttnLoad", "&Load", new Point(244, 315));
			bttnLoad.TabIndex = 1;
			bttnLoad.Click += bttnLoad_Click;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(325, 315));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 2;
			// 
			// FmVersion
			// 
			ScreenStyle.Dialog(this, "FmVersion", "Versions", new Size(420, 360));
			AcceptButton = bttnLoad;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			((ISupportInitialize)ctrlVersionList).EndInit();
			ResumeLayout(false);
		}
	}
}
