/*
 * Provides the editable list of Location objects, created empty or fetched whole through the data
 * portal. Location.HandleDeleteFromDGV casts an item's Parent to this type to reset the grid's
 * bindings after marking a location inactive.
 */
using System;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region LocationEditableList
    /******************************************************************
    * Name: LocationEditableList
    * Purpose: A editable list of Location classes
    ******************************************************************/
    [Serializable()]
    public class LocationEditableList : GenLocationEditableList
    {
        #region Access Control
        #endregion
        #region Static Creation Methods
        public static LocationEditableList NewLocationEditableList()
        {
            return new LocationEditableList();
        }

        /// <summary>
        /// Always fetches the full list; Criteria carries no filter values.
        /// </summary>
        public static LocationEditableList GetLocationEditableList()
        {

            return DataPortal.Fetch<LocationEditableList>(new Criteria());
        }

        protected LocationEditableList()
        { /* Require use of factory method */
        }
        #endregion
    }
    #endregion
}
