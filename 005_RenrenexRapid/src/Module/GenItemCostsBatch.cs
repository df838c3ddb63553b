/*
 * Holds the stored costing values of one item as a CSLA child business object: product id, a
 * nullable costing-method code and three nullable costs. An instance is built either empty or from
 * one reader row. Both constructors first take a negative temporary id from a counter that all
 * instances share, then mark the object as a child, apply static defaults and run validation.
 * Setters report a change only when the value really differs. ItemName and ItemDescription are not
 * stored but read from the item cache by ProdId. CloneFrom copies the stored fields from another
 * instance and leaves the copy dirty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
   /// <summary>
   /// Item
   /// </summary>
    [Serializable()]
   public class GenItemCostsBatch : RenrenexBusinessBase<ItemCostsBatch>, IRenrenexBusinessBase, IObjectWithItem
   {
      [NonSerialized]
      protected static readonly ILog log = LogManager.GetLogger(typeof(ItemCostsBatch));
      protected int _ProdId;
      protected Nullable<Int32> _CostingMethod;
      protected Nullable<Decimal> _ManualCost;
      protected Nullable<Decimal> _LastPurchaseCost;
      protected Nullable<Decimal> _AverageCost;

      #region Business Properties and Methods

      #region ProdId
      public virtual Int32 ProdId
      {
          get
          {
              return _ProdId;
          }
          set
          {
              // Only a different value counts as a change; ItemName and ItemDescription are
              // announced too, because both are looked up by ProdId and so change with it.
              if ((_ProdId != value))
              {
                  _ProdId = value;
                  PropertyHasChanged("ProdId");
                  PropertyHasChanged("ItemName");
                  PropertyHasChanged("ItemDescription");
              }
          }
      }
      #endregion

      #region CostingMethod
      public virtual Nullable<Int32> CostingMethod
      {
          get
          {
              return _CostingMethod;
          }
          set
          {
              // Lifted nullable comparison: null to null is no change, while null to 5 or 5 to
              // null is one.
              if (_CostingMethod != value)
              {
                  _CostingMethod = value;
                  PropertyHasChanged("CostingMethod");
              }
          }
      }
      #endregion

      #region ManualCost
      public virtual Nullable<Decimal> ManualCost
      {
          get
          {
              return _ManualCost;
          }
          set
          {
              if (_ManualCost != value)
              {
                  _ManualCost = value;
                  PropertyHasChanged("ManualCost");
              }
          }
      }
      #endregion

      #region LastPurchaseCost
      public virtual Nullable<Decimal> LastPurchaseCost
      {
          get
          {
              return _LastPurchaseCost;
          }
          set
          {
              if (_LastPurchaseCost != value)
              {
                  _LastPurchaseCost = value;
                  PropertyHasChanged("LastPurchaseCost");
              }
          }
      }
      #endregion

      #region AverageCost
      public virtual Nullable<Decimal> AverageCost
      {
          get
          {
              return _AverageCost;
          }
          set
          {
              if (_AverageCost != value)
              {
                  _AverageCost = value;
                  PropertyHasChanged("AverageCost");
              }
          }
      }
      #endregion
      public string ItemName
      {
          // Read from the item cache on every access, so it is never stored, fetched or copied by
          // CloneFrom.
          get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
      }

      public virtual string ItemDescription
      {
          get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
      }

      public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
      {
         // Returns a new list holding the current broken rules, so adding to or removing from it
         // leaves the object's own collection untouched.
         List<Csla.Validation.BrokenRule> a = new List<Csla.Validation.BrokenRule>();
         foreach (Csla.Validation.BrokenRule i in this.BrokenRulesCollection)
         {
             a.Add(i);
         }
         return a;
      }
      #endregion

     #region Validation Rules

       protected override void AddBusinessRules()
       {
           // Each of the three cost fields gets the same DecimalPrecision arguments; CostingMethod
           // gets no rule at all.
           this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
            new CommonValidationRules.DecimalPrecisionArgs("ManualCost", 22, 8));

           this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
            new CommonValidationRules.DecimalPrecisionArgs("LastPurchaseCost", 22, 8));

           this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
            new CommonValidationRules.DecimalPrecisionArgs("AverageCost", 22, 8));



            // Two separate rules are attached to ProdId, so a broken entry for it can come from
            // either one.
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");


            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");



            // Runs after the built-in rules, so an override adds its rules on top of them rather
            // than in place of them.
            DoAddCustomBusinessRules();
       }

       protected virtual void DoAddCustomBusinessRules()
       {
           //Do Nothing, override it to add validation rules
       }
       #endregion


     #region Methods for Unsaved Object
      public bool NoNeedForSaving()
      {
          ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
          return true;
      }

      #endregion

      #region Authorization Rules

     protected override void AddAuthorizationRules()
      {
      }
      #endregion

      #region Factory Methods

      /// <summary>
      /// All four checks allow the action; each is virtual, so a subclass can narrow it.
      /// </summary>
      public virtual Boolean CanAddObject()
      {
         return true;
      }
      public virtual Boolean CanGetObject()
      {
         return true;
      }
      public virtual Boolean CanDeleteObject()
      {
         Boolean result = true;
         return result;
      }

      public virtual Boolean CanEditObject()
      {
         Boolean result = true;
         return result;
      }
     #endregion

     #region CUD Operations

      #region CloneFrom


      public void CloneFrom( ItemCostsBatch source)
      {

          // Fields are written directly, so no setter fires and no per-property change is raised;
          // MarkDirty flags the object once at the end. This object keeps its own temporary id,
          // and validation rules are not rerun here.
          _ProdId = source._ProdId;
          _CostingMethod = source._CostingMethod;
          _ManualCost = source._ManualCost;
          _LastPurchaseCost = source._LastPurchaseCost;
          _AverageCost = source._AverageCost;
          this.MarkDirty();
      }

     #endregion

      #endregion

      #region Common Routines

       /// <summary>
       /// temp id of the BO
       /// </summary>
       protected override object GetIdValue()
       {
           // The id given to CSLA is the temporary one, not ProdId, so two rows with the same
           // ProdId still count as different objects.
           return _myId;
       }

       /// <summary>
       /// Static, so one counter serves every instance of this class and its subclasses in the
       /// process.
       /// </summary>
       static int _lastId = -1;
       static object _lastLockObject = new object();
       int _myId = -1;
       /// <summary>
       /// return new temp id for BO
       /// </summary>
       /// <returns></returns>
       private int SetNewId()
       {
           int id;
           // The read, decrement and wrap check all happen under one lock, so two objects built at
           // the same time cannot get the same value.
           using (TimedLock lck = TimedLock.Lock(_lastLockObject))
           {
               // Ids go -1, -2, -3 and so on; when the value handed out would be int.MinValue, -1
               // is handed out instead and the counter restarts at -1, so ids stay negative.
               id = _lastId--;
               if (id == int.MinValue)
               {
                   id = -1;
                   _lastId = -1;
               }
               _myId = id;
           }
           return _myId;
       }

      #endregion

      #region Constructor

      /// <summary>
      /// Order matters: the id comes first, and static defaults are set before CheckRules so that
      /// the first broken-rule list reflects them.
      /// </summary>
      protected GenItemCostsBatch()
		{
         SetNewId();
			// Use factory methods and do not use direct creation.
		   MarkAsChild();
         SetStaticDefaultValues();
         //Initial Check
         ValidationRules.CheckRules();
		}

      protected GenItemCostsBatch(NullableDataReader dr)
		{
         SetNewId();
			// Use factory methods and do not use direct creation.
		   MarkAsChild();
         SetStaticDefaultValues();
         // Fetch already marks the object old and checks its rules; the constructor then checks
         // them a second time on the same loaded values.
         Fetch(dr);
         //Initial Check
         ValidationRules.CheckRules();
		}
      #endregion

      #region Static Default Fields
      /// <summary>
       /// Set default values for created BO
       /// </summary>
       protected virtual void SetStaticDefaultValues()
       {

       }
      #endregion

      #region DataPortal Hooks
      protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
       {
           return SqlErrorParser.PublicInstance;
       }


      /// <summary>
      /// RunLocal keeps creation on the calling side; defaults are applied and the rules are
      /// checked again so broken rules match those defaults.
      /// </summary>
      [RunLocal]
      protected override void DataPortal_Create()
      {
       
          DoSetDefaultValues();
          ValidationRules.CheckRules();
      }

      /// <summary>
      /// Public and empty here; the list classes call it right after adding a new child.
      /// </summary>
      public virtual void DoSetDefaultValues()
      {
        
      }


      protected virtual void Fetch(NullableDataReader dr)
      {
         
            // ProdId is read as a plain int, while the other four columns may come back as null.
            _ProdId = dr.GetInt32("ProdId");
            _CostingMethod = dr.GetNullableInt32("CostingMethod");
            _ManualCost = dr.GetNullableDecimal("ManualCost");
            _LastPurchaseCost = dr.GetNullableDecimal("LastPurchaseCost");
            _AverageCost = dr.GetNullableDecimal("AverageCost");

         // MarkOld marks the object as an existing record, so loading it does not leave it flagged
         // as new.
         MarkOld();
         ValidationRules.CheckRules();
      }
      #endregion



   }
}
