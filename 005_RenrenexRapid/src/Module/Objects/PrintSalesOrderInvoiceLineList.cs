using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a sales order's invoice lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintSalesOrderInvoiceLineList : Csla.ReadOnlyListBase<PrintSalesOrderInvoiceLineList, PrintSalesOrderInvoiceLine>
	{
		private PrintSalesOrder _Parent;
		public PrintSalesOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintSalesOrderInvoiceLineList(PrintSalesOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintSalesOrderInvoiceLine AddNewItem()
		{
			PrintSalesOrderInvoiceLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		public void CopyFrom(SalesOrder o)
		{
			// The list is normally read-only, so CopyFrom unlocks it for the rebuild and the
			// finally block relocks it even if a line copy throws.
			base.IsReadOnly = false;
			try
			{
				// Clear first so a second copy replaces the lines rather than appending
				// duplicates.
				this.Clear();
				foreach (SalesOrderInvoiceLine newo in o.SalesOrderInvoiceLineList)
				{
					PrintSalesOrderInvoiceLine pline = AddNewItem();
					pline.CopyFromSalesOrderInvoiceLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

		internal void SetReadOnly(bool value)
		{
			base.IsReadOnly = value;
		}

	}


}
