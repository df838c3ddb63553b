/*
 * A read-only list of printable pick lines owned by a print work order. CopyFrom rebuilds it from
 * a work order's pick lines.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PrintWorkOrderPickLineList : Csla.ReadOnlyListBase<PrintWorkOrderPickLineList, PrintWorkOrderPickLine>
	{
		private PrintWorkOrder _Parent;
		public PrintWorkOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintWorkOrderPickLineList(PrintWorkOrder parent)
			: base()
		{
			_Parent = parent;
		}

		/// <summary>
		/// Links each new line back to this list through its Parent before returning it.
		/// </summary>
		public PrintWorkOrderPickLine AddNewItem()
		{
			PrintWorkOrderPickLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		/// <summary>
		/// Unlocks the list, clears and refills it, then relocks it in finally. The list stays
		/// read-only even if a line copy throws.
		/// </summary>
		public void CopyFrom(WorkOrder o)
		{
			base.IsReadOnly = false;
			try
			{
				this.Clear();
				foreach (WorkOrderPickLine newo in o.WorkOrderPickLineList)
				{
					PrintWorkOrderPickLine pline = AddNewItem();
					pline.CopyFromWorkOrderPickLine(newo);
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
