/*
 * Declarations shared by the dashboard control's other partial parts: callback delegate signatures
 * for post-processing the results of graph, to-do and top-list generation, plus small nested enums
 * and structs that describe graph settings, to-do entries and top-list items. It also holds the
 * class-wide logger. The ISecuredControl disposal check is answered from the control's own state.
 */
#region " Using "

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using System.Xml.XPath;
using System.Xml.Xsl;

using Renrenex.Rapid.Base;

using log4net;

#endregion

namespace Renrenex.Rapid.Module
{
    public partial class CtrlDashboard : UserControl, ISecuredControl
    {
        #region " Parameters "

        /// <summary>
        /// The graph data arrives as a list of lists, so a handler works over several series at
        /// once.
        /// </summary>
        public delegate void GenerateGraphPostProcessDelegate(List<List<IDashboardGraphListObject>> listOfLists);
        public delegate void GenerateToDoListPostProcessDelegate(CmdGetDashboardToDo cmd);
        /// <summary>
        /// All three arguments are typed Object, so a handler must cast them to their real types.
        /// </summary>
        public delegate void GenerateTopListPostProcessDelegate(Object inresult, Object inlargest, Object insmallest);

        /// <summary>
        /// Static, so every dashboard instance writes through one logger named after this class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Values are numbered explicitly from 0 to 4, so code that casts between ints and
        /// GraphFormat keeps these numbers.
        /// </summary>
        enum GraphFormat { Line=0, Bar=1, FilledLine=2, StackedBar=3, Pie=4 }
        struct GraphParam
        {

            // Filter Param
            public DateRange DateRange;
            public EnumDashboardGraphGroupBy.Enums GroupBy;
            public List<EnumDashboardGraphType.Enums> Types;
        }

        /// <summary>
        /// Numbered 0 to 16 without gaps and grouped by prefix, with the summary entry first in
        /// each group.
        /// </summary>
        enum ToDoItem 
        { 
            SOSummary=0, SOQuoteCount=1, SOOpen=2, SOInProgress=3, SOFullyShipped=4, SOInvoiced=5, 
            POSummary=6, POOpen=7, POInProgress=8, POFullyReceived=9,
            WOSummary=10, WOOpen=11, WOInProgress=12, 
            CSSummary=13, CSOpen=14, CSInProgress=15, 
            ReorderSummary=16 
        }
        enum ToDoMode { Summary = 0, Details = 1 }

        /// <summary>
        /// Pairs an item id with the top-list type it came from.
        /// </summary>
        private struct TopItemInfo
        {
            public int itemId;
            public EnumDashboardTopType.Enums type;
            public TopItemInfo(int itemId, EnumDashboardTopType.Enums type)
            {
                this.itemId = itemId;
                this.type = type;
            }
        }
        #endregion
        /// <summary>
        /// Explicit interface implementation, visible only through ISecuredControl, that returns
        /// the control's IsDisposed value.
        /// </summary>
        bool ISecuredControl.IsDisposed
        {
            get { return IsDisposed; }
        }
    }
}
