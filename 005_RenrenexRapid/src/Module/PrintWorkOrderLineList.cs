/*
 * A read-only list of printable work order lines, built from the lines that a work order's
 * AllWorkOrderLines returns.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PrintWorkOrderLineList : Csla.ReadOnlyListBase<PrintWorkOrderLineList, PrintWorkOrderLine>
	{
		private PrintWorkOrder _Parent;
		public PrintWorkOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintWorkOrderLineList(PrintWorkOrder parent)
			: base()
		{
			_Parent = parent;
		}

		public void CopyFrom(WorkOrder o)
		{
			base.IsReadOnly = false;
			try
			{
				this.Clear();
				// Parent line ids on the work order are updated before any line is copied, so
				// every copy is taken after that update. Finally restores read-only even if a copy
				// fails.
				o.UpdateParentWorkOrderLineId();
				foreach (WorkOrderLine newo in o.AllWorkOrderLines())
				{
					PrintWorkOrderLine pline = this.AddNew();
					pline.Parent = this;
					pline.CopyFromWorkOrderLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
