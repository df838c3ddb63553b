/*
 * A read-only list of printable return lines owned by a print sales order. CopyFrom rebuilds it
 * from a sales order's return lines, and each added line points back to this list.
 */
using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class PrintSalesOrderReturnLineList : Csla.ReadOnlyListBase<PrintSalesOrderReturnLineList, PrintSalesOrderReturnLine>
    {
        private PrintSalesOrder _Parent;
        public PrintSalesOrder Parent
        {
            get
            { return _Parent; }
        }

        /// <summary>
        /// The parent is set only here and is exposed only through the get-only Parent property.
        /// </summary>
        public PrintSalesOrderReturnLineList(PrintSalesOrder parent)
            : base()
        {
            _Parent = parent;
        }

        public PrintSalesOrderReturnLine AddNewItem()
        {
            PrintSalesOrderReturnLine newo = base.AddNew();
            newo.Parent = this;
            return newo;
        }

        /// <summary>
        /// Clears the list and refills it with one print line per sales order return line. The list
        /// is writable only inside the try block, and finally restores read-only even when a line
        /// copy fails.
        /// </summary>
        public void CopyFrom(SalesOrder o)
        {
            base.IsReadOnly = false;
            try
            {
                this.Clear();
                foreach (SalesOrderReturnLine newo in o.SalesOrderReturnLineList)
                {
                    PrintSalesOrderReturnLine pline = AddNewItem();
                    pline.CopyFromSalesOrderReturnLine(newo);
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
