/*
 * A command object run through the data portal that replaces a table's stored column widths. It
 * first deletes every existing row for the table, then inserts one row per given column with that
 * column's ScreenWidth. The cache runs it from a pool thread after it has already updated its own
 * in-memory map.
 */
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Security;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// ASSUMES: Document schema exists on database already
    /// </summary>
    internal class CmdSaveDocumentWidths : RenrenexCommandBase
    {
        private PrintedDocumentColumnInfo[] _Columns;

        public PrintedDocumentColumnInfo[] Columns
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

        public CmdSaveDocumentWidths(PrintedDocumentColumnInfo[] columns, string tableName)
        {
            _Columns = columns;
            _TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                // Remove previous columns
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // Deleting first makes the stored rows match the array exactly, and with an
                    // empty array the table is left with no rows at all.
                    cmd.CommandText = "DELETE FROM UI_PrintedDocumentColumns WHERE TableName = @TableName";
                    cmd.Parameters.AddWithValue("@TableName", _TableName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }

                // Insert new columns
                foreach (PrintedDocumentColumnInfo col in Columns)
                {
                    // Each column gets its own parameterized command on the same connection, and a
                    // null column name is stored as an empty string.
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO UI_PrintedDocumentColumns (TableName, ColumnName, ColumnWidth) VALUES (@TableName, @ColumnName, @ColumnWidth)";
                        // The TableName property returns the same field used in the delete, so the
                        // inserted rows land under the name that was just cleared.
                        cmd.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                        cmd.Parameters.AddWithValue("@ColumnName", col.ColumnName ?? string.Empty);
                        // The width is stored as given, with no range check, and the load command
                        // reads it back as an Int32.
                        cmd.Parameters.AddWithValue("@ColumnWidth", col.ScreenWidth);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
