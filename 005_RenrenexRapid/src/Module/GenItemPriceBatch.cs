/*
 * Holds one item's unit price as a CSLA child business object, made up of a product id and a
 * nullable price. An instance starts either empty or from a single reader row. In both cases it
 * first takes a negative temporary id from a static counter, then marks itself a child, sets
 * static defaults and checks its rules. Changing ProdId also announces ItemName and
 * ItemDescription, which are looked up from the item cache on each read. CloneFrom copies both
 * stored fields from another instance and leaves the copy dirty.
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
   public class GenItemPriceBatch : RenrenexBusinessBase<ItemPriceBatch>, IRenrenexBusinessBase, IObjectWithItem
   {
      [NonSerialized]
      protected static readonly ILog log = LogManager.GetLogger(typeof(ItemPriceBatch));
      protected int _ProdId;
      protected Nullable<Decimal> _UnitPrice;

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
              // A write of the same value does nothing; a new ProdId also refreshes the two names
              // that depend on it.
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

      #region UnitPrice
      public virtual Nullable<Decimal> UnitPrice
      {
          get
          {
              return _UnitPrice;
          }
          set
          {
              // Nullable comparison, so going from null to a value, or from a value to null,
              // counts as a change.
              if (_UnitPrice != value)
              {
                  _UnitPrice = value;
                  PropertyHasChanged("UnitPrice");
              }
          }
      }
      #endregion
      public string ItemName
      {
          // Looked up each time from the item cache rather than held in a field.
          get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
      }

      public virtual string ItemDescription
      {
          get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
      }

      public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
      {
         // The caller gets its own list, so changing it does not alter the object's broken-rule
         // collection.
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
           // UnitPrice is the only field with a precision rule; its arguments differ from those
           // used for the cost fields.
           this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
            new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));



            ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");


            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");



            // Subclass rules are added after the ProdId rules, never in place of them.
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
      /// Every permission check returns true unless a subclass overrides it.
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


      public void CloneFrom( ItemPriceBatch source)
      {

          // Backing fields are set directly, so no setter or change event runs; the object keeps
          // its own temporary id and becomes dirty.
          _ProdId = source._ProdId;
          _UnitPrice = source._UnitPrice;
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
           // CSLA identity is this temporary id rather than ProdId.
           return _myId;
       }

       /// <summary>
       /// This counter belongs to this class alone, apart from the one used for cost rows.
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
           // Under the lock, concurrent constructors each get a distinct value.
           using (TimedLock lck = TimedLock.Lock(_lastLockObject))
           {
               // First call -1, next -2; if the value given would reach int.MinValue, -1 is given
               // instead and the count starts over.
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
      /// Defaults are set before the first rule check, so the broken rules reflect them.
      /// </summary>
      protected GenItemPriceBatch()
		{
         SetNewId();
			// Use factory methods and do not use direct creation.
		   MarkAsChild();
         SetStaticDefaultValues();
         //Initial Check
         ValidationRules.CheckRules();
		}

      protected GenItemPriceBatch(NullableDataReader dr)
		{
         SetNewId();
			// Use factory methods and do not use direct creation.
		   MarkAsChild();
         SetStaticDefaultValues();
         // Fetch loads the row, marks the object old and checks rules; the rules are then checked
         // again here.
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
      /// Runs without a trip to a remote portal; defaults are applied, then the rules are checked
      /// against them.
      /// </summary>
      [RunLocal]
      protected override void DataPortal_Create()
      {
       
          DoSetDefaultValues();
          ValidationRules.CheckRules();
      }

      /// <summary>
      /// The list classes call this right after adding a new child.
      /// </summary>
      public virtual void DoSetDefaultValues()
      {
        
      }


      protected virtual void Fetch(NullableDataReader dr)
      {
         
            // ProdId is required as a plain int; UnitPrice may be null.
            _ProdId = dr.GetInt32("ProdId");
            _UnitPrice = dr.GetNullableDecimal("UnitPrice");

         // Marks the loaded object as an existing record rather than a new one.
         MarkOld();
         ValidationRules.CheckRules();
      }
      #endregion



   }
}
