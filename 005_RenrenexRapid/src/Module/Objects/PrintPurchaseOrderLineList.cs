using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a purchase order's lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintPurchaseOrderLineList : Csla.ReadOnlyListBase<PrintPurchaseOrderLineList, PrintPurchaseOrderLine>
	{
		private PrintPurchaseOrder _Parent;
		public PrintPurchaseOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintPurchaseOrderLineList(PrintPurchaseOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintPurchaseOrderLine AddNewItem()
		{
			PrintPurchaseOrderLine newo = base.AddNew();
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
				foreach (PurchaseOrderLine newo in o.PurchaseOrderLineList)
				{
					PrintPurchaseOrderLine pline = AddNewItem();
					pline.CopyFromPurchaseOrderLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
