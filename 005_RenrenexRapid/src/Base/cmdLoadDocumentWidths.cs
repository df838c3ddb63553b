/*
 * A command object run through the data portal that reads every stored column width for one table
 * into a name-to-width map, which the cache then keeps under that table name.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Security;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// ASSUMES: Document schema exists on database already
    /// </summary>
    internal class CmdLoadDocumentWidths : RenrenexCommandBase
    {
        private Dictionary<string, int> _ColumnWidths;

        public Dictionary<string, int> ColumnWidths
        {
            get { return _ColumnWidths; }
            set { _ColumnWidths = value; }
        }

        private string _TableName;

        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public CmdLoadDocumentWidths(string tableName)
        {
            _TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            // Starting from a fresh map means a table with no rows yields an empty dictionary
            // rather than null.
            _ColumnWidths = new Dictionary<string, int>();

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT ColumnName, ColumnWidth FROM UI_PrintedDocumentColumns WHERE TableName = @TableName";
                    // A null table name is sent as an empty string, so it matches rows stored by
                    // the save command under an empty name.
                    cmd.Parameters.AddWithValue("@TableName", _TableName ?? string.Empty);
                    using (NullableDataReader rd = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (rd.Read())
                        {
                            // This is an indexer assignment, so if several rows share a column
                            // name, the last one read wins.
                            _ColumnWidths[rd.GetString("ColumnName")] = rd.GetInt32("ColumnWidth");
                        }
                    }
                }
            }
        }
    }
}
