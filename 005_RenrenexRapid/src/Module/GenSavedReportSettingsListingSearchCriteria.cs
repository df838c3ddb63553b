/*
 * Holds the filter values for a listing of saved report settings as eight nullable criteria, each
 * paired with an Enable flag. A criterion's setter calls PropertyHasChanged only when the new
 * value differs from the stored one. The Enable flags are plain fields with no change handling.
 * ResetSearchCriteria clears only the criteria whose flag is true, so a caller can keep a filter
 * through a reset by turning its flag off first. The constructor is protected, so instances come
 * only from this class or a subclass.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.ComponentModel;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class GenSavedReportSettingsListingSearchCriteria : RenrenexBusinessBase<SavedReportSettingsListingSearchCriteria>
	{
#region Business Properties and Methods
        /// <summary>
        /// Null is the unset state, and ResetSearchCriteria returns enabled criteria to it.
        /// </summary>
        protected Int32? _SavedReportSettingsId = null;
        protected String _Name = null;
        protected String _Description = null;
        protected String _ReportType = null;
        protected Int32? _LastModUserId = null;
        protected SmartDate? _LastModDttmFrom = null;
        protected SmartDate? _LastModDttmTo = null;
        protected Boolean? _IsAutoSave = null;

        /// <summary>
        /// Every Enable flag starts true, so a fresh instance lets ResetSearchCriteria clear all
        /// eight criteria until a caller turns a flag off.
        /// </summary>
        protected Boolean _EnableSavedReportSettingsId = true;
        protected Boolean _EnableName = true;
        protected Boolean _EnableDescription = true;
        protected Boolean _EnableReportType = true;
        protected Boolean _EnableLastModUserId = true;
        protected Boolean _EnableLastModDttmFrom = true;
        protected Boolean _EnableLastModDttmTo = true;
        protected Boolean _EnableIsAutoSave = true;

        protected GenSavedReportSettingsListingSearchCriteria()
        {
            //prevent direct creation
        }

		/// <summary>
		/// Every instance returns the same identity value, 0, so criteria objects are never told
		/// apart by id.
		/// </summary>
		protected override object GetIdValue()
		{
			return 0;
		}

        /// <summary>
        /// Setting this flag only decides whether ResetSearchCriteria clears SavedReportSettingsId;
        /// it leaves the stored value alone and calls no PropertyHasChanged.
        /// </summary>
        public bool EnableSavedReportSettingsId
        {
            get { return _EnableSavedReportSettingsId; }
            set { _EnableSavedReportSettingsId = value; }
        }

        public Int32? SavedReportSettingsId
        {
            get { return _SavedReportSettingsId; }
            set
            {
                // This is a lifted nullable comparison: null equals null, and null differs from
                // any number. Setting null over null calls nothing, while changing 5 to null calls
                // PropertyHasChanged.
                if (_SavedReportSettingsId != value)
                {
                    _SavedReportSettingsId = value;                    
                    PropertyHasChanged("SavedReportSettingsId");
                }
            }
        }

        public bool EnableName
        {
            get { return _EnableName; }
            set { _EnableName = value; }
        }

        public String Name
        {
            get { return _Name; }
            set
            {
                // String inequality compares text, not references, so assigning an equal string
                // causes no change handling; null and an empty string count as different.
                if (_Name != value)
                {
                    _Name = value;                    
                    PropertyHasChanged("Name");
                }
            }
        }

        public bool EnableDescription
        {
            get { return _EnableDescription; }
            set { _EnableDescription = value; }
        }

        public String Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    _Description = value;                    
                    PropertyHasChanged("Description");
                }
            }
        }

        public bool EnableReportType
        {
            get { return _EnableReportType; }
            set { _EnableReportType = value; }
        }

        public String ReportType
        {
            get { return _ReportType; }
            set
            {
                if (_ReportType != value)
                {
                    _ReportType = value;                    
                    PropertyHasChanged("ReportType");
                }
            }
        }

        public bool EnableLastModUserId
        {
            get { return _EnableLastModUserId; }
            set { _EnableLastModUserId = value; }
        }

        public Int32? LastModUserId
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

        public bool EnableLastModDttmFrom
        {
            get { return _EnableLastModDttmFrom; }
            set { _EnableLastModDttmFrom = value; }
        }

        public SmartDate? LastModDttmFrom
        {
            get { return _LastModDttmFrom; }
            set
            {
                // SmartDate? compares through Nullable lifting: two nulls are equal, and null
                // against any date counts as a change.
                if (_LastModDttmFrom != value)
                {
                    _LastModDttmFrom = value;                    
                    PropertyHasChanged("LastModDttmFrom");
                }
            }
        }

        public bool EnableLastModDttmTo
        {
            get { return _EnableLastModDttmTo; }
            set { _EnableLastModDttmTo = value; }
        }

        public SmartDate? LastModDttmTo
        {
            get { return _LastModDttmTo; }
            set
            {
                if (_LastModDttmTo != value)
                {
                    _LastModDttmTo = value;                    
                    PropertyHasChanged("LastModDttmTo");
                }
            }
        }

        public bool EnableIsAutoSave
        {
            get { return _EnableIsAutoSave; }
            set { _EnableIsAutoSave = value; }
        }

        /// <summary>
        /// This criterion has three states: null leaves it unset, while true and false are distinct
        /// values, so switching true to false counts as a change.
        /// </summary>
        public Boolean? IsAutoSave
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

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so clearing triggers no
        /// PropertyHasChanged calls. Example: with EnableName false and Name "Q1", a reset nulls
        /// the other seven criteria and leaves Name as "Q1". Because the method is virtual, an
        /// override can clear more state.
        /// </summary>
        public virtual void ResetSearchCriteria()
        {
            if (_EnableSavedReportSettingsId)
            {
                _SavedReportSettingsId = null;
            }
            if (_EnableName)
            {
                _Name = null;
            }
            if (_EnableDescription)
            {
                _Description = null;
            }
            if (_EnableReportType)
            {
                _ReportType = null;
            }
            if (_EnableLastModUserId)
            {
                _LastModUserId = null;
            }
            if (_EnableLastModDttmFrom)
            {
                _LastModDttmFrom = null;
            }
            if (_EnableLastModDttmTo)
            {
                _LastModDttmTo = null;
            }
            if (_EnableIsAutoSave)
            {
                _IsAutoSave = null;
            }
        }

#endregion
    }
}
