/*
 * Holds the filter settings for the inventory movement report, fetched through the data portal by
 * id or from saved report settings. A lazily created static instance serves authorisation checks.
 * A property-changed handler rebuilds the automatic description from the movement date range
 * whenever that filter changes and the description is empty or was not entered manually. The
 * defaults use portrait layout and a fixed set of default filter names.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a read-only object.
    /// </summary>
    [Serializable()]
    public class ReportInventoryMovementParam : GenReportInventoryMovementParam
    {
        #region Object Authorization
        #region Static property SecurityInstance
        /// <summary>
        /// Static backing field, shared by every caller in the process.
        /// </summary>
        protected static ReportInventoryMovementParam securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventoryMovementParam SecurityInstance
        {
            get
            {
                // Created on the first read with the public constructor and no fetch, then reused;
                // it carries no fetched settings.
                if (securityInstance == null)
                { securityInstance = new ReportInventoryMovementParam(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------

        #region Factory Methods
        public static ReportInventoryMovementParam GetReportInventoryMovementParam(int id)
        {
            // The Criteria object carries the id into the generated fetch.
            return DataPortal.Fetch<ReportInventoryMovementParam>(new GenReportInventoryMovementParam.Criteria(id));
        }

        public static ReportInventoryMovementParam GetReportInventoryMovementParam(SavedReportSettings s)
        {
            // This overload is keyed on a SavedReportSettings object and is the one
            // ReportParamList calls.
            return DataPortal.Fetch<ReportInventoryMovementParam>(new GenReportInventoryMovementParam.Criteria(s));
        }
        
        #endregion

        public ReportInventoryMovementParam()
        {
        }

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // The delegate is bound to this instance, so the handler works on this object whatever
            // sender it receives.
            return new PropertyChangedEventHandler(this.PropertyChangedHandler);
        }
        
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // An exact string match on the property name. Renaming the date filter property
            // without changing this literal silently disables the auto description.
            if (e.PropertyName == "FilterByInventoryMovementDate")
            {
                // Keeps a description only when it is non-empty and marked manual. For example, an
                // empty manual description is still replaced by the date range text.
                if (String.IsNullOrEmpty(this.ReportDescription) || !this.IsManualDescription)
                {
                    this.SetAutoDescription(DefaultReportDescription());
                }
            }
        }

        #region Custom
        public string DefaultReportDescription()
        {
            // The text comes from the filter's From and To dates; StringUtil decides the wording.
            return StringUtil.GetDateRangeDescription(this.FilterByInventoryMovementDate.CslaFromDate, this.FilterByInventoryMovementDate.CslaToDate);
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // Returns a fresh list on each call, so callers can modify it freely.
            return new List<string>(new string[] { "FilterByInventoryMovementDate", 
                "FilterByProdId", "FilterByCategoryId", 
                "FilterByInvLocationId" });
        }

        protected override void SetStaticDefaultValues()
        {
            // The base defaults run first.
            base.SetStaticDefaultValues();
            // Sets portrait layout after the base defaults, overriding whatever the base set; this
            // differs from the landscape setting used by the other inventory params.
            this.IsLandscape = false;
        }

        #endregion
    }
}
