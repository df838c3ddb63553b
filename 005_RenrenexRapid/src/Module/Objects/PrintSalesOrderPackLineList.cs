using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a sales order's pack lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintSalesOrderPackLineList : Csla.ReadOnlyListBase<PrintSalesOrderPackLineList, PrintSalesOrderPackLine>
	{
		private PrintSalesOrder _Parent;
		public PrintSalesOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintSalesOrderPackLineList(PrintSalesOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintSalesOrderPackLine AddNewItem()
		{
			PrintSalesOrderPackLine newo = base.AddNew();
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
				foreach (SalesOrderPackLine newo in o.SalesOrderPackLineList)
				{
					PrintSalesOrderPackLine pline = AddNewItem();
					pline.CopyFromSalesOrderPackLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
