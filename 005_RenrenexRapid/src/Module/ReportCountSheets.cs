/*
 * Represents one row of the count sheets report and adds display text for the item, the status and
 * the adjustment. Its constructors are protected, so code outside the class hierarchy gets
 * instances only through the two internal factory methods or the shared SecurityInstance.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCountSheets : GenReportCountSheets
	{
        protected static ReportCountSheets securityInstance = null;

        /// <summary>
        /// Created lazily on first access and reused after that.
        /// </summary>
        public static ReportCountSheets SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportCountSheets();
                }
                return securityInstance;
            }
        }

        internal static ReportCountSheets NewReportCountSheets()
        {
            return new ReportCountSheets();
        }
        
        internal static ReportCountSheets GetReportCountSheets(NullableDataReader dr)
        {
            return new ReportCountSheets(dr);
        }

        protected ReportCountSheets() 
        { 
            // require use of factory method 
        }

        protected ReportCountSheets(NullableDataReader dr) : base(dr)
        { 
        }
		
		public string ItemNameDescription
        {
            get { return StringUtil.GetItemNameDescription(ItemName, ItemDescription); }
        }
        
        public string StrStatus
        {
            get { return EnumCountSheetStatus.GetDisplayText(Status); }
        }

        public override string StrAdjustment
        {
            // Reads the _Adjustment field directly and formats it with the row's Uom as a signed
            // quantity through StringUtil.
            get { return StringUtil.GetSignedUomQuantity(Uom, _Adjustment); }
        }
	}
}
