/*
 * Holds count-sheet search filters: an order-status list, sheet id, sheet number, status, counter
 * name, started and completed date ranges, and remarks. Each filter is paired with an Enable flag,
 * and every flag starts true. Filter setters other than the order-status list call
 * PropertyHasChanged only when the new value differs from the stored one. ResetSearchCriteria
 * clears only the filters whose flag is set. It writes the fields directly, so no change
 * notification is raised. GetIdValue returns 0 for every instance.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    public class GenCountSheetListingSearchCriteria : RenrenexBusinessBase<CountSheetListingSearchCriteria>
    {
        #region Business Properties

        /// <summary>
        /// The Enable flags only decide whether ResetSearchCriteria clears the matching filter.
        /// Setting one to false keeps that filter's value through a reset. Changing a flag raises
        /// no change notification.
        /// </summary>
        protected bool _EnableOrderStatusList = true;
        public bool EnableOrderStatusList
        {
           get { return _EnableOrderStatusList; }
           set { _EnableOrderStatusList = value; }
        }

        /// <summary>
        /// Starts null. Unlike the other filters, this setter stores the list without calling
        /// PropertyHasChanged.
        /// </summary>
        protected List<int> _OrderStatusList; 
        public List<int> OrderStatusList
        {
           get { return _OrderStatusList; }	
       				set { _OrderStatusList = value; }
        }

        protected bool _EnableCountSheetId = true;
        public bool EnableCountSheetId
        {
           get { return _EnableCountSheetId; }
           set { _EnableCountSheetId = value; }
        }

        protected Nullable<int> _CountSheetId; 
        public Nullable<int> CountSheetId
        {
           get { return _CountSheetId; }	
       				set
         {
         	// A change is either null to value, value to null, or two different values. For
         	// example, 5 to 5 does nothing, while null to 5, 5 to null and 5 to 7 each store the
         	// value and raise the notification.
         	if (value == null && _CountSheetId != null ||
         		value != null && _CountSheetId == null ||
         		value != null && _CountSheetId != null && (int)value != (int)_CountSheetId)
         	{
         		_CountSheetId = value;
         		PropertyHasChanged("CountSheetId");
         	}
         }
        }

        protected bool _EnableCountSheetNumber = true;
        public bool EnableCountSheetNumber
        {
           get { return _EnableCountSheetNumber; }
           set { _EnableCountSheetNumber = value; }
        }

        protected string _CountSheetNumber; 
        public string CountSheetNumber
        {
           get { return _CountSheetNumber; }	
       				set
         {
         	// String != compares contents, so assigning an equal string raises nothing. Null and
         	// an empty string count as different.
         	if (_CountSheetNumber != value)
         	{
         		_CountSheetNumber = value;
         		PropertyHasChanged("CountSheetNumber");
         	}
         }
        }

        protected bool _EnableStatus = true;
        public bool EnableStatus
        {
           get { return _EnableStatus; }
           set { _EnableStatus = value; }
        }

        protected Nullable<int> _Status; 
        public Nullable<int> Status
        {
           get { return _Status; }	
       				set
         {
         	// Same three-way null-aware check as CountSheetId. Setting the same status twice
         	// notifies only once.
         	if (value == null && _Status != null ||
         		value != null && _Status == null ||
         		value != null && _Status != null && (int)value != (int)_Status)
         	{
         		_Status = value;
         		PropertyHasChanged("Status");
         	}
         }
        }

        protected bool _EnableCountedBy = true;
        public bool EnableCountedBy
        {
           get { return _EnableCountedBy; }
           set { _EnableCountedBy = value; }
        }

        protected string _CountedBy;
        public string CountedBy
        {
           get { return _CountedBy; }	
       				set
         {
         	if (_CountedBy != value)
         	{
         		_CountedBy = value;
         		PropertyHasChanged("CountedBy");
         	}
         }
        }

        protected bool _EnableStartedDateRange = true;
        public bool EnableStartedDateRange
        {
           get { return _EnableStartedDateRange; }
           set { _EnableStartedDateRange = value; }
        }

        protected bool _EnableCompletedDateRange = true;
        public bool EnableCompletedDateRange
        {
           get { return _EnableCompletedDateRange; }
           set { _EnableCompletedDateRange = value; }
        }

        /// <summary>
        /// Starts as a new DateRange instead of null, so callers can read it right after
        /// construction.
        /// </summary>
        protected DateRange _StartedDateRange = new DateRange();
        public virtual DateRange StartedDateRange
        {
        				get { return _StartedDateRange; }
        				set
        				{
        					// The change check uses DateRange's != operator.
        					if (_StartedDateRange != value)
        					{
        						_StartedDateRange = value;
                                PropertyHasChanged("StartedDateRange");
        					}
        				}
        }

        protected DateRange _CompletedDateRange = new DateRange();
        public virtual DateRange CompletedDateRange
        {
        				get { return _CompletedDateRange; }
        				set
        				{
        					if (_CompletedDateRange != value)
        					{
        						_CompletedDateRange = value;
                                PropertyHasChanged("CompletedDateRange");
        					}
        				}
        }

        protected bool _EnableRemarks = true;
        public bool EnableRemarks
        {
           get { return _EnableRemarks; }
           set { _EnableRemarks = value; }
        }

        protected string _Remarks;
        public string Remarks
        {
           get { return _Remarks; }	
       				set
         {
         	if (_Remarks != value)
         	{
         		_Remarks = value;
         		PropertyHasChanged("Remarks");
         	}
         }
        }


        #endregion

        #region Factory Method

        /// <summary>
        /// Protected, so instances are created only through derived classes.
        /// </summary>
        protected GenCountSheetListingSearchCriteria(){ /* require use of factory method */ }
        #endregion

        /// <summary>
        /// Every instance reports the same id value, 0.
        /// </summary>
        protected override object GetIdValue()
        {
          return 0;
        }

        #region Reset Search

        /// <summary>
        /// Filters are cleared through their fields, not their setters, so no PropertyHasChanged
        /// calls occur. Date ranges are replaced with new DateRange instances rather than set to
        /// null. Example: with EnableStatus false and Status 3, Status is still 3 after a reset,
        /// while every enabled filter is emptied.
        /// </summary>
        public virtual void ResetSearchCriteria()
        {
          if (_EnableOrderStatusList)
            _OrderStatusList = null;
          if (_EnableCountSheetId)
            _CountSheetId = null;
          if (_EnableCountSheetNumber)
            _CountSheetNumber = null;
          if (_EnableStatus)
            _Status = null;
          if (_EnableCountedBy)
            _CountedBy = null;
          if (_EnableStartedDateRange)
            _StartedDateRange = new DateRange();
          if (_EnableCompletedDateRange)
            _CompletedDateRange = new DateRange();
          if (_EnableRemarks)
            _Remarks = null;
        }
        #endregion

    }
}
