/*
 * Represents one order tax code record: a name, two tax rates with their names, flags and audit
 * fields. It is built on a CSLA business base and is always marked as a child. New objects take a
 * temporary negative id from a static counter shared by all instances. Loaded objects read every
 * column from a data reader and are marked old. Saving runs through Insert, Update or DeleteSelf
 * on an open SqlConnection, which call stored procedures, copy the output id, timestamp and
 * modification date back, and map errors to ServerReturnedException. Virtual Do* hooks let a
 * subclass add defaults, rules, clone steps and server-side work around each save.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security;
using Csla;
using Csla.Core;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla.Validation;
using log4net;
using System.Reflection;
using System.Data;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
   /// <summary>
   /// Order tax codes
   /// </summary>
   [Serializable]
   public class GenOrderTaxCode : RenrenexBusinessBase<OrderTaxCode>, IRenrenexBusinessBase, IObjectWithTimestamp
   {
	  #region Constructors & Static Constructor & Destructor
	  [NonSerialized]
	  protected static new readonly ILog log = LogManager.GetLogger(typeof(OrderTaxCode));
	  private static int _lastId = -1;
	  private static object _lastLockObject = new object();
#pragma warning disable 0169, 0649    // Seemingly/possibly unused code, assigned code

	  /// <summary>
	  /// A new object takes its id first, then defaults and the change handler; rules run last so
	  /// the broken rules match the defaults, for example an empty Name failing StringRequired.
	  /// </summary>
	  protected GenOrderTaxCode()
	  {
		 SetNewId();
		 MarkAsChild();
		 SetStaticDefaultValues();
		 AddPropertyChangedHandler();

		 ValidationRules.CheckRules();
	  }

	  /// <summary>
	  /// No temporary id is drawn here because Fetch assigns the stored id; defaults are set before
	  /// Fetch so the values read from the reader overwrite them.
	  /// </summary>
	  protected GenOrderTaxCode(NullableDataReader dr)
	  {
		 MarkAsChild();
		 SetStaticDefaultValues();

		 Fetch(dr);

		 AddPropertyChangedHandler();

		 ValidationRules.CheckRules();
	  }
#pragma warning restore 0169, 0649    // Seemingly/possibly unused code, assigned code

	  protected virtual void SetStaticDefaultValues()
	  {
	  // IsActive is the one flag that starts true; CalculateTax2OnTax1 keeps the bool default of
	  // false.
	  _IsActive = true;
	  _TaxOnShipping = false;
	  }
	  #endregion // Constructors & Static Constructor

	  #region Fields
	  protected int _OrderTaxCodeId;
	  /// <summary>
	  /// Fetch fills this 8-byte buffer in place; Insert and Update replace the array reference
	  /// with the procedure's output value.
	  /// </summary>
	  protected byte[] _Timestamp = new byte[8];
	  protected int _LastModUserId;
	  protected SmartDate _LastModDttm;
	  protected string _Name = string.Empty;
	  protected decimal _Tax1Rate;
	  protected decimal _Tax2Rate;
	  protected string _Tax1Name = string.Empty;
	  protected string _Tax2Name = string.Empty;
	  protected bool _CalculateTax2OnTax1;
	  protected bool _IsActive;
	  protected bool _TaxOnShipping;
	  /// <summary>
	  /// Set only while MarkAsClean runs, so OnUnknownPropertyChanged can skip the notification.
	  /// </summary>
	  private bool suppressUnknowPropertyChanged;
	  #endregion // Fields

	  #region Public data
	  [DataObjectField(true, true)]
	  public virtual int OrderTaxCodeId
	  {
		 get { return _OrderTaxCodeId; }
	  }

	  public virtual byte[] Timestamp
	  {
		 get { return _Timestamp; }
	  }

	  public virtual int LastModUserId
	  {
		 get { return _LastModUserId; }
		 set
		 {
			// Each setter compares first, so PropertyHasChanged runs only on a real change;
			// assigning the current value leaves the object clean.
			if (_LastModUserId != value)
			{
			   _LastModUserId = value;
			   PropertyHasChanged("LastModUserId");
			}
		 }
	  }

	  public virtual SmartDate LastModDttm
	  {
		 get { return _LastModDttm; }
		 set
		 {
			if (_LastModDttm != value)
			{
			   _LastModDttm = value;
			   PropertyHasChanged("LastModDttm");
			}
		 }
	  }

	  public virtual string Name
	  {
		 get { return _Name; }
		 set
		 {
			// Null is stored as an empty string, so the field never holds null; setting null on an
			// already empty Name counts as no change.
			if (value == null)
			   value = string.Empty;
			if (_Name != value)
			{
			   _Name = value;
			   PropertyHasChanged("Name");
			}
		 }
	  }

	  public virtual decimal Tax1Rate
	  {
		 get { return _Tax1Rate; }
		 set
		 {
			if (_Tax1Rate != value)
			{
			   _Tax1Rate = value;
			   PropertyHasChanged("Tax1Rate");
			}
		 }
	  }

	  public virtual decimal Tax2Rate
	  {
		 get { return _Tax2Rate; }
		 set
		 {
			if (_Tax2Rate != value)
			{
			   _Tax2Rate = value;
			   PropertyHasChanged("Tax2Rate");
			}
		 }
	  }

	  public virtual string Tax1Name
	  {
		 get { return _Tax1Name; }
		 set
		 {
			if (value == null)
			   value = string.Empty;
			if (_Tax1Name != value)
			{
			   _Tax1Name = value;
			   PropertyHasChanged("Tax1Name");
			}
		 }
	  }

	  public virtual string Tax2Name
	  {
		 get { return _Tax2Name; }
		 set
		 {
			if (value == null)
			   value = string.Empty;
			if (_Tax2Name != value)
			{
			   _Tax2Name = value;
			   PropertyHasChanged("Tax2Name");
			}
		 }
	  }

	  public virtual bool CalculateTax2OnTax1
	  {
		 get { return _CalculateTax2OnTax1; }
		 set
		 {
			if (_CalculateTax2OnTax1 != value)
			{
			   _CalculateTax2OnTax1 = value;
			   PropertyHasChanged("CalculateTax2OnTax1");
			}
		 }
	  }

	  public virtual bool IsActive
	  {
		 get { return _IsActive; }
		 set
		 {
			if (_IsActive != value)
			{
			   _IsActive = value;
			   PropertyHasChanged("IsActive");
			}
		 }
	  }

	  public virtual bool TaxOnShipping
	  {
		 get { return _TaxOnShipping; }
		 set
		 {
			if (_TaxOnShipping != value)
			{
			   _TaxOnShipping = value;
			   PropertyHasChanged("TaxOnShipping");
			}
		 }
	  }

	  #region Internal Helpers
	  internal void MarkAsDirty()
	  {
		 MarkDirty();
	  }
	  internal void MarkAsClean()
	  {
		 // The flag wraps MarkClean, so any unknown-property notification raised while marking
		 // clean is swallowed by the override below; the flag is reset afterwards so later
		 // notifications pass through.
		 suppressUnknowPropertyChanged = true;
		 MarkClean();
		 suppressUnknowPropertyChanged = false;
	  }
	  protected override void OnUnknownPropertyChanged()
	  {
		 if (!suppressUnknowPropertyChanged)
			base.OnUnknownPropertyChanged();
	  }
	  #endregion // Internal Helpers
	  #endregion //  Data Store style

	  #region Validation & Authorization
	  public virtual List<BrokenRule> GetFullBrokenRules()
	  {
		 // Copies the broken rules into a new list, so callers can change the list without
		 // touching BrokenRulesCollection.
		 List<BrokenRule> rules = new List<BrokenRule>();
		 foreach (BrokenRule rule in BrokenRulesCollection)
			rules.Add(rule);
		 return rules;
	  }

	  protected override void AddBusinessRules()
	  {
		 // Three text fields are checked against a length of 100 and Name must be present; the
		 // rates get precision rules with arguments 10 and 5, and subclass rules are added last
		 // through DoAddCustomBusinessRules.
		 ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
		 ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Tax1Name", 100));
		 ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Tax2Name", 100));
		 ValidationRules.AddRule(CommonRules.StringRequired, "Name");
		 ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Tax1Rate", 10, 5));
		 ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Tax2Rate", 10, 5));
		 DoAddCustomBusinessRules();
	  }

	  protected virtual void DoAddCustomBusinessRules()
	  {
	  }

	  public bool NoNeedForSaving()
	  {
		 // The return is reached only if the helper call returns normally.
		 ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
		 return true;
	  }

	  protected override void AddAuthorizationRules()
	  {
	  }

	  /// <summary>
	  /// All four permission checks return true here; they are virtual so a subclass can restrict
	  /// them.
	  /// </summary>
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
	  #endregion // Validation & Authorization

	  #region Object overrides & helpers
	  protected override object GetIdValue()
	  {
		 return _OrderTaxCodeId;
	  }

	  public static void DeleteOrderTaxCode(int id)
	  {
		 // The check goes through OrderTaxCode.SecurityInstance, not this object; if delete is
		 // refused a SecurityException is thrown before any DataPortal call.
		 if (!OrderTaxCode.SecurityInstance.CanDeleteObject())
			throw new SecurityException("User not authorized to remove OrderTaxCode");
		 DataPortal.Delete(new Criteria(id));
	  }

	  internal virtual void GenDoBeforeSave()
	  {
		 // Writes the logged-in user id straight into the field, so no change notification is
		 // raised and the object is not marked dirty by this assignment; the DoBeforeSave hook
		 // runs after it.
		 _LastModUserId = CurrentSession.LoggedInUserId;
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

	  public virtual void CloneFrom(OrderTaxCode source)
	  {
		 CloneFrom(source, true);
	  }

	  protected virtual void CloneFrom(OrderTaxCode source, bool doCustomCloneFrom)
	  {
		 // Only data fields are copied; the id, timestamp and audit fields stay those of this
		 // object. MarkDirty makes sure the copy will be saved, and rules are checked again after
		 // the custom step.
		 _Name = source._Name;
		 _Tax1Rate = source._Tax1Rate;
		 _Tax2Rate = source._Tax2Rate;
		 _Tax1Name = source._Tax1Name;
		 _Tax2Name = source._Tax2Name;
		 _CalculateTax2OnTax1 = source._CalculateTax2OnTax1;
		 _IsActive = source._IsActive;
		 _TaxOnShipping = source._TaxOnShipping;
		 MarkDirty();
		 if (doCustomCloneFrom)
			DoCustomCloneFrom(source);
		 ValidationRules.CheckRules();
	  }

	  internal virtual void DoCustomCloneFrom(OrderTaxCode source)
	  {
	  }

	  protected virtual void AddPropertyChangedHandler()
	  {
		 // A null handler from DoGetPropertyChangedEventHandler means nothing is attached. This
		 // method also runs after deserialization, which attaches the handler again.
		 PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
		 if (handler != null)
			PropertyChanged += handler;
	  }

	  protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
	  {
		 return null;
	  }

	  private int SetNewId()
	  {
		 int newId;
		 int result;
		 // The lock makes the read and the decrement one step across threads. For example, the
		 // first call returns -1 and leaves _lastId at -2. When a call draws int.MinValue, the
		 // counter restarts so that call and the next both get -1.
		 using (TimedLock.Lock(_lastLockObject))
		 {
			newId = _lastId--;
			if (newId == int.MinValue)
			{
			   newId = -1;
			   _lastId = -1;
			}
			_OrderTaxCodeId = newId;
			result = _OrderTaxCodeId;
		 }
		 return result;
	  }

	  protected override void OnDeserialized(StreamingContext context)
	  {
		 // Attaches the property-changed handler again on the deserialized object.
		 AddPropertyChangedHandler();
	  }
	  #endregion // Object overrides & helpers

	  #region DataPortal

	  /// <summary>
	  /// Carries the id to delete along with the OrderTaxCode type that the data portal uses.
	  /// </summary>
	  [Serializable]
	  protected class Criteria : CriteriaBase
	  {
		 protected int _id;
		 public int Id
		 {
			get { return _id; }
		 }
		 public Criteria(int id)
			: base(typeof(OrderTaxCode))
		 {
			_id = id;
		 }
	  }

	  protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
	  {
		 // Every save path passes a SqlException to this parser, and the exception it returns is
		 // what gets thrown.
		 return SqlErrorParser.PublicInstance;
	  }

	  protected virtual void DoBeforeSaveServer(SqlConnection cn)
	  {
		 // Override for server side code
	  }
	  protected virtual void DoAfterSaveServer(SqlConnection cn)
	  {
		 // Override for server side code
	  }

	  #region Create
	  /// <summary> Creates a new empty OrderTaxCode with various fields initialized. This should only be called from the factory method (Get).</summary>
	  /// <remarks>This should only be used to create object. Since the default setting should be pulled from DB.</remarks>
	  [RunLocal]
	  protected override void DataPortal_Create()
	  {
		 // Runs locally because of RunLocal; subclass defaults are applied first and rules are
		 // checked on the result.
		 DoSetDefaultValues();
		 ValidationRules.CheckRules();
	  }
	  /// <summary>User this method to set all fields. This should only be called from the factory method (Get).</summary>
	  public virtual void DoSetDefaultValues()
	  {
		 // Override to set default values if any
	  }
	  #endregion // Create

	  #region Fetch

	  /// <summary> Fetch object from Data Layer. </summary>
	  /// <param name="dr">Open SafeDataReader</param> 
	  protected virtual void Fetch(NullableDataReader dr)
	  {
		 // Column names must match the reader's result set; the Timestamp bytes are copied into
		 // the existing 8-byte buffer at offset 0.
		 _OrderTaxCodeId = dr.GetInt32("OrderTaxCodeId");
		 dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		 _LastModUserId = dr.GetInt32("LastModUserId");
		 _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
		 _Name = dr.GetString("Name");
		 _Tax1Rate = dr.GetDecimal("Tax1Rate");
		 _Tax2Rate = dr.GetDecimal("Tax2Rate");
		 _Tax1Name = dr.GetString("Tax1Name");
		 _Tax2Name = dr.GetString("Tax2Name");
		 _CalculateTax2OnTax1 = dr.GetBoolean("CalculateTax2OnTax1");
		 _IsActive = dr.GetBoolean("IsActive");
		 _TaxOnShipping = dr.GetBoolean("TaxOnShipping");

		 // MarkOld flags the object as existing and clean, so a later save goes to Update instead
		 // of Insert.
		 MarkOld();
		 ValidationRules.CheckRules();
	  }
	  #endregion // Fetch

	  #region Insert
	  /// <summary>Inserts a new OrderTaxCode object in the database.</summary>
	  /// <param name="cn">SqlConnection that should be used.</param>
	  internal virtual void Insert(SqlConnection cn)
	  {
		 try
		 {
			InsertBody(cn);
		 }
		 catch (Exception e)
		 {
			// A ServerReturnedException passes through unchanged and a SqlException is parsed with
			// this object for context; anything else is wrapped, keeping its message and inner
			// exception.
			if (e is ServerReturnedException)
			   throw;
			if (e is SqlException)
			   throw DataPortal_GetSqlErrorParser().ParseSqlException((SqlException)e, this);
			throw new ServerReturnedException(e.Message, e);
		 }
	  }

	  protected virtual void InsertBody(SqlConnection cn)
	  {
		 // The order is: server hook, then the create procedure, then the output values copied
		 // back, then MarkOld, then the after hook.
		 DoBeforeSaveServer(cn);
		 using (SqlCommand cm = cn.CreateCommand())
		 {
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "BASE_OrderTaxCode_Create";

			// Each input parameter is also queued to UsageTracker under the procedure name and
			// parameter name.
			cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@LastModUserId", LastModUserId);
			cm.Parameters.AddWithValue("@Name", _Name);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@Name", Name);
			cm.Parameters.AddWithValue("@Tax1Rate", _Tax1Rate);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@Tax1Rate", Tax1Rate);
			cm.Parameters.AddWithValue("@Tax2Rate", _Tax2Rate);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@Tax2Rate", Tax2Rate);
			cm.Parameters.AddWithValue("@Tax1Name", _Tax1Name);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@Tax1Name", Tax1Name);
			cm.Parameters.AddWithValue("@Tax2Name", _Tax2Name);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@Tax2Name", Tax2Name);
			cm.Parameters.AddWithValue("@CalculateTax2OnTax1", _CalculateTax2OnTax1);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@CalculateTax2OnTax1", CalculateTax2OnTax1);
			cm.Parameters.AddWithValue("@IsActive", _IsActive);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@IsActive", IsActive);
			cm.Parameters.AddWithValue("@TaxOnShipping", _TaxOnShipping);
			UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Create", "@TaxOnShipping", TaxOnShipping);

			// Add output parameter @newId
			SqlParameter parm = new SqlParameter("@newId", SqlDbType.Int);
			parm.Direction = ParameterDirection.Output;
			cm.Parameters.Add(parm);
			// Add output parameter @newTimestamp
			parm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			parm.Direction = ParameterDirection.Output;
			cm.Parameters.Add(parm);
			// Add output parameter @newLastModDttm
			parm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
			parm.Direction = ParameterDirection.Output;
			cm.Parameters.Add(parm);
			cm.ExecuteNonQuery();
			// The database id replaces the temporary negative id; the new timestamp and
			// modification date come back in the same call.
			_OrderTaxCodeId = (int)cm.Parameters["@newId"].Value;
			_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			_LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
		 }
		 // After MarkOld the next save of this object runs Update with the new id and timestamp.
		 MarkOld();
		 DoAfterSaveServer(cn);
	  }
	  #endregion // Insert

	  #region Update
	  /// <summary>Update this OrderTaxCode object in the database.</summary>
	  /// <param name="cn">SqlConnection that should be used.</param>
	  internal virtual void Update(SqlConnection cn)
	  {
		 try
		 {
			DataPortal_UpdateBody(cn);
		 }
		 catch (Exception e)
		 {
			// Unlike Insert and Delete, a DataPortalException is also rethrown as it is.
			if (e is ServerReturnedException || e is DataPortalException)
			   throw;
			if (e is SqlException)
			   throw DataPortal_GetSqlErrorParser().ParseSqlException((SqlException)e, this);
			throw new ServerReturnedException(e.Message, e);
		 }
	  }

	  protected virtual void DataPortal_UpdateBody(SqlConnection cn)
	  {
		 DoBeforeSaveServer(cn);
		 // When nothing has changed no command runs, but MarkOld and both server hooks still run.
		 if (IsDirty)
		 {
			using (SqlCommand cm = cn.CreateCommand())
			{
			   cm.CommandType = CommandType.StoredProcedure;
			   cm.CommandText = "BASE_OrderTaxCode_Update";
			   cm.Parameters.AddWithValue("@OrderTaxCodeId", _OrderTaxCodeId);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@OrderTaxCodeId", OrderTaxCodeId);
			   // Sends the timestamp from the last fetch or save together with the record's id.
			   cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Timestamp", Timestamp);
			   cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@LastModUserId", LastModUserId);
			   cm.Parameters.AddWithValue("@Name", _Name);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Name", Name);
			   cm.Parameters.AddWithValue("@Tax1Rate", _Tax1Rate);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Tax1Rate", Tax1Rate);
			   cm.Parameters.AddWithValue("@Tax2Rate", _Tax2Rate);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Tax2Rate", Tax2Rate);
			   cm.Parameters.AddWithValue("@Tax1Name", _Tax1Name);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Tax1Name", Tax1Name);
			   cm.Parameters.AddWithValue("@Tax2Name", _Tax2Name);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@Tax2Name", Tax2Name);
			   cm.Parameters.AddWithValue("@CalculateTax2OnTax1", _CalculateTax2OnTax1);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@CalculateTax2OnTax1", CalculateTax2OnTax1);
			   cm.Parameters.AddWithValue("@IsActive", _IsActive);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@IsActive", IsActive);
			   cm.Parameters.AddWithValue("@TaxOnShipping", _TaxOnShipping);
			   UsageTracker.Instance.QueueUpField("BASE_OrderTaxCode_Update", "@TaxOnShipping", TaxOnShipping);

			   // Add output parameter @newTimestamp
			   SqlParameter parm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			   parm.Direction = ParameterDirection.Output;
			   cm.Parameters.Add(parm);
			   // Add output parameter @newLastModDttm
			   parm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
			   parm.Direction = ParameterDirection.Output;
			   cm.Parameters.Add(parm);
			   cm.ExecuteNonQuery();
			   // The returned timestamp is stored, so the next Update sends the current value.
			   _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			   _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
			}
		 }
		 MarkOld();
		 DoAfterSaveServer(cn);
	  }
	  #endregion // Update

	  #region Delete
	  internal void DeleteSelf(SqlConnection cn)
	  {
		 // Deletes by this object's current id, which is still the temporary negative id if it was
		 // never inserted.
		 Delete(new Criteria(_OrderTaxCodeId), cn);
	  }
	  protected virtual void Delete(Criteria criteria, SqlConnection cn)
	  {
		 try
		 {
			DeleteBody(criteria, cn);
		 }
		 catch (Exception e)
		 {
			if (e is ServerReturnedException)
			   throw;
			if (e is SqlException)
			   throw DataPortal_GetSqlErrorParser().ParseSqlException((SqlException)e);
			throw new ServerReturnedException(e.Message, e);
		 }
	  }

	  protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
	  {
		 using (SqlCommand cm = cn.CreateCommand())
		 {
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "BASE_OrderTaxCode_Delete";
			// Only the id is sent; no timestamp goes with the delete.
			cm.Parameters.AddWithValue("@OrderTaxCodeId", criteria.Id);
			cm.ExecuteNonQuery();
		 }
	  }
	  #endregion // Delete

	  #endregion // DataPortal
   }
}
