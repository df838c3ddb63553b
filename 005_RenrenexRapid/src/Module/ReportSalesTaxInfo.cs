/*
 * Supplies the data and layout adjustments for the sales tax report. GetReportList fetches rows
 * through a stored procedure. The DoEnable overrides tie the secondary-tax columns to a company
 * preference. DumpIntoGenericObject copies the two tax names into the header-extra slots of the
 * group level chosen by groupBy. PrepareReport works on a Crystal Reports ReportDocument: it hides
 * the unused group level's extra header fields and centers the ones in use. The group-level checks
 * in these two methods must agree, or the tax names would land in fields that are suppressed.
 */
using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Renrenex.Rapid.Module;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Summary description for ReportSalesTaxInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesTaxInfo : GenReportSalesTaxInfo 
	{
		private static ReportSalesTaxInfo _Instance;


		public ReportSalesTaxInfo() 
		{
		}

        /// <summary>
        /// Creates the shared object on the first read and returns it on every later read.
        /// </summary>
        public static ReportSalesTaxInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesTaxInfo();
                }
                return _Instance;
            }
        }
		#region GenReportSalesTaxInfo overrides

		public override ReportSalesTaxList GetReportList(ReportSalesTaxParam param)
		{

			// The order-status list is null when empty. The state filter is the only address
			// filter this report sends. The order-tax-code filter is the last argument.
			ReportSalesTaxList retVal = ReportSalesTaxList.GetFromStoredProcedure(
				(param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
				param.FilterByInvoiceDate.CslaFromDate,
				param.FilterByInvoiceDate.CslaToDate,
				param.FilterByOrderDate.CslaFromDate,
				param.FilterByOrderDate.CslaToDate,
				null,
				null,
				param.FilterByDatePaid.CslaFromDate,
				param.FilterByDatePaid.CslaToDate,
				param.FilterBySoCustom1,
				param.FilterBySoCustom2,
				param.FilterBySoCustom3,
				param.FilterBySoLocationId,
				param.FilterBySoCustomerId,
				param.FilterByState,
				param.FilterBySoPaymentTermsId,
				param.FilterByPaymentMethod,
				param.FilterBySoOrderTaxCodeId);

			return retVal;
		}

        /// <summary>
        /// All four secondary-tax overrides return the same ShowSecondaryTax preference, so the
        /// tax-2 and taxable-2 header and footer columns appear or disappear together.
        /// </summary>
        public override bool DoEnableCuHTax2()
        {
            return CompanyPreferences.Instance.ShowSecondaryTax;
        }
        public override bool DoEnableCuFTax2()
        {
            return CompanyPreferences.Instance.ShowSecondaryTax;
        }
        public override bool DoEnableCuHTaxable2()
        {
            return CompanyPreferences.Instance.ShowSecondaryTax;
        }
        public override bool DoEnableCuFTaxable2()
        {
            return CompanyPreferences.Instance.ShowSecondaryTax;
        }


        /// <summary>
        /// Builds the base object first, then adds the tax names. Only groupBy values 1 and 2 add
        /// anything; any other value returns the base result unchanged.
        /// </summary>
        public override GenericReportBO DumpIntoGenericObject(ReportSalesTax orig, int groupBy)
        {
            GenericReportBO retVal = base.DumpIntoGenericObject(orig, groupBy);

            if (1 == groupBy)
            {
                retVal.Group1HeaderExtra1 = orig.Tax1Name;
                retVal.Group1HeaderExtra2 = orig.Tax2Name;
            }
            else if (2 == groupBy)
            {
                retVal.Group2HeaderExtra1 = orig.Tax1Name;
                retVal.Group2HeaderExtra2 = orig.Tax2Name;
            }

            return retVal;
        }

        /// <summary>
        /// Runs the base preparation first, then edits both the returned manipulator and the
        /// report's objects, which it looks up by name. The Group1HeaderExtra11/21 and
        /// Group2HeaderExtra11/21 objects must exist in the report definition.
        /// </summary>
        public override ReportManipulator PrepareReport(ReportSalesTaxParam param, ReportDocument report)
        {
            ReportManipulator retVal = base.PrepareReport(param, report);

            // Picks a column code for each tax. The header flag takes precedence over the footer
            // flag, and -1 means neither flag is set. For example, ShowCuHTax1 false and
            // ShowCuFTax1 true gives 19; both true gives 18.
            int fcTax1 = (param.ShowCuHTax1) ? 18 : (param.ShowCuFTax1) ? 19 : -1;
            int fcTax2 = (param.ShowCuHTax2) ? 20 : (param.ShowCuFTax2) ? 21 : -1;

            // Grouping at level 1 suppresses the level-2 extra fields and centers the level-1
            // ones; level 2 is the mirror image. Any other GroupBy leaves all four fields as the
            // base preparation set them.
            if (1 == param.GroupBy)
            {
                report.ReportDefinition.ReportObjects["Group2HeaderExtra11"].ObjectFormat.EnableSuppress = true;
                report.ReportDefinition.ReportObjects["Group2HeaderExtra21"].ObjectFormat.EnableSuppress = true;

                retVal.RuntimeAlignHeaderObject(report, fcTax1, report.ReportDefinition.ReportObjects["Group1HeaderExtra11"] as FieldObject, TextAlignment.Center);
                retVal.RuntimeAlignHeaderObject(report, fcTax2, report.ReportDefinition.ReportObjects["Group1HeaderExtra21"] as FieldObject, TextAlignment.Center);
            }
            else if (2 == param.GroupBy)
            {
                report.ReportDefinition.ReportObjects["Group1HeaderExtra11"].ObjectFormat.EnableSuppress = true;
                report.ReportDefinition.ReportObjects["Group1HeaderExtra21"].ObjectFormat.EnableSuppress = true;

                retVal.RuntimeAlignHeaderObject(report, fcTax1, report.ReportDefinition.ReportObjects["Group2HeaderExtra11"] as FieldObject, TextAlignment.Center);
                retVal.RuntimeAlignHeaderObject(report, fcTax2, report.ReportDefinition.ReportObjects["Group2HeaderExtra21"] as FieldObject, TextAlignment.Center);
            }

            return retVal;
        }

        #endregion
	}
}
