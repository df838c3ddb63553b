/*
 * A read-only list of printable put lines owned by a print work order. CopyFrom rebuilds it from a
 * work order's put lines.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PrintWorkOrderPutLineList : Csla.ReadOnlyListBase<PrintWorkOrderPutLineList, PrintWorkOrderPutLine>
	{
		private PrintWorkOrder _Parent;
		public PrintWorkOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintWorkOrderPutLineList(PrintWorkOrder parent)
			: base()
		{
			_Parent = parent;
		}

		/// <summary>
		/// Sets each new line's Parent to this list before returning it.
		/// </summary>
		public PrintWorkOrderPutLine AddNewItem()
		{
			PrintWorkOrderPutLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		/// <summary>
		/// Opens the list for changes, replaces its contents and relocks it in finally, so a failed
		/// copy still leaves it read-only.
		/// </summary>
		public void CopyFrom(WorkOrder o)
		{
			base.IsReadOnly = false;
			try
			{
				this.Clear();
				foreach (WorkOrderPutLine newo in o.WorkOrderPutLineList)
				{
					PrintWorkOrderPutLine pline = AddNewItem();
					pline.CopyFromWorkOrderPutLine(newo);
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
