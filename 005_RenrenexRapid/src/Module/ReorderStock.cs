using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Csla;
using Csla.Validation;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// ReorderStock (editable root object).<br/>
	/// This is a generated base class of <see cref="ReorderStock"/> business object.
	/// </summary>
	[Serializable()]
	public class GenReorderStock : Renrenex.Rapid.Base.RenrenexBusinessBase<ReorderStock>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
	{

		#region Static Fields

		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(
			ReorderStock));

		#endregion

		#region Business Properties

		/// <summary>
		/// ID.
		/// </summary>
		/// <value>The ID.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int ReorderStockId
		{
			get
			{
				return _ReorderStockId;
			}
		}

		/// <summary>
		/// Gets the Timestamp.
		/// </summary>
		/// <value>The Timestamp.</value>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}

		/// <summary>
		/// Return custom method for ChildListChanged event.
		/// </summary>
		protected virtual System.ComponentModel.ListChangedEventHandler DoReorderStockLineListChangedHandler()
		{
			return null;
		}

		/// <summary>
		/// Gets the Reorder Stock Line List.
		/// </summary>
		public ReorderStockLineList ReorderStockLineList
		{
			get
			{
				return _ReorderStockLineList;
			}
		}

		#endregion

		#region Business Methods
		protected int _ReorderStockId;
		protected byte[] _Timestamp = new byte[8];
		protected ReorderStockLineList _ReorderStockLineList = ReorderStockLineList.NewReorderStockLineList();

		/// <summary>
		/// Returns the unique identity of this object.
		/// </summary>
		protected override object GetIdValue()
		{
			return _ReorderStockId;
		}

		#region Validation Rules

		/// <summary>
		/// Returns true if this and all child objects are valid, otherwise false.
		/// </summary>
		[Browsable(true)]
		public override bool IsValid
		{
			get
			{
				// The document counts as valid only if its own rules and every line pass.
				return base.IsValid && _ReorderStockLineList.IsValid;
			}
		}

		/// <summary>
		/// Returns true if this or any child object is dirty, otherwise false.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				// The document counts as dirty if it or any line changed, so editing a single line
				// is enough to start a save.
				return base.IsDirty || _ReorderStockLineList.IsDirty;
			}
		}

		/// <summary>
		/// Returns a collection of <see cref="BrokenRule"/> objects describing all validation rules that are broken for this and all child objects.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Collects this object's broken rules first and then each line's in list order; the
			// result is empty when everything is valid.
			List<BrokenRule> fullBrokenRulesList = new List<BrokenRule>();
			foreach (BrokenRule brokenRule in BrokenRulesCollection)
			{
				fullBrokenRulesList.Add(brokenRule);
			}
			foreach (ReorderStockLine reorderStockLine in ReorderStockLineList)
			{
				List<BrokenRule> reorderStockLineList = reorderStockLine.GetFullBrokenRules();
				foreach (BrokenRule reorderStockLineBrokenRule in reorderStockLineList)
				{
					fullBrokenRulesList.Add(reorderStockLineBrokenRule);
				}
			}
			return fullBrokenRulesList;
		}

		/// <summary>
		/// Override this method to add validation rules to the object.
		/// </summary>
		/// <remarks>
		/// Example: 
		/// <code>
		/// ValidationRules.AddRule(new CommonRules.StringMaxLength&lt;object&gt;(FirstNameProperty, 30));
		/// </code></remarks>
		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Override this method to add validation rules to the object.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// Tests if the object is eligible to participate in data transfer with the server.
		/// </summary>
		public bool NoNeedForSaving()
		{
			// True for any object with no changes in itself or its lines.
			return !IsDirty;
		}

		#endregion

		#region Authorization Rules
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Returns true if the current user is allowed to add a new ReorderStock to the data store.
		/// </summary>
		/// <returns><c>true</c> if the object can be inserted; otherwise, <c>false</c>.</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Returns true if the current user is allowed to retrieve an existing ReorderStock's properties.
		/// </summary>
		/// <returns><c>true</c> if the object properties can be retrieved; otherwise, <c>false</c>.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// Returns true if the current user is allowed to delete an existing ReorderStock.
		/// </summary>
		/// <returns><c>true</c> if the object can be deleted; otherwise, <c>false</c>.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Returns true if the current user is allowed to change properties on
		/// an existing ReorderStock.
		/// </summary>
		/// <returns><c>true</c> if the object can be changed; otherwise, <c>false</c>.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// Factory method. Marks the object for deletion. The object will be deleted as part of the next save operation.
		/// </summary>
		/// <param name="id">The Id.</param>
		public static void DeleteReorderStock(int id)
		{
			// The right is checked on a static security instance before any database call, since
			// no loaded object exists at this point.
			if (!ReorderStock.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove ReorderStock");
			DataPortal.Delete(new Criteria(id));
		}

		#endregion

		#region Saving

		/// <summary>
		/// Tries to save this object and its child objects to the database.
		/// Inserts, updates, or deletes the object in the database as necessary.
		/// </summary>
		public override ReorderStock Save()
		{
			// The rights are checked in this order: delete for a deleted object, add for a new
			// one, and edit for everything else, including a new object that may be added.
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			else if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			else if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");

			// Runs on the client before the data portal call; the lines are prepared before this
			// object's own hook.
			GenDoBeforeSave();

			try
			{
				// base.Save returns a different instance, so the after-save hooks run on that
				// result and not on this object.
				ReorderStock result = base.Save();
				result.GenDoAfterSave();
				return result;
			}
			catch (ValidationException ex)
			{
				// Validation exception always contains a reference to the business object that 
				// was processed when the exception was thrown.  This ensures the propery business object
				// is always accessible in a catch block.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		internal virtual void GenDoBeforeSave()
		{
			_ReorderStockLineList.GenDoBeforeSave(this);
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			_ReorderStockLineList.GenDoAfterSave(this);
			DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}
		internal virtual void DoAfterSave()
		{
		}

		#endregion

		#region CloneFrom

		/// <summary>
		/// Clone ReorderStock from another ReorderStock.
		/// </summary>
		/// <param name="source">Source ReorderStock.</param>
		public virtual void CloneFrom(ReorderStock source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Clone ReorderStock from another ReorderStock.  This allows some basic property
		/// cloning to be skipped.
		/// </summary>
		/// <param name="source">Source ReorderStock.</param>
		/// <param name="doCustomCloneFrom">if set to <c>false</c>, then some basic property cloning will be skipped.</param>
		protected virtual void CloneFrom(ReorderStock source, bool doCustomCloneFrom)
		{
			// The object is marked dirty first, so the copy counts as changed even when the lines
			// copied are identical.
			MarkDirty();
			_ReorderStockLineList.CloneFrom(source._ReorderStockLineList);
			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}
			// Rules are rechecked after the lines and custom fields are copied, so the broken
			// rules match the new state.
			ValidationRules.CheckRules();
		}
		internal virtual void DoCustomCloneFrom(ReorderStock source)
		{
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Attaches the custom property changed handler, if any.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = DoGetPropertyChangedEventHandler();
			if (propertyChangedHandler != null)
			{
				PropertyChanged += propertyChangedHandler;
			}
		}

		/// <summary>
		/// Return custom method for PropertyChanged event.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReorderStock"/> class.
		/// Protected constructor.
		/// </summary>
		/// <remarks></remarks>
		protected GenReorderStock()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			// The parent link and list handler are set both here and in OnDeserialized, because
			// event subscriptions and back references are not restored by serialization.
			ReorderStockLineList.ParentReorderStock = (ReorderStock)(object) this;
			System.ComponentModel.ListChangedEventHandler DoReorderStockLineListChangedHandlerDelegate = DoReorderStockLineListChangedHandler();
			if (DoReorderStockLineListChangedHandlerDelegate !=null)
			{
				ReorderStockLineList.ListChanged += DoReorderStockLineListChangedHandlerDelegate;
			}
			// Checks the rules once during construction so a new object reports broken rules
			// before any property is set.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Handle the restoration of the serialization data.
		/// </summary>
		/// <param name="context">Serialization context object.</param>
		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();
			ReorderStockLineList.ParentReorderStock = (ReorderStock)(object) this;
			System.ComponentModel.ListChangedEventHandler DoReorderStockLineListChangedHandlerDelegate = DoReorderStockLineListChangedHandler();
			if (DoReorderStockLineListChangedHandlerDelegate !=null)
			{
				ReorderStockLineList.ListChanged += DoReorderStockLineListChangedHandlerDelegate;
			}
		}

		/// <exclude />
		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion

		#region Child/Property Data Bindings
		/// <summary>
		/// Mark the object and all its child objects as dirty.
		/// </summary>
		public void MarkAsDirty()
		{
			// Lines are marked before the document; every line becomes dirty, not only the changed
			// ones.
			foreach (ReorderStockLine obj in ReorderStockLineList)
			{
				obj.MarkAsDirty();
			}
			MarkDirty();
		}

		public void MarkAsClean()
		{
			foreach (ReorderStockLine obj in ReorderStockLineList)
			{
				obj.MarkAsClean();
			}
			// The flag is set only around MarkClean, so the unknown property changed event it
			// raises is swallowed, while every other call still raises it.
			_suppressUnknowPropertyChanged = true;
			MarkClean();
			_suppressUnknowPropertyChanged = false;
		}

		private bool _suppressUnknowPropertyChanged;

		/// <summary>
		/// Overridden to suppress unknown property changed event if set in MarkAsClean.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			if (!_suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}

		#endregion

		#region Exists

		/// <summary>
		/// Returns a new SqlErrorParser
		/// </summary>
		/// <returns></returns>
		protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Called by Save method to allow intermediate server-side action before Create, Update, or Delete.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// Called by Save method to allow intermediate server-side action after Create, Update, or Delete.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		#region Data Access

		/// <summary>
		/// Creates a new object in the database.
		/// </summary>

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Runs on the client because of RunLocal; no database is touched when a new object is
			// created.
			DoSetDefaultValues();  // Call to do custom creation of new object.
			ValidationRules.CheckRules();
		}

		#endregion

		/// <summary>
		/// Virtual method intended for setting custom default values.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// Loads a <see cref="ReorderStock"/> object from the Criteria.
		/// </summary>
		/// <param name="criteria">The Criteria.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				// An exception already in server form is rethrown as it is, so it is never wrapped
				// twice; SQL errors are turned into readable ones, and anything else is wrapped
				// with its message.
				if (ex is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
			// Rules are checked only after a successful load; a failed fetch throws before
			// reaching this line.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Loads a <see cref="ReorderStock"/> object from the given Criteria.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{

			using (Renrenex.Rapid.Base.ConnectionManager mgr = Renrenex.Rapid.Base.ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}

		protected virtual void ReadOwnData(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			_ReorderStockId = dr.GetInt32("ReorderStockId");
			// Copies exactly 8 bytes into the preallocated 8-byte buffer, the size of a SQL Server
			// rowversion; a shorter buffer would make GetBytes fail.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				cm.Parameters.AddWithValue("@ReorderStockId", criteria.Id);
				using (Renrenex.Rapid.Base.NullableDataReader dr = new Renrenex.Rapid.Base.NullableDataReader(cm.ExecuteReader()))
				{
					// The first result set holds this document's own row; the lines must come from
					// the second, so ReadOwnData has to run before NextResult.
					dr.Read();
					ReadOwnData(dr);

					// Moves to the second result set, which holds the reorder lines; the procedure
					// must return the header first and the lines second.
					dr.NextResult();
					_ReorderStockLineList.Fetch(dr);
					// Fetch may replace or refill the line list, so the parent link is set again
					// here; without it the lines would not reach their owning document.
					_ReorderStockLineList.ParentReorderStock = (ReorderStock)(object) this;
				}
			}
		}

		#endregion

		#region Insert

		/// <summary>
		/// Insert a new <see cref="ReorderStock"/> object in the database.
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
				if (ex is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			using (Renrenex.Rapid.Base.ConnectionManager mgr = Renrenex.Rapid.Base.ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				DataPortal_InsertBody(cn);
			}
		}

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				SqlParameter newIdParam =  new SqlParameter("@newId", System.Data.SqlDbType.Int);
				newIdParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(newIdParam);
				SqlParameter newTimestampParam =  new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				newTimestampParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(newTimestampParam);
				cm.ExecuteNonQuery();
				// The id and timestamp come only from the output parameters; until this point a
				// new object keeps id 0 and an all-zero timestamp buffer.
				_ReorderStockId = (int)cm.Parameters["@newId"].Value;
				_Timestamp =  (byte[])cm.Parameters["@newTimestamp"].Value;
			}
			// Runs inside the same transaction scope as the header insert, so if a line fails the
			// header insert is rolled back as well.
			_ReorderStockLineList.Update(this, cn);
			DoAfterSaveServer(cn);
		}

		#endregion

		#region Update

		/// <summary>
		/// Update an existing <see cref="ReorderStock"/> object in the database.<br/>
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
				if (ex is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				// Update alone passes a DataPortalException through unchanged, so an error raised
				// while saving a line keeps its own type instead of being wrapped a second time.
				if (ex is DataPortalException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
		}
		protected virtual void DataPortal_UpdateBody()
		{
			using (Renrenex.Rapid.Base.ConnectionManager mgr = Renrenex.Rapid.Base.ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				DataPortal_UpdateBody(cn);
			}
		}
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			// The header row is written only when something changed, yet the lines are still
			// passed to their own update below, because IsDirty also covers dirty lines.
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = System.Data.CommandType.StoredProcedure;
					cm.CommandText = "";
					cm.Parameters.AddWithValue("@ReorderStockId", _ReorderStockId);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("", "@ReorderStockId", ReorderStockId);
					// The timestamp read at fetch or last save goes back to the procedure for the
					// optimistic concurrency check; if another user saved the row since, it no
					// longer matches.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp);
					SqlParameter newTimestampParam =  new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
					newTimestampParam.Direction = System.Data.ParameterDirection.Output;
					cm.Parameters.Add(newTimestampParam);
					cm.ExecuteNonQuery();
					// Stores the new rowversion so the next update sends the current value;
					// keeping the old one would make the next save look like a conflict.
					_Timestamp =  (byte[])cm.Parameters["@newTimestamp"].Value;
				}
			}
			// Lines are saved after the header in both insert and update, so on insert they see
			// the id that was just assigned.
			_ReorderStockLineList.Update(this, cn);
			DoAfterSaveServer(cn);
		}
		#endregion

		#region Self Delete

		/// <summary>
		/// Self delete the <see cref="ReorderStock"/> object from database.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Self delete goes through the same path as delete by id, using the current id.
			DataPortal_Delete(new Criteria(_ReorderStockId));
		}

		/// <summary>
		/// Delete the <see cref="ReorderStock"/> object from database.
		/// </summary>
		/// <param name="criteria">The delete criteria.</param>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{

			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (Renrenex.Rapid.Base.ConnectionManager mgr = Renrenex.Rapid.Base.ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "";
				cm.Parameters.AddWithValue("@ReorderStockId", criteria.Id);
				cm.ExecuteNonQuery();
			}
		}
		#endregion

		#endregion
		
		#region Criteria

		/// <summary>
		/// Criteria for <see cref="ReorderStock"/> type.
		/// </summary>
		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{

			#region Fields

			protected int _id;

			#endregion

			#region Properties

			public int Id
			{
				get
				{
					return _id;
				}
			}
			#endregion

			/// <summary>
			/// Initializes a new instance of the <see cref="Criteria"/> class.
			/// </summary>
			/// <param name="id">The Id.</param>
			public Criteria(int id) : base(typeof(ReorderStock))
			{
        			// Set the properties with the passed in parameters
				_id = id;
			}
		}
		#endregion
	}
}
