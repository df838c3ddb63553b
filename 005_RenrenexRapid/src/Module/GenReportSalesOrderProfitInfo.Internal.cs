/*
 * Turns one ReportSalesOrderProfit row into a GenericReportBO that holds only the columns the user
 * chose to show. It also maps column names and grouping choices to the values the report layout
 * needs. SetNumVisibleColumns must run after the IsShown flags are set (SetColumnVisibility calls
 * it) and before DumpIntoGenericObject, because each generic object is sized by NumVisibleColumns.
 * ColumnList indexes 0 to 17 follow the ReportColumns order, so a column's enum value is its index
 * plus one. The GroupBy number chooses both the row's group key and, through GetGroupByColumns,
 * the report's GroupBy1 parameter.
 */
using Renrenex.Rapid.Base; //ReportTooManyColumnsException
using System.ComponentModel;
namespace Renrenex.Rapid.Module
{
    public abstract partial class GenReportSalesOrderProfitInfo
    {

        /// <summary>
        /// Grouping choices offered to the user; GroupByList builds its entries from these
        /// DescriptionAttribute texts. The numbers arrive as the int groupBy arguments below, so
        /// changing a value changes which choice an incoming int selects.
        /// </summary>
        public enum GroupBy
        {
            [DescriptionAttribute("Customer")]
            CustomerName = 1,
            [DescriptionAttribute("Order Status")]
            StrOrderStatus = 2,
            [DescriptionAttribute("Location")]
            Location = 3,
            [DescriptionAttribute("Payment Terms")]
            PaymentTerms = 4,
            [DescriptionAttribute("Payment Method")]
            PaymentMethod = 5,
            [DescriptionAttribute("None")]
            None = 6,
        }


        int _NumVisibleColumns;
        /// <summary>
        /// Holds the count written by SetNumVisibleColumns; the public setter replaces it without
        /// recounting the IsShown flags.
        /// </summary>
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }
        private void SetNumVisibleColumns()
        {
            // Counts the IsShown flags over the whole ColumnList, not the option-filtered list.
            int numVisibleColumns = 0;
            foreach (ReportParamColumn col in ColumnList)
            {
                if (col.IsShown) { numVisibleColumns += 1; }
            }
            _NumVisibleColumns = numVisibleColumns;
            // The limit is inclusive: 15 shown columns are accepted and 16 throw. The count is
            // stored before the throw, so NumVisibleColumns still reads 16 afterwards.
            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        public virtual GenericReportBO DumpIntoGenericObject(ReportSalesOrderProfit orig, int groupBy)
        {
            // Sized by the last SetNumVisibleColumns count, so the IsShown flags must not change
            // between that count and this call.
            GenericReportBO dest = new GenericReportBO(this.NumVisibleColumns);

            // Each shown column advances CurrentColumn by one before writing, so hidden columns
            // leave no gap. For example, with only OrderNumber and CuHProfit shown, the profit
            // text goes in the slot right after the order number.
            if (this.ColumnList[0].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.OrderNumber);
            }
            if (this.ColumnList[1].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.PONumber);
            }
            if (this.ColumnList[2].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrOrderStatus);
            }
            if (this.ColumnList[3].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.Location);
            }
            if (this.ColumnList[4].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.PaymentTerms);
            }
            if (this.ColumnList[5].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.PaymentMethod);
            }
            if (this.ColumnList[6].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.CustomerName);
            }
            if (this.ColumnList[7].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.BillingAddress);
            }
            if (this.ColumnList[8].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.ShippingAddress);
            }
            if (this.ColumnList[9].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrOrderDate);
            }
            if (this.ColumnList[10].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrInvoicedDate);
            }
            if (this.ColumnList[11].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.SoCustom1);
            }
            if (this.ColumnList[12].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.SoCustom2);
            }
            if (this.ColumnList[13].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.SoCustom3);
            }
            if (this.ColumnList[14].IsShown)
            {
                dest.CurrentColumn += 1;
                // The four money columns store both the formatted string and the numeric Nn value
                // in the same slot.
                dest.SetCurrentData(orig.StrCuHCost);
                dest.SetCurrentNumeric(orig.NnCuHCost);
            }
            if (this.ColumnList[15].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrCuHSubtotal);
                dest.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (this.ColumnList[16].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrCuHProfit);
                dest.SetCurrentNumeric(orig.NnCuHProfit);
            }
            if (this.ColumnList[17].IsShown)
            {
                dest.CurrentColumn += 1;
                dest.SetCurrentData(orig.StrCuHExtra);
                dest.SetCurrentNumeric(orig.NnCuHExtra);
            }

            // Only the first grouping level is filled. GroupBy1 takes the chosen field's value,
            // and both display fields copy the group keys held by dest. For GroupBy.None or an
            // unknown number, no group field is written.
            if (groupBy == (int)GroupBy.CustomerName)
            {
                dest.GroupBy1 = orig.CustomerName;
                dest.GroupByDisplay1 = dest.GroupBy1;
                dest.GroupByDisplay2 = dest.GroupBy2;
            }
            if (groupBy == (int)GroupBy.StrOrderStatus)
            {
                dest.GroupBy1 = orig.StrOrderStatus;
                dest.GroupByDisplay1 = dest.GroupBy1;
                dest.GroupByDisplay2 = dest.GroupBy2;
            }
            if (groupBy == (int)GroupBy.Location)
            {
                dest.GroupBy1 = orig.Location;
                dest.GroupByDisplay1 = dest.GroupBy1;
                dest.GroupByDisplay2 = dest.GroupBy2;
            }
            if (groupBy == (int)GroupBy.PaymentTerms)
            {
                dest.GroupBy1 = orig.PaymentTerms;
                dest.GroupByDisplay1 = dest.GroupBy1;
                dest.GroupByDisplay2 = dest.GroupBy2;
            }
            if (groupBy == (int)GroupBy.PaymentMethod)
            {
                dest.GroupBy1 = orig.PaymentMethod;
                dest.GroupByDisplay1 = dest.GroupBy1;
                dest.GroupByDisplay2 = dest.GroupBy2;
            }

            return dest;
        }

        /// <summary>
        /// This method is used when copying objects into a ReportGenericBO. This allows us to
        /// set the currently-used column of the generic BO columns.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public virtual int? GetColumnNumber(string columnName)
        {
            // Names are matched case-sensitively and return the ReportColumns number of the same
            // column. OrderStatus, OrderDate and InvoicedDate match by column name, not by their
            // Str property name. Any other string, including null, yields null.
            switch (columnName)
            {
                case "OrderNumber":
                    return 1;
                case "PONumber":
                    return 2;
                case "OrderStatus":
                    return 3;
                case "Location":
                    return 4;
                case "PaymentTerms":
                    return 5;
                case "PaymentMethod":
                    return 6;
                case "CustomerName":
                    return 7;
                case "BillingAddress":
                    return 8;
                case "ShippingAddress":
                    return 9;
                case "OrderDate":
                    return 10;
                case "InvoicedDate":
                    return 11;
                case "SoCustom1":
                    return 12;
                case "SoCustom2":
                    return 13;
                case "SoCustom3":
                    return 14;
                case "CuHCost":
                    return 15;
                case "CuHSubtotal":
                    return 16;
                case "CuHProfit":
                    return 17;
                case "CuHExtra":
                    return 18;
            }
            return null;
        }

        /// <summary>
        /// Used to get the subset of column names that will be used to group by.
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            // The returned property names are passed by SetReportGroupByParameters as the GroupBy1
            // and GroupBy2 report parameters. Every choice yields at most one name, so GroupBy2 is
            // always set empty and ShowHideGroupSections suppresses the second group sections.
            if (groupBy == (int)GroupBy.CustomerName)
            {
                return new string[] { "CustomerName" };
            }
            if (groupBy == (int)GroupBy.StrOrderStatus)
            {
                return new string[] { "StrOrderStatus" };
            }
            if (groupBy == (int)GroupBy.Location)
            {
                return new string[] { "Location" };
            }
            if (groupBy == (int)GroupBy.PaymentTerms)
            {
                return new string[] { "PaymentTerms" };
            }
            if (groupBy == (int)GroupBy.PaymentMethod)
            {
                return new string[] { "PaymentMethod" };
            }
            // None gives an empty array, meaning no grouping, while an unknown value gives null.
            // Both callers treat null like an empty array.
            if (groupBy == (int)GroupBy.None)
            {
                return new string[] { };
            }
            return null;
        }
    }
}
