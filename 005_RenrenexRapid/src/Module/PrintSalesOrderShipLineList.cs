/*
 * A read-only list of printable ship lines owned by a print sales order. CopyFrom rebuilds it from
 * a sales order's ship lines.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PrintSalesOrderShipLineList : Csla.ReadOnlyListBase<PrintSalesOrderShipLineList, PrintSalesOrderShipLine>
	{
		private PrintSalesOrder _Parent;
		public PrintSalesOrder Parent
		{
			get
			{ return _Parent; }
		}

		public PrintSalesOrderShipLineList(PrintSalesOrder parent)
			: base()
		{
			_Parent = parent;
		}

		/// <summary>
		/// Sets each new line's Parent to this list before returning it.
		/// </summary>
		public PrintSalesOrderShipLine AddNewItem()
		{
			PrintSalesOrderShipLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		/// <summary>
		/// Opens the list for changes, replaces its contents and relocks it in finally, so a failed
		/// copy still leaves it read-only.
		/// </summary>
		public void CopyFrom(SalesOrder o)
		{
			base.IsReadOnly = false;
			try
			{
				this.Clear();
				foreach (SalesOrderShipLine newo in o.SalesOrderShipLineList)
				{
					PrintSalesOrderShipLine pline = AddNewItem();
					pline.CopyFromSalesOrderShipLine(newo);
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
