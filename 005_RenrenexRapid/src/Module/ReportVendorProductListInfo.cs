/*
 * Supplies the data for the vendor product list report and controls visibility of its price and
 * profit columns. Product and vendor filters are forwarded to
 * ReportVendorProductListList.GetFromStoredProcedure. A lazily created shared object is exposed
 * through Instance.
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
	/// Summary description for ReportVendorProductListInfo.
	/// </summary>
	[Serializable()]
	public class ReportVendorProductListInfo : GenReportVendorProductListInfo 
	{
        private static ReportVendorProductListInfo _Instance;


        public ReportVendorProductListInfo()
        {
        }

        /// <summary>
        /// Creates the shared object on the first read and returns it on every later read.
        /// </summary>
        public static ReportVendorProductListInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportVendorProductListInfo();
                }
                return _Instance;
            }
        }
		#region GenReportVendorProductListInfo overrides

		public override ReportVendorProductListList GetReportList(ReportVendorProductListParam param)
		{

			// Product filters come first. The product-id list is sent as null when empty and
			// converted by SQLIntListCreator otherwise. Vendor custom fields 1 to 10 follow, then
			// the vendor id, with the pricing-scheme option last. Argument positions must match
			// the callee's parameter list.
			ReportVendorProductListList retVal = ReportVendorProductListList.GetFromStoredProcedure(
				param.FilterByCategoryId,
				(param.FilterByProdId.Count > 0) ? SQLIntListCreator.GetList(param.FilterByProdId) : null,
				param.FilterByProductCustom1,
				param.FilterByProductCustom2,
				param.FilterByProductCustom3,
				param.FilterByProductCustom4,
				param.FilterByProductCustom5,
				param.FilterByProductCustom6,
				param.FilterByProductCustom7,
				param.FilterByProductCustom8,
				param.FilterByProductCustom9,
				param.FilterByProductCustom10,
				param.FilterByVendorCustom1,
				param.FilterByVendorCustom2,
				param.FilterByVendorCustom3,
				param.FilterByVendorCustom4,
				param.FilterByVendorCustom5,
				param.FilterByVendorCustom6,
				param.FilterByVendorCustom7,
				param.FilterByVendorCustom8,
				param.FilterByVendorCustom9,
				param.FilterByVendorCustom10,
				param.FilterByVendorId,
				param.OptionPricingSchemeId);

			return retVal;
		}

		/// <summary>
		/// The vendor price header and footer and the unit profit column all require the cost-view
		/// right. All three overrides use the same check, so the columns switch together.
		/// </summary>
		public override bool DoEnableCuFVendorProductPrice()
		{
			return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
		}
		public override bool DoEnableCuHUnitProfit()
		{
			return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
		}
		public override bool DoEnableCuHVendorProductPrice()
		{
			return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
		}
		#endregion				  
	}
}
