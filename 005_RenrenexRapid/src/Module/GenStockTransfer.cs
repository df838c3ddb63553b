/*
 * Implements an editable CSLA root object for a stock transfer. It holds an id, an 8-byte row
 * timestamp and a reason, and owns a list of transfer lines whose validity, dirtiness and broken
 * rules are folded into its own. Client-side Save checks access rights, runs before-save hooks on
 * the lines and then on the object, passes control to the CSLA data portal, and runs after-save
 * hooks on the object it returns. On the server each data portal method gets a connection from
 * ConnectionManager, runs a stored procedure for the header and hands the same connection to the
 * line list. Empty virtual Do* methods are hooks for the derived StockTransfer type, and the class
 * casts itself to that type throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Security.Permissions;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla.Core;
using Csla.Validation;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    #region  Business Object   

    /// <summary>
    /// The generic base is closed over StockTransfer, and the (StockTransfer)this casts below only
    /// succeed when the instance really is a StockTransfer.
    /// </summary>
    [Serializable()]
    public class GenStockTransfer : RenrenexBusinessBase<StockTransfer>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        protected Int32 _StockTransferId;

        /// <summary>
        /// Flags the id as primary key and identity for data-binding designers. There is no setter,
        /// so only the data access code changes it.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual Int32 StockTransferId
        {
            get { return _StockTransferId; }
        }

        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Gets the Timestamp value
        /// </summary>
        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }

        protected string _Reason = string.Empty;

        public virtual string Reason
        {
            get { return _Reason; }
            set
            {
                // Null is normalised so the field is never null. Setting null on a reason that is
                // already empty therefore raises no change.
                if (value == null) value = string.Empty;
                // Only a real change calls PropertyHasChanged, which marks the object dirty and
                // re-runs the rules for Reason.
                if (_Reason != value)
                {
                    _Reason = value;
                    PropertyHasChanged("Reason");
                }
            }
        }

        /// <summary>
        /// Created eagerly so the list is never null. The constructor and OnDeserialized attach the
        /// parent back-reference, Fetch refills it, and CloneFrom copies into it.
        /// </summary>
        protected StockTransferLineList _StockTransferLineList = StockTransferLineList.NewStockTransferLineList();

        /// <summary>
        /// override this to return a handler for changes of the line list
        /// </summary>
        protected virtual ListChangedEventHandler DoStockTransferLineListChangedHandler()
        {
            // A null result means the constructor and OnDeserialized attach no ListChanged
            // handler.
            return null;
        }

        public StockTransferLineList StockTransferLineList
        {
            get { return _StockTransferLineList; }
        }

        [Browsable(true)]
        public override bool IsValid
        {
            // One broken line makes the whole transfer invalid, even when the header itself passes
            // its rules.
            get { return base.IsValid && _StockTransferLineList.IsValid; }
        }
        public override bool  IsDirty
        {
            // A change to any line counts as a change to the transfer. As a result
            // DataPortal_UpdateBody runs the header command and refreshes the timestamp even when
            // only a line was edited.
            get { return base.IsDirty || _StockTransferLineList.IsDirty; ; }
        }

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Collects the header's rules first, then each line's full list in list order.
            // Duplicates are kept.
            List<BrokenRule> brokenRules = new List<BrokenRule>();

            foreach (BrokenRule err in BrokenRulesCollection)
            {
                brokenRules.Add(err);
            }

            foreach (StockTransferLine child in StockTransferLineList)
            {
                foreach (BrokenRule err in child.GetFullBrokenRules())
                {
                    brokenRules.Add(err);
                }
            }

            return brokenRules;
        }

        protected override void AddBusinessRules()
        {
            // The derived type's hook is the only source of rules, so the header has no built-in
            // rules of its own.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        // determine whether save is necessary...apparently there are times when customer
        // objects can be saved when they're no longer needed 
        public bool NoNeedForSaving()
        {
            // True only when neither the transfer nor its lines have changed, so an edited new
            // transfer is still saved.
            return (!IsDirty);
        }

        /// <summary>
        /// No per-property authorization is registered. Access checks live in the Can* methods and
        /// in Save.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
            // don't add any Autorization rules unless there are classes in this object that
            // we only want certain people to see.
            return;
        }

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
            bool result = true;
            // Deleting is gated by the same INV_TransferStock_Edit right as editing.
            result = result && Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit);
            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;
            result = result && Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit);
            return result;
        }

        /// <summary>
        /// gets the ID for businessBase rules
        /// </summary>
        protected override object GetIdValue()
        {
            return _StockTransferId;
        }
        
        public static void DeleteStockTransfer(Int32 id)
        {
            // The check runs on SecurityInstance, so no object has to be loaded. The data portal
            // then routes the Criteria to DataPortal_Delete.
            if (!StockTransfer.SecurityInstance.CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove StockTransfer");
            }
            DataPortal.Delete(new Criteria(id));
        }


        public override Renrenex.Rapid.Module.StockTransfer Save()
        {
            // The else-if chain means every save ends up needing the edit right. A deleted object
            // that passes the delete check still falls through to the CanEditObject test, and so
            // does a new object that passes CanAddObject.
            if (IsDeleted && ! CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            }
            else if (IsNew && ! CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource");
            }
            else if (! CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource");
            }



            try
            {
                // Line hooks run before the transfer's own DoBeforeSave.
                GenDoBeforeSave();
                // After-save hooks run on the object returned by base.Save, which is the one
                // callers should keep.
                StockTransfer returnValue = base.Save();
                returnValue.GenDoAfterSave();

                return returnValue;
            }
            catch (ValidationException ex)
            {
                // Attaches the object being saved so handlers can show its broken rules. A bare
                // throw keeps the original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        internal virtual void GenDoBeforeSave()
        {
            // Passes itself as the parent so each line's hook can reach the transfer.
            this.StockTransferLineList.GenDoBeforeSave((StockTransfer)this);
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            this.StockTransferLineList.GenDoAfterSave((StockTransfer)this);
            DoAfterSave();
        }
        
        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }

   
        /// <summary>
        /// This function should only be used by sub classes
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(StockTransfer source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// This function should only be used by sub classes
        /// </summary>
        /// <param name="source"></param>
        /// <param name="doCustomCloneFrom"></param>
        protected virtual void CloneFrom(StockTransfer source, Boolean doCustomCloneFrom)
        {
            // The field is assigned directly, which skips PropertyHasChanged, so the object is
            // marked dirty explicitly instead. The id and timestamp are not copied, so the target
            // keeps its own identity.
            _Reason = source._Reason;
			this.MarkDirty();
            
            _StockTransferLineList.CloneFrom(source._StockTransferLineList);
            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            // Rules are checked last, so they see the copied lines and any custom copy.
            ValidationRules.CheckRules();
        }
        
        internal virtual void DoCustomCloneFrom(StockTransfer source)
        {
        }

        /// <summary>
        /// override this to perform your custom handler instantiation
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            // Called from both the constructor and OnDeserialized. Deserialization does not run
            // the constructor, so the handler is not attached twice.
            PropertyChangedEventHandler propChangedHdlr = DoGetPropertyChangedEventHandler();
            if (propChangedHdlr != null)
                this.PropertyChanged += propChangedHdlr;
        }

        /// <summary>
        /// override this to return a custom property changed handler
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }


        #region Constructor and Deserialization
        
        /// <summary>
        /// Default constructor, called from deserialization
        /// </summary>
		protected GenStockTransfer()
		{
            // Defaults are set before handlers are attached and before the rules are checked, so
            // neither of those reacts to the initial values.
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            
            // Gives the lines a back-reference to their owning transfer.
            this.StockTransferLineList.ParentStockTransfer = (StockTransfer)this;
            
			ListChangedEventHandler lstChangedHdlr = DoStockTransferLineListChangedHandler();
			if (lstChangedHdlr != null)
                this.StockTransferLineList.ListChanged += lstChangedHdlr;
            
            // A freshly built object reports its broken rules at once.
            ValidationRules.CheckRules();
		}
		 
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
            
            // References are rebuilt here because deserialization skips the constructor.
            this.StockTransferLineList.ParentStockTransfer = (StockTransfer)this;
            
			ListChangedEventHandler lstChangedHdlr = DoStockTransferLineListChangedHandler();
			if (lstChangedHdlr != null)
                this.StockTransferLineList.ListChanged += lstChangedHdlr;
            
            // we don't want to call ValidationRules.CheckRules(), because we don't want OLD broken rules to appear when
            // editing a master-detail structure. Otherwise new child objects will always appear to have the same error(s) as
            // their siblings
        }

        protected virtual void SetStaticDefaultValues()
        {
            // set static default values
            
        }

        
        #endregion

        
		public void MarkAsDirty()
		{
		    // Lines are marked first, then the transfer itself.
		    foreach(StockTransferLine c in this.StockTransferLineList)
		    {
	            c.MarkAsDirty();
		    }
		    
		    this.MarkDirty();
		}
		
		public void MarkAsClean()
		{
		    foreach(StockTransferLine c in this.StockTransferLineList)
		    {
	            c.MarkAsClean();
		    }
		    // MarkClean raises an unknown-property notification. The flag swallows that
		    // notification so that clearing state does not trigger a blanket refresh. The flag is
		    // reset right after.
		    suppressUnknowPropertyChanged = true;
		    this.MarkClean();
		    suppressUnknowPropertyChanged = false;
		}

        private bool suppressUnknowPropertyChanged = false;
        /// <summary>
        /// Passes the notification on only when MarkAsClean is not running.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        
        
        /// <summary>
        /// Every data portal catch block uses this parser to turn a SqlException into the exception
        /// it throws. Override this method to change that translation.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        protected virtual void DoBeforeSaveServer(SqlConnection cn) 
        {
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn) 
        {
        }

        #region Fetch

        /// <summary>
        /// Creation runs on the client without a server round trip. Defaults are set first, then
        /// the rules are checked.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // This hook sets defaults for new objects only. SetStaticDefaultValues also runs when
            // an object is deserialized.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                // In the handler below, a ServerReturnedException is rethrown unchanged and a
                // SqlException is translated by the parser. Any other exception is wrapped,
                // keeping its message and inner exception.
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }

            // Rules are checked only after a successful load.
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // The manager is disposed at the end of the block, once the fetch with this connection
            // is done.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            // Reads by column name. GetBytes copies 8 bytes into the existing timestamp array.
            _StockTransferId = dr.GetInt32("StockTransferId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _Reason = dr.GetString("Reason");
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            // Create a command to fetch a single StockTransfer. We are using ExecuteReader here to
            // speed the process up as only one object will eventually be returned and we don't have
            // to create a datatable just to pass back a filertered subset of the data
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";

                cm.Parameters.AddWithValue("@StockTransferId", criteria.Id);
                // Use ExecuteReader as only one record will come back, not a complete lit. This can reduce
                // network traffic hugely especially if complex sql and joins are involved
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // The first result set holds the header row. The second holds the lines, which
                    // the line list reads itself.
                    dr.Read();
                    ReadOwnData(dr);
              	    dr.NextResult();

                    _StockTransferLineList.Fetch(dr);
                    // The back-reference is set again after Fetch has refilled the list.
                    _StockTransferLineList.ParentStockTransfer = (StockTransfer)this;
                }
            }
        }

        #endregion
        #region Insert
        /// <summary>
        /// The header insert and the line inserts run in one transaction scope, so they commit or
        /// roll back together.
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
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_InsertBody(cn);
            }
        }

	    protected virtual void DataPortal_InsertBody(SqlConnection cn)
	    {
            // The hook runs before the header command, on the same connection and transaction.
            DoBeforeSaveServer(cn);

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";
                
                cm.Parameters.AddWithValue("@Reason", _Reason);
                UsageTracker.Instance.QueueUpField("", "@Reason", Reason);
                
                
                SqlParameter parameter;

                // The output parameters return the new identity and row version. Both are read
                // after ExecuteNonQuery.
                parameter = new SqlParameter("@newId", SqlDbType.Int);
                parameter.Direction = ParameterDirection.Output;
                cm.Parameters.Add(parameter);

                parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                parameter.Direction = ParameterDirection.Output;
                cm.Parameters.Add(parameter);

                cm.ExecuteNonQuery();
                this._StockTransferId = (Int32)cm.Parameters["@newId"].Value;
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }

           // Lines are saved after the id has been assigned, so they see the new id through the
           // parent passed in.
           _StockTransferLineList.Update((StockTransfer)this, cn);

            DoAfterSaveServer(cn);
        }

        #endregion
        #region Update

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // Unlike the other data portal methods, this one also lets DataPortalException
                // through unchanged.
                if (ex is ServerReturnedException || ex is Csla.DataPortalException) throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }
        
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_UpdateBody(cn);
            }
        }
        
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
                
            // The header command is skipped when neither the header nor the lines changed. The
            // line list Update still runs either way.
            if (IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "";
                    
                    
                    cm.Parameters.AddWithValue("@StockTransferId", _StockTransferId);
                    UsageTracker.Instance.QueueUpField("", "@StockTransferId", StockTransferId);
                    
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp);
                    
                    cm.Parameters.AddWithValue("@Reason", _Reason);
                    UsageTracker.Instance.QueueUpField("", "@Reason", Reason);
                    

                    SqlParameter parameter;

                    parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    parameter.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(parameter);
                    
                    cm.ExecuteNonQuery();
 
                    // The new timestamp is stored so the next update sends the current row
                    // version.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }

           _StockTransferLineList.Update((StockTransfer)this, cn);

            DoAfterSaveServer(cn);
        }

        #endregion
        #region Self Delete
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Reuses the Criteria-based delete path with the object's own id.
            DataPortal_Delete(new Criteria(_StockTransferId)); 
        }
        
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

	    protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
	    {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";
                // Only the id is sent. No timestamp is passed, and the lines are not touched by
                // this method.
                cm.Parameters.AddWithValue("@StockTransferId", criteria.Id);
                
                cm.ExecuteNonQuery();
            }

        }

        #endregion

        #region log
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(StockTransfer));
        #endregion log


        #region "criteria"
        /// <summary>
        /// Carries the id to the data portal. The base call with typeof(StockTransfer) tells the
        /// portal which type to create on the server.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase 
        {
            protected Int32 _id;

            public Int32 Id { get { return _id; } }

            public Criteria(Int32 id)
                : base (typeof(StockTransfer))
            {
                _id = id;
            }

        }
        #endregion

    }
    #endregion

}
