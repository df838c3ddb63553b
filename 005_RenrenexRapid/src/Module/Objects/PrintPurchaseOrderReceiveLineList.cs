using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a purchase order's receive lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintPurchaseOrderReceiveLineList : Csla.ReadOnlyListBase<PrintPurchaseOrderReceiveLineList, PrintPurchaseOrderReceiveLine>
	{
		private PrintPurchaseOrder _Parent;
		public PrintPurchaseOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintPurchaseOrderReceiveLineList(PrintPurchaseOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintPurchaseOrderReceiveLine AddNewItem()
		{
			PrintPurchaseOrderReceiveLine newo = base.AddNew();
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
				foreach (PurchaseOrderReceiveLine newo in o.PurchaseOrderReceiveLineList)
				{
					PrintPurchaseOrderReceiveLine pline = AddNewItem();
					pline.CopyFromPurchaseOrderReceiveLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
