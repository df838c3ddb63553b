/*
 * A borderless dropdown form where the user chooses a dashboard "top" list type, a date range, top
 * or bottom, and a record count. The type list is rebuilt from the user's access rights, and
 * separator entries are turned into row dividers instead of rows. Setting Param copies its values
 * into the controls. Reading Param copies the controls back into the same object first. Choosing a
 * type enables or clears the date range. A left click on a row returns focus to the host.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using Csla;

#endregion

namespace Renrenex.Rapid.Module
{
	public partial class CtrlDropdownSubformDashboardTopOptions : CtrlDropdownSubform
	{
		/// <summary>
		/// Param's setter must run before the user can select a row, because the getter and the
		/// selection handler use this object without a null check.
		/// </summary>
		private DashboardTopParam _Param;

		#region Constructors


		public CtrlDropdownSubformDashboardTopOptions()
		{
			SuspendLayout();

			InitializeComponent();

			// Runs after InitializeComponent because the date range control is created there.
			ctrlTopOptionsDateRange.EnumDateRangesList = CtrlDashboard.GetGraphDateRangesList();
		    RefreshTypeEnumDisplay();
		    
			UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
		}

	    /// <summary>
	    /// Rebuilds the type rows, keeping only types the current principal may access, including
	    /// the "-----" separators.
	    /// </summary>
	    public void RefreshTypeEnumDisplay()
	    {
	        List<EnumDisplay> allowedTypesWithSeparators = new List<EnumDisplay>();

            foreach (EnumDisplay line in EnumDashboardTopType.List)
            {
                if (CurrentSession.AppPrincipal.HasAccess(EnumDashboardTopType.GetRequiredAccessRights(line.Value)))
                {
                    allowedTypesWithSeparators.Add(line);
                }
            }

            List<EnumDisplay> allowedTypes = new List<EnumDisplay>();

            foreach (EnumDisplay line in allowedTypesWithSeparators)
            {
                if (line.EnglishText != "-----")
                {
                    allowedTypes.Add(line);
                }
            }

            // Only real entries are bound, so grid row indices match positions in allowedTypes.
            enumDashboardTopTypeBindingSource.DataSource = allowedTypes.ToArray();
            enumDashboardTopTypeBindingSource.ResetBindings(false);

            
            // For example, [A, B, -----, C] leaves rowIndex at 2, adds a divider under row 1 (B),
            // and removes the separator. The index is not advanced after a removal, because the
            // next item shifts into that slot.
            int rowIndex = 0;
            while (allowedTypesWithSeparators.Count != allowedTypes.Count)
            {
                if (allowedTypesWithSeparators[rowIndex].EnglishText != "-----")
                {
                    rowIndex += 1;
                    continue;
                }

                ctrlGraphTypeTable.AddRowDivider(rowIndex - 1);
                allowedTypesWithSeparators.RemoveAt(rowIndex);
            }

        }
		#endregion


		#region Properties


	    /// <summary>
	    /// Matches the designer's 234-pixel client width.
	    /// </summary>
	    protected override int DoGetMinimumWidth()
	    {
	        return 234;
	    }

	    public DashboardTopParam Param
		{
			// Syncs first, so a caller sees the current on-screen choices, not the values last
			// set.
			get
			{
				SynchDisplayWithParam();
				return _Param;
			}
			set
			{
				_Param = value;
				RefreshDisplay();
			}
		}
		#endregion


		#region Functions


		private void SynchDisplayWithParam()
		{
			// With no row selected, no field of _Param is updated, including date, top/bottom and
			// count.
			if (ctrlGraphTypeTable.SelectedRows.Count <= 0)
				return;

			_Param.Type = (EnumDashboardTopType.Enums) ((EnumDisplay) ctrlGraphTypeTable.SelectedRows[0].DataBoundItem).Value;
			_Param.DateRange = ctrlTopOptionsDateRange.DateRange;
			// Index 0 is "Top" in the designer's item order; "Bottom" or no selection (-1) gives
			// false.
			_Param.IsTop = ctrlShowTopBottom.SelectedIndex == 0 ? true : false;
			int num;

			// Non-numeric text keeps the previous count.
			if (int.TryParse(ctrlShowNumber.Text, out num))
				_Param.NumRecordReturn = num;
		}

		private void RefreshDisplay()
		{
			ctrlGraphTypeTable.ClearSelection();

			// If no row matches the type, none stays selected, and the date range control is not
			// refreshed. That control is only set from _Param by the selection handler.
			foreach (DataGridViewRow row in ctrlGraphTypeTable.Rows)
			{
				if ((int) _Param.Type == ((EnumDisplay) row.DataBoundItem).Value)
				{
					row.Selected = true;
					break;
				}
			}


			ctrlShowTopBottom.SelectedIndex = _Param.IsTop ? 0 : 1;
			ctrlShowNumber.Text = _Param.NumRecordReturn.ToString();
		}
		#endregion


		#region Event Functions


		private void ctrlGraphTypeTable_SelectionChanged(object sender, EventArgs e)
		{
			if (ctrlGraphTypeTable.SelectedRows.Count <= 0)
				return;

			var type = (EnumDashboardTopType.Enums) ((EnumDisplay) ctrlGraphTypeTable.SelectedRows[0].DataBoundItem).Value;

			// Types not listed here leave the date range control as it is.
			switch (type)
			{
				case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
				case EnumDashboardTopType.Enums.Prod_HighestValueSold:
				case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
				case EnumDashboardTopType.Enums.Prod_HighestQtySold:
				case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
				case EnumDashboardTopType.Enums.SO_HighestSales:
				case EnumDashboardTopType.Enums.SO_HighestProfit:
				case EnumDashboardTopType.Enums.SO_HighestAR:
				case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
				case EnumDashboardTopType.Enums.Cust_HighestSales:
				case EnumDashboardTopType.Enums.Cust_HighestProfit:
				case EnumDashboardTopType.Enums.Cust_HighestAR:
				case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
				case EnumDashboardTopType.Enums.PO_HighestPurchase:
				case EnumDashboardTopType.Enums.PO_HighestAP:
				case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
				case EnumDashboardTopType.Enums.Vend_HighestPurchase:
				case EnumDashboardTopType.Enums.Vend_HighestAP:
				case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
					ctrlTopOptionsDateRange.DateRange = _Param.DateRange;
					ctrlTopOptionsDateRange.Enabled = true;
					break;
				case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
				case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
					// These types clear the stored date range as well as disabling the control.
					_Param.DateRange = null;
					ctrlTopOptionsDateRange.DateRange = _Param.DateRange;
					ctrlTopOptionsDateRange.Enabled = false;
					break;
			}
		}
		#endregion

		private void ctrlGraphTypeTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				HandleClickCell(e.RowIndex, e.ColumnIndex);
			}
		}

		protected void HandleClickCell(int rowIndex, int columnIndex)
		{
			// Negative indices, as from header clicks, are ignored.
			if (ctrlGraphTypeTable.SelectedRows.Count <= 0 || rowIndex < 0 || columnIndex < 0)
				return;

			if (Host != null)
			{
				Host.Focus();
				// Sends Tab after focusing the host, so the keystroke moves focus from the host to
				// its next control.
				SendKeys.Send("\t");
			}
		}
	}
}
