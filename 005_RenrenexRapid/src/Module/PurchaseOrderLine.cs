/*
 * Holds one purchase order line as a CSLA child object: its data fields, change notifications,
 * validation rules and the stored-procedure calls that save it. Each setter writes its field only
 * when the value differs, then calls PropertyHasChanged, and the validation rules registered in
 * AddBusinessRules are checked after creation, fetch and cloning. A new line gets a temporary
 * negative id from a static counter shared by every instance. The parent GenPurchaseOrder drives
 * persistence by passing itself and an open SqlConnection to Insert, Update or DeleteSelf, and
 * each of these ends with MarkOld or MarkNew so the next save takes the right path. Virtual Do*
 * hooks with empty bodies let a subclass add rules, defaults, clone steps and save logic.
 */
using System;
using Csla.Data;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class GenPurchaseOrderLine : Base.RenrenexBusinessBase<PurchaseOrderLine>, Base.IRenrenexBusinessBase, Base.IObjectWithTimestamp, Base.IObjectWithItemAndQuantity, Base.IObjectWithItem, Base.IObjectWithBasicQuantity
    {

    #region "Members"
    
    /// <summary>
    /// Key of the line. It holds a negative temporary value from SetNewId until Insert replaces it
    /// with the id the stored procedure returns.
    /// </summary>
    protected int _PurchaseOrderLineId;
    /// <summary>
    /// Eight-byte row timestamp. Fetch copies into this array; Insert and Update replace it with
    /// the array returned by the procedure, and Update sends it back.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    protected int _Version;
    protected int _PurchaseOrderId;
    protected string _Description = string.Empty;
    protected string _VendorItemCode = string.Empty;
    protected decimal _Quantity;
    protected decimal _UnitPrice;
    protected int _ItemTaxCodeId;
    protected decimal _SubTotal;
    protected string _QuantityUom = string.Empty;
    protected decimal? _QuantityDisplay;
    protected decimal _Discount;
    protected bool _DiscountIsPercent;
    protected int _ProdId;
    
    /// <summary>
    /// True only while MarkAsClean runs, so OnUnknownPropertyChanged does not forward the
    /// notification that MarkClean can raise.
    /// </summary>
    private bool suppressUnknowPropertyChanged;
    
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PurchaseOrderLine));
    
    /// <summary>
    /// Source of temporary ids, shared across all instances. It counts down from -1 and is read and
    /// changed only under _lastLockObject.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();
    
    #endregion
    
    #region "Properties"
    
    /// <summary>
    /// DataObjectField(true, true) marks this property as primary key and identity for data-bound
    /// controls.
    /// </summary>
    [DataObjectField(true, true)]
    public virtual int PurchaseOrderLineId {
      get {
        return _PurchaseOrderLineId;
      }
    }
    
    public virtual byte[] Timestamp {
      get {
        return _Timestamp;
      }
    }
    
    public virtual int Version {
      get {
        return _Version;
      }
    }
    
    public virtual int PurchaseOrderId {
      get {
        return _PurchaseOrderId;
      }
      // The comparison keeps an assignment of the current value from calling PropertyHasChanged
      // and marking the object dirty.
      set {
        if (_PurchaseOrderId != value) {
          _PurchaseOrderId = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual string Description {
      get {
        return _Description;
      }
      set {
        // Null is turned into an empty string, so the setter never stores null and the comparison
        // below is made on a string.
        if (value == null) {
          value = string.Empty;
        }
        if (_Description != value) {
          _Description = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual string VendorItemCode {
      get {
        return _VendorItemCode;
      }
      set {
        if (value == null) {
          value = string.Empty;
        }
        if (_VendorItemCode != value) {
          _VendorItemCode = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual decimal Quantity {
      get {
        return _Quantity;
      }
      set {
        if (_Quantity != value) {
          _Quantity = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual decimal UnitPrice {
      get {
        return _UnitPrice;
      }
      set {
        if (_UnitPrice != value) {
          _UnitPrice = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual int ItemTaxCodeId {
      get {
        return _ItemTaxCodeId;
      }
      set {
        if (_ItemTaxCodeId != value) {
          _ItemTaxCodeId = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual decimal SubTotal {
      get {
        return _SubTotal;
      }
      set {
        if (_SubTotal != value) {
          _SubTotal = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual string QuantityUom {
      get {
        return _QuantityUom;
      }
      set {
        if (value == null) {
          value = string.Empty;
        }
        if (_QuantityUom != value) {
          _QuantityUom = value;
          PropertyHasChanged();
        }
      }
    }
    
    /// <summary>
    /// Nullable, unlike Quantity. A null value is stored as is and passed to the stored procedures
    /// as the parameter value.
    /// </summary>
    public virtual decimal? QuantityDisplay {
      get {
        return _QuantityDisplay;
      }
      set {
        if (_QuantityDisplay != value) {
          _QuantityDisplay = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual decimal Discount {
      get {
        return _Discount;
      }
      set {
        if (_Discount != value) {
          _Discount = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual bool DiscountIsPercent {
      get {
        return _DiscountIsPercent;
      }
      set {
        if (_DiscountIsPercent != value) {
          _DiscountIsPercent = value;
          PropertyHasChanged();
        }
      }
    }
    
    public virtual int ProdId {
      get {
        return _ProdId;
      }
      set {
        if (_ProdId != value) {
          _ProdId = value;
          PropertyHasChanged();
          // ItemName and ItemDescription are computed from ProdId and have no setters, so their
          // change notifications are raised here.
          PropertyHasChanged("ItemName");
          PropertyHasChanged("ItemDescription");
        }
      }
    }

    
    /// <summary>
    /// Not stored: each read asks ItemCacheListManager for the name of the current ProdId.
    /// </summary>
    public string ItemName {
      get {
        return ItemCacheListManager.Instance.GetItemName(ProdId);
      }
    }
    
    public virtual string ItemDescription {
      get {
        return ItemCacheListManager.Instance.GetItemDescription(ProdId);
      }
    }
    
    /// <summary>
    /// The getter builds a new struct on each read, so changing the returned copy does not change
    /// the line; assign it back through the setter.
    /// </summary>
    public virtual Base.QuantityUomStruct QuantityStruct {
      get {
        return new Base.QuantityUomStruct(this.Quantity, this.QuantityDisplay, this.QuantityUom);
      }
      // Each part is assigned through its own property setter, in the order display quantity,
      // unit, quantity, and each raises its own notification; one extra QuantityUomStruct
      // notification follows only if at least one part differed.
      set {
        bool hasChanged = false;
        if (value.QuantityDisplay != this.QuantityDisplay) {
          this.QuantityDisplay = value.QuantityDisplay;
          hasChanged = true;
        }
        if (value.QuantityUom != this.QuantityUom) {
          this.QuantityUom = value.QuantityUom;
          hasChanged = true;
        }
        if (value.Quantity != this.Quantity) {
          this.Quantity = value.Quantity;
          hasChanged = true;
        }
        
        if (hasChanged) {
          NonPersistentPropertyHasChanged("QuantityUomStruct");
        }
      }
    }
    
    public virtual Base.PercentOrFixedAmountStruct DiscountStruct {
      get {
        return new Base.PercentOrFixedAmountStruct(this.Discount, this.DiscountIsPercent);
      }
      // A null Value becomes zero. For example, Value null with IsPercent false stores a fixed
      // discount of 0. Both setters run, and each notifies only if its value changed.
      set {
        this.Discount = (value.Value ?? 0);
        this.DiscountIsPercent = value.IsPercent;
      }
    }

    #endregion
    
    #region "Much Needed Business Methods"
    
    /// <summary>
    /// Copies the broken rules into a new list, so a caller can change the list without touching
    /// BrokenRulesCollection.
    /// </summary>
    public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules() {
      System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRuleEntries = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule tmp in this.BrokenRulesCollection) {
        brokenRuleEntries.Add(tmp);
      }
      return brokenRuleEntries;
    }
    
    /// <summary>
    /// Rules are registered by property name. ProdId gets two rules, Description gets none, and
    /// DoAddCustomBusinessRules runs last so subclass rules are added after these.
    /// </summary>
    protected override void AddBusinessRules() {          
      ValidationRules.AddRule(Base.CommonValidationRules.StringMaxLength, new Base.CommonValidationRules.StringMaxLengthRuleArgs("VendorItemCode", 100));
      ValidationRules.AddRule(Base.CommonValidationRules.StringMaxLength, new Base.CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));
      ValidationRules.AddRule(Base.CommonValidationRules.DecimalPrecision, new Base.CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
      ValidationRules.AddRule(Base.CommonValidationRules.DecimalPrecision, new Base.CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
      ValidationRules.AddRule(Base.CommonValidationRules.DecimalPrecision, new Base.CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));
      ValidationRules.AddRule(Base.CommonValidationRules.DecimalPrecision, new Base.CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
      ValidationRules.AddRule(Base.CommonValidationRules.DecimalPrecision, new Base.CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5));
      ValidationRules.AddRule(Base.CommonValidationRules.ItemRequired, new Csla.Validation.RuleArgs("ProdId"));
      ValidationRules.AddRule(Base.CommonValidationRules.ProdIdRequired, new Csla.Validation.RuleArgs("ProdId"));
      
      DoAddCustomBusinessRules();
    }
    
    /// <summary>
    /// Empty hook; a subclass overrides it to register more rules.
    /// </summary>
    protected virtual void DoAddCustomBusinessRules() {
    }
    
    /// <summary>
    /// Calls the application-flow helper with the message that only the root object implements
    /// this; true is returned only if that call returns.
    /// </summary>
    public bool NoNeedForSaving()
    {
      Base.ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }
    
    protected override void AddAuthorizationRules() {
    }
    
    /// <summary>
    /// This and the three Can* checks below return true; a subclass may override them.
    /// </summary>
    public virtual bool CanAddObject() {
      return true;
    }
    
    public virtual bool CanGetObject() {
      return true;
    }
    
    public virtual bool CanDeleteObject() {
      bool result = true;
      return result;
    }
    
    public virtual bool CanEditObject() {
      bool result = true;
      return result;
    }
    
    /// <summary>
    /// Returns the line id, so a new line is identified by its negative temporary id until Insert
    /// stores the database id.
    /// </summary>
    protected override object GetIdValue() {
      return _PurchaseOrderLineId;
    }

    #endregion
    
    #region "Static Methods"
    
    /// <summary>
    /// Asks SecurityInstance first and throws SecurityException if deletion is refused; otherwise
    /// the data portal gets a Criteria holding only the id, with version left at -1.
    /// </summary>
    public static void DeletePurchaseOrderLine(int id) {
      if (!PurchaseOrderLine.SecurityInstance.CanDeleteObject()) {
        throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderLine");
      }
      Csla.DataPortal.Delete(new Criteria(id));
    }

    #endregion
    
    #region "Save Hooks"
    
    /// <summary>
    /// The parent argument is not used; both Gen hooks forward to the parameterless virtual hooks.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenPurchaseOrder parent) {
      DoBeforeSave();
    }
    
    internal virtual void GenDoAfterSave(GenPurchaseOrder parent) {
      DoAfterSave();
    }
    
    internal virtual void DoBeforeSave() {
    }
    
    internal virtual void DoAfterSave() {
    }
    
    #endregion
    
    #region "Clone"
    
    public virtual void CloneFrom(PurchaseOrderLine source) {
      CloneFrom(source, true);
    }
    
    /// <summary>
    /// Copies every data field except the id and the timestamp, so the copy keeps its own id;
    /// Version is copied. Fields are written directly, which skips the setters and their
    /// notifications, so MarkDirty marks the whole object once. CheckRules runs last so the rules
    /// also see values set by DoCustomCloneFrom.
    /// </summary>
    protected virtual void CloneFrom(PurchaseOrderLine source, bool doCustomCloneFrom) {
      _PurchaseOrderId = source._PurchaseOrderId;
      _Description = source._Description;
      _VendorItemCode = source._VendorItemCode;
      _Quantity = source._Quantity;
      _UnitPrice = source._UnitPrice;
      _ItemTaxCodeId = source._ItemTaxCodeId;
      _SubTotal = source._SubTotal;
      _QuantityUom = source._QuantityUom;
      _QuantityDisplay = source._QuantityDisplay;
      _Discount = source._Discount;
      _DiscountIsPercent = source._DiscountIsPercent;
      _ProdId = source._ProdId;
      _Version = source._Version;
      MarkDirty();
      if (doCustomCloneFrom) {
        DoCustomCloneFrom(source);
      }
      ValidationRules.CheckRules();
    }
    
    internal virtual void DoCustomCloneFrom(PurchaseOrderLine source) {
    }
    
    #endregion
    
    #region "Contructors and Initializers"
    
    /// <summary>
    /// Constructor for a new line. It takes a temporary id, becomes a child, applies defaults,
    /// attaches the handler and then checks the rules against those defaults.
    /// </summary>
    protected GenPurchaseOrderLine()
    {
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// Constructor for a stored line. It has no SetNewId call because Fetch reads the id, and
    /// defaults are set before Fetch so fetched values overwrite them. Fetch also checks the rules,
    /// so they run twice here.
    /// </summary>
    protected GenPurchaseOrderLine(Base.NullableDataReader dr)
    {
      MarkAsChild();
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// Attaches the handler from DoGetPropertyChangedEventHandler only when it is not null.
    /// OnDeserialized calls it again so a deserialized copy gets a subscription too.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null)
      {
        PropertyChanged += handler;
      }
    }
    
    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }
    
    /// <summary>
    /// Post-decrement under the lock: the first call gives -1 and leaves -2, the next gives -2.
    /// When the value handed out would be int.MinValue, it gives -1 instead and resets the counter
    /// to -1. The constructor ignores the returned value.
    /// </summary>
    private int SetNewId()
    {
      int newId;
      using (Base.TimedLock.Lock(_lastLockObject))
      {
        newId = _lastId--;
        if (newId == int.MinValue)
        {
          newId = -1;
          _lastId = -1;
        }
        _PurchaseOrderLineId = newId;
        newId = _PurchaseOrderLineId;
      }
      return newId;
    }
    
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      AddPropertyChangedHandler();
    }
    
    /// <summary>
    /// Defaults are an empty unit, a discount of zero and a percent discount. They are written to
    /// fields directly, so no notifications are raised.
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {    
      _QuantityUom = "";
      _Discount = (decimal)0;
      _DiscountIsPercent = true;
    }
    
    public void ResetVersion()
    {
      _Version = 0;
    }
    
    internal void MarkAsDirty()
    {
      MarkDirty();
    }
    
    /// <summary>
    /// The flag is set around MarkClean so a clean-marking pass does not raise a general
    /// property-changed notification.
    /// </summary>
    internal void MarkAsClean()
    {
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }
    
    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged) 
      {
        base.OnUnknownPropertyChanged();
      }
    }
    #endregion
    
    #region "Server Side Methods"
    
    #region "Data Access"
    
    protected virtual Base.SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return Base.SqlErrorParser.PublicInstance;
    }

    protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)    {
        
    }
    
    protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)    {
        
    }

    /// <summary>
    /// RunLocal keeps DataPortal_Create in the calling process. Defaults come from the virtual
    /// hook, then the rules are checked.
    /// </summary>
    [Csla.RunLocalAttribute()]
    protected override void DataPortal_Create() {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    
    public virtual void DoSetDefaultValues()
    {
      
    }
    
    /// <summary>
    /// Reads each field by column name. The timestamp is copied into the existing 8-byte array, and
    /// MarkOld means the next save goes to Update rather than Insert.
    /// </summary>
    protected virtual void Fetch(Base.NullableDataReader dr) {
    
      _PurchaseOrderLineId = dr.GetInt32("PurchaseOrderLineId");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
      _Description = dr.GetString("Description");
      _VendorItemCode = dr.GetString("VendorItemCode");
      _Quantity = dr.GetDecimal("Quantity");
      _UnitPrice = dr.GetDecimal("UnitPrice");
      _ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
      _SubTotal = dr.GetDecimal("SubTotal");
      _QuantityUom = dr.GetString("QuantityUom");
      _QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
      _Discount = dr.GetDecimal("Discount");
      _DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
      _ProdId = dr.GetInt32("ProdId");
      MarkOld();
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// Does nothing for a clean line. Version and PurchaseOrderId come from the parent, not from
    /// this line's fields. Every other parameter is also queued to UsageTracker under the procedure
    /// name.
    /// </summary>
    internal virtual void Insert(GenPurchaseOrder parent, System.Data.SqlClient.SqlConnection cn) {
      if (!IsDirty)
        return;
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "PO_PurchaseOrderLine_Create";
        cm.Parameters.AddWithValue("@Version", parent.Version);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@Version", parent.Version);
        cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
        cm.Parameters.AddWithValue("@Description", _Description);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@Description", this.Description);
        cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@VendorItemCode", this.VendorItemCode);
        cm.Parameters.AddWithValue("@Quantity", _Quantity);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@Quantity", this.Quantity);
        cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@UnitPrice", this.UnitPrice);
        cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);
        cm.Parameters.AddWithValue("@SubTotal", _SubTotal);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@SubTotal", this.SubTotal);
        cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@QuantityUom", this.QuantityUom);
        cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@QuantityDisplay", this.QuantityDisplay);
        cm.Parameters.AddWithValue("@Discount", _Discount);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@Discount", this.Discount);
        cm.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@DiscountIsPercent", this.DiscountIsPercent);
        cm.Parameters.AddWithValue("@ProdId", _ProdId);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Create", "@ProdId", this.ProdId);
        // The procedure returns the new key and timestamp through these output parameters; they
        // replace the temporary id and the local timestamp after the call.
        System.Data.SqlClient.SqlParameter returnValue1 = new System.Data.SqlClient.SqlParameter("@newId", System.Data.SqlDbType.Int);
        returnValue1.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(returnValue1);
        
        System.Data.SqlClient.SqlParameter returnValue2 = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        returnValue2.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(returnValue2);
        
        cm.ExecuteNonQuery();
        _PurchaseOrderLineId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        
        _Version = parent.Version;
      }
      // Marking old makes a later save of this line call Update instead of inserting a second row.
      MarkOld();
    }
    
    /// <summary>
    /// Sends every field whatever changed, with the current id and timestamp. The procedure's
    /// outputs replace the local timestamp and version. PurchaseOrderId again comes from the
    /// parent.
    /// </summary>
    internal virtual void Update(GenPurchaseOrder parent, System.Data.SqlClient.SqlConnection cn) {
      
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "PO_PurchaseOrderLine_Update";
        cm.Parameters.AddWithValue("@PurchaseOrderLineId", _PurchaseOrderLineId);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@PurchaseOrderLineId", this.PurchaseOrderLineId);
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@Timestamp", this.Timestamp);
        cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
        cm.Parameters.AddWithValue("@Description", _Description);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@Description", this.Description);
        cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@VendorItemCode", this.VendorItemCode);
        cm.Parameters.AddWithValue("@Quantity", _Quantity);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@Quantity", this.Quantity);
        cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@UnitPrice", this.UnitPrice);
        cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);
        cm.Parameters.AddWithValue("@SubTotal", _SubTotal);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@SubTotal", this.SubTotal);
        cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@QuantityUom", this.QuantityUom);
        cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@QuantityDisplay", this.QuantityDisplay);
        cm.Parameters.AddWithValue("@Discount", _Discount);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@Discount", this.Discount);
        cm.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@DiscountIsPercent", this.DiscountIsPercent);
        cm.Parameters.AddWithValue("@ProdId", _ProdId);
        Base.UsageTracker.Instance.QueueUpField("PO_PurchaseOrderLine_Update", "@ProdId", this.ProdId);
        System.Data.SqlClient.SqlParameter returnValue1 = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        returnValue1.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(returnValue1);
        
        System.Data.SqlClient.SqlParameter returnValue2 = new System.Data.SqlClient.SqlParameter("@newVersion", System.Data.SqlDbType.Int);
        returnValue2.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(returnValue2);
        
        cm.ExecuteNonQuery();
        
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }
      
      MarkOld();
    }
    
    /// <summary>
    /// Returns early when the line is clean or was never stored, since a new line has no row to
    /// delete. MarkNew afterwards means a later save would insert it again.
    /// </summary>
    internal virtual void DeleteSelf(GenPurchaseOrder parent, System.Data.SqlClient.SqlConnection cn) {
      if (!IsDirty)
        return;
      if (this.IsNew) return;
      
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "PO_PurchaseOrderLine_Delete";
        cm.Parameters.AddWithValue("@PurchaseOrderLineId", _PurchaseOrderLineId);
        cm.ExecuteNonQuery();
      }
      
      MarkNew();
    }

    #endregion
    
    #endregion
    
    #region "Criteria"
    
    /// <summary>
    /// Key for data-portal calls. The one-argument constructor leaves version at -1, and the base
    /// constructor names PurchaseOrderLine as the target type.
    /// </summary>
    [Serializable]
    protected class Criteria : Csla.CriteriaBase
    {
      protected int _id;
      protected int _version = -1;
      
      public int Id {
        get {
          return _id;
        }
      }
      
      public int Version {
        get {
          return _version;
        }
      }
      
      public Criteria(int id) : base(typeof(PurchaseOrderLine))
      {
        _id = id;
      }
      
      public Criteria(int id, int version) : base(typeof(PurchaseOrderLine))
      {
        _id = id;
        _version = version;
      }
    }
    
    #endregion
    }
}
