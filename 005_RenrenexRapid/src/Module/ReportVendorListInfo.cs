/*
 * Supplies the data for the vendor list report by forwarding vendor, address and vendor-custom
 * filters to ReportVendorListList.GetFromStoredProcedure. A lazily created shared object is
 * exposed through Instance.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Summary description for ReportVendorListInfo.
	/// </summary>
	[Serializable()]
	public class ReportVendorListInfo : GenReportVendorListInfo 
	{
        private static ReportVendorListInfo _Instance;



		public ReportVendorListInfo() 
		{
		}

        /// <summary>
        /// Returns one shared object, created the first time this property is read.
        /// </summary>
        public static ReportVendorListInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportVendorListInfo();
                }
                return _Instance;
            }
        }
		#region GenReportVendorListInfo overrides

		public override ReportVendorListList GetReportList(ReportVendorListParam param)
		{

			// This report has no list filters, so nothing passes through SQLIntListCreator. Every
			// value goes straight from param in the callee's order: payment terms, tax code,
			// currency, the four address fields, then vendor custom fields 1 to 10.
			ReportVendorListList retVal = ReportVendorListList.GetFromStoredProcedure(
				param.FilterByVendorPaymentTermsId,
				param.FilterByVendorOrderTaxCodeId,
				param.FilterByVendorCurrencyId,
				param.FilterByCity,
				param.FilterByState,
				param.FilterByPostalCode,
				param.FilterByCountry,
				param.FilterByVendorCustom1,
				param.FilterByVendorCustom2,
				param.FilterByVendorCustom3,
				param.FilterByVendorCustom4,
				param.FilterByVendorCustom5,
				param.FilterByVendorCustom6,
				param.FilterByVendorCustom7,
				param.FilterByVendorCustom8,
				param.FilterByVendorCustom9,
				param.FilterByVendorCustom10);

			return retVal;
		}
		#endregion					  
	}
}
