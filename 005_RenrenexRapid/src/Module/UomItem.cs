/*
 * Holds one unit-of-measure string as a CSLA child business object and writes it to the database
 * through stored procedures. The owning list calls Insert, Update or DeleteSelf with an open
 * connection. Each of these returns early for a clean object and finishes by marking the object
 * old or new. _Uom_Original keeps the value last loaded or saved, so Update can name the row being
 * renamed and DeleteSelf can remove the stored row even after an unsaved edit. The object's
 * identity is its current Uom text.
 */
using System;
using System.Data;
using Csla;
using Csla.Data;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;
using System.Security;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class UomItem : RenrenexBusinessBase<UomItem>
	{
		[NonSerialized()]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UomItem));

		#region Business Methods

		protected string	 _Uom = string.Empty;
		
		/// <summary>
		/// A change is recorded only when the new value differs, so assigning the same text leaves
		/// the object clean.
		/// </summary>
		public virtual string Uom
		{
            get {
                return _Uom;
        }
            set {
if(_Uom == null)
{    
                    _Uom = string.Empty;
}
if(_Uom != value)
{
_Uom = value;
            PropertyHasChanged("Uom");
}
	}
	}
			
		protected string	 _Uom_Original = string.Empty;

		/// <summary>
		/// Read-only to callers; it changes only when a row is loaded, inserted or updated.
		/// </summary>
		public virtual string Uom_Original
        {
            get {
                return _Uom_Original;
		}
        }
		
#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}
#endregion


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

        /// <summary>
        /// Identity follows the current text, so renaming an item also changes its id value.
        /// </summary>
        override protected object GetIdValue()
        {
            return Uom;
		}
#endregion

		#region Factory Methods

		public static UomItem NewItem()
		{
			return new UomItem();
		}
		
		public static UomItem NewItem(NullableDataReader dr)
		{
return new UomItem(dr);
		}
		#endregion
        /// <summary>
        /// The checks run in this order: deleted first, then new, then edit. DoAfterSave is called
        /// on the object that base.Save returns, which may be a different instance from this one.
        /// </summary>
        public override UomItem Save()
        {
            if (IsDeleted && !CanDeleteObject())
            {
                throw new SecurityException("User not authorized to remove a resource");
            }
            else if (IsNew && !CanAddObject())
            {
                throw new SecurityException("User not authorized to add a resource");
            }
            else if (!CanEditObject())
            {
                throw new SecurityException("User not authorized to update a resource");
            }
            else
            {
                DoBeforeSave();
                UomItem returnObject = base.Save();
                returnObject.DoAfterSave();
                return returnObject;
            }
        }

        #region constructor

        #region constructor override

        /// <summary>
        /// Marked as a child so that the owning list's Insert, Update and DeleteSelf calls drive
        /// its persistence.
        /// </summary>
        protected UomItem()
		{
			MarkAsChild();
		}

        protected UomItem(NullableDataReader dr)
		{
			MarkAsChild();
			
			Fetch(dr);
		}

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

#endregion

#region Data Access Methods
        public virtual void DoBeforeSave()
        {
            ;
        }
        public virtual void DoAfterSave()
        {
            ;
        }
        #region Method for Creating a Business Object from Database

		/// <summary>
		/// Both fields take the column value, so a freshly loaded item has no pending rename;
		/// MarkOld records that it exists in the database and is clean.
		/// </summary>
		protected virtual void Fetch( NullableDataReader dr)
		{
        #region Load Database Columns
			
			// load Uom standard string
			_Uom = dr.GetString("Uom");
			// load Uom_Original standard string
			_Uom_Original = _Uom;
        #endregion

			MarkOld();
		}
		#endregion

		#region Method for Creating Database record
		/// <summary>
		/// Inserts through the same procedure the reference table uses to add an entry; afterwards
		/// the original value tracks the saved text.
		/// </summary>
		internal virtual void Insert( SqlConnection cn)
		{
			#region Exit if not dirty
			if( this.IsDirty == false)
			{
				return;
			}
			#endregion

			#region Update database
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "UI_Uom_AddRefEntry";
				cm.Parameters.AddWithValue("@Uom", _Uom );

				cm.ExecuteNonQuery();
				_Uom_Original = _Uom;
			}
			#endregion
			
			MarkOld();
		}
#endregion

		#region Method for Updating Database Record
		internal virtual void Update( SqlConnection cn)
		{
			#region Exit if not dirty
			if( this.IsDirty == false)
			{
				return;
			}
			#endregion

			#region Update database
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "UI_Uom_Update";
				cm.Parameters.AddWithValue("@Uom", _Uom );
				// _Uom_Original is refreshed after this call, so a second rename in the same
				// session targets the last saved value.
				cm.Parameters.AddWithValue("@Uom_Original", _Uom_Original );

				cm.ExecuteNonQuery();
				_Uom_Original = _Uom;
			}
			#endregion

		  MarkOld();
		}
#endregion

		#region Method for Deleting Database Record
		/// <summary>
		/// The original value is sent rather than the current one, so an item that is edited and
		/// then deleted removes the row as it is stored. MarkNew afterwards treats the item as no
		/// longer existing in the database.
		/// </summary>
		internal virtual void DeleteSelf( SqlConnection cn)
		{
			#region Exit if no deletions necessary
			if( this.IsDirty   == false)
			{
				return;
			}

			if( this.IsNew == true)
			{
				return;
			}
			#endregion

			#region Delete database record
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "UI_Uom_Delete";
				cm.Parameters.AddWithValue("@Uom", _Uom_Original );

				cm.ExecuteNonQuery();
			}
			#endregion

			MarkNew();
		}
#endregion

#endregion
#endregion
	}
}
