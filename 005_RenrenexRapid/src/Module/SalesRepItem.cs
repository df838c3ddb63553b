#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

#endregion

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class SalesRepItem : RenrenexBusinessBase<SalesRepItem>
    {
        #region Input properties

        /// <summary>
        /// The _Original copy holds the value as last loaded or saved and is the key used to find
        /// the row on update and delete, since the value itself is the identity and can be edited.
        /// </summary>
        protected string _SalesRep = string.Empty;
        protected string _SalesRep_Original = string.Empty;
              
        public virtual string SalesRep
        {
            get
            {
                return _SalesRep;
            }
            set
            {
                // Treats a null backing field as empty before comparing, so the comparison below
                // never runs on null.
                if (_SalesRep == null)
                    _SalesRep = String.Empty;
                if (_SalesRep != value)
                {
                    _SalesRep = value;
                    // Only a real change marks the object dirty; setting the same text again
                    // leaves it clean.
                    PropertyHasChanged("SalesRep");
                }
            }
        }
        
        public virtual string SalesRep_Original
        {
            get
            {
                return _SalesRep_Original;
            }
        }
        
        #endregion

        #region Logging

        [NonSerialized]
        protected static readonly ILog log =
             LogManager.GetLogger(typeof(SalesRepItem));

        #endregion

        #region Security

        protected override void AddAuthorizationRules()
        {
        }

        public static bool CanAddObject()
        {
            return true;
        }

        public static bool CanGetObject()
        {
            return true;
        }

        public static bool CanDeleteObject()
        {
            return true;
        }

        public static bool CanEditObject()
        {
            return true;
        }       

        #endregion

        protected override object GetIdValue()
        {
            // The sales rep name is the identity, so renaming changes its identity value too.
            return SalesRep;
        }               

        #region Constructors

        public static SalesRepItem NewItem()
        {
            return new SalesRepItem();
        }

        /// <summary>
        /// Every item is a child, so it is saved only through its parent list, never on its own.
        /// </summary>
        protected SalesRepItem()
        {
            // Prevent direct creation
            MarkAsChild();
            // Show the framework that this is a child object
        }

        public static SalesRepItem NewItem(NullableDataReader dr)
        {
            return new SalesRepItem(dr);
        }

        protected SalesRepItem(NullableDataReader dr)
        {
            MarkAsChild();
            // Show the framework that this is a child object
            Fetch(dr);
        }

        #endregion               

        #region Exception handling

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance; // Use default ADO.NET parser
        }

        #endregion

        #region Shared/common logic

        protected virtual void Fetch(NullableDataReader dr)
        {
            _SalesRep = dr.GetString("SalesRep");
            // Remember the loaded value so a later rename can still find the old row by it.
            _SalesRep_Original = _SalesRep;
            MarkOld();
        }

        // Insert and update methods have a connection manager object provided
        // either by the DataPortal_XYZ method of this object or by the
        // UpdateObjectGraph method of the parent object. This way
        // we get transactional behavior

        internal virtual void Insert(SqlConnection cn)
        {
            if (!IsDirty)
                return;

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "UI_SalesRep_AddRefEntry";                
                cm.Parameters.AddWithValue("@SalesRep", _SalesRep);                                       
                cm.ExecuteNonQuery();
            }

            _SalesRep_Original = _SalesRep;
            MarkOld();
        }

        internal virtual void Update(SqlConnection cn)
        {
            if (!IsDirty)
                return;

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "UI_SalesRep_Update";                
                cm.Parameters.AddWithValue("@SalesRep", _SalesRep);
                // Both the new value and the value as loaded are sent, because the row is found by
                // its old value.
                cm.Parameters.AddWithValue("@SalesRep_Original", _SalesRep_Original);                
                cm.ExecuteNonQuery();
            }

            _SalesRep_Original = _SalesRep;
            MarkOld();
        }       

        internal virtual void DeleteSelf(SqlConnection cn)
        {
            // An item that was removed without being changed is not deleted from the database.
            if (!IsDirty)
                return;

            // if we're new then don't update the database
            if (IsNew)
                return;

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "UI_SalesRep_Delete";                
                // Deletes by the value as loaded, so an edit made before removal does not change
                // which row is deleted.
                cm.Parameters.AddWithValue("@SalesRep", _SalesRep_Original);
                cm.ExecuteNonQuery();
            }
            // After removal the item is marked new again, so saving it later would insert it
            // rather than update it.
            MarkNew();

        }

        #endregion

        /// <summary>
        /// Is invoked before the main "Save" on the entity is called.
        /// </summary>
        public virtual void DoBeforeSave()
        {
        }

        /// <summary>
        /// Is invoked after the main "Save" on the entity is called.
        /// </summary>
        public virtual void DoAfterSave()
        {
        }

        public override SalesRepItem Save()
        {
            // Only one of the three checks applies, in this order: delete, then add, then edit.
            if (IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            else if (IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");
            else if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");

            DoBeforeSave();
            var o = base.Save();
            // The after-save hook runs on the returned object, which may be a different instance
            // after the data portal round trip.
            o.DoAfterSave();
            return o;
        }      
    }
    
}
