/*
 * Builds the purchasing tax report. GetReportList maps the PO status, the PO and paid date ranges,
 * and the PO, tax code, currency and vendor custom filters from a ReportPurchasingTaxParam onto
 * one stored-procedure call. DumpIntoGenericObject places a row's two tax names into the
 * first-group header extras, and PrepareReport aligns two header objects using values chosen from
 * the tax Show flags. Eight amount overrides all return the INV_CostInfo_View right.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    using CrystalDecisions.CrystalReports.Engine;

    public class ReportPurchasingTaxInfo : GenReportPurchasingTaxInfo
    {
        private static ReportPurchasingTaxInfo _Instance;
        
        public ReportPurchasingTaxInfo()
        {
        }

        public static ReportPurchasingTaxInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Created on the first read only and reused afterwards.
                    _Instance = new ReportPurchasingTaxInfo();
                }
                return _Instance;
            }
        }

        public override ReportPurchasingTaxList GetReportList(ReportPurchasingTaxParam param)
        {
            // An empty PO status list is sent as null. The PO date and paid date ranges each give
            // two positional arguments, From then To.
            ReportPurchasingTaxList theReportList = ReportPurchasingTaxList.GetFromStoredProcedure(
                param.FilterByPoStatus.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByPoStatus),
                param.FilterByPoDate.CslaFromDate,
                param.FilterByPoDate.CslaToDate,
                param.FilterByPoDatePaid.CslaFromDate,
                param.FilterByPoDatePaid.CslaToDate,
                param.FilterByPoCustom1,
                param.FilterByPoCustom2,
                param.FilterByPoCustom3,
                param.FilterByPoLocationId,
                param.FilterByPoVendorId,
                param.FilterByPoPaymentTermsId,
                param.FilterByPoOrderTaxCodeId,
                param.FilterByPoCurrencyId,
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

            return theReportList;
        }
        
        public override bool DoEnableCuHSubtotal()
        {
            // The eight subtotal, tax and total overrides all repeat this right check, so they
            // return the same value together.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFSubtotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTax1()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFTax1()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFTotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTax2()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFTax2()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
        
        public override GenericReportBO DumpIntoGenericObject(ReportPurchasingTax orig, int groupBy)
        {
            // The base copy runs first, and the two tax names are then added as first-group header
            // extras.
            GenericReportBO gen = base.DumpIntoGenericObject(orig, groupBy);

            gen.Group1HeaderExtra1 = orig.Tax1Name;
            gen.Group1HeaderExtra2 = orig.Tax2Name;

            return gen;
        }

        public override ReportManipulator PrepareReport(ReportPurchasingTaxParam param, ReportDocument report)
        {
            // The base call creates the manipulator used by the header steps below, so it must
            // come first.
            ReportManipulator repMan = base.PrepareReport(param, report);

            // The CuH flag wins over the CuF flag. With ShowCuHTax1 true the value is 24; with it
            // false and ShowCuFTax1 true it is 29; with both false it is -1. Tax 2 follows the
            // same pattern with 25, 30 and -1.
            int cuHTax1 = param.ShowCuHTax1 ? 24 : param.ShowCuFTax1 ? 29 : -1;
            int cuHTax2 = param.ShowCuHTax2 ? 25 : param.ShowCuFTax2 ? 30 : -1;

            //@ Modify Header
            repMan.RuntimeAlignHeaderObject(report, cuHTax1, report.ReportDefinition.ReportObjects["Group1HeaderExtra11"] as FieldObject, TextAlignment.Center);
            // As in the call above, the header object is looked up by name and cast with as, which
            // yields null if it is not a FieldObject. Both names share the Group1HeaderExtra
            // prefix with the fields filled in DumpIntoGenericObject, and both headers are
            // centered.
            repMan.RuntimeAlignHeaderObject(report, cuHTax2, report.ReportDefinition.ReportObjects["Group1HeaderExtra21"] as FieldObject, TextAlignment.Center);

            return repMan;
        }
    }
}
