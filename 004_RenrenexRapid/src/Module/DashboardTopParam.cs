/*
 * Value type bundling a top-list request: item type, date range, record count and a top flag.
 * Plain properties wrap the fields, and a default instance holds zero and false.
 */
using System;
using System.Reflection;
using log4net;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public struct DashboardTopParam
    {
        private EnumDashboardTopType.Enums _Type;
        private DateRange _DateRange;
        private int _NumRecordReturn;
        private bool _IsTop;

        public EnumDashboardTopType.Enums Type { get { return _Type; } set { _Type = value; } }
        public DateRange DateRange { get { return _DateRange; } set { _DateRange = value; } }
        /// <summary>
        /// No range check is applied, so zero or negative counts are stored unchanged.
        /// </summary>
        public int NumRecordReturn { get { return _NumRecordReturn; } set { _NumRecordReturn = value; } }
        public bool IsTop { get { return _IsTop; } set { _IsTop = value; } }
    }
}
