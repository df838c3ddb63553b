using System;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region Location
    /******************************************************************
    * Name: Location
    * Purpose: A section within an Asset (cabinet) (a rack, drawer, etc.).
    ******************************************************************/
    [Serializable()]
    public class Location : GenLocation, ICustomDeleteFromDGV
    {
        #region SecurityInstance
        #region SecurityInstance
        /// <summary>
        /// Returns a generic Location for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        protected static Location securityInstance;
        /// <summary>
        /// Returns a generic Location for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        public static Location SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new Location();
                }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        #region Construction
        #region Internal Creation Methods
        internal static Location NewLocation()
        {
            return new Location();
        }

        internal static Location GetLocation(NullableDataReader dr)
        {
            return new Location(dr);
        }
        #endregion
        #region Constructors
        /// <summary>
        /// True only for the two picked-location ids in Constants.
        /// </summary>
        public static Boolean IsSpecialLocation(int locationId)
        {
            return locationId == Constants.PickedLocationId || locationId == Constants.WorkOrderPickedLocationId;
        }

        public Location(): base()
        { /* Require use of factory method */
        }

        protected Location(NullableDataReader dr) : base(dr)
        {
        }
        #endregion
        #endregion
        #region HandleDeleteFromDGV
        /// <summary>
        /// Returning true lets the grid remove the row. Only unsaved rows are removed, and saved
        /// locations are deactivated instead.
        /// </summary>
        public bool HandleDeleteFromDGV()
        {
            //if it is a new object, then just remove it from the list
            if (this.IsNew)
            {
                return true;
            }
            else
            {
                //for other locations, just mark them as inactive and 
                //update the datagridview
                IsActive = false;
                ((LocationEditableList)this.Parent).ResetBindings();
                // False keeps the row in the grid.
                return false;
            }
        }
        #endregion
    }
    #endregion
}
