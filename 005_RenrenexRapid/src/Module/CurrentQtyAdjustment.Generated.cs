/*
 * Edits one current-quantity adjustment as a CSLA root object that owns a product id, a row
 * timestamp and a child list of adjustment lines. Save checks permissions, runs before-save hooks
 * on the lines and then on itself, saves through the data portal and runs after-save hooks on the
 * object that comes back. On the server, insert and update write the root row through a stored
 * procedure and then pass the same connection to the line list, inside a transaction scope. Fetch
 * reads the root row from the first result set and the lines from the next. The timestamp is sent
 * with each update and replaced by the value the database returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenCurrentQtyAdjustment (editable root object).<br/>
	/// This is a generated <see cref="GenCurrentQtyAdjustment"/> business object.
	/// </summary>
	[Serializable()]
	public class GenCurrentQtyAdjustment : RenrenexBusinessBase<CurrentQtyAdjustment>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItem
	{
		
      
		// declare identity field
		protected int _CurrentQtyAdjustmentId;
		
		// Always declare timestamp field.
		// This is required for concurrency checking at the database level.
		protected byte[] _Timestamp = new byte[8];
		protected int _ProdId;
		
		// always declare the list that hold the child object(s)
		protected CurrentQtyAdjustmentLineList _CurrentQtyAdjustmentLineList = CurrentQtyAdjustmentLineList.NewCurrentQtyAdjustmentLineList();
		
		#region Business Properties and Methods
		
		/// <summary>
		/// Marks this as the primary key and identity column for data binding. It has no setter and
		/// is set only by a fetch or an insert.
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int CurrentQtyAdjustmentId
		{
			get
			{
				return _CurrentQtyAdjustmentId;
			}
		}
		
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}
		
		/// <summary>
		/// ItemName and ItemDescription are computed from ProdId, so a change to ProdId also
		/// announces changes to both.
		/// </summary>
		public virtual int ProdId
		{
			get
			{
				return _ProdId;
			}
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}
		
		
		
		public string ItemName
		{
		    get
		    {
		        return ItemCacheListManager.Instance.GetItemName(ProdId);
		    }
		}

		public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(ProdId);
            }
        }		 
		

		
		/// <summary>
		/// Override to return a handler for line list changes; the null returned here means no
		/// handler is attached.
		/// </summary>
		protected virtual ListChangedEventHandler DoCurrentQtyAdjustmentLineListChangedHandler()
		{
			return null;
		}
		
		public CurrentQtyAdjustmentLineList CurrentQtyAdjustmentLineList
		{
			get
			{
				return _CurrentQtyAdjustmentLineList;
			}
		}

 
		/// <summary>
		/// The object counts as valid only when its own rules and every line in the child list
		/// pass.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public override bool IsValid
		{
			get
			{
				return base.IsValid && _CurrentQtyAdjustmentLineList.IsValid;
			}
		}
		
		/// <summary>
		/// Any dirty line makes the whole adjustment dirty, which also decides whether the update
		/// writes the root row.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				return base.IsDirty || _CurrentQtyAdjustmentLineList.IsDirty;
			}
		}
 
		/// <summary>
		/// Collects the root's broken rules, followed by each line's full broken rules, into one
		/// new list.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
		
			List<Csla.Validation.BrokenRule> ret = new List<Csla.Validation.BrokenRule>();
			foreach (var brknRule in this.BrokenRulesCollection)
			{
				ret.Add(brknRule);
			}
			
			foreach (var obj in this.CurrentQtyAdjustmentLineList)
			{
				foreach (var brknRule in obj.GetFullBrokenRules())
				{
					ret.Add(brknRule);
				}
			}
			
			return ret;
		}
		#endregion


		#region Validation Rules

		/// <summary>
		/// Both rules are registered against ProdId, so they are rechecked whenever ProdId raises a
		/// property change.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// NOTE: casting to (Csla.Validation.RuleHandler) may not be necessary depending on the variables you use
			ValidationRules.AddRule((Csla.Validation.RuleHandler)CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule((Csla.Validation.RuleHandler)CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));


		  
			DoAddCustomBusinessRules();
		}
		
		
	
		
		protected virtual void DoAddCustomBusinessRules()
		{
		}
        
        /// <summary>
        /// Returns true for a new object even when it has changes. For an existing object it
        /// returns true only when neither the root nor any line is dirty.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return this.IsNew || !this.IsDirty;
        }

	


		#endregion
		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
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
			return result;
		}

		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		#endregion
		#region Factory Methods

		protected override object GetIdValue()
		{
			return _CurrentQtyAdjustmentId;
		}
		
		
		/// <summary>
		/// Factory method. Deletes a CurrentQtyAdjustment object.
		/// </summary>
		/// <param name="id">The Id of the object to delete.</param>
		public static void DeleteCurrentQtyAdjustment(int id)
		{
			// The check runs on a shared instance because there is no loaded object to ask; the
			// criteria then reach DataPortal_Delete.
			if (!CurrentQtyAdjustment.SecurityInstance.CanDeleteObject())
			    throw new System.Security.SecurityException("User not authorized to remove CurrentQtyAdjustment");
			DataPortal.Delete(new Criteria(id));
		}

		
		/// <summary>
		/// Saves the object to the database.
		/// </summary>
		public override CurrentQtyAdjustment Save()
		{
			// Permission checks run in this order: delete for deleted objects, add for new ones,
			// then edit for every save, including inserts and deletes.
			if (this.IsDeleted && !this.CanDeleteObject())
			    throw new System.Security.SecurityException("User not authorized to remove a resource");
			if (this.IsNew && !this.CanAddObject())
			    throw new System.Security.SecurityException("User not authorized to add a resource");
			if (!this.CanEditObject())
			    throw new System.Security.SecurityException("User not authorized to update a resource");
		
			// The before-save hooks run on this object, but the after-save hooks run on the object
			// Save returns, which holds any values set by the server.
			GenDoBeforeSave();
			try
			{
				var savedObject = base.Save();
				savedObject.GenDoAfterSave();
				return savedObject;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaches this object to the exception so callers can find which object failed
				// validation; the bare throw keeps the original stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}
		
		internal virtual void GenDoBeforeSave()
		{
			// Lines get their hook before the root's own DoBeforeSave; GenDoAfterSave keeps the
			// same order.
			_CurrentQtyAdjustmentLineList.GenDoBeforeSave(this);
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			_CurrentQtyAdjustmentLineList.GenDoAfterSave(this);
			DoAfterSave();
		}
		
		internal virtual void DoBeforeSave()
		{
		}
		
		internal virtual void DoAfterSave()
		{
		}

		public virtual void CloneFrom(CurrentQtyAdjustment source)
		{
			this.CloneFrom(source, true);
		}

		/// <summary>
		/// Only ProdId and the lines are copied, so the target keeps its own id and timestamp.
		/// Rules are checked last so they see the copied values. Passing false skips
		/// DoCustomCloneFrom.
		/// </summary>
		protected virtual void CloneFrom(CurrentQtyAdjustment source, bool doCustomCloneFrom)
		{
			_ProdId = source._ProdId; 
			MarkDirty();
			_CurrentQtyAdjustmentLineList.CloneFrom(source._CurrentQtyAdjustmentLineList);
			
			if (doCustomCloneFrom)
			{
			    DoCustomCloneFrom(source);
			}
			this.ValidationRules.CheckRules();
		}

	    internal virtual void DoCustomCloneFrom(CurrentQtyAdjustment source)
	    {
	    }

		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				this.PropertyChanged += handler;
			}
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
		    return null;
		}
	    

		#endregion
		#region Constructor and Fields

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof (CurrentQtyAdjustment));
	
		/// <summary>
		/// Hooks the line list back to this object as its parent and attaches the optional handlers
		/// before the initial rule check.
		/// </summary>
		protected GenCurrentQtyAdjustment()
		{
			/* require use of factory method */ 
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			this.CurrentQtyAdjustmentLineList.ParentCurrentQtyAdjustment = (CurrentQtyAdjustment)(object)this;	
			 var handler = DoCurrentQtyAdjustmentLineListChangedHandler();
		    if (handler != null)
		    {
			    this.CurrentQtyAdjustmentLineList.ListChanged += handler;
		    }
			this.ValidationRules.CheckRules();		
		}

		/// <summary>
		/// Carries the id to the data portal; the type passed to the base tells the portal which
		/// class to create for the operation.
		/// </summary>
		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id;
			public int Id
			{
				get
				{
					return _id;
				}
			}
			
			public Criteria(int id) : base(typeof(CurrentQtyAdjustment))
			{
				_id = id;
			}
		}

		/// <summary>
		/// The constructor does not run when an object is deserialized, so the parent link and the
		/// handlers it set up are attached again here.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
			this.CurrentQtyAdjustmentLineList.ParentCurrentQtyAdjustment = (CurrentQtyAdjustment)(object)this;	
			 var handler = DoCurrentQtyAdjustmentLineListChangedHandler();
		    if (handler != null)
		    {
			    this.CurrentQtyAdjustmentLineList.ListChanged += handler;
		    }
		}

		protected virtual void SetStaticDefaultValues()
		{
		}

		/// <summary>
		/// Children are marked before the root; MarkAsClean follows the same order.
		/// </summary>
		public void MarkAsDirty()
		{
			foreach (var obj in this.CurrentQtyAdjustmentLineList)
			{
				obj.MarkAsDirty();
			}
			this.MarkDirty();
		}
        
        public void MarkAsClean()
        {
			foreach (var obj in this.CurrentQtyAdjustmentLineList)
			{
				obj.MarkAsClean();
			}
            // MarkClean can raise an unknown-property change. The flag lets
            // OnUnknownPropertyChanged drop it, so clearing the dirty state raises no change
            // notice.
            suppressUnknowPropertyChanged = true;
            this.MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        private bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            if (suppressUnknowPropertyChanged == false)
            {
                base.OnUnknownPropertyChanged();
            }
        }
		protected virtual Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
		    return SqlErrorParser.PublicInstance;
		}
		
		#endregion
		
		#region Server-side code
		
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}
		
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		
		/// <summary>
		/// Load defaults for the CurrentQtyAdjustment object properties.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}
		  
		public virtual void DoSetDefaultValues()
		{ 
			/* Does nothing unless method is overridden */ 
		}

		/// <summary>
		/// Loads a CurrentQtyAdjustment object from the database, based on given criteria.
		/// </summary>
		/// <param name="criteria">The Id of the CurrentQtyAdjustment to fetch.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
			    DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
			    if (ex is ServerReturnedException) throw;
			    if (ex is SqlException)
				    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
			    throw new ServerReturnedException(ex.Message, ex);
    		}
    		this.ValidationRules.CheckRules();
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// Load database values into the business object.		
			using (ConnectionManager cnMgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = cnMgr.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}

		protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _CurrentQtyAdjustmentId = dr.GetInt32("CurrentQtyAdjustmentId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _ProdId = dr.GetInt32("ProdId");
        }
        
		/// <summary>
		/// The first result set holds the root row and the next holds its lines; the parent link is
		/// set again after the lines are loaded.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "";

				cm.Parameters.AddWithValue("@CurrentQtyAdjustmentId", criteria.Id); 
				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					dr.Read();
                     ReadOwnData(dr); 
					dr.NextResult();
					_CurrentQtyAdjustmentLineList.Fetch(dr);
					_CurrentQtyAdjustmentLineList.ParentCurrentQtyAdjustment = (CurrentQtyAdjustment)(object)this;
				}
			}
		}

		/// <summary>
		/// Inserts a new CurrentQtyAdjustment object in the database.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			// The Transactional attribute makes CSLA run this inside a TransactionScope, so the
			// root insert and the line updates commit or roll back together.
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
			// Save database values from object's properties and values in the child collections.		
			using (ConnectionManager cnMgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = cnMgr.Connection;
				DataPortal_InsertBody(cn);
			}
		}
            
		/// <summary>
		/// The root row is written first, so the new id and timestamp from the output parameters
		/// are known before the line list is updated with this object and the same connection.
		/// </summary>
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "";

				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("", "@ProdId", ProdId); 

 
				// The database returns the generated key through @newId and the new row version
				// through @newTimestamp; both are read only after ExecuteNonQuery.
				SqlParameter newIdParam = new SqlParameter("@newId", SqlDbType.Int); 
				newIdParam.Direction = ParameterDirection.Output; 
				cm.Parameters.Add(newIdParam);

				SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp); 
				newTimestampParam.Direction = ParameterDirection.Output; 
				cm.Parameters.Add(newTimestampParam);
				
 				cm.ExecuteNonQuery();				
				_CurrentQtyAdjustmentId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}
			// update child objects
			_CurrentQtyAdjustmentLineList.Update(this, cn);
			DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Updates in the database all changes made to the CurrentQtyAdjustment object.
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
			    // Unlike fetch, insert and delete, a DataPortalException is also passed through
			    // unchanged here.
			    if (ex is ServerReturnedException || ex is DataPortalException) throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				throw new ServerReturnedException(ex.Message, ex);
		    }
		}

		protected virtual void DataPortal_UpdateBody()
		{
			// Save database values from object's properties and values in the child collections.		
			using (ConnectionManager cnMgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = cnMgr.Connection;
				DataPortal_UpdateBody(cn);
			}
		}
		
		/// <summary>
		/// Updates in the database all changes made to the CurrentQtyAdjustment object.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
		    DoBeforeSaveServer(cn);
			// IsDirty includes the lines, so editing only a line still rewrites the root row and
			// picks up a new timestamp. With nothing dirty, only the line list update and the
			// hooks run.
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{        
    				cm.CommandType = CommandType.StoredProcedure;
				    cm.CommandText = "";

					cm.Parameters.AddWithValue("@CurrentQtyAdjustmentId", _CurrentQtyAdjustmentId);
				    UsageTracker.Instance.QueueUpField("", "@CurrentQtyAdjustmentId", CurrentQtyAdjustmentId); 
					// The timestamp read at fetch or at the last save goes in, and the value from
					// @newTimestamp replaces it after the call, ready for the next update.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				    UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp); 
					cm.Parameters.AddWithValue("@ProdId", _ProdId);
				    UsageTracker.Instance.QueueUpField("", "@ProdId", ProdId); 
 
				    SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				    newTimestampParam.Direction = ParameterDirection.Output;
				    cm.Parameters.Add(newTimestampParam);
					
				    cm.ExecuteNonQuery();				    
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				}
			}
			// update child objects
			_CurrentQtyAdjustmentLineList.Update(this, cn);
			DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Self deletes the CurrentQtyAdjustment object from database.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deletes by this object's own id through the same path as the static delete.
			DataPortal_Delete(new Criteria(_CurrentQtyAdjustmentId));
		}

		/// <summary>
		/// Deletes the CurrentQtyAdjustment object from database based on a given criteria.
		/// </summary>
		/// <param name="criteria">The Id of the CurrentQtyAdjustment object to delete.</param>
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
			// Delete database values from object's properties and values in the child collections.		
			using (ConnectionManager cnMgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = cnMgr.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}			
		}
		
		/// <summary>
		/// Only the root row is deleted through this command; no call is made to the line list
		/// here.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{                
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "";

 
				cm.Parameters.AddWithValue("@CurrentQtyAdjustmentId", criteria.Id);
				
				cm.ExecuteNonQuery();
			}
		}
		
		#endregion
	}
	
	// end of business class
}
