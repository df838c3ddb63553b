/*
 * Provides the price-list report. GetReportList passes the product filters, plus the pricing
 * scheme and discount percentage options from a ReportPriceListParam, to one stored-procedure
 * call. DoEnableUom follows the company's ShowUom preference, and Instance gives a lazily made
 * shared object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;

    public class ReportPriceListInfo : GenReportPriceListInfo
    {
        private static ReportPriceListInfo _Instance;

        public ReportPriceListInfo()
        {
        }

        public static ReportPriceListInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Created on the first read of Instance and reused after that.
                    _Instance = new ReportPriceListInfo();
                }
                return _Instance;
            }
        }

        public override ReportPriceListList GetReportList(ReportPriceListParam param)
        {
            // An empty product-id list goes out as null. The two option values are passed as
            // given, with no range checks here.
            ReportPriceListList theReportList = ReportPriceListList.GetFromStoredProcedure(
                param.FilterByCategoryId,
                param.FilterByProdId.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByProdId),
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
                param.OptionPricingSchemeId,
                param.OptionDiscountPercentage);

            return theReportList;
        }

        public override bool DoEnableUom()
        {
            return CompanyPreferences.Instance.ShowUom;
        }
    }
}
