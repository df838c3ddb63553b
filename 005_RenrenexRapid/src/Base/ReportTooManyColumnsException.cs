/*
 * Exception that carries a column limit given at construction. No message is passed to the base,
 * so only the default Exception message is available.
 */
namespace Renrenex.Rapid.Base
{
    using System;

    public class ReportTooManyColumnsException : Exception
    {
        private int _MaxColumns;

        public ReportTooManyColumnsException(int maxColumns)
        {
            this._MaxColumns = maxColumns;
        }

        /// <summary>
        /// The limit stays writable after construction, so handlers can still change it.
        /// </summary>
        public int MaxColumns
        {
            get { return _MaxColumns; }
            set { _MaxColumns = value; }
        }

    }
}
