/*
 * Holds the options for an inventory history report as a CSLA business object: which columns show,
 * which filters apply, grouping, sorting, title, description and page settings. It persists itself
 * as a SavedReportSettings record. Save stamps the current user, then goes through the data
 * portal. An insert builds a new SavedReportSettings and an update reloads the stored one by id;
 * both fill it with metadata plus an XML string from ToXml, save it and copy the stored metadata
 * back. A fetch takes a Criteria carrying either a loaded SavedReportSettings or an id, rejects
 * any record whose ReportType is not "InventoryHistory", copies the metadata and hands the XML to
 * SavedReportSettingsDeserializer. Column visibility can also be read and written as a list of
 * column numbers 1 to 21.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using log4net;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Base for ReportInventoryHistoryParam: the generic argument and both Criteria constructors
	/// name that type. The virtual hooks here (DoBeforeSave, DoAfterSave, DoSetDefaultValues,
	/// DoGetPropertyChangedEventHandler, UpdateDataAfterLoading) do nothing, so a subclass can fill
	/// them in. The class is Serializable because CSLA's Clone and the data portal copy the object
	/// by serialization.
	/// </summary>
	[Serializable]
    public class GenReportInventoryHistoryParam 
        : RenrenexBusinessBase<ReportInventoryHistoryParam>, IReportParam
	{
		#region Constructors
		/// <summary>
		/// The order matters: defaults first, then the optional PropertyChanged handler, then a
		/// rule check. Setting the defaults therefore never reaches that handler. The constructor
		/// is protected, so instances come from the subclass or the data portal.
		/// </summary>
		protected GenReportInventoryHistoryParam()
		{
            // This goes through the property setters. A default that differs from its field
            // initializer calls PropertyHasChanged; for example ShowBatchDateTime goes from true
            // to false. A default that matches does not; ShowItemNameDescription stays true.
            SetStaticDefaultValues();

            // The handler is attached after the defaults so the initial values are not reported as
            // user changes. OnDeserialized makes the same call for copies.
            AddPropertyChangedHandler();
            // AddBusinessRules registers nothing here, so this check finds broken rules only if a
            // subclass adds rules.
            ValidationRules.CheckRules();
		}
		#endregion
        #region Public Methods
        #region ReportParam Implementation

        /// <summary>
        /// Exposes CSLA's Clone through IReportParam. The copy is a separate instance, and
        /// OnDeserialized reattaches the optional PropertyChanged handler to it.
        /// </summary>
        public IReportParam CloneReportParam()
        {
            return Clone();
        }

        /// <summary>
        /// Order: stamp the user and run DoBeforeSave on this instance, let CSLA save, then run the
        /// after-save hook on the instance CSLA returns. The saved state lives in rv, so callers
        /// must keep using the returned object instead of this one.
        /// </summary>
        public override ReportInventoryHistoryParam Save()
        {
            GenDoBeforeSave();
            try
            {
                // base.Save hands back the instance produced by the data portal. The after-save
                // hook runs on rv so it sees the stored id and metadata.
                ReportInventoryHistoryParam rv = base.Save();
                rv.GenDoAfterSave();
                return rv;
            }
            catch (ValidationException vex)
            {
                // Attaches this object to the exception so a handler further up can tell which
                // business object failed validation. The bare throw keeps the original stack
                // trace.
                vex.Data["BusinessObject"] = this;
                throw;
            }
        }

        /// <summary>
        /// Same as Save, typed as IReportParam so code that holds only the interface can persist
        /// the object and get back the saved instance.
        /// </summary>
        public IReportParam SaveReportParam()
        {
            return Save();
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Runs before the data portal call, so the logged-in user id is carried into the insert or
        /// update. It writes the field directly, so there is no change notification.
        /// UpdateMetadataFromSavedReportSettings later overwrites it with the LastModUserId stored
        /// on the settings record.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            _LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }
        /// <summary>
        /// Called on the instance returned by base.Save, not on the one that started the save.
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }
        /// <summary>
        /// Empty hook. It runs after the user stamp and before base.Save, so an override can still
        /// adjust state that will be persisted.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }
        /// <summary>
        /// Empty hook, run on the saved instance once base.Save has returned.
        /// </summary>
        internal virtual void DoAfterSave()
        {
        }
        #endregion

        /// <summary>
        /// Empty here; a subclass can override it to adjust properties once settings are loaded.
        /// </summary>
        public virtual void UpdateDataAfterLoading()
        {

        }

        /// <summary>
        /// Returns a new list copied from BrokenRulesCollection, so callers can sort or extend it
        /// without touching the object's own rules. Overrides can append further rules. The result
        /// is an empty list when no rule is broken.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> fullRules = new List<BrokenRule>();
            fullRules.AddRange(BrokenRulesCollection);
            return fullRules;
        }
        #endregion

        #region Implement Abstract Methods (Overrides)


        /// <summary>
        /// No validation rules are registered here, so every CheckRules call in this class finds
        /// nothing to break unless a subclass adds rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        /// <summary>
        /// Sets the defaults for a new report. Column flags go through their setters, so each one
        /// that differs from the field initializer raises PropertyHasChanged. After this runs,
        /// shown columns are 1, 2, 3, 5, 6, 7, 8, 10 and 21; datetime, user name and the ten
        /// product custom columns are hidden.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            // Assigns the field directly, so the ReportTitle setter's null check and notification
            // are skipped. The title comes from the display text of the InventoryHistory report
            // enum value.
            _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.InventoryHistory);
            ShowItemNameDescription = true;
            ShowStrBatchType = true;
            ShowBatchDate = true;
            ShowBatchDateTime = false;
            ShowFromLocation = true;
            ShowFromSublocation = true;
            ShowToLocation = true;
            ShowToSublocation = true;
            ShowUserName = false;
            ShowRemarks = true;
            ShowProductCustom1 = false;
            ShowProductCustom2 = false;
            ShowProductCustom3 = false;
            ShowProductCustom4 = false;
            ShowProductCustom5 = false;
            ShowProductCustom6 = false;
            ShowProductCustom7 = false;
            ShowProductCustom8 = false;
            ShowProductCustom9 = false;
            ShowProductCustom10 = false;
            ShowQuantity = true;
            // GroupBy and SortBy1 both start at 3. SortBy2 and SortBy3 keep their null field
            // values.
            GroupBy = 3;
            SortBy1 = 3;
            // IsAutoSave, IsLandscape and ShowFullOptions are stored as columns of
            // SavedReportSettings rather than in the XML, via UpdateReportSettings.
            IsAutoSave = true;
            IsLandscape = false;
            ShowFullOptions = false;
        }
        /// <summary>
        /// CSLA uses this as the object's identity. It is 0 for a new object until
        /// DataPortal_InsertBody copies the stored id back.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SavedReportSettingsId;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Column 1 in UpdateShownColumns and GetShownColumns. Like every Show* flag, the setter
        /// calls PropertyHasChanged only when the value really changes, so assigning the current
        /// value does nothing.
        /// </summary>
        public bool ShowItemNameDescription
        {
            get { return _ShowItemNameDescription; }
            set
            {
                if (_ShowItemNameDescription != value)
                {
                    _ShowItemNameDescription = value;
                    PropertyHasChanged("ShowItemNameDescription");
                }
            }
        }

        /// <summary>
        /// Each EnableShow* flag sits beside its Show* flag with the same change-only notification.
        /// ToXml writes none of the EnableShow* flags, so they are not kept in the saved settings.
        /// </summary>
        public bool EnableShowItemNameDescription
        {
            get { return _EnableShowItemNameDescription; }
            set
            {
                if (_EnableShowItemNameDescription != value)
                {
                    _EnableShowItemNameDescription = value;
                    PropertyHasChanged("EnableShowItemNameDescription");
                }
            }
        }
        
        /// <summary>
        /// Column 2 in the shown-columns list.
        /// </summary>
        public bool ShowStrBatchType
        {
            get { return _ShowStrBatchType; }
            set
            {
                if (_ShowStrBatchType != value)
                {
                    _ShowStrBatchType = value;
                    PropertyHasChanged("ShowStrBatchType");
                }
            }
        }

        public bool EnableShowStrBatchType
        {
            get { return _EnableShowStrBatchType; }
            set
            {
                if (_EnableShowStrBatchType != value)
                {
                    _EnableShowStrBatchType = value;
                    PropertyHasChanged("EnableShowStrBatchType");
                }
            }
        }
        
        /// <summary>
        /// Column 3 in the shown-columns list; on by default.
        /// </summary>
        public bool ShowBatchDate
        {
            get { return _ShowBatchDate; }
            set
            {
                if (_ShowBatchDate != value)
                {
                    _ShowBatchDate = value;
                    PropertyHasChanged("ShowBatchDate");
                }
            }
        }

        public bool EnableShowBatchDate
        {
            get { return _EnableShowBatchDate; }
            set
            {
                if (_EnableShowBatchDate != value)
                {
                    _EnableShowBatchDate = value;
                    PropertyHasChanged("EnableShowBatchDate");
                }
            }
        }
        
        /// <summary>
        /// Column 4 in the shown-columns list; off by default even though its field initializer is
        /// true.
        /// </summary>
        public bool ShowBatchDateTime
        {
            get { return _ShowBatchDateTime; }
            set
            {
                if (_ShowBatchDateTime != value)
                {
                    _ShowBatchDateTime = value;
                    PropertyHasChanged("ShowBatchDateTime");
                }
            }
        }

        public bool EnableShowBatchDateTime
        {
            get { return _EnableShowBatchDateTime; }
            set
            {
                if (_EnableShowBatchDateTime != value)
                {
                    _EnableShowBatchDateTime = value;
                    PropertyHasChanged("EnableShowBatchDateTime");
                }
            }
        }
        
        /// <summary>
        /// Column 5 in the shown-columns list.
        /// </summary>
        public bool ShowFromLocation
        {
            get { return _ShowFromLocation; }
            set
            {
                if (_ShowFromLocation != value)
                {
                    _ShowFromLocation = value;
                    PropertyHasChanged("ShowFromLocation");
                }
            }
        }

        public bool EnableShowFromLocation
        {
            get { return _EnableShowFromLocation; }
            set
            {
                if (_EnableShowFromLocation != value)
                {
                    _EnableShowFromLocation = value;
                    PropertyHasChanged("EnableShowFromLocation");
                }
            }
        }
        
        /// <summary>
        /// Column 6 in the shown-columns list.
        /// </summary>
        public bool ShowFromSublocation
        {
            get { return _ShowFromSublocation; }
            set
            {
                if (_ShowFromSublocation != value)
                {
                    _ShowFromSublocation = value;
                    PropertyHasChanged("ShowFromSublocation");
                }
            }
        }

        public bool EnableShowFromSublocation
        {
            get { return _EnableShowFromSublocation; }
            set
            {
                if (_EnableShowFromSublocation != value)
                {
                    _EnableShowFromSublocation = value;
                    PropertyHasChanged("EnableShowFromSublocation");
                }
            }
        }
        
        /// <summary>
        /// Column 7 in the shown-columns list.
        /// </summary>
        public bool ShowToLocation
        {
            get { return _ShowToLocation; }
            set
            {
                if (_ShowToLocation != value)
                {
                    _ShowToLocation = value;
                    PropertyHasChanged("ShowToLocation");
                }
            }
        }

        public bool EnableShowToLocation
        {
            get { return _EnableShowToLocation; }
            set
            {
                if (_EnableShowToLocation != value)
                {
                    _EnableShowToLocation = value;
                    PropertyHasChanged("EnableShowToLocation");
                }
            }
        }
        
        /// <summary>
        /// Column 8 in the shown-columns list.
        /// </summary>
        public bool ShowToSublocation
        {
            get { return _ShowToSublocation; }
            set
            {
                if (_ShowToSublocation != value)
                {
                    _ShowToSublocation = value;
                    PropertyHasChanged("ShowToSublocation");
                }
            }
        }

        public bool EnableShowToSublocation
        {
            get { return _EnableShowToSublocation; }
            set
            {
                if (_EnableShowToSublocation != value)
                {
                    _EnableShowToSublocation = value;
                    PropertyHasChanged("EnableShowToSublocation");
                }
            }
        }
        
        /// <summary>
        /// Column 9 in the shown-columns list; off by default.
        /// </summary>
        public bool ShowUserName
        {
            get { return _ShowUserName; }
            set
            {
                if (_ShowUserName != value)
                {
                    _ShowUserName = value;
                    PropertyHasChanged("ShowUserName");
                }
            }
        }

        public bool EnableShowUserName
        {
            get { return _EnableShowUserName; }
            set
            {
                if (_EnableShowUserName != value)
                {
                    _EnableShowUserName = value;
                    PropertyHasChanged("EnableShowUserName");
                }
            }
        }
        
        /// <summary>
        /// Column 10 in the shown-columns list.
        /// </summary>
        public bool ShowRemarks
        {
            get { return _ShowRemarks; }
            set
            {
                if (_ShowRemarks != value)
                {
                    _ShowRemarks = value;
                    PropertyHasChanged("ShowRemarks");
                }
            }
        }

        public bool EnableShowRemarks
        {
            get { return _EnableShowRemarks; }
            set
            {
                if (_EnableShowRemarks != value)
                {
                    _EnableShowRemarks = value;
                    PropertyHasChanged("EnableShowRemarks");
                }
            }
        }
        
        /// <summary>
        /// Column 11. The ten product custom flags map to columns 11 through 20 in order, and all
        /// start off.
        /// </summary>
        public bool ShowProductCustom1
        {
            get { return _ShowProductCustom1; }
            set
            {
                if (_ShowProductCustom1 != value)
                {
                    _ShowProductCustom1 = value;
                    PropertyHasChanged("ShowProductCustom1");
                }
            }
        }

        public bool EnableShowProductCustom1
        {
            get { return _EnableShowProductCustom1; }
            set
            {
                if (_EnableShowProductCustom1 != value)
                {
                    _EnableShowProductCustom1 = value;
                    PropertyHasChanged("EnableShowProductCustom1");
                }
            }
        }
        
        /// <summary>
        /// Column 12 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom2
        {
            get { return _ShowProductCustom2; }
            set
            {
                if (_ShowProductCustom2 != value)
                {
                    _ShowProductCustom2 = value;
                    PropertyHasChanged("ShowProductCustom2");
                }
            }
        }

        public bool EnableShowProductCustom2
        {
            get { return _EnableShowProductCustom2; }
            set
            {
                if (_EnableShowProductCustom2 != value)
                {
                    _EnableShowProductCustom2 = value;
                    PropertyHasChanged("EnableShowProductCustom2");
                }
            }
        }
        
        /// <summary>
        /// Column 13 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom3
        {
            get { return _ShowProductCustom3; }
            set
            {
                if (_ShowProductCustom3 != value)
                {
                    _ShowProductCustom3 = value;
                    PropertyHasChanged("ShowProductCustom3");
                }
            }
        }

        public bool EnableShowProductCustom3
        {
            get { return _EnableShowProductCustom3; }
            set
            {
                if (_EnableShowProductCustom3 != value)
                {
                    _EnableShowProductCustom3 = value;
                    PropertyHasChanged("EnableShowProductCustom3");
                }
            }
        }
        
        /// <summary>
        /// Column 14 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom4
        {
            get { return _ShowProductCustom4; }
            set
            {
                if (_ShowProductCustom4 != value)
                {
                    _ShowProductCustom4 = value;
                    PropertyHasChanged("ShowProductCustom4");
                }
            }
        }

        public bool EnableShowProductCustom4
        {
            get { return _EnableShowProductCustom4; }
            set
            {
                if (_EnableShowProductCustom4 != value)
                {
                    _EnableShowProductCustom4 = value;
                    PropertyHasChanged("EnableShowProductCustom4");
                }
            }
        }
        
        /// <summary>
        /// Column 15 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom5
        {
            get { return _ShowProductCustom5; }
            set
            {
                if (_ShowProductCustom5 != value)
                {
                    _ShowProductCustom5 = value;
                    PropertyHasChanged("ShowProductCustom5");
                }
            }
        }

        public bool EnableShowProductCustom5
        {
            get { return _EnableShowProductCustom5; }
            set
            {
                if (_EnableShowProductCustom5 != value)
                {
                    _EnableShowProductCustom5 = value;
                    PropertyHasChanged("EnableShowProductCustom5");
                }
            }
        }
        
        /// <summary>
        /// Column 16 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom6
        {
            get { return _ShowProductCustom6; }
            set
            {
                if (_ShowProductCustom6 != value)
                {
                    _ShowProductCustom6 = value;
                    PropertyHasChanged("ShowProductCustom6");
                }
            }
        }

        public bool EnableShowProductCustom6
        {
            get { return _EnableShowProductCustom6; }
            set
            {
                if (_EnableShowProductCustom6 != value)
                {
                    _EnableShowProductCustom6 = value;
                    PropertyHasChanged("EnableShowProductCustom6");
                }
            }
        }
        
        /// <summary>
        /// Column 17 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom7
        {
            get { return _ShowProductCustom7; }
            set
            {
                if (_ShowProductCustom7 != value)
                {
                    _ShowProductCustom7 = value;
                    PropertyHasChanged("ShowProductCustom7");
                }
            }
        }

        public bool EnableShowProductCustom7
        {
            get { return _EnableShowProductCustom7; }
            set
            {
                if (_EnableShowProductCustom7 != value)
                {
                    _EnableShowProductCustom7 = value;
                    PropertyHasChanged("EnableShowProductCustom7");
                }
            }
        }
        
        /// <summary>
        /// Column 18 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom8
        {
            get { return _ShowProductCustom8; }
            set
            {
                if (_ShowProductCustom8 != value)
                {
                    _ShowProductCustom8 = value;
                    PropertyHasChanged("ShowProductCustom8");
                }
            }
        }

        public bool EnableShowProductCustom8
        {
            get { return _EnableShowProductCustom8; }
            set
            {
                if (_EnableShowProductCustom8 != value)
                {
                    _EnableShowProductCustom8 = value;
                    PropertyHasChanged("EnableShowProductCustom8");
                }
            }
        }
        
        /// <summary>
        /// Column 19 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom9
        {
            get { return _ShowProductCustom9; }
            set
            {
                if (_ShowProductCustom9 != value)
                {
                    _ShowProductCustom9 = value;
                    PropertyHasChanged("ShowProductCustom9");
                }
            }
        }

        public bool EnableShowProductCustom9
        {
            get { return _EnableShowProductCustom9; }
            set
            {
                if (_EnableShowProductCustom9 != value)
                {
                    _EnableShowProductCustom9 = value;
                    PropertyHasChanged("EnableShowProductCustom9");
                }
            }
        }
        
        /// <summary>
        /// Column 20 in the shown-columns list.
        /// </summary>
        public bool ShowProductCustom10
        {
            get { return _ShowProductCustom10; }
            set
            {
                if (_ShowProductCustom10 != value)
                {
                    _ShowProductCustom10 = value;
                    PropertyHasChanged("ShowProductCustom10");
                }
            }
        }

        public bool EnableShowProductCustom10
        {
            get { return _EnableShowProductCustom10; }
            set
            {
                if (_EnableShowProductCustom10 != value)
                {
                    _EnableShowProductCustom10 = value;
                    PropertyHasChanged("EnableShowProductCustom10");
                }
            }
        }
        
        /// <summary>
        /// Column 21, the last number used by UpdateShownColumns and GetShownColumns.
        /// </summary>
        public bool ShowQuantity
        {
            get { return _ShowQuantity; }
            set
            {
                if (_ShowQuantity != value)
                {
                    _ShowQuantity = value;
                    PropertyHasChanged("ShowQuantity");
                }
            }
        }

        public bool EnableShowQuantity
        {
            get { return _EnableShowQuantity; }
            set
            {
                if (_EnableShowQuantity != value)
                {
                    _EnableShowQuantity = value;
                    PropertyHasChanged("EnableShowQuantity");
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets every Show* flag from a list of column numbers. For example [1, 3, 21] turns on
        /// ShowItemNameDescription, ShowBatchDate and ShowQuantity and turns all others off.
        /// Duplicates and numbers outside 1 to 21 are ignored, so [3, 3, 99] shows only the batch
        /// date. A null list throws at the first Contains.
        /// </summary>
        public void UpdateShownColumns(List<int> selectedColumns)
        {
            // Every flag is assigned, so a number missing from the list hides its column rather
            // than leaving it as it was. Each changed flag raises its own notification.
            this.ShowItemNameDescription = selectedColumns.Contains(1);
            this.ShowStrBatchType = selectedColumns.Contains(2);
            this.ShowBatchDate = selectedColumns.Contains(3);
            this.ShowBatchDateTime = selectedColumns.Contains(4);
            this.ShowFromLocation = selectedColumns.Contains(5);
            this.ShowFromSublocation = selectedColumns.Contains(6);
            this.ShowToLocation = selectedColumns.Contains(7);
            this.ShowToSublocation = selectedColumns.Contains(8);
            this.ShowUserName = selectedColumns.Contains(9);
            this.ShowRemarks = selectedColumns.Contains(10);
            this.ShowProductCustom1 = selectedColumns.Contains(11);
            this.ShowProductCustom2 = selectedColumns.Contains(12);
            this.ShowProductCustom3 = selectedColumns.Contains(13);
            this.ShowProductCustom4 = selectedColumns.Contains(14);
            this.ShowProductCustom5 = selectedColumns.Contains(15);
            this.ShowProductCustom6 = selectedColumns.Contains(16);
            this.ShowProductCustom7 = selectedColumns.Contains(17);
            this.ShowProductCustom8 = selectedColumns.Contains(18);
            this.ShowProductCustom9 = selectedColumns.Contains(19);
            this.ShowProductCustom10 = selectedColumns.Contains(20);
            this.ShowQuantity = selectedColumns.Contains(21);
        }

        /// <summary>
        /// The inverse of UpdateShownColumns. It builds the numbers of the columns that are on,
        /// always in ascending order. With the defaults from SetStaticDefaultValues it returns [1,
        /// 2, 3, 5, 6, 7, 8, 10, 21]. Passing this result to UpdateShownColumns leaves every flag
        /// unchanged.
        /// </summary>
        public List<int> GetShownColumns()
        {
            List<int> shownColumns = new List<int>();
            if (this.ShowItemNameDescription)
                shownColumns.Add(1);
            if (this.ShowStrBatchType)
                shownColumns.Add(2);
            if (this.ShowBatchDate)
                shownColumns.Add(3);
            if (this.ShowBatchDateTime)
                shownColumns.Add(4);
            if (this.ShowFromLocation)
                shownColumns.Add(5);
            if (this.ShowFromSublocation)
                shownColumns.Add(6);
            if (this.ShowToLocation)
                shownColumns.Add(7);
            if (this.ShowToSublocation)
                shownColumns.Add(8);
            if (this.ShowUserName)
                shownColumns.Add(9);
            if (this.ShowRemarks)
                shownColumns.Add(10);
            if (this.ShowProductCustom1)
                shownColumns.Add(11);
            if (this.ShowProductCustom2)
                shownColumns.Add(12);
            if (this.ShowProductCustom3)
                shownColumns.Add(13);
            if (this.ShowProductCustom4)
                shownColumns.Add(14);
            if (this.ShowProductCustom5)
                shownColumns.Add(15);
            if (this.ShowProductCustom6)
                shownColumns.Add(16);
            if (this.ShowProductCustom7)
                shownColumns.Add(17);
            if (this.ShowProductCustom8)
                shownColumns.Add(18);
            if (this.ShowProductCustom9)
                shownColumns.Add(19);
            if (this.ShowProductCustom10)
                shownColumns.Add(20);
            if (this.ShowQuantity)
                shownColumns.Add(21);

            return shownColumns;

        }
        #endregion

        #region DataPortal Methods

        /// <summary>
        /// The one place that picks the parser for SQL errors in the fetch, insert, update and
        /// delete wrappers. A subclass can override it to supply another SqlErrorParser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes CSLA run the create on the calling side. The constructor has already
        /// applied the field initializers and SetStaticDefaultValues, so DoSetDefaultValues only
        /// adds to them before rules are checked.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook for a subclass to set defaults for a newly created object.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// The exception mapping is shared with insert and delete. ServerReturnedException passes
        /// through untouched. SqlException becomes whatever ParseSqlException returns. Anything
        /// else is wrapped in a ServerReturnedException that keeps the original as inner exception.
        /// Rules are checked only after a fetch that succeeded.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                // Rethrown first so an exception already converted deeper down is not wrapped a
                // second time.
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads the settings record and applies it. Passing an already loaded record through
        /// Criteria avoids a second read.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            SavedReportSettings s = criteria.SavedReport;
            // A Criteria built from an id leaves SavedReport null, so the record is loaded by Id.
            // One built from a SavedReportSettings skips the load, and its Id stays 0.
            if (s == null)
            {
                s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
            }
            // Throws OperationException when the record belongs to another report type; the
            // wrapper above turns that into a ServerReturnedException.
            UpdateFromSavedReportSettings(s);
        }

        /// <summary>
        /// The TransactionScope attribute makes CSLA run the settings save inside one transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// A new object has no stored record yet, so a fresh SavedReportSettings is filled from
        /// this object and saved.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            SavedReportSettings s = GetReportSettings();
            // The returned object is used from here on because it holds the state after saving,
            // including the SavedReportSettingsId copied into this object next.
            s = s.Save();
            UpdateMetadataFromSavedReportSettings(s);
        }

        /// <summary>
        /// Unlike the other wrappers, this one also lets DataPortalException through unchanged
        /// instead of rewrapping it in a ServerReturnedException.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException || ex is DataPortalException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reloads the stored record by this object's id so the existing record is updated rather
        /// than a new one added. The load, the field copy and the save all run inside one
        /// ConnectionManager scope.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
                // Overwrites the record's name, description, flags and XML with the current values
                // of this object.
                UpdateReportSettings(s);
                s.Save();
                UpdateMetadataFromSavedReportSettings(s);
            }
        }

        /// <summary>
        /// CSLA calls this when a deleted object is saved. It builds an id Criteria and reuses the
        /// same delete path as a delete by criteria.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(new Criteria(this._SavedReportSettingsId));
        }

        /// <summary>
        /// Same exception mapping as fetch and insert, inside a TransactionScope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by Criteria.Id only. The SavedReport carried by a Criteria is not used here.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Builds a new, unsaved SavedReportSettings holding this object's current state. Insert
        /// saves exactly this object.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings()
        {
            SavedReportSettings rv = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(rv);
            return rv;
        }

        /// <summary>
        /// Copies this object into a settings record. Name, description, manual flag, autosave,
        /// landscape and full-options flag go into their own fields, and everything else goes into
        /// Data as XML. SoftwareVersion records the running build's constant.
        /// </summary>
        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            s.Name = this.ReportTitle;
            s.Description = this.ReportDescription;
            s.IsManualDescription = this.IsManualDescription;
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            // Must match the check in UpdateFromSavedReportSettings. A different string here would
            // make settings saved by this class fail to load again.
            s.ReportType = "InventoryHistory";
            s.IsAutoSave = this.IsAutoSave;
            s.IsLandscape = this.IsLandscape;
            s.ShowFullOptions = ShowFullOptions;
            // The XML holds filters, grouping, sorting, column flags and shown search criteria.
            // Title, description and IsManualDescription are written both here and into the
            // record's own fields.
            s.Data = ToXml();
        }

        /// <summary>
        /// Applies a stored record to this object. Fetch calls it, and code holding a
        /// SavedReportSettings can call it directly.
        /// </summary>
        public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
        {
            // A record of another report type is rejected before any field is touched, so this
            // object keeps its current values.
            if (s.ReportType != "InventoryHistory")
            {
                throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
            }
            UpdateMetadataFromSavedReportSettings(s);
            // Because this runs second, anything FromXml assigns wins over the metadata copied
            // just before. ToXml also writes ReportTitle, ReportDescription and
            // IsManualDescription into that XML.
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

        /// <summary>
        /// Writes fields directly instead of using the setters. No change notification fires, and
        /// loading a description does not force IsManualDescription to true the way the
        /// ReportDescription setter would.
        /// </summary>
        protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
        {
            this._ReportTitle = s.Name;
            this._ReportDescription = s.Description;
            this._IsManualDescription = s.IsManualDescription;
            this._LastModUserId = s.LastModUserId;
            this._LastModDttm = s.LastModDttm;
            this._SavedReportSettingsId = s.SavedReportSettingsId;
            this._IsAutoSave = s.IsAutoSave;
            this._IsLandscape = s.IsLandscape;
            this._ShowFullOptions = s.ShowFullOptions;
        }

        /// <summary>
        /// Serializes the report options to an XML string with the root element
        /// SavedReportSettings: first the 17 filters in the order GetFilterByOptions lists them,
        /// then title, description, grouping, sorting, the 21 column flags and ShownSearchCriteria.
        /// SavedReportSettingsDeserializer writes each value and also reads them back.
        /// </summary>
        public virtual string ToXml()
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // The writer is never closed here, because closing an XmlTextWriter also closes
                // the memory stream, which still has to be read back below.
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.WriteStartDocument();
                writer.WriteStartElement("SavedReportSettings");
                // Property names are used as element names. Renaming a property here means
                // settings saved under the old name are written differently, so the reading side
                // must change with it.
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByTransactionType, "FilterByTransactionType", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInvLocationId, "FilterByInvLocationId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInvSublocation, "FilterByInvSublocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInventoryMovementDate, "FilterByInventoryMovementDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByUserId, "FilterByUserId", writer);

                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowStrBatchType, "ShowStrBatchType", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowBatchDate, "ShowBatchDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowBatchDateTime, "ShowBatchDateTime", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowFromLocation, "ShowFromLocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowFromSublocation, "ShowFromSublocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowToLocation, "ShowToLocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowToSublocation, "ShowToSublocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowUserName, "ShowUserName", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowRemarks, "ShowRemarks", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowQuantity, "ShowQuantity", writer);

                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", writer);

                // Closes the root element, then the document, so the XML is complete before it is
                // flushed.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // The writer buffers output. Without the flush, the stream could hold only part of
                // the document when it is read.
                writer.Flush();
                // Rewinds to the start. After writing, the position sits at the end, and ReadToEnd
                // would return an empty string.
                ms.Position = 0;
                using (System.IO.StreamReader sr = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8))
                {
                    // Decodes with UTF-8 to match the writer. Disposing the reader also disposes
                    // the memory stream, and the outer using then disposes it again.
                    return sr.ReadToEnd();
                }
            }
        }
        #endregion
        #region Shared Methods
        #region Event handler properties (to support unsolicited events)
        /// <summary>
        /// Returns null here, so AddPropertyChangedHandler attaches nothing. A subclass overrides
        /// it to supply a handler that should see every property change.
        /// </summary>
        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        /// <summary>
        /// Attaches the handler only when one is supplied. It is called from the constructor and
        /// again after deserialization, each on its own instance.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            var handler = DoGetPropertyChangedEventHandler();

            if (handler != null) PropertyChanged += handler;
        }
        #endregion

        /// <summary>
        /// A copy made by Clone or returned through the data portal is rebuilt by deserialization
        /// without running the constructor, so the optional handler is attached again here.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion
        #region Authorization Rules

        /// <summary>
        /// Add authorization rules.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Returns true on every call, as do the other Can* checks below. A subclass can override
        /// any of them to restrict access.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }

        public virtual bool CanDeleteObject()
        {
            return true;
        }

        public virtual bool CanEditObject()
        {
            return true;
        }


        #endregion

        #region Data Access

        /// <summary>
        /// Lookup key for fetch and delete. It carries either a record id or an already loaded
        /// SavedReportSettings, never both from one constructor. It is tagged with
        /// ReportInventoryHistoryParam so the data portal creates that subclass.
        /// </summary>
        [Serializable()]
        protected class Criteria
            : CriteriaBase
        {
            /// <summary>
            /// Stays 0 when the Criteria is built from a SavedReportSettings.
            /// </summary>
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// Used by DataPortal_DeleteSelf and by fetches that must load the record themselves.
            /// SavedReport stays null.
            /// </summary>
            public Criteria(int id)
                : base(typeof(ReportInventoryHistoryParam))
            {
                _id = id;
            }

            /// <summary>
            /// Stays null when the Criteria is built from an id, which makes DataPortal_FetchBody
            /// load the record by Id.
            /// </summary>
            protected SavedReportSettings _savedReport;
            /// <summary>
            /// Lets a caller that already holds the record fetch without a second read. Id stays 0,
            /// so a delete through this Criteria would target id 0.
            /// </summary>
            public Criteria(SavedReportSettings s)
                : base(typeof(ReportInventoryHistoryParam))
            {
                _savedReport = s;
            }
            public SavedReportSettings SavedReport
            {
                get { return _savedReport; }
            }
        }

        /// <summary>
        /// Static logger for the subclass type. The new modifier hides any logger declared in the
        /// base class.
        /// </summary>
        [NonSerialized()]
        protected static new readonly ILog log = LogManager.GetLogger(typeof(ReportInventoryHistoryParam));
        #endregion
        #region Gen Variables
        #region Field declarations

        /// <summary>
        /// Key of the SavedReportSettings record. It is 0 until an insert or fetch copies the
        /// stored id in, and it is used for update, delete and GetIdValue.
        /// </summary>
        protected int _SavedReportSettingsId;
        /// <summary>
        /// Set to the logged-in user before each save and replaced by the stored value after the
        /// data portal call.
        /// </summary>
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected bool _IsAutoSave;
        protected bool _IsLandscape;
        /// <summary>
        /// Nullable filter ids. Their setters compare with !=, so assigning null when the value is
        /// already null raises nothing.
        /// </summary>
        protected int? _FilterByCategoryId;
        protected int? _FilterByInvLocationId;
        protected int? _FilterByUserId;
        protected bool _IsManualDescription;
        /// <summary>
        /// GroupBy is a plain int, while the three sort keys are nullable, so a sort level can be
        /// left unset. GroupBy cannot.
        /// </summary>
        protected int _GroupBy;
        protected int? _SortBy1;
        protected int? _SortBy2;
        protected int? _SortBy3;
        protected bool _ShowFullOptions;
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// String fields start empty rather than null, and their setters turn null into empty, so
        /// ToXml and callers do not meet null through the setters.
        /// </summary>
        protected string _ReportDescription = string.Empty;
        /// <summary>
        /// Lists start as empty instances, so callers can add to them without a null check. Changes
        /// made that way do not pass through a setter and raise no notification.
        /// </summary>
        protected List<int> _FilterByProdId = new List<int>();
        protected string _FilterByProductCustom1 = string.Empty;
        protected string _FilterByProductCustom2 = string.Empty;
        protected string _FilterByProductCustom3 = string.Empty;
        protected string _FilterByProductCustom4 = string.Empty;
        protected string _FilterByProductCustom5 = string.Empty;
        protected string _FilterByProductCustom6 = string.Empty;
        protected string _FilterByProductCustom7 = string.Empty;
        protected string _FilterByProductCustom8 = string.Empty;
        protected string _FilterByProductCustom9 = string.Empty;
        protected string _FilterByProductCustom10 = string.Empty;
        protected List<int> _FilterByTransactionType = new List<int>();
        protected string _FilterByInvSublocation = string.Empty;
        /// <summary>
        /// Starts as a new DateRange instance rather than null.
        /// </summary>
        protected DateRange _FilterByInventoryMovementDate = new DateRange();
        protected string _ReportTitle = string.Empty;
        protected List<int> _ShownSearchCriteria = new List<int>();
        /// <summary>
        /// Every Show* and EnableShow* field starts true. SetStaticDefaultValues then turns some
        /// Show* flags off through their setters, while the EnableShow* flags stay true.
        /// </summary>
        protected bool _ShowItemNameDescription = true;
        protected bool _EnableShowItemNameDescription = true;
        protected bool _ShowStrBatchType = true;
        protected bool _EnableShowStrBatchType = true;
        protected bool _ShowBatchDate = true;
        protected bool _EnableShowBatchDate = true;
        protected bool _ShowBatchDateTime = true;
        protected bool _EnableShowBatchDateTime = true;
        protected bool _ShowFromLocation = true;
        protected bool _EnableShowFromLocation = true;
        protected bool _ShowFromSublocation = true;
        protected bool _EnableShowFromSublocation = true;
        protected bool _ShowToLocation = true;
        protected bool _EnableShowToLocation = true;
        protected bool _ShowToSublocation = true;
        protected bool _EnableShowToSublocation = true;
        protected bool _ShowUserName = true;
        protected bool _EnableShowUserName = true;
        protected bool _ShowRemarks = true;
        protected bool _EnableShowRemarks = true;
        protected bool _ShowProductCustom1 = true;
        protected bool _EnableShowProductCustom1 = true;
        protected bool _ShowProductCustom2 = true;
        protected bool _EnableShowProductCustom2 = true;
        protected bool _ShowProductCustom3 = true;
        protected bool _EnableShowProductCustom3 = true;
        protected bool _ShowProductCustom4 = true;
        protected bool _EnableShowProductCustom4 = true;
        protected bool _ShowProductCustom5 = true;
        protected bool _EnableShowProductCustom5 = true;
        protected bool _ShowProductCustom6 = true;
        protected bool _EnableShowProductCustom6 = true;
        protected bool _ShowProductCustom7 = true;
        protected bool _EnableShowProductCustom7 = true;
        protected bool _ShowProductCustom8 = true;
        protected bool _EnableShowProductCustom8 = true;
        protected bool _ShowProductCustom9 = true;
        protected bool _EnableShowProductCustom9 = true;
        protected bool _ShowProductCustom10 = true;
        protected bool _EnableShowProductCustom10 = true;
        protected bool _ShowQuantity = true;
        protected bool _EnableShowQuantity = true;



        #endregion

        #region Properties

        /// <summary>
        /// Marks the id as primary key and identity for data binding.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int SavedReportSettingsId
        {
            get { return _SavedReportSettingsId; }
        }

        /// <summary>
        /// Read-only. It exposes the eight-byte array held in _Timestamp.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Raises PropertyHasChanged only on a real change. GenDoBeforeSave bypasses this setter
        /// and writes the field directly.
        /// </summary>
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set
            {
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }

        /// <summary>
        /// Set from the stored record after insert, update or fetch, through the field rather than
        /// this setter.
        /// </summary>
        public virtual SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set
            {
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }

        public virtual bool IsAutoSave
        {
            get { return _IsAutoSave; }
            set
            {
                if (_IsAutoSave != value)
                {
                    _IsAutoSave = value;
                    PropertyHasChanged("IsAutoSave");
                }
            }
        }

        public virtual bool IsLandscape
        {
            get { return _IsLandscape; }
            set
            {
                if (_IsLandscape != value)
                {
                    _IsLandscape = value;
                    PropertyHasChanged("IsLandscape");
                }
            }
        }

        /// <summary>
        /// Any real change marks the description as manual. For example, setting "Weekly" over ""
        /// sets IsManualDescription true; setting "Weekly" again changes nothing. Null is stored as
        /// an empty string.
        /// </summary>
        public virtual string ReportDescription
        {
            get { return _ReportDescription; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_ReportDescription != value)
                {
                    _ReportDescription = value;
                    // The field is written directly, so IsManualDescription raises no notification
                    // of its own here.
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }
        /// <summary>
        /// The order matters: the description setter first marks the text as manual, then the flag
        /// is cleared. Reversed, a generated description would end up flagged as manual. If the
        /// text is unchanged, the flag is still set to false.
        /// </summary>
        protected virtual void SetAutoDescription(string newDescription)
        {
            ReportDescription = newDescription;
            IsManualDescription = false;
        }

        /// <summary>
        /// Filter and report-layout setters call NonPersistentPropertyHasChanged rather than
        /// PropertyHasChanged, and only when the value changes.
        /// </summary>
        public virtual int? FilterByCategoryId
        {
            get { return _FilterByCategoryId; }
            set
            {
                if (_FilterByCategoryId != value)
                {
                    _FilterByCategoryId = value;
                    NonPersistentPropertyHasChanged("FilterByCategoryId");
                }
            }
        }

        /// <summary>
        /// The != on List&lt;int&gt; compares references, not contents. Assigning a new list with
        /// the same numbers still notifies, while editing the current list in place does not.
        /// </summary>
        public virtual List<int> FilterByProdId
        {
            get { return _FilterByProdId; }
            set
            {
                if (_FilterByProdId != value)
                {
                    _FilterByProdId = value;
                    NonPersistentPropertyHasChanged("FilterByProdId");
                }
            }
        }

        /// <summary>
        /// Null is stored as an empty string, so null and "" count as the same filter value. The
        /// same holds for the other custom filters and for FilterByInvSublocation.
        /// </summary>
        public virtual string FilterByProductCustom1
        {
            get { return _FilterByProductCustom1; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom1 != value)
                {
                    _FilterByProductCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom1");
                }
            }
        }

        public virtual string FilterByProductCustom2
        {
            get { return _FilterByProductCustom2; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom2 != value)
                {
                    _FilterByProductCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom2");
                }
            }
        }

        public virtual string FilterByProductCustom3
        {
            get { return _FilterByProductCustom3; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom3 != value)
                {
                    _FilterByProductCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom3");
                }
            }
        }

        public virtual string FilterByProductCustom4
        {
            get { return _FilterByProductCustom4; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom4 != value)
                {
                    _FilterByProductCustom4 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom4");
                }
            }
        }

        public virtual string FilterByProductCustom5
        {
            get { return _FilterByProductCustom5; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom5 != value)
                {
                    _FilterByProductCustom5 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom5");
                }
            }
        }

        public virtual string FilterByProductCustom6
        {
            get { return _FilterByProductCustom6; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom6 != value)
                {
                    _FilterByProductCustom6 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom6");
                }
            }
        }

        public virtual string FilterByProductCustom7
        {
            get { return _FilterByProductCustom7; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom7 != value)
                {
                    _FilterByProductCustom7 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom7");
                }
            }
        }

        public virtual string FilterByProductCustom8
        {
            get { return _FilterByProductCustom8; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom8 != value)
                {
                    _FilterByProductCustom8 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom8");
                }
            }
        }

        public virtual string FilterByProductCustom9
        {
            get { return _FilterByProductCustom9; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom9 != value)
                {
                    _FilterByProductCustom9 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom9");
                }
            }
        }

        public virtual string FilterByProductCustom10
        {
            get { return _FilterByProductCustom10; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByProductCustom10 != value)
                {
                    _FilterByProductCustom10 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom10");
                }
            }
        }

        /// <summary>
        /// The reference comparison applies here too, as it does for FilterByProdId.
        /// </summary>
        public virtual List<int> FilterByTransactionType
        {
            get { return _FilterByTransactionType; }
            set
            {
                if (_FilterByTransactionType != value)
                {
                    _FilterByTransactionType = value;
                    NonPersistentPropertyHasChanged("FilterByTransactionType");
                }
            }
        }

        public virtual int? FilterByInvLocationId
        {
            get { return _FilterByInvLocationId; }
            set
            {
                if (_FilterByInvLocationId != value)
                {
                    _FilterByInvLocationId = value;
                    NonPersistentPropertyHasChanged("FilterByInvLocationId");
                }
            }
        }

        public virtual string FilterByInvSublocation
        {
            get { return _FilterByInvSublocation; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_FilterByInvSublocation != value)
                {
                    _FilterByInvSublocation = value;
                    NonPersistentPropertyHasChanged("FilterByInvSublocation");
                }
            }
        }

        /// <summary>
        /// No comparison: every assignment, even of the same DateRange, raises the notification,
        /// and null is stored as given.
        /// </summary>
        public virtual DateRange FilterByInventoryMovementDate
        {
            get { return _FilterByInventoryMovementDate; }
            set
            {
                _FilterByInventoryMovementDate = value;
                NonPersistentPropertyHasChanged("FilterByInventoryMovementDate");
            }
        }

        public virtual int? FilterByUserId
        {
            get { return _FilterByUserId; }
            set
            {
                if (_FilterByUserId != value)
                {
                    _FilterByUserId = value;
                    NonPersistentPropertyHasChanged("FilterByUserId");
                }
            }
        }

        #region Sort, Filter and Group by

        /// <summary>
        /// Null is stored as empty. Load and SetStaticDefaultValues write the field directly and
        /// skip this setter.
        /// </summary>
        public virtual string ReportTitle
        {
            get { return _ReportTitle; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_ReportTitle != value)
                {
                    _ReportTitle = value;
                    NonPersistentPropertyHasChanged("ReportTitle");
                }
            }
        }

        /// <summary>
        /// Set as a side effect of the ReportDescription setter and cleared by SetAutoDescription.
        /// It is saved both in the record and in the XML.
        /// </summary>
        public virtual bool IsManualDescription
        {
            get { return _IsManualDescription; }
            set
            {
                if (_IsManualDescription != value)
                {
                    _IsManualDescription = value;
                    NonPersistentPropertyHasChanged("IsManualDescription");
                }
            }
        }

        /// <summary>
        /// Compared by value, so assigning the current number raises nothing.
        /// </summary>
        public virtual int GroupBy
        {
            get { return _GroupBy; }
            set
            {
                if (_GroupBy != value)
                {
                    _GroupBy = value;
                    NonPersistentPropertyHasChanged("GroupBy");
                }
            }
        }

        /// <summary>
        /// The sort levels are nullable ints. A change between null and a number counts as a change
        /// and notifies.
        /// </summary>
        public virtual int? SortBy1
        {
            get { return _SortBy1; }
            set
            {
                if (_SortBy1 != value)
                {
                    _SortBy1 = value;
                    NonPersistentPropertyHasChanged("SortBy1");
                }
            }
        }

        public virtual int? SortBy2
        {
            get { return _SortBy2; }
            set
            {
                if (_SortBy2 != value)
                {
                    _SortBy2 = value;
                    NonPersistentPropertyHasChanged("SortBy2");
                }
            }
        }

        public virtual int? SortBy3
        {
            get { return _SortBy3; }
            set
            {
                if (_SortBy3 != value)
                {
                    _SortBy3 = value;
                    NonPersistentPropertyHasChanged("SortBy3");
                }
            }
        }
        #endregion

        /// <summary>
        /// Plain auto-style accessors: no notification and no null check. A null assigned here is
        /// handed as is to ToXml.
        /// </summary>
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            set { _ShownSearchCriteria = value; }
        }

        /// <summary>
        /// No notification. The value is stored in the record's own ShowFullOptions field, not in
        /// the XML.
        /// </summary>
        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            set { _ShowFullOptions = value; }
        }
        #endregion

        #region Implement Abstract Methods (Overrides)
        /// <summary>
        /// Returns a new list on each call, with the 17 filter property names in the same order
        /// ToXml writes them. Adding a filter property means updating both places.
        /// </summary>
        public virtual List<string> GetFilterByOptions()
        {
            return new List<String> { "FilterByCategoryId", "FilterByProdId"
                , "FilterByProductCustom1", "FilterByProductCustom2", "FilterByProductCustom3"
                , "FilterByProductCustom4", "FilterByProductCustom5", "FilterByProductCustom6"
                , "FilterByProductCustom7", "FilterByProductCustom8", "FilterByProductCustom9"
                , "FilterByProductCustom10", "FilterByTransactionType"
                , "FilterByInvLocationId", "FilterByInvSublocation", "FilterByInventoryMovementDate", "FilterByUserId" };
        }
        /// <summary>
        /// Returns a new empty list on each call, so by default no filter is preselected. A
        /// subclass can override it to name defaults from GetFilterByOptions.
        /// </summary>
        public virtual List<string> GetDefaultFilterByOptions()
        {
            List<string> result = new List<string>();

            return result;
        }

        #endregion
        #endregion
    }

}
