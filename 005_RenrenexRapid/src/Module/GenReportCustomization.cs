using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ServiceProcess;

namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// ReportCustomization (editable root object).<br/>
	/// This is a generated <see cref="GenReportCustomization"/> base class.
	/// </summary>
	/// <remarks>
	/// This class is an editable root object as well as a serializable object.
	/// </remarks>
	[Serializable]
	 public class GenReportCustomization : RenrenexBusinessBase<ReportCustomization>, IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
	{


		#region Variable(s) / Collection(s)

		/// <summary>
		/// Holds the value for the <see cref="ReportCustomizationId"/> property.
		/// </summary>
		protected int _ReportCustomizationId;

		/// <summary>
		/// Holds the value for the <see cref="ShowDescriptions"/> property.
		/// </summary>
		protected bool _ShowDescriptions;

		/// <summary>
		/// Holds the value for the <see cref="ShowPrintedDate"/> property.
		/// </summary>
		protected bool _ShowPrintedDate;

		/// <summary>
		/// Holds the value for the <see cref="UseCurrentCost"/> property.
		/// </summary>
		protected bool _UseCurrentCost;

		/// <summary>
		/// Holds the value for the <see cref="PerPageFooter"/> property.
		/// </summary>
		protected string _PerPageFooter = string.Empty;

		/// <summary>
		/// Holds the value for the <see cref="EndofReportFooter"/> property.
		/// </summary>
		protected string _EndofReportFooter = string.Empty;

		/// <summary>
		/// Holds the value for the <see cref="Timestamp"/> property.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];


		#endregion

		#region Properties

		/// <summary>
		/// Gets the Report Customization Id.
		/// </summary>
		/// <value>The Report Customization Id.</value>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		 public virtual int ReportCustomizationId
		{
			get
			{
				// Gets the value of the _ReportCustomizationId variable.
				// You may ajust the code here as needed.
				return this._ReportCustomizationId;
			}
		}


		/// <summary>
		/// Gets the Time Stamp value for this object.
		/// </summary>
		/// <value>The Time Stamp value.</value>
		public virtual byte[] Timestamp
		{
			get
			{
				// Gets the value of the _Timestamp variable.
				// You may ajust the code here as needed.
				return this._Timestamp;
			}
		}


		/// <summary>
		/// Gets or sets the Per Page Footer.
		/// </summary>
		/// <value>The Per Page Footer.</value>
		 public virtual string PerPageFooter
		{
			get
			{
				// Gets the value of the _PerPageFooter variable.
				// You may ajust the code here as needed.
				return this._PerPageFooter;
			}
			set
			{
				// You may ajust the code here as needed.
				if (value == null) value = string.Empty;

				//Check if the value is different
				if (this._PerPageFooter != value)
				{
					// Sets the value of the _PerPageFooter variable.
					this._PerPageFooter = value;
					// Notifies Csla.Core.IEditableObject
					PropertyHasChanged("PerPageFooter");
				}
			}
		}

      

		/// <summary>
		/// Gets or sets the End of Report Footer.
		/// </summary>
		/// <value>The End of Report Footer.</value>
		 public virtual string EndofReportFooter
		{
			get
			{
				// Gets the value of the _EndofReportFooter variable.
				// You may ajust the code here as needed.
				return this._EndofReportFooter;
			}
			set
			{
				// You may ajust the code here as needed.
				if (value == null) value = string.Empty;

				//Check if the value is different
				if (this._EndofReportFooter != value)
				{
					// Sets the value of the _EndofReportFooter variable.
					this._EndofReportFooter = value;
					// Notifies Csla.Core.IEditableObject
					PropertyHasChanged("EndofReportFooter");
				}
			}
		}

      

		/// <summary>
		/// Gets or sets the Show Descriptions.
		/// </summary>
		/// <value>The Show Descriptions.</value>
		 public virtual bool ShowDescriptions
		{
			get
			{
				// Gets the value of the _ShowDescriptions variable.
				// You may ajust the code here as needed.
				return this._ShowDescriptions;
			}
			set
			{
				// You may ajust the code here as needed.

				//Check if the value is different
				if (this._ShowDescriptions != value)
				{
					// Sets the value of the _ShowDescriptions variable.
					this._ShowDescriptions = value;
					// Notifies Csla.Core.IEditableObject
					PropertyHasChanged("ShowDescriptions");
				}
			}
		}

      

		/// <summary>
		/// Gets or sets the Show Printed Date.
		/// </summary>
		/// <value>The Show Printed Date.</value>
		 public virtual bool ShowPrintedDate
		{
			get
			{
				// Gets the value of the _ShowPrintedDate variable.
				// You may ajust the code here as needed.
				return this._ShowPrintedDate;
			}
			set
			{
				// You may ajust the code here as needed.

				//Check if the value is different
				if (this._ShowPrintedDate != value)
				{
					// Sets the value of the _ShowPrintedDate variable.
					this._ShowPrintedDate = value;
					// Notifies Csla.Core.IEditableObject
					PropertyHasChanged("ShowPrintedDate");
				}
			}
		}

      

		/// <summary>
		/// Gets or sets the Use Current Cost.
		/// </summary>
		/// <value>The Use Current Cost.</value>
		 public virtual bool UseCurrentCost
		{
			get
			{
				// Gets the value of the _UseCurrentCost variable.
				// You may ajust the code here as needed.
				return this._UseCurrentCost;
			}
			set
			{
				// You may ajust the code here as needed.

				//Check if the value is different
				if (this._UseCurrentCost != value)
				{
					// Sets the value of the _UseCurrentCost variable.
					this._UseCurrentCost = value;
					// Notifies Csla.Core.IEditableObject
					PropertyHasChanged("UseCurrentCost");
				}
			}
		}


		#endregion // Properties

		#region Get Broken Rules for Combined List

		/// <summary>
		/// Gets broken rules
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();

			foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
			{
				result.Add(rule);
			}

			return result;
		}

		#endregion

		#region Business Rules

		/// <summary>
		/// Add or customize the application's business rules for this object.
		/// <remarks>
		/// ** AUTO NOTE: ** This method should NEVER be changed. If needed, create a new method called DoAddCustomBusinessRules().
		///				 The DoAddCustomBusinessRules() shall be called inside AddBusinessRules(). DoAddCustomBusinessRules() shall be declared as virtual and empty
		///				 in base object.
		/// </remarks>
		/// </summary>
		protected override void AddBusinessRules()
		{
            DoAddCustomBusinessRules();
		}


		/// <summary>
		/// Customizes the application's business rules for this object to override anything 
		/// provided by AddBusinessRules
		/// <remarks>
		/// This method should call other methods for user to put in specific business rules and override existing 
		/// business rules inherited from AddBusinessRules
		/// </remarks>
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// Return true if this object is new or not marked as dirty
		/// </summary>
		/// <returns></returns>
		public bool NoNeedForSaving()
		{
			// A new object counts as needing no save, as does an old one that has not been
			// changed.
			return base.IsNew || (!base.IsDirty);
		}


		#endregion

		#region Authorization Rules

		/// <summary>
		/// Add the authorization rules for this business object.
		/// <remarks>
		/// ** AUTO NOTE: ** This method should NEVER be changed. If needed, create a custom AddAuthorizationRules() method to 
		/// override this method.
		/// </remarks>
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Determines whether the current user can create a new object.
		/// </summary>
		public virtual bool CanAddObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanAddObject() method with custom code
			//then call that instead of CanAddObject() in your code.
			bool result;
			result = true;

			return result;
		}

		/// <summary>
		/// Determines whether the current user can retrieve the requested object.
		/// </summary>
		public virtual bool CanGetObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanGetObject() method with custom code
			//then call that instead of CanGetObject() in your code.
			bool result;
			result = true;

			return result;
		}

		/// <summary>
		/// Determines whether the current user can delete the requested object.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanDeleteObject() method with custom code
			//then call that instead of CanDeleteObject() in your code.
			bool result;
			//--BEGIN CUSTOM CODE--
			//Return true or false only; do not call SecurityTicket.TestForTicket() method
			result = true;
			//--END CUSTOM CODE--

			return result;
		}

		/// <summary>
		/// Determines whether the current user can edit the requested object.
		/// </summary>
		public virtual bool CanEditObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanEditObject() method with custom code
			//then call that instead of CanEditObject() in your code.
			bool result;
				//--BEGIN CUSTOM CODE--
				//Return true or false only; do not call SecurityTicket.TestForTicket() method
				result = true;
				//--END CUSTOM CODE--

			return result;
		}

		#endregion // Authorization Rules

		#region object overrides

		/// <summary>
		/// Gets the value that identifies this object.
		/// </summary>
		/// <value>The Report Customization Id.</value>
		protected override object GetIdValue()
		{
			return _ReportCustomizationId;
		}

		#endregion

		#region Delete ReportCustomization
		
		/// <summary>
		/// Deletes the object from database based on the primary key.
		/// </summary>
        public static void DeleteReportCustomization(int id)
        {
			// The static delete checks CanDeleteObject on a shared instance, because no loaded
			// object exists here.
			if (!ReportCustomization.SecurityInstance.CanDeleteObject()) 
                throw new System.Security.SecurityException("User not authorized to remove ReportCustomization");
			Csla.DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region ISavable Overrides
		/// <summary>
		/// Saves the object to the database.
		/// </summary>
		public override ReportCustomization Save()
		{
			#region Security
			// Permission checks run before any hook or data access, so a refused save changes
			// nothing. CanEditObject is checked for every save, including deletes and inserts.
			if (this.IsDeleted && (!CanDeleteObject()))
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			if (this.IsNew && (!CanAddObject()))
				throw new System.Security.SecurityException("User not authorized to add a resource");
			if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			#endregion
			#region DoBeforeSave
			// The pre-save hook runs on this instance before the data portal call. The post-save
			// hook runs on the object the portal returns, which may be a different instance.
			GenDoBeforeSave();
			#endregion
			try
			{
				ReportCustomization item = base.Save();
				item.GenDoAfterSave();

				return item;
			}
			catch (Csla.Validation.ValidationException exc)
			{
				// The failing instance is attached so callers can find which object's broken rules
				// caused the exception.
				exc.Data["BusinessObject"] = this;
				throw;
			}
		}

		#endregion

		#region Generated DoBeforeSave and DoAfterSave

	    /// <summary>
		/// Generated method for doing pre-save routine in this object.
		/// <remarks>This is a generated method, code inside shall not be changed.</remarks>
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			//--BEGIN CUSTOM CODE--
			DoBeforeSave();
			//--END CUSTOM CODE--
		}

		/// <summary>
		/// Generated method for doing post-save routine in this object.
		/// <remarks>This is a generated method, code inside shall not be changed.</remarks>
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			//--BEGIN CUSTOM CODE--
			DoAfterSave();
			//--END CUSTOM CODE--
		}

		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}
		#endregion


		#region Cloning
		/// <summary>
		/// Clone this object from another object
		/// </summary>
		/// <param name="source">Source object to clone from</param>
		public virtual void CloneFrom(ReportCustomization source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Clone this object from another object
		/// </summary>
		/// <param name="source">Source object to clone from</param>
		/// <param name="doCustomCloneFrom">Will also call custom cloning routine if set to true.</param>
		protected virtual void CloneFrom(ReportCustomization source, bool doCustomCloneFrom)
		{
			// Simple properties
			this._PerPageFooter = source._PerPageFooter;
			this._EndofReportFooter = source._EndofReportFooter;
			this._ShowDescriptions = source._ShowDescriptions;
			this._ShowPrintedDate = source._ShowPrintedDate;
			this._UseCurrentCost = source._UseCurrentCost;

			// The copy is marked dirty even if every value already matched, so the next Save
			// always writes.
			MarkDirty();
			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}
			// Rules are checked last so that they also cover values set by the custom clone hook.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Updates all properties from another object (including item key property)
		/// </summary>
		/// <param name="other">Source object to copy</param>
		protected void UpdateAllDataFrom(ReportCustomization other)
		{
			// Unlike CloneFrom, this copies the key and timestamp too, so this object takes on the
			// other record's identity.
			this._ReportCustomizationId = other._ReportCustomizationId;
			// The timestamp array is cloned so the two objects never share a buffer. A null
			// timestamp stays null.
			this._Timestamp = other._Timestamp == null ? null : (byte[])other._Timestamp.Clone();
			this._PerPageFooter = other._PerPageFooter;
			this._EndofReportFooter = other._EndofReportFooter;
			this._ShowDescriptions = other._ShowDescriptions;
			this._ShowPrintedDate = other._ShowPrintedDate;
			this._UseCurrentCost = other._UseCurrentCost;
		}

		internal virtual void DoCustomCloneFrom(ReportCustomization source)
		{
		}
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				this.PropertyChanged += handler;
			}
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Initialize object without tracing the object activity
		/// <remarks>This method is not private due to framework limitation! Please DO NOT use it</remarks>
		/// </summary>
		protected GenReportCustomization()
		{
			// Defaults are set before the handler is attached and before rules are checked, so
			// rules see the default values.
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Method is invoked for serialization after an object is deserialized.
		/// <remarks>The property changed handler is re-attached here.</remarks>
		/// </summary>
		/// <param name="context">Callback context.</param>
		protected override void OnDeserialized(StreamingContext context)
		{
			// The property-changed handler is attached again here. Deserialized objects do not
			// carry their event subscribers over.
			AddPropertyChangedHandler();
		}
		#endregion

		#region Static Field Default Values
		/// <summary>
		/// Set static default values here.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			_ShowPrintedDate = false;
			_UseCurrentCost = false;
		}
		#endregion

		#region Mark Dirty / Mark Clean
		/// <summary>
		/// Fully mark this object as dirty (not just this root object)
		/// </summary>
		public void MarkAsDirty()
		{
			MarkDirty();
		}

		/// <summary>
		/// Fully mark this object as clean (not just this root object)
		/// </summary>
		public void MarkAsClean()
		{
			// MarkClean would otherwise raise an unknown-property change notification. The flag
			// suppresses it only for the duration of this call.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		#endregion

		#region OnUnknownPropertyChangedHander

		bool suppressUnknowPropertyChanged;
		protected override void OnUnknownPropertyChanged()
		{
			// While the flag is set, the base notification is skipped entirely.
			if (suppressUnknowPropertyChanged) return;
			base.OnUnknownPropertyChanged();
		}

		#endregion
    
		#region DataPortal methods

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

		/// <summary>
		/// Default value setting/assigning routine in Client.
		/// Note:  The object should have its own property/method call in CSLA factory method create
		/// for this call to work
		/// <remarks>
		/// This is run on the client.
		/// </remarks>
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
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
				DataPortal_FetchBody(criteria);
			}

			catch (Exception exc)
			{
				// Exceptions that are already translated pass through unchanged. SQL errors go
				// through the parser. Anything else is wrapped.
				if (exc is ServerReturnedException)
				{
					throw;
				}
				else if (exc is SqlException)
				{
					SqlException sexc = exc as SqlException;
					throw DataPortal_GetSqlErrorParser().ParseSqlException(sexc, this);
					
				}
				else
				{
					throw new ServerReturnedException(exc.Message, exc);
				}
			}
			// Rules are checked only after a successful load. A failed fetch throws before
			// reaching this point.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Load object data from the database.
		/// <remarks>
		///	This code may be customized as needed.
		/// </remarks>
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}

		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_ReportCustomizationId = dr.GetInt32("ReportCustomizationId");
			// This copies 8 bytes into the existing 8-byte buffer rather than replacing the array.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_PerPageFooter = dr.GetString("PerPageFooter");
			_EndofReportFooter = dr.GetString("EndofReportFooter");
			_ShowDescriptions = dr.GetBoolean("ShowDescriptions");
			_ShowPrintedDate = dr.GetBoolean("ShowPrintedDate");
			_UseCurrentCost = dr.GetBoolean("UseCurrentCost");
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "RPT_ReportCustomization_Retrieve";
				cm.Parameters.AddWithValue("@ReportCustomizationId", criteria.Id);

				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					// The procedure is expected to return exactly one row for the id.
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}

			catch (Exception exc)
			{
				if (exc is ServerReturnedException)
				{
					throw;
				}
				else if (exc is SqlException)
				{
					SqlException sexc = exc as SqlException;
					throw DataPortal_GetSqlErrorParser().ParseSqlException(sexc, this);
					
				}
				else
				{
					throw new ServerReturnedException(exc.Message, exc);
				}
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

		/// <summary>
		/// Insert object data into the database.
		/// </summary>
		protected virtual void DataPortal_InsertBody( SqlConnection cn)
		{
			// Server hooks share this connection, so their work joins the same transaction scope.
			DoBeforeSaveServer(cn);
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "RPT_ReportCustomization_Create";
				cm.Parameters.AddWithValue("@PerPageFooter", _PerPageFooter);
				UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Create", "@PerPageFooter", this.PerPageFooter);
				cm.Parameters.AddWithValue("@EndofReportFooter", _EndofReportFooter);
				UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Create", "@EndofReportFooter", this.EndofReportFooter);
				cm.Parameters.AddWithValue("@ShowDescriptions", _ShowDescriptions);
				UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Create", "@ShowDescriptions", this.ShowDescriptions);
				cm.Parameters.AddWithValue("@ShowPrintedDate", _ShowPrintedDate);
				UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Create", "@ShowPrintedDate", this.ShowPrintedDate);
				cm.Parameters.AddWithValue("@UseCurrentCost", _UseCurrentCost);
				UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Create", "@UseCurrentCost", this.UseCurrentCost);

				SqlParameter param;
				// The procedure returns the new key and the row version as output parameters.
				param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				
				cm.ExecuteNonQuery();
				// After insert, the object holds the database-assigned id and the fresh timestamp
				// for the next update.
				this._ReportCustomizationId = (Int32) cm.Parameters["@newId"].Value;
				this._Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
			}
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception exc)
			{
				// DataPortalException is also passed through unchanged here, unlike in the other
				// data portal methods.
				if (exc is ServerReturnedException || exc is DataPortalException)
				{
					throw;
				}
				else if (exc is SqlException)
				{
					SqlException sexc = exc as SqlException;
					throw DataPortal_GetSqlErrorParser().ParseSqlException(sexc, this);
					
				}
				else
				{
					throw new ServerReturnedException(exc.Message, exc);
				}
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

		/// <summary>
		/// Update object data into the database.
		/// </summary>
		protected virtual void DataPortal_UpdateBody( SqlConnection cn)
		{
			DoBeforeSaveServer(cn);

			// if dirty - save	 
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "RPT_ReportCustomization_Update";
					cm.Parameters.AddWithValue("@ReportCustomizationId", _ReportCustomizationId);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@ReportCustomizationId", this.ReportCustomizationId);
					// The last timestamp read or returned is sent with the update.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@Timestamp", this.Timestamp);
					cm.Parameters.AddWithValue("@PerPageFooter", _PerPageFooter);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@PerPageFooter", this.PerPageFooter);
					cm.Parameters.AddWithValue("@EndofReportFooter", _EndofReportFooter);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@EndofReportFooter", this.EndofReportFooter);
					cm.Parameters.AddWithValue("@ShowDescriptions", _ShowDescriptions);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@ShowDescriptions", this.ShowDescriptions);
					cm.Parameters.AddWithValue("@ShowPrintedDate", _ShowPrintedDate);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@ShowPrintedDate", this.ShowPrintedDate);
					cm.Parameters.AddWithValue("@UseCurrentCost", _UseCurrentCost);
					UsageTracker.Instance.QueueUpField("RPT_ReportCustomization_Update", "@UseCurrentCost", this.UseCurrentCost);

					SqlParameter param;
					param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					param.Direction = ParameterDirection.Output;
					cm.Parameters.Add(param);
					
					cm.ExecuteNonQuery();
					// The returned timestamp replaces the old one, so the next update sends the
					// current row version.
					this._Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
				}
			}
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Self-delete reuses the criteria path with this object's own id.
			DataPortal_Delete(new Criteria(_ReportCustomizationId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}

			catch (Exception exc)
			{
				if (exc is ServerReturnedException)
				{
					throw;
				}
				else if (exc is SqlException)
				{
					SqlException sexc = exc as SqlException;
					throw DataPortal_GetSqlErrorParser().ParseSqlException(sexc, this);
					
				}
				else
				{
					throw new ServerReturnedException(exc.Message, exc);
				}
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

		protected virtual void DataPortal_DeleteBody( Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "RPT_ReportCustomization_Delete";
				cm.Parameters.AddWithValue("@ReportCustomizationId", criteria.Id);
				cm.ExecuteNonQuery();
			}
		}
		#endregion

		#region Criteria

		/// <summary>
		/// Criteria identifying a ReportCustomization by its primary key.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// The id is fixed when the criteria is constructed and has no setter.
			/// </summary>
			protected int _id;

			public int Id
			{
				get { return _id; }
			}

			public Criteria(int id) : base(typeof(ReportCustomization))
			{
				_id = id;
			}
		}
		#endregion

		[NonSerialized]
		protected static new readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportCustomization));
	}
}
