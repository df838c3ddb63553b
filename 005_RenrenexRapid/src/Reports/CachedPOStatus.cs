/*
 * A designer component that plugs the POStatus Crystal report into the ICachedReport contract. It
 * reports itself as cacheable with the default timeout and unshared logon info, and hands out
 * fresh report instances. Its property setters ignore the values they receive.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Renrenex.Rapid.Reports {

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPOStatus : Component, ICachedReport {

        public CachedPOStatus() {
        }

        #region ICachedReport Members
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get { return true; }
            set { } // Do nothing -- value already set
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get { return false; }
            set { } // Do nothing
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { } // Do nothing
        }

        /// <summary>
        /// Each call returns a new POStatus, giving it this component's Site so it works on a
        /// design surface.
        /// </summary>
        public virtual ReportDocument CreateReport() {

            //create a new instance of the strongly typed report
            POStatus rpt = new POStatus();

            //set the site if necessary
            rpt.Site = this.Site;

            //return the report
            return rpt;
        }

        /// <summary>
        /// Always returns null, so no request-specific key is added for caching.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }

        #endregion
    }
}
