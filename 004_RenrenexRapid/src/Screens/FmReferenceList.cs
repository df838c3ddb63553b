using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The shared frame of the small forms that edit one list of reference records (locations, tax
	/// codes, payment terms, pricing schemes, languages) in a grid, as the units and sales rep
	/// forms do. Each form loads and saves its own list; Save keeps the form open with the edits
	/// when the save fails.
	/// </summary>
	public abstract class FmReferenceList : FormWithFormClicked
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private IContainer components;
		protected BindingSource listBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		protected DataGridView ctrlEditableListing;
		private CtrlStyledButton bttnSave;
		private CtrlStyledButton bttnCancel;

		protected FmReferenceList(string title)
		{
			SuspendLayout();
			InitializeComponent();
			lblTitle.Text = title;
			Text = title;
			ResumeLayout(false);
		}

		/// <summary>
		/// Loads the list into the grid once the subclass has added its columns.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				listBindingSource.DataSource = LoadList();
			}
			catch (Exception ex)
			{
				log.Error(ex);
				listBindingSource.DataSource = NewList();
			}
			ctrlEditableListing.DataSource = listBindingSource;
			listBindingSource.ResetBindings(false);
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// Fetches the records to edit.
		/// </summary>
		protected abstract object LoadList();

		/// <summary>
		/// An empty list, used when the records can't be fetched.
		/// </summary>
		protected abstract object NewList();

		/// <summary>
		/// Saves a copy of the list, refreshes the cache the other screens read and returns the
		/// saved list.
		/// </summary>
		protected abstract object SaveList(object list);

		protected void AddTextColumn(string property, string header, int width)
		{
			GridColumns.AddText(ctrlEditableListing, property, header, width, false);
		}

		protected void AddCheckColumn(string property, string header, int width)
		{
			GridColumns.AddCheck(ctrlEditableListing, property, header, width, false);
		}

		protected void AddComboColumn(string property, string header, int width, object dataSource, string displayMember, string valueMember)
		{
			GridColumns.AddCombo(ctrlEditableListing, property, header, width, dataSource, displayMember, valueMember);
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			ctrlEditableListing.EndEdit();
			listBindingSource.EndEdit();
			// Grid notifications stay off while the list is saved and come back whatever happens.
			listBindingSource.RaiseListChangedEvents = false;
			try
			{
				listBindingSource.DataSource = SaveList(listBindingSource.DataSource);
				Close();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			listBindingSource.RaiseListChangedEvents = true;
			listBindingSource.ResetBindings(false);
		}

		private void bttnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ctrlEditableListing_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling DataError stops the grid's own error dialog; bad cell values are logged.
			log.Warn("Grid error in column " + e.ColumnIndex + ", row " + e.RowIndex, e.Exception);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			listBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			ctrlEditableListing = GridColumns.NewGrid("ctrlEditableListing", new Point(15, 45), new Size(530, 280));
			bttnSave = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)listBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			((ISupportInitialize)ctrlEditableListing).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(560, 380));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(ctrlEditableListing);
			ctrlCustomPanel1.Controls.Add(bttnSave);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			lblTitle.AutoSize = true;
			lblTitle.Font = new Font("Arial", 12.75f);
			lblTitle.ForeColor = Color.FromArgb(178, 178, 178);
			lblTitle.Location = new Point(15, 15);
			lblTitle.Name = "lblTitle";
			// 
			// ctrlEditableListing
			// 
			ctrlEditableListing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlEditableListing.BorderStyle = BorderStyle.FixedSingle;
			ctrlEditableListing.TabIndex = 0;
			ctrlEditableListing.DataError += ctrlEditableListing_DataError;
			// 
			// bttnSave
			// 
			ScreenStyle.Button(bttnSave, "bttnSave", "&Save", new Point(389, 340));
			bttnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnSave.TabIndex = 1;
			bttnSave.Click += bttnSave_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(470, 340));
			bttnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnCancel.TabIndex = 2;
			bttnCancel.Click += bttnCancel_Click;
			// 
			// FmReferenceList
			// 
			ScreenStyle.Dialog(this, "FmReferenceList", string.Empty, new Size(560, 380));
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)listBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ctrlCustomPanel1.PerformLayout();
			((ISupportInitialize)ctrlEditableListing).EndInit();
			ResumeLayout(false);
		}
	}
}
