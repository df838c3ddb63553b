using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a sales order's lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintSalesOrderLineList : Csla.ReadOnlyListBase<PrintSalesOrderLineList, PrintSalesOrderLine>
	{
		private PrintSalesOrder _Parent;
		public PrintSalesOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintSalesOrderLineList(PrintSalesOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintSalesOrderLine AddNewItem()
		{
			PrintSalesOrderLine newo = base.AddNew();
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
				foreach (SalesOrderLine newo in o.SalesOrderLineList)
				{
					PrintSalesOrderLine pline = AddNewItem();
					pline.CopyFromSalesOrderLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
