using System;
using System.Collections.Generic;

using System.Data;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GenReportCountSheets (export data generation)(editable root object).<br/>
  /// This is a generated base class of <see cref="ReportCountSheets"/> business object.
  /// </summary>
	[Serializable]
	public class GenReportCountSheets : RenrenexBusinessBase<ReportCountSheets>
		, IRenrenexBusinessBase, IObjectWithCategory
	{
		#region " Data "

    /// <summary>
    /// The logger is static and is not serialized with the object.
    /// </summary>
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCountSheets));

		#region " Custom Variables (start) "
    #region " CategoryId "

    /// <summary>
    /// FK to Category::ItemCategoryId
    /// </summary>
		protected int _CategoryId;
    #endregion
    #region " QtySnapshot "

    /// <summary>
    /// Snapshot of quantity of the item when the count sheet was printed
    /// </summary>
    protected decimal? _SnapshotQty;
    #endregion
    #region " CountedQty "

    /// <summary>
    /// When Completed, this is the recorded QtyOnHand. Null for "blank" start
    /// </summary>
    protected decimal? _CountedQty;
    #endregion
    #region " AdjustmentAmount "

    /// <summary>
    /// When Completed, this is the Recorded Adjustment that is made. Null for "blank" start
    /// </summary>
    protected decimal? _Adjustment;
    #endregion
    #region " Status "

    /// <summary>
    /// 1= Started, 2= Completed. Will expand with 3= Approved, 4= Posted
    /// </summary>
    protected int _Status;
    #endregion
    #region " CompletedDate "

    /// <summary>
    /// DateTime when Count was Completed. Converted to DateTime during ReportData
    /// </summary>
    protected SmartDate? _CompletedDate;
    #endregion
    #region " StartedDate "

    /// <summary>
    /// DateTime when Count was Started.
    /// </summary>
    protected SmartDate _StartedDate;
    #endregion
    #region " CuHAdjustmentLoss "

    /// <summary>
    /// Cost (Unit) at Hand of Adjustment. This only accounts for losses.
    /// </summary>
    protected decimal? _CuHAdjustmentLoss;
    #endregion
		#endregion " Custom Variables (End) "

    protected string _ItemName = string.Empty;
    protected string _Uom = string.Empty;
    protected string _ItemDescription = string.Empty;
    protected string _Location = string.Empty;
    protected string _Sublocation = string.Empty;
    protected string _CountSheetNumber = string.Empty;
    protected string _CountedBy = string.Empty;
    protected string _ProductCustom1 = string.Empty;
    protected string _ProductCustom2 = string.Empty;
    protected string _ProductCustom3 = string.Empty;
    protected string _ProductCustom4 = string.Empty;
    protected string _ProductCustom5 = string.Empty;
    protected string _ProductCustom6 = string.Empty;
    protected string _ProductCustom7 = string.Empty;
    protected string _ProductCustom8 = string.Empty;
    protected string _ProductCustom9 = string.Empty;
    protected string _ProductCustom10 = string.Empty;
		#endregion

    #region " ID Handlers "

    /// <summary>
    /// The counter starts at -1 and only moves downward, which keeps these generated ids out of the
    /// positive range.
    /// </summary>
    private static int _lastId = -1;
    private static Object _lastLockObject = new Object();
    private int _myId;

    private int SetNewId()
    {
      // All instances share the static counter, so the read, decrement and possible reset happen
      // under one lock. This keeps two objects built at the same time from getting the same id.
      using (TimedLock.Lock(_lastLockObject))
      {
        // Post-decrement: the id handed out is the current counter value, and the counter then
        // moves one lower. The first object gets -1, the next -2, and so on. Ids are always
        // negative.
        int newId = _lastId--;
        // When the counter would reach Int32.MinValue, it wraps back to -1 instead of going
        // further down. The next object then gets -2, so ids are reused only after about two
        // billion objects.
        if (newId == Int32.MinValue)
        {
          newId = -1;
          _lastId = -1;
        }
        _myId = newId;
        return _myId;
      }
    } // end public int setNewId()
    #endregion

    /// <summary>
    /// Default foreign currency id, none by default
    /// </summary>
    protected virtual int? GetDefaultForeignCurrencyId()
    {
      // By default no foreign currency applies; subclasses can return an id.
      return null;
    }

    #region " ReadOnly attributes "

    #region " CategoryId "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual int CategoryId
    {
      get
      {
        return _CategoryId;
      }
      set
      {
        _CategoryId = value;
      }
    }
    #endregion
    #region " CategoryName "

    /// <summary>
    /// Category Name
    /// </summary>
    public string CategoryName
    {
      get
      {
        // The name is looked up in the shared category cache on every read and is not stored on
        // this object.
        return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
      }
    }
    #endregion
    #region " CategoryOrder "

    /// <summary>
    /// The Category Order
    /// </summary>
    public int CategoryOrder
    {
      get
      {
        // Categories missing from the mapping get order 0 and sort first.
        return Category.CategoryIdToOrdinalMapping.GetWithDefault(this.CategoryId, 0);
      }
    }
    #endregion
    #region " StrCategoryOrder "

    /// <summary>
    /// The Category Order
    /// </summary>
    public string StrCategoryOrder
    {
      get
      {
        // The order is zero-padded to eight digits so that string sorting matches numeric order.
        // For example, 42 becomes "00000042" and 100 becomes "00000100".
        return this.CategoryOrder.ToString("D8");
      }
    }
    #endregion
    #region " QtySnapshot "

    /// <summary>
    /// Snapshot of quantity of the item when the count sheet was printed
    /// </summary>
    protected virtual decimal? SnapshotQty
    {
      get
      {
        return _SnapshotQty;
      }
      set
      {
        _SnapshotQty = value;
      }
    }
    #endregion

    #region " NnQtySnapshot "

    /// <summary>
    /// Snapshot of Quantity of the item when the count sheet was printed
    /// </summary>
    public decimal NnSnapshotQty
    {
      get
      {
        // A missing snapshot reads as 0 here, while StrSnapshotQty passes the null through to the
        // formatter. Callers that need to tell "not recorded" apart from zero should use the Str
        // form.
        return this.SnapshotQty ?? 0m;
      }
    }
    #endregion
    #region " StrSnapshotQty "

    /// <summary>
    /// Snapshot of Quantity of the item when the count sheet was printed
    /// </summary>
    public virtual string StrSnapshotQty
    {
      get
      {
        // The unit of measure is passed along with the value so that quantities print in the
        // item's unit.
        return StringUtil.GetUomQuantity(this.Uom, _SnapshotQty);
      }
    }

    #endregion
    #region " CountedQty "

    /// <summary>
    /// When Completed, this is the recorded QtyOnHand. Null for "blank" start
    /// </summary>
    protected virtual decimal? CountedQty
    {
      get
      {
        return _CountedQty;
      }
      set
      {
        _CountedQty = value;
      }
    }
    #endregion

    #region " NnCountedQty "

    /// <summary>
    /// When Completed, this is the Recorded Qty On Hand. Null for "blank" Start
    /// </summary>
    public decimal NnCountedQty
    {
      get
      {
        // A "blank" start with no count reads as 0, the same as a real count of zero.
        // StrCountedQty keeps the null.
        return this.CountedQty ?? 0m;
      }
    }
    #endregion
    #region " StrCountedQty "

    /// <summary>
    /// When Completed, this is the Recorded Qty On Hand. Null for "blank" Start
    /// </summary>
    public virtual string StrCountedQty
    {
      get
      {
        return StringUtil.GetUomQuantity(this.Uom, _CountedQty);
      }
    }

    #endregion
    #region " AdjustmentAmount "

    /// <summary>
    /// When Completed, this is the Recorded Adjustment that is made. Null for "blank" Start
    /// </summary>
    protected virtual decimal? Adjustment
    {
      get
      {
        return _Adjustment;
      }
      set
      {
        _Adjustment = value;
      }
    }
    #endregion

    #region " NnAdjustment "

    /// <summary>
    /// When Completed, this is the Recorded Adjustment that is made. Null for "blank" Start
    /// </summary>
    public decimal NnAdjustment
    {
      get
      {
        // A missing adjustment reads as 0 here, while StrAdjustment formats the raw nullable
        // value.
        return this.Adjustment ?? 0m;
      }
    }
    #endregion
    #region " StrAdjustmentText "

    /// <summary>
    /// When Completed, this is the Recorded Adjustment that is made. Null for "blank" Start
    /// </summary>
    public virtual string StrAdjustment
    {
      get
      {
        return StringUtil.GetUomQuantity(this.Uom, _Adjustment);
      }
    }

    #endregion
    #region " CountSheetNumber "

    /// <summary>
    /// Unique ID for the count sheet
    /// </summary>
    public virtual string CountSheetNumber
    {
      get
      {
        return _CountSheetNumber;
      }
      set
      {
        _CountSheetNumber = value;
      }
    }
    #endregion
    #region " Status "

    /// <summary>
    /// 1= Started, 2 = Completed. Will expand with 3= Approved, 4=Posted
    /// </summary>
    public virtual int Status
    {
      get
      {
        return _Status;
      }
      set
      {
        _Status = value;
      }
    }
    #endregion
    #region " CountedBy "

    /// <summary>
    /// user name of the person who completed the count sheet
    /// </summary>
    public virtual string CountedBy
    {
      get
      {
        return _CountedBy;
      }
      set
      {
        _CountedBy = value;
      }
    }
    #endregion
    #region " CompletedDate "

    /// <summary>
    /// The date and time the count sheet was completed. Null for "blank" start
    /// </summary>
    protected virtual SmartDate? CompletedDate
    {
      get
      {
        return _CompletedDate;
      }
      set
      {
        _CompletedDate = value;
      }
    }
    #endregion

    #region " StrCompletedDate "

    /// <summary>
    /// The date and time the count sheet was completed. Null for "blank" start
    /// </summary>
    public virtual string StrCompletedDate
    {
      get
      {
        return StringUtil.GetFormattedDate(_CompletedDate);
      }
    }

    #endregion
    #region " StartedDate "

    /// <summary>
    /// When Count was Started.
    /// </summary>
    public virtual SmartDate StartedDate
    {
      get
      {
        return _StartedDate;
      }
      set
      {
        _StartedDate = value;
      }
    }
    #endregion

    #region " StrStartedDate "

    /// <summary>
    /// When Count was Started.
    /// </summary>
    public virtual string StrStartedDate
    {
      get
      {
        return StringUtil.GetFormattedDate(_StartedDate);
      }
    }

    #endregion
    #region " CuHAdjustmentLoss "

    /// <summary>
    /// Cost (Unit) at Hand of Adjustment, this only contains losses.
    /// </summary>
    protected virtual decimal? CuHAdjustmentLoss
    {
      get
      {
        return _CuHAdjustmentLoss;
      }
      set
      {
        _CuHAdjustmentLoss = value;
      }
    }
    #endregion

    #region " NnCuHAdjustmentLoss "

    /// <summary>
    /// Cost (Unit) at Hand of Adjustment, this only contains losses.
    /// </summary>
    public decimal NnCuHAdjustmentLoss
    {
      get
      {
        // A missing loss reads as 0, so totals can sum these values without null checks.
        return this.CuHAdjustmentLoss ?? 0m;
      }
    }
    #endregion
    #region " StrCUHAdjustmentLoss "

    /// <summary>
    /// Cost (Unit) at Hand of Adjustment, this only contains losses.
    /// </summary>
    public virtual string StrCuHAdjustmentLoss
    {
      get
      {
        // This is formatted as a rounded currency figure, not as a quantity in the item's unit.
        return StringUtil.GetCurrencyFigureAndRound(this._CuHAdjustmentLoss);
      }
    }

    #endregion
    #region " ProductCustom1 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom1
    {
      get
      {
        return _ProductCustom1;
      }
      set
      {
        _ProductCustom1 = value;
      }
    }
    #endregion
    #region " ProductCustom2 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom2
    {
      get
      {
        return _ProductCustom2;
      }
      set
      {
        _ProductCustom2 = value;
      }
    }
    #endregion
    #region " ProductCustom3 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom3
    {
      get
      {
        return _ProductCustom3;
      }
      set
      {
        _ProductCustom3 = value;
      }
    }
    #endregion
    #region " ProductCustom4 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom4
    {
      get
      {
        return _ProductCustom4;
      }
      set
      {
        _ProductCustom4 = value;
      }
    }
    #endregion
    #region " ProductCustom5 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom5
    {
      get
      {
        return _ProductCustom5;
      }
      set
      {
        _ProductCustom5 = value;
      }
    }
    #endregion
    #region " ProductCustom6 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom6
    {
      get
      {
        return _ProductCustom6;
      }
      set
      {
        _ProductCustom6 = value;
      }
    }
    #endregion
    #region " ProductCustom7 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom7
    {
      get
      {
        return _ProductCustom7;
      }
      set
      {
        _ProductCustom7 = value;
      }
    }
    #endregion
    #region " ProductCustom8 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom8
    {
      get
      {
        return _ProductCustom8;
      }
      set
      {
        _ProductCustom8 = value;
      }
    }
    #endregion
    #region " ProductCustom9 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom9
    {
      get
      {
        return _ProductCustom9;
      }
      set
      {
        _ProductCustom9 = value;
      }
    }
    #endregion
    #region " ProductCustom10 "

    /// <summary>
    /// Maps to the custom field of Product with the same name
    /// </summary>
    public virtual string ProductCustom10
    {
      get
      {
        return _ProductCustom10;
      }
      set
      {
        _ProductCustom10 = value;
      }
    }
    #endregion
    #region " ItemName (s) "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual string ItemName
    {
      get
      {
        return _ItemName;
      }

      set
      {
        _ItemName = value;
      }
    }

    #endregion
    #region " UOM "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual string Uom
    {
      get
      {
        return _Uom;
      }

      set
      {
        _Uom = value;
      }
    }

    #endregion
    #region " ItemDescription "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual string ItemDescription
    {
      get
      {
        return _ItemDescription;
      }

      set
      {
        _ItemDescription = value;
      }
    }

    #endregion
    #region " Location "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual string Location
    {
      get
      {
        return _Location;
      }

      set
      {
        _Location = value;
      }
    }

    #endregion
    #region " Sublocation "

    /// <summary>
    /// No description available
    /// </summary>
    public virtual string Sublocation
    {
      get
      {
        return _Sublocation;
      }

      set
      {
        _Sublocation = value;
      }
    }

    #endregion
    #endregion " ReadOnly attributes "

    #region " CustomBusinessRules "

    /// <summary>
    /// Returns a copy of all broken rules of this object
    /// </summary>
    /// <returns>the broken rules</returns>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      List<BrokenRule> result = new List<BrokenRule>();
      // The rules are copied into a new list, so changes the caller makes to the result do not
      // touch the object's rule collection.
      foreach (BrokenRule rule in this.BrokenRulesCollection)
      {
        result.Add(rule);
      }
      return result;
    }

    /// <summary>
    /// Adds the business rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
      // Subclasses add rules through DoAddCustomBusinessRules rather than by overriding this
      // method.
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// You should override this and AddCustomBusinessRules() rather than the main AddBusinessRules()
    /// </summary>
    protected virtual void DoAddCustomBusinessRules()
    {
    }

    /// <summary>  
    /// Created for consistency with other GenModule.GenReportData object
    /// </summary>  
    /// <returns>True always</returns>  
    public bool NoNeedForSaving()
    {
      // This always throws through ApplicationFlowException before the return is reached.
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }

    #endregion

    #region "Authorization Rules"

    /// <summary>
    /// Adds the authorization rules.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Returns a value indicating whether the current user is allowed to add objects of this type
    /// </summary>
    /// <returns>True if user is allowed to add objects of this type, false otherwise</returns>
    public virtual bool CanAddObject()
    {
      return true;
    }

    /// <summary>
    /// Returns a value indicating whether the current user is allowed to get objects of this type
    /// </summary>
    /// <returns>True if user is allowed to get objects of this type, false otherwise</returns>
    public virtual bool CanGetObject()
    {
      return true;
    }

    /// <summary>
    /// Returns a value indicating whether the current user is allowed to delete objects of this type
    /// </summary>
    /// <returns>True if user is allowed to delete objects of this type, false otherwise</returns>
    public virtual bool CanDeleteObject()
    {
      //Assume right, unless proven wrong
      bool result = true;
      return result;
    }

    /// <summary>
    /// Returns a value indicating whether the current user is allowed to edit objects of this type
    /// </summary>
    /// <returns>True if user is allowed to edit objects of this type, false otherwise</returns>
    public virtual bool CanEditObject()
    {
      //Assume right, unless proven wrong
      bool result = true;
      return result;
    }
    #endregion

    #region " Id"
    /// <summary>
    /// No description available
    /// </summary>
    protected override object GetIdValue()
    {
      // Identity comes from the per-instance negative id set in the constructor, not from any
      // field read from the data reader. Two rows with equal values stay distinct objects.
      return _myId;
    }
    #endregion

    #region " CloneFrom "


    /// <summary>
    /// Clones from source.
    /// </summary>
    public void CloneFrom(ReportCountSheets source)
    {
      //Don't touch myprimary key (id)

      _ItemName = source._ItemName;
      _Uom = source._Uom;
      _ItemDescription = source._ItemDescription;
      _CategoryId = source._CategoryId;
      _Location = source._Location;
      _Sublocation = source._Sublocation;
      _SnapshotQty = source._SnapshotQty;
      _CountedQty = source._CountedQty;
      _Adjustment = source._Adjustment;
      _CountSheetNumber = source._CountSheetNumber;
      _Status = source._Status;
      _CountedBy = source._CountedBy;
      _CompletedDate = source._CompletedDate;
      _StartedDate = source._StartedDate;
      _CuHAdjustmentLoss = source._CuHAdjustmentLoss;
      _ProductCustom1 = source._ProductCustom1;
      _ProductCustom2 = source._ProductCustom2;
      _ProductCustom3 = source._ProductCustom3;
      _ProductCustom4 = source._ProductCustom4;
      _ProductCustom5 = source._ProductCustom5;
      _ProductCustom6 = source._ProductCustom6;
      _ProductCustom7 = source._ProductCustom7;
      _ProductCustom8 = source._ProductCustom8;
      _ProductCustom9 = source._ProductCustom9;
      _ProductCustom10 = source._ProductCustom10;

      // Copying fields directly bypasses the property setters, so the object is marked dirty
      // explicitly. The id is left unchanged, so the copy keeps its own identity.
      MarkDirty();
    }
    #endregion

    #region "Constructors "

    /// <summary>
    /// Initialize 
    /// </summary>
    protected GenReportCountSheets()
    {
      SetNewId();
      // Every instance is marked as a child here, in both constructors.
      MarkAsChild();
      SetStaticDefaultValues();
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// Initialize with data from DataReader
    /// </summary>
    protected GenReportCountSheets(NullableDataReader dr)
    {
      // The id is assigned first, before any data is loaded or rules are checked. GetIdValue
      // therefore returns a usable value for everything that follows.
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      // Fetch runs after SetStaticDefaultValues, so values read from the reader overwrite any
      // defaults a subclass sets there.
      Fetch(dr);
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// Computed variables set here
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
    }

    /// <summary>
    /// We map GenModule.GenReportCountSheets.ReportCountSheets to a specific object, which will hold the error parser
    /// </summary>
    /// <returns>the parser</returns>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    #endregion " Constructors "

    #region "DataPortal Methods"
    // Example: No data to retrieve, so we mark the method with the
    // RunLocal attribute to override the default of running on the 
    // server.
    [RunLocal()]
    protected override void DataPortal_Create()
    {
      // Creation runs locally with no data to fetch. Defaults are applied before the first rule
      // check.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Do any work to set default values, called before object is displayed
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }

    /// <summary>
    /// This is called in the DataPortal_Fetch process. You get a datareader in dr that you simply pass to Fetch(). Be sure to do MarkOld() at the end
    /// This is the <i>only</i> time you will ever do a MarkOld() explicitly!
    /// </summary>
    /// <param name="dr">the datareader</param>
    protected virtual void Fetch(NullableDataReader dr)
    {
      _ItemName = dr.GetString("ItemName");
      _Uom = dr.GetString("Uom");
      _ItemDescription = dr.GetString("ItemDescription");
      _CategoryId = dr.GetInt32("CategoryId");
      _Location = dr.GetString("Location");
      _Sublocation = dr.GetString("Sublocation");
      _SnapshotQty = dr.GetNullableDecimal("SnapshotQty");
      _CountedQty = dr.GetNullableDecimal("CountedQty");
      _Adjustment = dr.GetNullableDecimal("Adjustment");
      _CountSheetNumber = dr.GetString("CountSheetNumber");
      _Status = dr.GetInt32("Status");
      _CountedBy = dr.GetString("CountedBy");
      // The value is always wrapped in a SmartDate, so the nullable field is never null after a
      // fetch. Whether an empty reader value becomes an empty date depends on how
      // NullableDataReader and SmartDate treat it.
      _CompletedDate = new SmartDate(dr.GetDateTime("CompletedDate"));
      _StartedDate = new SmartDate(dr.GetDateTime("StartedDate"));
      _CuHAdjustmentLoss = dr.GetNullableDecimal("CuHAdjustmentLoss");
      _ProductCustom1 = dr.GetString("ProductCustom1");
      _ProductCustom2 = dr.GetString("ProductCustom2");
      _ProductCustom3 = dr.GetString("ProductCustom3");
      _ProductCustom4 = dr.GetString("ProductCustom4");
      _ProductCustom5 = dr.GetString("ProductCustom5");
      _ProductCustom6 = dr.GetString("ProductCustom6");
      _ProductCustom7 = dr.GetString("ProductCustom7");
      _ProductCustom8 = dr.GetString("ProductCustom8");
      _ProductCustom9 = dr.GetString("ProductCustom9");
      _ProductCustom10 = dr.GetString("ProductCustom10");

      // Fetched rows are marked old so they count as existing data rather than new objects.
      // Validation then runs again on the loaded values.
      MarkOld();
      ValidationRules.CheckRules();
    }
    #endregion "DataPortal Methods"
  }
}
