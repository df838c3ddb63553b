/*
 * Supplies the count sheets report parameters: fetching by id or from saved report settings, a
 * lazily created SecurityInstance, default values and the filters shown by default.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module 
{
    [Serializable()]
    public class ReportCountSheetsParam : GenReportCountSheetsParam
    {
        protected static ReportCountSheetsParam securityInstance = null;

        public static ReportCountSheetsParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportCountSheetsParam();
                }
                return securityInstance;
            }
        }

        public static ReportCountSheetsParam GetReportCountSheetsParam(int id)
        {
            return DataPortal.Fetch<ReportCountSheetsParam>(new Criteria(id));
        }

        public static ReportCountSheetsParam GetReportCountSheetsParam(SavedReportSettings s)
        {
            return DataPortal.Fetch<ReportCountSheetsParam>(new Criteria(s));
        }

        public ReportCountSheetsParam()
        {

        }

        protected override void SetStaticDefaultValues()
        {
            // Base defaults are set first, so the completed-status filter and landscape layout
            // assigned next take precedence over any the base sets.
            base.SetStaticDefaultValues();

            this.FilterByCsStatus = EnumDisplay.ConvertToList(EnumCountSheetStatus.CompletedList);
            this.IsLandscape = true;
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // These names are strings matched to filter properties, so a renamed property needs
            // its entry changed here too.
            return new List<string>() { "FilterByCategoryId", "FilterByProdId", "FilterByCsStatus", "FilterByCsStartedDate", "FilterByCsCompletedDate" };
        }
    }
}
