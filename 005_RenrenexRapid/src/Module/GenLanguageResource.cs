using System;
using System.Collections.Generic;
using System.Security;

using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using log4net;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
    public class GenLanguageResource : RenrenexBusinessBase<LanguageResource>, IRenrenexBusinessBase
	{
		#region Properties

		#region Properties and Fields

		protected string _ResourceKey = string.Empty;
		protected string _DefaultValue = string.Empty;
		protected string _CustomValue = string.Empty;
		protected int _Module;
		protected int _Type;
		protected int _LanguageId;

		#region Generated Properties

		[DataObjectField(true, true)]
		public virtual string ResourceKey
		{
			get
			{
                if (CanReadProperty("ResourceKey"))
					return _ResourceKey;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "ResourceKey"));
			}

			set
			{
                if (CanWriteProperty("ResourceKey"))
				{
					if (value == null)
						value = string.Empty;

					if (!_ResourceKey.Equals(value))
					{
						_ResourceKey = value;
						PropertyHasChanged("ResourceKey");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "ResourceKey"));
			}
		}

		public virtual string DefaultValue
		{
			get
			{
                if (CanReadProperty("DefaultValue"))
					return _DefaultValue;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "DefaultValue"));
			}

			set
			{
                if (CanWriteProperty("DefaultValue"))
				{
					if (value == null)
						value = string.Empty;

					if (!_DefaultValue.Equals(value))
					{
						_DefaultValue = value;
						PropertyHasChanged("DefaultValue");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "DefaultValue"));
			}
		}

		public virtual string CustomValue
		{
			get
			{
                if (CanReadProperty("CustomValue"))
					return _CustomValue;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "CustomValue"));
			}

			set
			{
                if (CanWriteProperty("CustomValue"))
				{
					if (value == null)
						value = string.Empty;

					if (!_CustomValue.Equals(value))
					{
						_CustomValue = value;
						PropertyHasChanged("CustomValue");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "CustomValue"));
			}
		}

		public virtual int Module
		{
			get
			{
                if (CanReadProperty("Module"))
					return _Module;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "Module"));
			}

			set
			{
                if (CanWriteProperty("Module"))
				{
					if (!_Module.Equals(value))
					{
						_Module = value;
						PropertyHasChanged("Module");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "Module"));
			}
		}

		public virtual int Type
		{
			get
			{
                if (CanReadProperty("Type"))
					return _Type;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "Type"));
			}

			set
			{
                if (CanWriteProperty("Type"))
				{
					if (!_Type.Equals(value))
					{
						_Type = value;
						PropertyHasChanged("Type");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "Type"));
			}
		}

		public virtual int LanguageId
		{
			get
			{
                if (CanReadProperty("LanguageId"))
					return _LanguageId;

                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed",  "LanguageId"));
			}

			set
			{
                if (CanWriteProperty("LanguageId"))
				{
					if (!_LanguageId.Equals(value))
					{
						_LanguageId = value;
						PropertyHasChanged("LanguageId");
					}
				}
				else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed",  "LanguageId"));
			}
		}


		

	#endregion


		#endregion

		#endregion

		#region Broken Rules

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();

			foreach (BrokenRule br in base.BrokenRulesCollection)
			{
				list.Add(br);
			}

			return list;
		}

		protected override void AddBusinessRules()
		{
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DefaultValue", 1000));
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CustomValue", 1000));

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			return IsNew || !IsDirty;
		}

		protected override void AddAuthorizationRules()
		{
			//do nothing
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

		protected override object GetIdValue()
		{
			return _ResourceKey;
		}

		#endregion

		#region Factory Methods

		public static void DeleteLanguageResource(string resourceKey, int languageId)
		{
			if (!LanguageResource.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove LanguageResource");

			DataPortal.Delete(new Criteria(resourceKey, languageId));

		}

		public override LanguageResource Save()
		{
			if (this.IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");

			if (this.IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");

			if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");

			GenDoBeforeSave();

			try
			{
				LanguageResource retVal = base.Save();

				retVal.GenDoAfterSave();
				return retVal;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				//attach the current object to the context
				ex.Data["BusinessObject"] = this;

				throw; //rethrow to preserve stack trace
			}
		}

		internal virtual void GenDoBeforeSave()
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}
		#endregion

		#region Insert Update Delete

		internal virtual void Insert()
		{
			DataPortal_Insert();
		}

		internal virtual void Update()
		{
			DataPortal_Update();
		}

		#endregion

        #region ICloneable members
        public virtual void CloneFrom(LanguageResource source)
        {
            CloneFrom(source, true);
        }

        /// <param name="doCustomCloneFrom">param 'false' for performance</param>
        protected virtual void CloneFrom(LanguageResource source, bool doCustomCloneFrom)
        {
            _DefaultValue = source._DefaultValue;
            _CustomValue = source._CustomValue;
            _Module = source._Module;
            _Type = source._Type;
            _LanguageId = source._LanguageId;
            MarkDirty();
            if (doCustomCloneFrom)
                DoCustomCloneFrom();

            base.ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom()
        {
        }
        #endregion

		#region Constructors

		protected GenLanguageResource()
		{			
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			base.ValidationRules.CheckRules();
		}

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
            AddPropertyChangedHandler();
		}

		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler(); 

			if (handler != null)
				this.PropertyChanged += handler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		protected virtual void SetStaticDefaultValues()
		{
		}
		#endregion

		#region Methods

		public void MarkAsDirty()
		{
			base.MarkDirty();
		}

		public void MarkAsClean()
		{
            suppressUnknowPropertyChanged = true;

			base.MarkClean();


            suppressUnknowPropertyChanged = false;

		}

		bool suppressUnknowPropertyChanged = false;

		//we do this to avoid increasing version of UnknownPropertyChanged
		protected override void OnUnknownPropertyChanged()
		{
			if (suppressUnknowPropertyChanged)
				return;
			
			base.OnUnknownPropertyChanged();
		}

		#endregion

		#region Data Access

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(LanguageResource));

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

		#region CriteriaBase

#if !SILVERLIGHT
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected string _resourceKey;
			public string resourceKey
			{
				get { return _resourceKey; }
			}
			protected int _languageId;
			public int languageId
			{
				get { return _languageId; }
			}

			public Criteria(string resourceKey, int languageId)
                : base(typeof(LanguageResource))
			{
				this._resourceKey = resourceKey;
				this._languageId = languageId;
			}
		}
#endif
		#endregion

		#region DataPortal_Create

		[RunLocalAttribute]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			base.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Purpose: Sets Default values - called by create and new
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion

		#region DataPortal_Fetch

		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (ServerReturnedException)
			{
				//process a ServerReturnedException
				throw; //rethrow to preserve stack trace
			}
			catch (SqlException ex)
			{
				//process a sql exception
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			}
			catch (Exception ex)
			{
				//catch and process any other exceptions
				throw new ServerReturnedException(ex.Message, ex);
			}

			base.ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			//we don't have a connection already in RapidPortal, so create one
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}

		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_ResourceKey = dr.GetString("ResourceKey");
			_DefaultValue = dr.GetString("DefaultValue");
			_CustomValue = dr.GetString("CustomValue");
			_Module = dr.GetInt32("Module");
			_Type = dr.GetInt32("Type");
			_LanguageId = dr.GetInt32("LanguageId");
		}

		protected virtual void DataPortal_Fetch(NullableDataReader dr)
		{
			#region Fetch
		
			ReadOwnData(dr);

			#endregion

			MarkOld();
			base.ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_LanguageResource_Retrieve";
				cm.Parameters.AddWithValue("@ResourceKey", criteria.resourceKey);
				cm.Parameters.AddWithValue("@LanguageId", criteria.languageId);

				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

		#endregion

		#region DataPortal_Insert

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (ServerReturnedException)
			{
				//process a ServerReturnedException
				throw; //rethrow to preserve stack trace
			}
			catch (SqlException ex)
			{
				//process a sql exception
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			}
			catch (Exception ex)
			{
				//catch and process any other exceptions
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
			DoBeforeSaveServer(cn);
			

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_LanguageResource_Create";
				cm.Parameters.AddWithValue("@ResourceKey", _ResourceKey);
				cm.Parameters.AddWithValue("@DefaultValue", _DefaultValue);
				cm.Parameters.AddWithValue("@CustomValue", _CustomValue);
				cm.Parameters.AddWithValue("@Module", _Module);
				cm.Parameters.AddWithValue("@Type", _Type);
				cm.Parameters.AddWithValue("@LanguageId", _LanguageId);
				
				cm.ExecuteNonQuery();

			}

			DoAfterSaveServer(cn);
		}

		#endregion

		#region DataPortal_Update

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (ServerReturnedException)
			{
				//process a ServerReturnedException
				throw; //rethrow to preserve stack trace
			}
			catch (DataPortalException)
			{
				//the exception is rethrown as ServerReturnedException above and 
				//then converted to a DataPortalException by the proxy
				//we need to rethrow to preserve stack trace
				throw;
			}
			catch (SqlException ex)
			{
				//process a sql exception
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			}
			catch (Exception ex)
			{
				//catch and process any other exceptions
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
			
			if (this.IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = System.Data.CommandType.StoredProcedure;
					cm.CommandText = "GLOBAL_LanguageResource_Update";
					cm.Parameters.AddWithValue("@ResourceKey", _ResourceKey);
					cm.Parameters.AddWithValue("@DefaultValue", _DefaultValue);
					cm.Parameters.AddWithValue("@CustomValue", _CustomValue);
					cm.Parameters.AddWithValue("@Module", _Module);
					cm.Parameters.AddWithValue("@Type", _Type);
					cm.Parameters.AddWithValue("@LanguageId", _LanguageId);
					
					cm.ExecuteNonQuery();

				}
			}

			DoAfterSaveServer(cn);
		}

		#endregion

		#region DataPortal_Delete


		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(
				 new Criteria(_ResourceKey, _LanguageId)
			);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (ServerReturnedException)
			{
				//process a ServerReturnedException
				throw; //rethrow to preserve stack trace
			}
			catch (SqlException ex)
			{
				//process a sql exception
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			}
			catch (Exception ex)
			{
				//catch and process any other exceptions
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
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_LanguageResource_Delete";
			
				cm.Parameters.AddWithValue("@ResourceKey", criteria.resourceKey);
				cm.Parameters.AddWithValue("@LanguageId", criteria.languageId);
				
				cm.ExecuteNonQuery();
			}

		}


		#endregion

		#endregion
	}
}
