using System;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Reports.Print
{
    /// <summary>
    /// Typed wrapper for the embedded PrtGenericDocCleanLine.rpt, the line subreport of the
    /// "Clean" document template (the counterpart of PrtGenericDocModernLine).
    /// </summary>
    public class PrtGenericDocCleanLine : ReportClass
    {
        
        public PrtGenericDocCleanLine()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "PrtGenericDocCleanLine.rpt";
            }
            set
            {
                // Do nothing
            }
        }
    }
}
