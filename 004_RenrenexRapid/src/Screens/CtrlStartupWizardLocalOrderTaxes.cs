/*
 * Shows two grids. The upper one holds suggested taxing schemes from a web-service result and is
 * read-only; the lower one holds the company's own editable list, filtered to active schemes. Add
 * copies each selected suggestion, field by field, into a new item of the editable list. Remove
 * drops unsaved items and deactivates saved ones. Both actions rebuild the filtered view
 * afterwards. OrderTaxCodeEditableListToBind must be set before either button is used, because
 * both work on that list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Start-up wizard step that copies suggested local taxing schemes into the company's editable
	/// list and removes schemes from it, as the product tax code step does for tax codes.
	/// </summary>
	public class CtrlStartupWizardLocalOrderTaxes : UserControl
	{
		private OrderTaxCodeEditableList _OrderTaxCodeEditableListToBind;
		/// <summary>
		/// A shallow copy of the suggestion array: the array is new, but its elements are the
		/// caller's objects.
		/// </summary>
		private LocalWebServices.OrderTaxCode[] _OrderTaxCodeArrayToBind;
		private bool _ShowSecondaryTax;

		private IContainer components;
		private BindingSource orderTaxCodeBindingSource;
		private BindingSource orderTaxCodeEditableListBindingSource;
		private CtrlCustomPanel ctrlStepPanel;
		private DataGridView ctrlWSList;
		private DataGridView ctrlLocalList;
		private CtrlStyledButton bttnAdd;
		private CtrlStyledButton bttnRemove;

		public CtrlStartupWizardLocalOrderTaxes()
		{
			InitializeComponent();
		}

		public OrderTaxCodeEditableList OrderTaxCodeEditableListToBind
		{
			get { return _OrderTaxCodeEditableListToBind; }
			set
			{
				_OrderTaxCodeEditableListToBind = value;
				RebindEditableList();
			}
		}

		/// <summary>
		/// Shows the active schemes only; a fresh filtered view is built on every call so that
		/// schemes just added or turned off are filtered again.
		/// </summary>
		private void RebindEditableList()
		{
			// The view wraps the editable list itself, so edits made in the grid change the list's
			// own items.
			FilteredBindingList<OrderTaxCode> fbl = new FilteredBindingList<OrderTaxCode>(_OrderTaxCodeEditableListToBind, new FilterProvider(EnumActive.FilterIsActiveShowAll));
			fbl.ApplyFilter("IsActive", false);
			orderTaxCodeEditableListBindingSource.DataSource = fbl;
			orderTaxCodeEditableListBindingSource.ResetBindings(false);
		}

		public LocalizedTax LocalizedTaxToBind
		{
			set
			{
				// A null value or a null orderTaxCodes array throws here.
				_OrderTaxCodeArrayToBind = (LocalWebServices.OrderTaxCode[])value.orderTaxCodes.Clone();
				orderTaxCodeBindingSource.DataSource = _OrderTaxCodeArrayToBind;
				orderTaxCodeBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// Shows or hides the second tax columns of both lists together.
		/// </summary>
		public bool ShowSecondaryTax
		{
			set
			{
				_ShowSecondaryTax = value;
				foreach (DataGridView grid in new DataGridView[] { ctrlWSList, ctrlLocalList })
				{
					// Columns by name returns null for a missing column, so a name that no grid
					// column has throws on this line.
					grid.Columns["Tax2NameColumn"].Visible = _ShowSecondaryTax;
					grid.Columns["Tax2RateColumn"].Visible = _ShowSecondaryTax;
				}
			}
		}

		private void bttnAdd_Click(object sender, EventArgs e)
		{
			// One scheme is added per selected row, and nothing checks for duplicates. Adding the
			// same suggestion twice therefore creates two copies.
			foreach (DataGridViewRow row in ctrlWSList.SelectedRows)
			{
				LocalWebServices.OrderTaxCode webTaxCode = (LocalWebServices.OrderTaxCode)row.DataBoundItem;
				// AddNew creates the item inside the editable list, so it is already part of the
				// list before its fields are filled.
				OrderTaxCode localTaxCode = _OrderTaxCodeEditableListToBind.AddNew();
				localTaxCode.Name = webTaxCode.Name;
				localTaxCode.Tax1Name = webTaxCode.Tax1Name;
				localTaxCode.Tax1Rate = webTaxCode.Tax1Rate;
				localTaxCode.Tax2Name = webTaxCode.Tax2Name;
				localTaxCode.Tax2Rate = webTaxCode.Tax2Rate;
				localTaxCode.CalculateTax2OnTax1 = webTaxCode.CalculateTax2OnTax1;
				localTaxCode.TaxOnShipping = webTaxCode.TaxOnShipping;
			}
			RebindEditableList();
		}

		/// <summary>
		/// Unsaved schemes leave the list; saved ones are turned off so that the save keeps them.
		/// </summary>
		private void bttnRemove_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in ctrlLocalList.SelectedRows)
			{
				OrderTaxCode taxCode = (OrderTaxCode)row.DataBoundItem;
				// A new scheme has never been saved, so it can simply leave the list. A saved one
				// stays in the list as inactive, and it drops out of view when the filter is
				// rebuilt.
				if (taxCode.IsNew)
				{
					_OrderTaxCodeEditableListToBind.Remove(taxCode);
				}
				else
				{
					taxCode.IsActive = false;
				}
			}
			RebindEditableList();
		}

		private static DataGridView NewList(string name, BindingSource source, Point location, bool readOnly)
		{
			DataGridView grid = GridColumns.NewGrid(name, location, new Size(450, 140));
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.DataSource = source;
			// The suggestion grid is read-only; the local grid lets the user edit scheme cells in
			// place.
			grid.ReadOnly = readOnly;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			GridColumns.AddText(grid, "Name", "Name", 130, false);
			GridColumns.AddText(grid, "Tax1Name", "1st Tax", 80, false);
			GridColumns.AddText(grid, "Tax1Rate", "1st Rate", 70, false);
			GridColumns.AddText(grid, "Tax2Name", "2nd Tax", 80, false);
			GridColumns.AddText(grid, "Tax2Rate", "2nd Rate", 70, false);
			return grid;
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
			orderTaxCodeBindingSource = new BindingSource(components);
			orderTaxCodeEditableListBindingSource = new BindingSource(components);
			orderTaxCodeBindingSource.DataSource = typeof(LocalWebServices.OrderTaxCode);
			orderTaxCodeEditableListBindingSource.DataSource = typeof(OrderTaxCode);
			ctrlStepPanel = SettingPageLayout.NewStepPanel();
			ctrlWSList = NewList("ctrlWSList", orderTaxCodeBindingSource, new Point(15, 125), true);
			ctrlLocalList = NewList("ctrlLocalList", orderTaxCodeEditableListBindingSource, new Point(15, 335), false);
			bttnAdd = new CtrlStyledButton();
			bttnRemove = new CtrlStyledButton();
			((ISupportInitialize)orderTaxCodeBindingSource).BeginInit();
			((ISupportInitialize)orderTaxCodeEditableListBindingSource).BeginInit();
			ctrlStepPanel.SuspendLayout();
			SuspendLayout();

			SettingPageLayout.AddStepHeader(ctrlStepPanel, "Local Taxes", "These taxing schemes are used where your company is.  Add the ones you charge to your own list.");
			SettingPageLayout.AddHeading(ctrlStepPanel, "lblSuggested", "Suggested Taxing Schemes", 15, 100, 450);
			ctrlStepPanel.Controls.Add(ctrlWSList);
			ScreenStyle.Button(bttnAdd, "bttnAdd", "Add", new Point(154, 275));
			bttnAdd.Click += bttnAdd_Click;
			ctrlStepPanel.Controls.Add(bttnAdd);
			ScreenStyle.Button(bttnRemove, "bttnRemove", "Remove", new Point(235, 275));
			bttnRemove.Click += bttnRemove_Click;
			ctrlStepPanel.Controls.Add(bttnRemove);
			SettingPageLayout.AddHeading(ctrlStepPanel, "lblLocal", "Your Taxing Schemes", 15, 310, 450);
			ctrlStepPanel.Controls.Add(ctrlLocalList);

			Controls.Add(ctrlStepPanel);
			Name = "CtrlStartupWizardLocalOrderTaxes";
			Size = new Size(486, 532);
			((ISupportInitialize)orderTaxCodeBindingSource).EndInit();
			((ISupportInitialize)orderTaxCodeEditableListBindingSource).EndInit();
			ctrlStepPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
