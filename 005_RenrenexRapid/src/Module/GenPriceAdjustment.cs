using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Transactions;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using System.IO;
using Renrenex.Rapid.Reports;
using Csla.Validation;
using System.ComponentModel;
using Csla;
using Csla.Data;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is the generated base class for <see cref="PriceAdjustment"/> business object.
	/// This class is responsible for managing non-CSLA generated properties.
	/// For CSLA implementation, see the <see cref="PriceAdjustment"/> partial class definition.
	/// </summary>
	[Serializable]
	public class GenPriceAdjustment : 
        RenrenexBusinessBase<PriceAdjustment>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Variables

		protected int _PriceAdjustmentId;
		/// <summary>
		/// The buffer is eight bytes so that ReadOwnData can fill it in place. Insert and update
		/// replace the array with the one the server returns.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected PriceAdjustmentLineList _PriceAdjustmentLineList = PriceAdjustmentLineList.NewPriceAdjustmentLineList();

		/// <summary>
		/// Log4net logger instance.
		/// </summary>
		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PriceAdjustment));

		#region Delegations & Conveniences

		#endregion

		#region File Fields

		#endregion

		#region User Defined Keys

		#endregion

		protected int? _PricingSchemeId;
		protected int? _OperationType;
		protected decimal? _Amount;
		protected bool _OperationIsPercent;

        /// <summary>
        /// This flag is set only inside MarkAsClean. Its job is to stop MarkClean from raising a
        /// change notification as if the user had edited a property.
        /// </summary>
        private bool suppressUnknowPropertyChanged; // Should be fire by MarkAsDirty, not by user's prop chg.
		#endregion

		#region Properties

		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int PriceAdjustmentId
		{
			get { return _PriceAdjustmentId; }
		}

		public virtual byte[] Timestamp
		{
			get { return this._Timestamp; }
		}

		public virtual int? PricingSchemeId
		{
			get { return _PricingSchemeId; }
			set
			{
				if ((_PricingSchemeId == value) == false)
				{
					_PricingSchemeId = value;
					PropertyHasChanged("PricingSchemeId");
				}
			}
		}

		public virtual int? OperationType
		{
			get { return _OperationType; }
			set
			{
				if ((_OperationType == value) == false)
				{
					_OperationType = value;
					PropertyHasChanged("OperationType");
				}
			}
		}

		public virtual decimal? Amount
		{
			get { return _Amount; }
			set
			{
				if ((_Amount == value) == false)
				{
					_Amount = value;
					PropertyHasChanged("Amount");
				}
			}
		}

		public virtual bool OperationIsPercent
		{
		    get { return _OperationIsPercent; }
		    set
		    {
		        if (_OperationIsPercent != value)
		        {
		            _OperationIsPercent = value;
		            PropertyHasChanged("OperationIsPercent");
		        }
		    }
		}

		#region Implementation of DoXXXXXChangedHandler methods
		protected virtual ListChangedEventHandler DoPriceAdjustmentLineListChangedHandler()
		{
			return null;
		}
		#endregion

		public PriceAdjustmentLineList PriceAdjustmentLineList
		{
			get { return _PriceAdjustmentLineList; }
		}

		#endregion

		#region Get by user-defined keys

		#endregion

		#region IsValid & IsDirty

		[Browsable(true)]
		public override bool IsValid
		{
			get 
			{
				// Validity and dirtiness both cover the child line list. A broken rule in any line
				// makes the whole adjustment invalid.
				return base.IsValid && _PriceAdjustmentLineList.IsValid;
			}
		}

		public override bool IsDirty
		{
			get 
			{ 
				return base.IsDirty || _PriceAdjustmentLineList.IsDirty;
			}
		}

		#endregion

		#region Get Broken Rules

		/// <summary>
		///  This method gets the broken business rules for this object and
		///  all its children (which means all broken rules in this object graph).
		///  Note that this method returns a List<T> and not a BrokenRulesCollection
		///  object. Therefore this method will not account for BusinessRules that
		///  are in the RuleHandler's "AsyncRuleHandlers" collection.  
		/// </summary>
		/// <remarks>
		/// The resulting collection should not be modified directly since it would
		/// yield unexpected results by the framework.  To manipulate a broken rule
		/// manually, use the <see cref="BusinessBase.AddRule(BusinessRule)"/> method.
		/// This method is useful for performing MVC validations in user interface 
		/// code.
		/// </remarks>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> listOfBrokenRules = new List<BrokenRule>();

			// Get broken rules in this collection
			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				listOfBrokenRules.Add(rule);
			}

			// Get broken rules in all the children
			foreach (PriceAdjustmentLine childObject in PriceAdjustmentLineList)
			{
				foreach (BrokenRule rule in childObject.GetFullBrokenRules())
				{
					listOfBrokenRules.Add(rule);
				}
			}

			return listOfBrokenRules;
		}

		#endregion

		#region Business Rules

		protected override void AddBusinessRules()
		{
			// Add your common business rules here. This method is always called when an instance of this object is created.
			// To add business rules per CSLA convention, override AddCustomBusinessRules method in PriceAdjustment.partial.cs file.
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Amount", 18, 5));

		    DoAddCustomBusinessRules();
		}	

		/// <summary>
		/// This is the partial method that is called by AddBusinessRules at the end of the method for custom rules that are defined in the PriceAdjustment.partial.cs file.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{

		}	

		/// <summary>
		/// This method returns true if the object is new or is not dirty.
		/// </summary>
		public bool NoNeedForSaving()
		{
			// This returns true for new objects even if they are dirty, so it cannot be used on
			// its own to decide whether an insert is needed.
			return IsNew || IsDirty == false;
		}

		protected override void AddAuthorizationRules()
		{
			// This method is defined in the PriceAdjustment.Security.cs file.
		}

        #region ISecureObject Members

        public virtual bool CanAddObject()
        {
            bool result = true;

            return result;
        }

        public virtual bool CanGetObject()
        {
            bool result = true;

            return result;
        }

        public virtual bool CanDeleteObject()
        {
            bool result = true;

            // Delete and edit both require the same INV_Product_Edit right. Add and get are always
            // allowed by these members.
            result &= CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_Edit);

            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;

            result &= CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_Edit);

            return result;
        }

        #endregion

		#endregion

		#region Shared Methods

		protected override object GetIdValue()
		{
			return _PriceAdjustmentId;
		}

		public static void DeletePriceAdjustment(int id)
		{
			// The static delete path checks permission through a shared security instance, because
			// no loaded object exists to ask.
			if (!PriceAdjustment.SecurityInstance.CanDeleteObject())
			{
				throw new SecurityException("User not authorized to remove PriceAdjustment");
			}

			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region MergeUpdatedFromServer

		public override PriceAdjustment Save()
		{
			// The checks are evaluated in order. Note that a new object that passes CanAddObject
			// must still pass CanEditObject, because the last branch applies to every state.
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

            // This runs on the client before the data portal call. Its counterpart is invoked on
            // the object returned by base.Save, not on this instance, because the saved copy may
            // be a different object.
            GenDoBeforeSave(); // No *partial* DoBeforeSave(); it will be called deep in CSLA after saving

            try
            {
                PriceAdjustment savedObject = base.Save();

  			    savedObject.GenDoAfterSave(); // Pair with GenDoBeforeSave() 
                // No *partial* DoAfterSave();; it will be called from DataPortal_XXX()

                return savedObject;
            }
            catch (Csla.Validation.ValidationException vex)
            {
                // The failing object is attached to the exception so callers can show its broken
                // rules. The bare throw keeps the original stack trace.
                vex.Data["BusinessObject"] = this;
                throw;
            }

            // DO not call MarkClean() after if base.Save() successful since it will be called in Afupdate() by CSLA
		}

        #region OnSaveDo

        /// <summary>
        /// This function should be called before object is going to save at client side.
        /// </summary>
        internal virtual void GenDoBeforeSave() 
        {
        	_PriceAdjustmentLineList.GenDoBeforeSave(this as PriceAdjustment);
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            _PriceAdjustmentLineList.GenDoAfterSave(this as PriceAdjustment);
            DoAfterSave();
        }

        internal virtual void DoBeforeSave() { }
        internal virtual void DoAfterSave() { }

        #endregion

		#endregion

		#region Cloning

		public virtual void CloneFrom(PriceAdjustment source)
		{
			CloneFrom(source, true);
		}

		protected virtual void CloneFrom(PriceAdjustment source, bool doCustomCloneFrom)
		{
			// 2009/09/21: Let me not copy Id to handle master-detail clone problem. The detail will lost if both master and detail are cloned from source. Must wait Q to release the Id for new master before referencing the detail.

			_PricingSchemeId = source._PricingSchemeId;
			_OperationType = source._OperationType;
			_Amount = source._Amount;
			_OperationIsPercent = source._OperationIsPercent;

            // The object is marked dirty before the lines are cloned, so the copy is saved even
            // when the source was clean.
            MarkDirty();

			_PriceAdjustmentLineList.CloneFrom(source._PriceAdjustmentLineList);

			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);

			// Rules are rechecked last so that both the copied fields and any custom clone logic
			// are validated.
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(PriceAdjustment source) { }

        #endregion

        #region OnPropertyChanged

        /// <summary>
        /// This method is automatically called by CSLA to add a PropertyChangedHandler to this object
        /// to fire events whenever a property changed.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
		    // A null handler means no subscription. Handlers are added again after
		    // deserialization, since event subscribers do not survive serialization.
		    PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
		    if (eventHandler != null)
		        PropertyChanged += eventHandler;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion

		#region Constructor

		protected GenPriceAdjustment()
		{
            // Use factory methods and do not use direct creation.

            SetStaticDefaultValues();

            AddPropertyChangedHandler();

            // Each line needs its parent set at construction. Deserialization does not run the
            // constructor, so OnDeserialized must repeat this link and the handler hookup.
            PriceAdjustmentLineList.ParentPriceAdjustment = this as PriceAdjustment;
		    ListChangedEventHandler eventHandler = DoPriceAdjustmentLineListChangedHandler();
		    if (eventHandler != null)
		        _PriceAdjustmentLineList.ListChanged += eventHandler;

            // Rules run once in the constructor so that a fresh object already reports broken
            // rules, such as the Amount precision rule, before any edit is made.
            ValidationRules.CheckRules();
		}

        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();

            PriceAdjustmentLineList.ParentPriceAdjustment = this as PriceAdjustment;
		    ListChangedEventHandler eventHandler = DoPriceAdjustmentLineListChangedHandler();
		    if (eventHandler != null)
		        _PriceAdjustmentLineList.ListChanged += eventHandler;
        }

        protected virtual void SetStaticDefaultValues()
        {
        }

		#endregion Constructor

        #region Mark As Dirty/Clean

        public void MarkAsDirty()
        {
            // Children are marked first so the whole graph, not only this row, is saved on the
            // next Save.
            foreach (PriceAdjustmentLine obj in this.PriceAdjustmentLineList)
            {
                obj.MarkAsDirty();
            }
            MarkDirty();
        }

        public void MarkAsClean()
        {
            foreach (PriceAdjustmentLine obj in this.PriceAdjustmentLineList)
            {
                obj.MarkAsClean();
            }
            // MarkClean raises an unknown-property change notification. The flag mutes it here so
            // that cleaning does not look like a user edit. The flag is reset right after, and it
            // is not reset if MarkClean throws.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            // This is only suppressed while MarkAsClean is running. MarkAsDirty and other callers
            // still notify.
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

        #endregion

        #region Data Access - Common

        /// <summary>
        /// This method must be overridden with SqlErrorLogger that
        /// handles data access exceptions. You must override this
        /// method in the PriceAdjustment.partial.cs file.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #region Events for Customization

        /// <summary>
        /// This method acts as an event handler that is fired before 
        /// the connection on the server is closed. It only applies to updating.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn) { }

        /// <summary>
        /// This method acts as an event handler that is fired before 
        /// the connection on the server is closed. It only applies to updating.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn) { }

        #endregion
        #endregion

		#region Data Access - Create

		/// <summary>
		/// RunLocal keeps creation on the client. Defaults are applied before the rules are checked
		/// so that validation sees them.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// This method is overridden in PriceAdjustment.partial.cs file to enable developers
		/// to set default values without the code being overwritten by the code generator.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{

		}

		#endregion
		#region Data Access - Fetch

		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				// Exceptions that are already a ServerReturnedException pass through unchanged.
				// SQL errors are translated by the parser. Anything else is wrapped, so callers
				// only ever see ServerReturnedException or the parser's result.
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}

			// Rules are checked only after a successful read, so a fetched object reflects current
			// rule state and not serialized state.
			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
                var cn = cm.Connection;

                DataPortal_FetchBody(criteria, cn);
            }
		}


		protected virtual void ReadOwnData(NullableDataReader dr) 
		{
			_PriceAdjustmentId = dr.GetInt32("PriceAdjustmentId");
			// Exactly eight bytes are copied into the existing _Timestamp buffer, which is the
			// size of a SQL Server rowversion value. Update later sends this value back as
			// @Timestamp for the concurrency check.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			this._PricingSchemeId = dr.GetNullableInt32("PricingSchemeId");
			this._OperationType = dr.GetNullableInt32("OperationType");
			this._Amount = dr.GetNullableDecimal("Amount");
			this._OperationIsPercent = dr.GetBoolean("OperationIsPercent");
		}

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "";
                command.Parameters.AddWithValue("@PriceAdjustmentId", criteria.Id);

				using(NullableDataReader dr = new NullableDataReader(command.ExecuteReader())) 
				{
					// The first result set must hold exactly one PriceAdjustment row. The return
					// value of Read is not checked, so a missing row surfaces as an exception from
					// ReadOwnData rather than as an empty object.
					dr.Read();
					ReadOwnData(dr);


					// The second result set holds the adjustment lines. The parent link is set
					// again after Fetch so every fetched line can reach this adjustment.
					dr.NextResult();
					_PriceAdjustmentLineList.Fetch(dr);
					_PriceAdjustmentLineList.ParentPriceAdjustment = this as PriceAdjustment;

				}

			}
		}


		#endregion

		#region Data Access  - Insert

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// This method is automatically called by CSLA on the server to create a new object. 
		/// Your business logic should be contained in this method. You should be calling
		/// a stored procedure to insert into database. 
		/// The DTO is in NewDataTransaction status.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
                var cn = cm.Connection;

                DataPortal_InsertBody(cn);
            }
		}

        /// <summary>
        /// DoBeforeSaveServer and DoAfterSaveServer receive the open connection, so custom work
        /// done there joins the same transaction.
        /// </summary>
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
            DoBeforeSaveServer(cn);

			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "";

				command.Parameters.AddWithValue("@PricingSchemeId", this._PricingSchemeId);
				UsageTracker.Instance.QueueUpField("", "@PricingSchemeId", this.PricingSchemeId);
				command.Parameters.AddWithValue("@OperationType", this._OperationType);
				UsageTracker.Instance.QueueUpField("", "@OperationType", this.OperationType);
				command.Parameters.AddWithValue("@Amount", this._Amount);
				UsageTracker.Instance.QueueUpField("", "@Amount", this.Amount);
				command.Parameters.AddWithValue("@OperationIsPercent", this._OperationIsPercent);
				UsageTracker.Instance.QueueUpField("", "@OperationIsPercent", this.OperationIsPercent);

                SqlParameter parameter;
				parameter = new SqlParameter("@newId", SqlDbType.Int);
				parameter.Direction = ParameterDirection.Output;
				command.Parameters.Add(parameter);

				parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				parameter.Direction = ParameterDirection.Output;
				command.Parameters.Add(parameter);

                command.ExecuteNonQuery();

				// The new identity and rowversion come back only through output parameters. The
				// line list must be saved after this point because it is given this object, whose
				// PriceAdjustmentId is now set.
				_PriceAdjustmentId = (int)command.Parameters["@newId"].Value;
				_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
			}

			// Lines are saved on the same connection inside the same TransactionScope, so a
			// failure while saving a line rolls back the parent insert as well.
			_PriceAdjustmentLineList.Update(this as PriceAdjustment, cn);

            DoAfterSaveServer(cn);
		}

		#endregion
		#region Data Access - Update

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Unlike insert, fetch and delete, a DataPortalException is rethrown as is, so
				// failures raised while saving child objects are not wrapped a second time.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// This method is automatically called by CSLA on the server to update an object. 
		/// Your business logic should be contained in this method. You should be calling
		/// a stored procedure to update database.
		/// The DTO is in ModifiedDataTransaction status.
		/// Don't forget to update timestamp variable in this method!
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
                var cn = cm.Connection;

                DataPortal_UpdateBody(cn);
			}
		}

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
            DoBeforeSaveServer(cn);

			// IsDirty here also counts dirty lines. When only a line changed, the parent row is
			// still rewritten and receives a new timestamp.
			if (IsDirty)
			{
				using (SqlCommand command = cn.CreateCommand())
				{
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "";

					command.Parameters.AddWithValue("@PriceAdjustmentId", this._PriceAdjustmentId);
					UsageTracker.Instance.QueueUpField("", "@PriceAdjustmentId", this.PriceAdjustmentId);
					command.Parameters.AddWithValue("@Timestamp", this._Timestamp);
					UsageTracker.Instance.QueueUpField("", "@Timestamp", this.Timestamp);
					command.Parameters.AddWithValue("@PricingSchemeId", this._PricingSchemeId);
					UsageTracker.Instance.QueueUpField("", "@PricingSchemeId", this.PricingSchemeId);
					command.Parameters.AddWithValue("@OperationType", this._OperationType);
					UsageTracker.Instance.QueueUpField("", "@OperationType", this.OperationType);
					command.Parameters.AddWithValue("@Amount", this._Amount);
					UsageTracker.Instance.QueueUpField("", "@Amount", this.Amount);
					command.Parameters.AddWithValue("@OperationIsPercent", this._OperationIsPercent);
					UsageTracker.Instance.QueueUpField("", "@OperationIsPercent", this.OperationIsPercent);

					SqlParameter parameter;
					parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					parameter.Direction = ParameterDirection.Output;
					command.Parameters.Add(parameter);

					command.ExecuteNonQuery();

					// The fresh rowversion must replace the old one. Without it, the next save
					// would send a stale @Timestamp.
					_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
				}
			}

			// Lines are updated whether or not this object was dirty, and always after the parent
			// row, on the shared connection and transaction.
			_PriceAdjustmentLineList.Update(this as PriceAdjustment, cn);

            DoAfterSaveServer(cn);
		}

		#endregion

		#region Data Access - Delete

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{

			// Deleting the object itself reuses the criteria path with the in-memory id. The line
			// rows are not deleted here one by one.
			DataPortal_Delete(new Criteria(_PriceAdjustmentId));
		}

		/// <summary>
		/// This method is automatically called by CSLA on the server to delete an object. 
		/// Your business logic should be contained in this method. You should be calling
		/// a stored procedure to delete from database (or flag instance for logical deletion).
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
                var cn = cm.Connection;

                DataPortal_DeleteBody(criteria, cn);
            }
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "";
				command.Parameters.AddWithValue("@PriceAdjustmentId", criteria.Id);

				command.ExecuteNonQuery();
			}
		}
        #endregion

        #region Nested Class
		/// <summary>
		/// This class contains all of the authorization criteria
		/// necessary to retrieve an object from the database.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			public int Id
			{
				get { return _id; }
			}

			public Criteria(int id) : base(typeof(PriceAdjustment))
			{
				_id = id;
			}
		}
		#endregion
	}
}
