/*
 * Holds one table's column descriptors and keeps their ScreenWidth values in step with the shared
 * width cache. LoadDocumentWidths copies stored widths onto matching columns, and
 * SaveDocumentWidths hands the current widths back to the cache, which then persists them in the
 * background.
 */
using System.Collections.Generic;
using log4net;
using Csla;

namespace Renrenex.Rapid.Base
{
    public class PrintedDocumentColumns
    {
        private List<PrintedDocumentColumnInfo> _Columns;

        public List<PrintedDocumentColumnInfo> Columns
        {
          get { return _Columns; }
          set { _Columns = value; }
        }

        private string _TableName;

        public string TableName
        {
          get { return _TableName; }
          set { _TableName = value; }
        }

	    public PrintedDocumentColumns(List<PrintedDocumentColumnInfo> columns, string tableName)
        {
            _Columns = columns;
            _TableName = tableName;
        }

        public void LoadDocumentWidths()
        {
            // The cache singleton reads the database on a miss, and it returns an empty map if
            // that read fails.
            Dictionary<string, int> columnWidths = PrintedDocumentColumnsCache.Instance.GetColumnWidths(TableName);

            foreach (PrintedDocumentColumnInfo column in Columns)
            {
                // Columns with no stored width keep their current ScreenWidth, and stored names
                // that match no column are ignored.
                if (columnWidths.ContainsKey(column.ColumnName))
                {
                    column.ScreenWidth = columnWidths[column.ColumnName];
                }
            }
        }

        public void SaveDocumentWidths()
        {
            PrintedDocumentColumnsCache.Instance.SaveColumnWidths(TableName, Columns.ToArray());
        }

        public void HideBelowThreshold()
        {
        }
    }
}
