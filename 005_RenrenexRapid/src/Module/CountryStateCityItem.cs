using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;    // SecurityException
using Csla;               // [Transactional] 
using Csla.Validation;
using Renrenex.Rapid.Base;
using Csla.Core;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// One country/state/city row, always a child of CountryStateCityItemList; the three columns
	/// together act as its key.
	/// </summary>
	[Serializable()]
	public class CountryStateCityItem : RenrenexBusinessBase<CountryStateCityItem>
	{
        /// <summary>
        /// The _Original fields hold the values as last fetched or saved, so an edit can find the
        /// stored row even after all three parts have changed.
        /// </summary>
        protected string _Country = string.Empty;
        protected string _Country_Original = string.Empty;
        protected string _State = string.Empty;
        protected string _State_Original = string.Empty;
        protected string _City = string.Empty;
        protected string _City_Original = string.Empty;

        public virtual String Country
        {
            get { return _Country; }
            set
            {
                // A null backing field is turned into an empty string before comparing, but a null
                // value assigned by the caller is still stored as given.
                if (_Country == null)
                {
                    _Country = string.Empty;
                }
                // Assigning an equal value leaves the object clean, so an item that was only
                // touched is not sent to the database.
                if (_Country != value)
                {
                    _Country = value;
                    PropertyHasChanged("Country");
                }
            }
        }

        public virtual String Country_Original
        {
            get { return _Country_Original; }
        }

        public virtual String State
        {
            get { return _State; }
            set
            {
                if (_State == null)
                {
                    _State = string.Empty;
                }
                if (_State != value)
                {
                    _State = value;
                    PropertyHasChanged("State");
                }
            }
        }

        public virtual String State_Original
        {
            get { return _State_Original; }
        }

        public virtual String City
        {
            get { return _City; }
            set
            {
                if (_City == null)
                {
                    _City = string.Empty;
                }
                if (_City != value)
                {
                    _City = value;
                    PropertyHasChanged("City");
                }
            }
        }

        public virtual String City_Original
        {
            get { return _City_Original; }
        }

        protected override void AddAuthorizationRules()
        {
            // no rules
        }

		#region Shared Factory Methods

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

		protected override object GetIdValue()
		{
			// The identity comes from the current values, so it changes as soon as any of the
			// three parts is edited.
			return Country + ", " + State + ", " + City;
		}

        /// <summary>
        /// Creates a new instance of the subtype. 
        /// </summary>
        /// <returns></returns>
        public static CountryStateCityItem NewItem()
        {
            return new CountryStateCityItem();
        }
        public static CountryStateCityItem NewItem(NullableDataReader dr)
        {
            return new CountryStateCityItem(dr);
        }
        
        #endregion

		#region Public Properties and Methods                

		/// <summary>
		/// Only the delete and add checks are tied to IsDeleted and IsNew; every other save,
		/// including these, also needs CanEditObject to pass.
		/// </summary>
		public override CountryStateCityItem Save()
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

            DoBeforeSave();
            // Uses the object returned by base.Save, so the after hook runs on the saved copy and
            // not on this instance.
            CountryStateCityItem r = base.Save();
            r.DoAfterSave();

            return r;
		}

        /// <summary>
        /// Called before the object is saved.
        /// </summary>
        public virtual void DoBeforeSave()
        {
            // virtual function to be overriden.
        }

        public virtual void DoAfterSave()
        {
            // virtual function to be overriden.
        }

		#endregion        
        
		#region Construction & Stored Procedures        

        /// <summary>
        /// Every item is a child, so it is saved through the list and never by itself.
        /// </summary>
        protected CountryStateCityItem()
		{
			// allow subclasses to create instances
			MarkAsChild();
		}

		protected CountryStateCityItem(NullableDataReader dr)
		{
            MarkAsChild();                  // mark as an existing child object
            Fetch(dr);                      // Load data fields from the source data reader 
		}        

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

        /// <summary>
        /// Loads business object properties values from data query results. 
        /// </summary>
        /// <param name="dr">Data query results as one row of data </param>
		protected virtual void Fetch(NullableDataReader dr)
		{
            _Country = dr.GetString("Country");
            // Fetched values are copied into the _Original fields and the object is marked old,
            // which makes it clean until the next edit.
            _Country_Original = _Country;
            _State = dr.GetString("State");
            _State_Original = _State;
            _City = dr.GetString("City");
            _City_Original = _City;
            MarkOld();
        }

        /// <summary>
        /// For a new object, performs an Insert command.
        /// </summary>
        /// <param name="cn"></param>
        /// <exception>SqlException</exception>
        internal virtual void Insert(SqlConnection cn)
        {
            // A new item that was never edited stays clean and is skipped, so blank rows added
            // through the list are not inserted.
            if (!IsDirty) return;
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_CountryStateCity_AddRefEntry";
                cm.Parameters.AddWithValue("@Country", _Country);
                cm.Parameters.AddWithValue("@State", _State);
                cm.Parameters.AddWithValue("@City", _City);
                cm.ExecuteNonQuery();
            }
            _Country_Original = _Country;
            _State_Original = _State;
            _City_Original = _City;
            // After the insert it counts as an existing row, so the next list save sends an update
            // rather than another insert.
            MarkOld();
        }

        /// <summary>
        /// For an existing and altered object, makes an Update command.
        /// </summary>
        /// <param name="cn"></param>
        /// <exception>SqlException</exception>
        internal virtual void Update(SqlConnection cn)
        {
            // only update if the object changed
            if (!IsDirty)
                return;

            String sqlcommand = "UI_CountryStateCity_Update";

            // go call sql storde procecure to update this object
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = sqlcommand;
                // The stored procedure gets the new and the original values, because the original
                // triple is the only way to find the row being changed.
                cm.Parameters.AddWithValue("@Country", _Country);
                cm.Parameters.AddWithValue("@Country_Original", _Country_Original);
                cm.Parameters.AddWithValue("@State", _State);
                cm.Parameters.AddWithValue("@State_Original", _State_Original);
                cm.Parameters.AddWithValue("@City", _City);
                cm.Parameters.AddWithValue("@City_Original", _City_Original);
                cm.ExecuteNonQuery();
            }
            // The _Original fields are refreshed here, so a second edit in the same list is
            // matched against the values just stored.
            _Country_Original = _Country;
            _State_Original = _State;
            _City_Original = _City;
            MarkOld();
        }

        internal virtual void DeleteSelf(SqlConnection cn)
        {
            // only allowed if the object changed and it's an existing object
            if (!IsDirty)
                return;
            // New items were never stored, so there is no row to delete.
            if (IsNew)
                return;

            String sqlstr = "UI_CountryStateCity_Delete";

            // go call sql storde procecure to delete this object
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = sqlstr;
                // Deletes by the stored values, so any edits made before removal do not stop the
                // stored row from being found.
                cm.Parameters.AddWithValue("@Country", _Country_Original);
                cm.Parameters.AddWithValue("@State", _State_Original);
                cm.Parameters.AddWithValue("@City", _City_Original);
                cm.ExecuteNonQuery();
            }
            // Marked new again so the item no longer counts as stored after its row is gone.
            MarkNew();
        }

		#endregion

        #region logger
        [NonSerialized]
        protected static readonly log4net.ILog log = LogManager.GetLogger(typeof(CountryStateCityItem));
        #endregion
    }

	[Serializable()]
	public class CountryStateCityItemList : BusinessListBase<CountryStateCityItemList, CountryStateCityItem>
	{
        #region Public Properties and Methods

        public void AddNewItem()
        {
            CountryStateCityItem r = CountryStateCityItem.NewItem();
            this.Add(r);
        }

        protected override object AddNewCore()
        {
            CountryStateCityItem r = CountryStateCityItem.NewItem();
            this.Add(r);
            return r;
        }

        #endregion

        #region Shared Factory Methods

        public static CountryStateCityItemList LoadCountryStateCityItemList()
		{
            return DataPortal.Fetch<CountryStateCityItemList>();
        }

        public static CountryStateCityItemList EmptyCountryStateCityItemList()
        {
            return new CountryStateCityItemList();
        }

		#endregion

		#region Construction (Stored Procedures)

        internal static CountryStateCityItemList GetCountryStateCityItemList(NullableDataReader dr)
        {
            CountryStateCityItemList r = new CountryStateCityItemList();
            r.Fetch(dr);
            return r;
        }

        private CountryStateCityItemList()
		{
			AllowNew = true;
		}

        /// <summary>
        /// Loads all rows in a single TransactionScope; every row becomes a clean, existing child.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Fetch()
		{
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    const string funcname = "UI_CountryStateCity_LoadRefEntries";
                    cmd.CommandText = funcname;
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        Fetch(dr);
                    }
                }
            }
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    // The list is saved through the connection held by ConnectionManager, so all
                    // deletes, inserts and updates share the same transaction.
                    Update(cn);
                }
            }
        }

        private void Fetch(NullableDataReader dr)
        {
            // List change events are turned off while loading, so bound controls refresh once and
            // not for every row.
            RaiseListChangedEvents = false;
            while (dr.Read())
            {
                this.Add(CountryStateCityItem.NewItem(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Save a collection of business objects to the data store.
        /// </summary>
        /// <param name="cn">ADO.NET DB connection that support transaction.</param>
        internal void Update(SqlConnection cn)
        {
            RaiseListChangedEvents = false;

            // DeleteSelf() will remove the business object from the DeletedList
            foreach (CountryStateCityItem d in DeletedList)
            {
                d.DeleteSelf(cn);
            }

            // Deleted items are removed after their rows are deleted, so a later save will not try
            // to delete them again.
            DeletedList.Clear();

            // Deletes go first and inserts and updates after, so a row removed and added back with
            // the same three values is deleted before it is inserted again.
            foreach (CountryStateCityItem b in this)
            {
                if (b.IsNew)
                {
                    b.Insert(cn);
                }
                else
                {
                    b.Update(cn);
                }
            }

            RaiseListChangedEvents = true;
        }

		#endregion
    }
}
