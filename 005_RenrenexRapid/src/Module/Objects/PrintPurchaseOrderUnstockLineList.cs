using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a purchase order's unstock lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintPurchaseOrderUnstockLineList : Csla.ReadOnlyListBase<PrintPurchaseOrderUnstockLineList, PrintPurchaseOrderUnstockLine>
	{
		private PrintPurchaseOrder _Parent;
		public PrintPurchaseOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintPurchaseOrderUnstockLineList(PrintPurchaseOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintPurchaseOrderUnstockLine AddNewItem()
		{
			PrintPurchaseOrderUnstockLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		public void CopyFrom(PurchaseOrder o)
		{
			// The list is normally read-only, so CopyFrom unlocks it for the rebuild and the
			// finally block relocks it even if a line copy throws.
			base.IsReadOnly = false;
			try
			{
				// Clear first so a second copy replaces the lines rather than appending
				// duplicates.
				this.Clear();
				foreach (PurchaseOrderUnstockLine newo in o.PurchaseOrderUnstockLineList)
				{
					PrintPurchaseOrderUnstockLine pline = AddNewItem();
					pline.CopyFromPurchaseOrderUnstockLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
