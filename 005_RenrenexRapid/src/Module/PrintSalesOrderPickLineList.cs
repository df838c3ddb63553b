/*
 * A read-only list of printable pick lines owned by a print sales order. CopyFrom rebuilds it from
 * a sales order's pick lines.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PrintSalesOrderPickLineList : Csla.ReadOnlyListBase<PrintSalesOrderPickLineList, PrintSalesOrderPickLine>
	{
		private PrintSalesOrder _Parent;
		public PrintSalesOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintSalesOrderPickLineList(PrintSalesOrder parent)
			: base()
		{
			_Parent = parent;
		}

		/// <summary>
		/// Links each new line back to this list through its Parent before returning it.
		/// </summary>
		public PrintSalesOrderPickLine AddNewItem()
		{
			PrintSalesOrderPickLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		/// <summary>
		/// Unlocks the list, clears and refills it, then relocks it in finally. The list stays
		/// read-only even if copying a line throws.
		/// </summary>
		public void CopyFrom(SalesOrder o)
		{
			base.IsReadOnly = false;
			try
			{
				this.Clear();
				foreach (SalesOrderPickLine newo in o.SalesOrderPickLineList)
				{
					PrintSalesOrderPickLine pline = AddNewItem();
					pline.CopyFromSalesOrderPickLine(newo);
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
