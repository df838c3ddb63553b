/*
 * Holds one column's name and screen width as a plain mutable pair, filled either by the
 * two-argument constructor or by setting both properties after the empty one.
 */
namespace Renrenex.Rapid.Base
{
    public class PrintedDocumentColumnInfo
    {
        private string _ColumnName;
        private int _ScreenWidth;

        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public int ScreenWidth
        {
            get { return _ScreenWidth; }
            set { _ScreenWidth = value; }
        }

        public PrintedDocumentColumnInfo()
        { }
        public PrintedDocumentColumnInfo(string columnName, int screenWidth)
        {
            _ColumnName = columnName;
            _ScreenWidth = screenWidth;
        }

    }
}
