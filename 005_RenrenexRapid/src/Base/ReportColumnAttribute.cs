using System;
using System.Windows.Forms;
using log4net;

using Renrenex.Rapid;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Use this attribute to define attributes to put X axis columns in reports and which property of the object over which to report.
	/// </summary>
	public class ReportColumnAttribute : System.Attribute
	{
		private string _description;
		private bool _canExpand;
		private string _propertyName;
		private string _displayPropertyName;
		private string _sortPropertyName;

		/// <summary>
		/// Nullable, but both constructors always set a value. It can only become null through the
		/// ReportWidth setter.
		/// </summary>
		private int? _reportWidth;
		private bool _SortAsc;
		private int _TotalType;

		private string _CustomFieldName;
		private bool _RightAlign;
    
        /// <summary>
        /// The nine-argument form leaves CustomFieldName null. Use the ten-argument overload to set
        /// it. Arguments left off at the end take their usual values: a fixed-width column, sorted
        /// ascending, with no total, aligned left.
        /// </summary>
        public ReportColumnAttribute(string propertyName
			, string displayPropertyName
			, string sortPropertyName
            , string description
            , int reportWidth
			, bool canExpand = false
			, bool sortAsc = true
            , int totalType = 0
            , bool rightAlign = false)
        {
            ReportColumnAttributeConstructorHelper(propertyName, displayPropertyName, sortPropertyName, description, reportWidth, canExpand, sortAsc, totalType, rightAlign);
        }

        public ReportColumnAttribute(string propertyName
            , string displayPropertyName
            , string sortPropertyName
            , string description
            , int reportWidth
            , bool canExpand
            , bool sortAsc
            , int totalType
            , bool rightAlign
            , string customFieldName)
        {
            ReportColumnAttributeConstructorHelper(propertyName, displayPropertyName, sortPropertyName, description, reportWidth, canExpand, sortAsc, totalType, rightAlign);
            // Only this constructor sets the custom field name. The shared helper never touches
            // it.
            _CustomFieldName = customFieldName;
        }

        /// <summary>
        /// Shared by both constructors. Nothing is validated, so null names and any width or total
        /// type are stored as given.
        /// </summary>
        private void ReportColumnAttributeConstructorHelper(string propertyName
            , string displayPropertyName
            , string sortPropertyName
            , string description
            , int reportWidth
            , bool canExpand
            , bool sortAsc
            , int totalType
            , bool rightAlign)
        {
            _propertyName = propertyName;
            _canExpand = canExpand;
            _displayPropertyName = displayPropertyName;
            _sortPropertyName = sortPropertyName;

            _description = description;
            _reportWidth = reportWidth;
            _canExpand = canExpand;

            _SortAsc = sortAsc;
            _TotalType = totalType;

            _RightAlign = rightAlign;
        }

		#region *** Public Properties ***
		/// <summary>
		/// Any string to reference this property in reports.
		/// </summary>
		public string Description{get{return _description;} set{_description = value;}}

		/// <summary>
		/// Indicates if will allow user to expand the category they are describing with this attribute in reports.
		/// Should be true for CRM data and inventory data but false for References.
		/// </summary>
		public bool CanExpand{get{return _canExpand;} set{_canExpand = value;}}

		/// <summary>
		/// The name of the property in the business object on which to report (must be a simple property without parameters.
		/// </summary>
		public string PropertyName{set {_propertyName = value;} get{return _propertyName;}}
		/// <summary>
		/// The name of the property in the business object which displays the value of the PropertyName.
		/// This will often be the reference's description.
		/// </summary>
		public string DisplayPropertyName{set {_displayPropertyName = value;} get{return _displayPropertyName;}}
		/// <summary>
		/// The name of the property to be used by the report to sort the group by.
		/// </summary>
		public string SortPropertyName{set {_sortPropertyName = value;} get{return _sortPropertyName;} }

		/// <summary>
		/// Null if the width should be determined by the report otherwise will be the defined xPixels width of the column.
		/// Inventory may be 80 px wide and Lead status 50.
		/// </summary>
		public int? ReportWidth{set {_reportWidth = value;} get{return _reportWidth;}}

        /// <summary>
        /// True sorts ascending. Set only from the constructor argument or this property.
        /// </summary>
        public bool SortAsc { set { _SortAsc = value; } get { return _SortAsc; } }

        /// <summary>
        /// Stored as a plain integer with no range check. Its meaning is decided by the code that
        /// reads it.
        /// </summary>
        public int TotalType { set { _TotalType = value; } get { return _TotalType; } }

        /// <summary>
        /// Null unless set by the ten-argument constructor or this property.
        /// </summary>
        public string CustomFieldName { set { _CustomFieldName = value; } get { return _CustomFieldName; } }

        public bool RightAlign { set { _RightAlign = value; } get { return _RightAlign; } }
		#endregion
    }
}
