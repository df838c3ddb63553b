using System;
using System.Data;
using System.Linq;
using System.Security;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Transactions;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;
using Csla;
using Csla.Data;
using Csla.Validation;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPurchaseOrderSticky (Generated business object base).<br/>
	/// This is a generated <see cref="GenPurchaseOrderSticky"/> business object.
	/// This class is an item of <see cref="PurchaseOrderStickyList"/> collection.
	/// </summary>
	[Serializable]
	public class GenPurchaseOrderSticky : RenrenexBusinessBase<PurchaseOrderSticky>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
	{

		#region Variable Declarations (from the template GenBusinessVariableDeclared.txt)

		/// <summary>
		/// Primary Key.
		/// 
		/// </summary>
		protected int _PurchaseOrderStickyId;
		
		/// <summary>
		/// Timestamp.
		/// 
		/// WARNING: Please do not use this for comparison or any simular function.
		/// You will NEVER need Timestamp in any Business logic code. 
		/// Timestamp is needed ONLY in remoting calls.
		/// This value holds the latest timestamp for the database when this object is fetched.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];	

		/// <summary>
		/// Version.
		/// 
		/// Integer value indicates how many times this object has been updated.
		/// </summary>
		protected int _Version;	

		/// <summary>
		/// PurchaseOrderId.
		/// 
		/// </summary>
		protected int _PurchaseOrderId;
		
		/// <summary>
		/// LocationX.
		/// 
		/// </summary>
		protected int _LocationX;

		/// <summary>
		/// LocationY.
		/// 
		/// </summary>
		protected int _LocationY;

		/// <summary>
		/// Width.
		/// 
		/// </summary>
		protected int _Width;

		/// <summary>
		/// Height.
		/// 
		/// </summary>
		protected int _Height;

		/// <summary>
		/// Colour.
		/// 
		/// </summary>
		protected int _Colour;

		/// <summary>
		/// Text.
		/// 
		/// </summary>
		protected string _Text = string.Empty;
		
		#endregion

		#region Business Properties (from GenBusinessProperty.txt)

		/// <summary>
		/// Gets the Id for this businesss object. 
		/// Name in database: PurchaseOrderStickyId, Type in Database: int.
		/// Primary Key.
		/// 
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int PurchaseOrderStickyId
		{
			get
			{
				return _PurchaseOrderStickyId;
			}
		}

		/// <summary>
		/// Gets the Timestamp for this businesss object. 
		/// Name in database: Timestamp, Type in Database: timestamp.
		/// WARNING: Please do not use this for comparison or any simular function.
		/// You will NEVER need Timestamp in any Business logic code. 
		/// Timestamp is needed ONLY in remoting calls.
		/// This value holds the latest timestamp for the database when this object is fetched.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}

		/// <summary>
		/// Gets the Version for this businesss object. 
		/// Name in database: Version, Type in Database: int.
		/// Integer value indicates how many times this object has been updated.
		/// </summary>
		public virtual int Version
		{
			get
			{
				return _Version;
			}
		}

		/// <summary>
		/// Gets or sets the PurchaseOrderId for this businesss object. 
		/// Name in database: PurchaseOrderId, Type in Database: int.
		/// </summary>
		public virtual int PurchaseOrderId
		{
			get
			{
				return _PurchaseOrderId;
			}
			set
			{
				// A property is marked changed only when the value differs, so writing the same
				// value leaves the object clean.
				if (_PurchaseOrderId != value)
				{
					_PurchaseOrderId = value;
					PropertyHasChanged("PurchaseOrderId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the LocationX for this businesss object. 
		/// Name in database: LocationX, Type in Database: int.
		/// </summary>
		public virtual int LocationX
		{
			get
			{
				return _LocationX;
			}
			set
			{
				if (_LocationX != value)
				{
					_LocationX = value;
					PropertyHasChanged("LocationX");
				}
			}
		}

		/// <summary>
		/// Gets or sets the LocationY for this businesss object. 
		/// Name in database: LocationY, Type in Database: int.
		/// </summary>
		public virtual int LocationY
		{
			get
			{
				return _LocationY;
			}
			set
			{
				if (_LocationY != value)
				{
					_LocationY = value;
					PropertyHasChanged("LocationY");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Width for this businesss object. 
		/// Name in database: Width, Type in Database: int.
		/// </summary>
		public virtual int Width
		{
			get
			{
				return _Width;
			}
			set
			{
				if (_Width != value)
				{
					_Width = value;
					PropertyHasChanged("Width");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Height for this businesss object. 
		/// Name in database: Height, Type in Database: int.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return _Height;
			}
			set
			{
				if (_Height != value)
				{
					_Height = value;
					PropertyHasChanged("Height");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Colour for this businesss object. 
		/// Name in database: Colour, Type in Database: int.
		/// </summary>
		public virtual int Colour
		{
			get
			{
				return _Colour;
			}
			set
			{
				if (_Colour != value)
				{
					_Colour = value;
					PropertyHasChanged("Colour");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Text for this businesss object. 
		/// Name in database: Text, Type in Database: nvarchar.
		/// </summary>
		public virtual string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				// Null is stored as an empty string, so Text is never null and writing null over
				// an empty value raises no change.
				if (value == null) value = string.Empty;
				if (_Text != value)
				{
					_Text = value;
					PropertyHasChanged("Text");
				}
			}
		}

		#endregion

		#region Broken Rules (from the template GenBusinessBrokenRules.txt)

		/// <summary>
		/// This function returns the full list of broken rules.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> M = new List<BrokenRule>();
			foreach (BrokenRule B in this.BrokenRulesCollection)
				M.Add(B);
			return M;
		}

		/// <summary>
		/// Allows you to add additional business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Allows the developer to add additional business rules when the code is regenerated.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// This is only implemented in the root object; calling it on this object raises an application flow exception.
		/// </summary>
		public bool NoNeedForSaving()
		{
			// A child sticky is saved through its parent, so this always throws; the return line
			// only satisfies the compiler.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		#endregion

		#region Authorization Rules (from the template GenBusinessAuthorizationRules.txt)

		/// <summary>
		/// Override this method to add additional Authorization Rules.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Determines whether the current user can Add a new instance of the <see cref="PurchaseOrderSticky"/> object.
		/// </summary>
		/// <returns>A value indicating whether the current user can add a new <see cref="PurchaseOrderSticky"/> object.</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Determines whether the current user can Get an instance of the <see cref="PurchaseOrderSticky"/> object.
		/// </summary>
		/// <returns>A value indicating whether the current user can Get a <see cref="PurchaseOrderSticky"/> object.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// Determines whether the current user can Delete the current<see cref="PurchaseOrderSticky"/> object.
		/// </summary>
		/// <returns>A value indicating whether the current user can Delete the current<see cref="PurchaseOrderSticky"/> object.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Determines whether the current user can edit the current<see cref="PurchaseOrderSticky"/> object.
		/// </summary>
		/// <returns>A value indicating whether the current user can edit current<see cref="PurchaseOrderSticky"/> object.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}


		#endregion

		#region Object Factory Methods (from the template GenBusinessListFactory.txt)

		/// <summary>
		/// Used by the DataPortal to retrieve the current value for the ID field.
		/// </summary>
		protected override object GetIdValue()
		{
			return _PurchaseOrderStickyId;
		}

		/// <summary>
		/// Deletes a <see cref="PurchaseOrderSticky"/> object.<br/>
		/// Updates performed in the database.
		/// </summary>
		/// <param name="id">The Primary Key value of the <see cref="PurchaseOrderSticky"/> to be deleted from the database.</param>
		public static void DeletePurchaseOrderSticky(int id)
		{
			if (!PurchaseOrderSticky.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderSticky");
			DataPortal.Delete(new Criteria(id));
		}

		#endregion

		#region Miscellaneous Methods (from the generated template file)

		/// <summary>
		/// This function is normally not used by user code. It is an internal function called by the generated code to give each 
		/// child object a chance to do something before the save.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
		{
			// Give the items in the subcollection a chance to do something
			DoBeforeSave();
		}

		/// <summary>
		/// This function is normally not used by user code. It is an internal function called by the generated code to give each 
		/// child object a chance to do something after the save.
		/// </summary>
		internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
		{
			// Give the items in the subcollection a chance to do something
			DoAfterSave();
		}

		/// <summary>
		/// Override this method to run additional code when the save has been completed.
		/// </summary>
		internal virtual void DoAfterSave()
		{

		}

		internal virtual void DoBeforeSave()
		{

		}

		#endregion
		#region Cloning (from the generated template file during Add/RemoveIsolatedSave)

		/// <summary>
		/// Create a clone of the source object and subsequently make the current object a duplicate of the source.
		/// </summary>
		/// <param name="source">Source object that will be used to make a clone of.</param>
		public virtual void CloneFrom(PurchaseOrderSticky source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Load a <see cref="PurchaseOrderSticky"/> cloned object.
		/// </summary>
		/// <param name="source">The <see cref="PurchaseOrderSticky"/> to use as the source of the cloned object.</param>
		protected virtual void CloneFrom(PurchaseOrderSticky source, bool doCustomCloneFrom)
		{
			// The id and timestamp are not copied, so the clone keeps its own id and is inserted
			// as a separate row.
			_PurchaseOrderId = source._PurchaseOrderId;
			_LocationX = source._LocationX;
			_LocationY = source._LocationY;
			_Width = source._Width;
			_Height = source._Height;
			_Colour = source._Colour;
			_Text = source._Text;
			// The version is copied from the source; Insert overwrites it with the parent's
			// version.
			_Version = source._Version;
			
			// The clone is marked dirty, because Insert skips objects that are not dirty and the
			// copy must be saved.
			MarkDirty();

			// The overload taking false lets a subclass copy the generated fields without running
			// its custom cloning twice.
			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);

			// check all object rules and property rules
			ValidationRules.CheckRules();	
		}		

		/// <summary>
		/// Called by <see cref="CloneFrom(PurchaseOrderSticky)"/> to provide the developer the means to clone additional custom properties.<br/>
		/// To be overridden, by the developer if additional custom properties need to be cloned.				
		/// </summary>
		/// <param name="source">The <see cref="PurchaseOrderSticky"/> that is the source of the clone.</param>
		internal virtual void DoCustomCloneFrom(PurchaseOrderSticky source)
		{

		}

		#endregion
		#region Child Property Changed Handler

		protected virtual void AddPropertyChangedHandler()
		{
			var h = DoGetPropertyChangedEventHandler();
			if (h != null)
				this.PropertyChanged += h;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion

		#region Private/Protected Methods of the generated template

		/// <summary>
		/// Generate a new Id and return it back.
		/// </summary>
		private int SetNewId()
		{
			// The counter is static and shared by all instances, so it is locked to keep two
			// threads from taking the same id.
			using (TimedLock.Lock(_lastLockObject))
			{
				// Ids for unsaved stickies count down from -1, so they can never collide with the
				// positive ids the database assigns.
				int ret = _lastId--;
				// After reaching int.MinValue the counter wraps back to -1 instead of overflowing
				// into positive values.
				if (ret == int.MinValue)
				{
					ret = -1;
					_lastId = -1;
				}
				// This temporary negative id is replaced by the database id in Insert.
				_PurchaseOrderStickyId = ret;
				return _PurchaseOrderStickyId;
			}
		}

		/// <summary>
		/// Event handlers are not kept through serialization, so the property changed handler is
		/// attached again after deserialization.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			this.AddPropertyChangedHandler();
		}

		#endregion

		#region Constructor (from the template GenBusinessConstructor.txt)

		/// <summary>
		/// New operator.
		/// </summary>
		protected GenPurchaseOrderSticky()
        {
			// Only new objects take a temporary id; the reader constructor gets the real id from
			// Fetch instead.
			SetNewId();
			MarkAsChild();
			// Static defaults are set before Fetch, so fetched values overwrite them and only new
			// objects keep them.
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// This constructor is only used by the DataPortal to create a new object loaded with content from the database.
		/// </summary>
		protected GenPurchaseOrderSticky(NullableDataReader dr)
        {
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Normally you will change the values of the default values assigned to various fields.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// A new sticky starts with colour 1 unless DoSetDefaultValues or the caller changes
			// it.
			_Colour = 1;
		}

		#endregion

		#region Update and reset root object timestamp (from the template GenBusinessStamp.txt)

		/// <summary>
		/// Set version number back to start.<br/>
		/// To be overridden, by the developer if logic is required to set the initial version number.				
		/// </summary>
		public void ResetVersion()
		{
			
			_Version = 0;
		}

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		internal void MarkAsClean()
		{
			// MarkClean raises a general property change; it is suppressed here so marking clean
			// does not notify bound controls.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		bool suppressUnknowPropertyChanged;

		/// <summary>
		/// Only the notification raised from MarkAsClean is suppressed; all other unknown property
		/// changes still go through.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			if (suppressUnknowPropertyChanged == false)
				base.OnUnknownPropertyChanged();
		}

		#endregion

		#region Logging (from the template GenBusinessLogging.txt)

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PurchaseOrderSticky));

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
			
		#endregion

		#region SqlHelper methods (from the template GenBusinessSqlHelper.txt)

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// For RAPID internal use only.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}

		#endregion

		#region CSLA (from the template GenCslaRelated.txt)

		#region Static variables for identity and locking
		private static int _lastId = -1;

		private static object _lastLockObject = new object();
		#endregion

		#region Criteria
        /// <summary>
        /// For RAPID internal use only.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
			protected int _id;
			public int Id
			{
				get { return _id; }
			}

			/// <summary>
			/// To be added when we have object locking problem.
			/// </summary>
			protected int _version = -1;  
			
			public Criteria(int id) : base(typeof(PurchaseOrderSticky))
			{ 
				_id = id;
			}

			/// <summary>
			/// To be added when we have object locking problem.
			/// </summary>
			public int Version
			{
				get{return _version;}
			}

			/// <summary>
			/// To be added when we have object locking problem.
			/// </summary>
			public Criteria(int id, int version) : base(typeof(PurchaseOrderSticky))
			{ 
				_id = id;
				_version = version;
			}
        }

		/// <summary>
		/// Standard CSLA.NET definitation for creating new object.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// This is a function that can be over ridden so that we can setup default value for newly inserted record.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion
		
		#region Databinding

		/// <summary>
		/// Loads the <see cref="PurchaseOrderSticky"/> object properties/fields from the data reader.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_PurchaseOrderStickyId = dr.GetInt32("PurchaseOrderStickyId");
			// Exactly 8 bytes are read into the buffer, which is the size of a SQL Server
			// timestamp value.
			dr.GetBytes("Timestamp", 0L, _Timestamp, 0, 8);
			_Version = dr.GetInt32("Version");
			_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
			_LocationX = dr.GetInt32("LocationX");
			_LocationY = dr.GetInt32("LocationY");
			_Width = dr.GetInt32("Width");
			_Height = dr.GetInt32("Height");
			_Colour = dr.GetInt32("Colour");
			_Text = dr.GetString("Text");
			// MarkOld runs after loading, so a fetched sticky is neither new nor dirty and the
			// next save updates it.
			MarkOld();
			ValidationRules.CheckRules();
		}
	
		/// <summary>
		/// Insert a new <see cref="PurchaseOrderSticky"/> object in the database.
		/// </summary>
		/// <returns></returns>
		internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
		{
			// A new sticky that was never changed is skipped, so no row is created and it stays
			// new.
			if (!IsDirty) return; //don't save object if not dirty. 
			
			using (var cm = cn.CreateCommand()){
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderSticky_Create";

				// The row takes the parent's version, not its own, so it matches the order it was
				// saved with; Version and the other fields are logged, PurchaseOrderId is not.
				cm.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@Version", parent.Version);
				// The parent's id is used instead of _PurchaseOrderId, so the row is always
				// attached to the saving order.
				cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
				cm.Parameters.AddWithValue("@LocationX", _LocationX);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@LocationX", _LocationX);
				cm.Parameters.AddWithValue("@LocationY", _LocationY);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@LocationY", _LocationY);
				cm.Parameters.AddWithValue("@Width", _Width);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@Width", _Width);
				cm.Parameters.AddWithValue("@Height", _Height);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@Height", _Height);
				cm.Parameters.AddWithValue("@Colour", _Colour);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@Colour", _Colour);
				cm.Parameters.AddWithValue("@Text", _Text);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Create", "@Text", _Text);
				
				SqlParameter sqlParamNewId =  new SqlParameter("@newId", SqlDbType.Int);
				sqlParamNewId.Direction = ParameterDirection.Output;
				cm.Parameters.Add(sqlParamNewId);

				SqlParameter returnValue =  new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				returnValue.Direction = ParameterDirection.Output;
				cm.Parameters.Add(returnValue);
				
				cm.ExecuteNonQuery();
				// The database id replaces the temporary negative id, and the new timestamp is
				// used for the next update.
				_PurchaseOrderStickyId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_Version = parent.Version;
		    }
			MarkOld();
		}

		

		/// <summary>
		/// Update a <see cref="PurchaseOrderSticky"/> object in the database.
		/// </summary>
		/// <returns></returns>
		internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
		{
			// There is no dirty check, so every fetched sticky is sent to the database each time
			// the parent is saved.
			using (var cm = cn.CreateCommand()){
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderSticky_Update";

				cm.Parameters.AddWithValue("@PurchaseOrderStickyId", _PurchaseOrderStickyId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@PurchaseOrderStickyId", _PurchaseOrderStickyId);
				// The fetched timestamp is passed to the procedure; the new one read back after
				// the call must be kept for the next update.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@Timestamp", _Timestamp);
				cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
				cm.Parameters.AddWithValue("@LocationX", _LocationX);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@LocationX", _LocationX);
				cm.Parameters.AddWithValue("@LocationY", _LocationY);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@LocationY", _LocationY);
				cm.Parameters.AddWithValue("@Width", _Width);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@Width", _Width);
				cm.Parameters.AddWithValue("@Height", _Height);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@Height", _Height);
				cm.Parameters.AddWithValue("@Colour", _Colour);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@Colour", _Colour);
				cm.Parameters.AddWithValue("@Text", _Text);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderSticky_Update", "@Text", _Text);
				
				SqlParameter returnValue =  new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				returnValue.Direction = ParameterDirection.Output;
				cm.Parameters.Add(returnValue);

				SqlParameter sqlParamNewVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				sqlParamNewVersion.Direction = ParameterDirection.Output;
				cm.Parameters.Add(sqlParamNewVersion);

				cm.ExecuteNonQuery();
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				// The procedure returns the new version, so the version counts updates made in the
				// database.
				_Version = (int)cm.Parameters["@newVersion"].Value;
		    }
			MarkOld();
		}

		/// <summary>
		/// Self deletion.
		/// </summary>
		internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
		{
			// if we're not dirty then don't update the database
			if (!IsDirty) return;

			// if we're new then don't update the database
			if (this.IsNew) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderSticky_Delete";
					cm.Parameters.AddWithValue("@PurchaseOrderStickyId", _PurchaseOrderStickyId);
				cm.ExecuteNonQuery();
			}
			// After deletion the object is marked new, so saving it again would insert it as a new
			// row.
			this.MarkNew();
		}

                
		#endregion

        #endregion
	}
}
