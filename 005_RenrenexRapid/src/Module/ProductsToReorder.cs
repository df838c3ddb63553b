/*
 * Models products suggested for reordering: each row carries a product id, a reorder point and
 * quantity, the last vendor, and on-hand, on-order and reserved quantities. A nested command runs
 * the _INV_ReorderStock_GetItemsSuggested stored procedure without parameters and builds a
 * ProductsToReorderList from its result set. Item name and description are not stored; each read
 * looks them up in ItemCacheListManager by ProdId, which is why the ProdId setter announces them
 * as changed too. Items are CSLA children with a negative id from a class-wide counter, validated
 * on construction and fetch, and again through PropertyHasChanged.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module {
   /// <summary>
   /// Child business object for one suggested reorder line; identity, rules and defaults are set up
   /// in the constructors below.
   /// </summary>
   [Serializable()]
   public class GenProductsToReorder : RenrenexBusinessBase<ProductsToReorder>, IRenrenexBusinessBase, IObjectWithItem {

      #region Attributes

      /// <summary>
      /// 1 = ProdId, Required
      /// </summary>
      protected int _ProdId;
      public virtual int ProdId {
         get { return _ProdId; }
         set {
            // A ProdId change also raises change notices for ItemName and ItemDescription, because
            // both are derived from ProdId and have no setters of their own.
            if (_ProdId != value) {
               _ProdId = value;
               PropertyHasChanged("ProdId");
               PropertyHasChanged("ItemName");
               PropertyHasChanged("ItemDescription");
            }
         }
      }

      /// <summary>
      /// Reorder point
      /// </summary>
      protected decimal? _ReorderPoint;
      public virtual decimal? ReorderPoint {
         get { return _ReorderPoint; }
         set {
            // With nullable values, null to a value, a value to null and one value to another all
            // count as changes; null to null does not.
            if (_ReorderPoint != value) {
               _ReorderPoint = value;
               PropertyHasChanged("ReorderPoint");
            }
         }
      }

      /// <summary>
      /// Reorder quantity
      /// </summary>
      protected decimal? _ReorderQuantity;
      public virtual decimal? ReorderQuantity {
         get { return _ReorderQuantity; }
         set {
            if (_ReorderQuantity != value) {
               _ReorderQuantity = value;
               PropertyHasChanged("ReorderQuantity");
            }
         }
      }

      /// <summary>
      /// Last Purchase - Vendor Id
      /// </summary>
      protected int? _LastVendorId;
      /// <summary>
      /// Same compare-then-notify pattern as the other setters; a null vendor id is kept as null.
      /// </summary>
      public virtual int? LastVendorId {
         get { return _LastVendorId; }
         set {
            if (_LastVendorId != value) {
               _LastVendorId = value;
               PropertyHasChanged("LastVendorId");
            }
         }
      }

      protected decimal _QuantityOnHand;
      public virtual decimal QuantityOnHand {
         get { return _QuantityOnHand; }
         set {
            if (_QuantityOnHand != value) {
               _QuantityOnHand = value;
               PropertyHasChanged("QuantityOnHand");
            }
         }
      }

      protected decimal _QuantityOnOrder;
      public virtual decimal QuantityOnOrder {
         get {
            return _QuantityOnOrder;
         }
         set {
            if (_QuantityOnOrder != value) {
               _QuantityOnOrder = value;
               PropertyHasChanged("QuantityOnOrder");
            }
         }
      }

      protected decimal _QuantityReserved;
      public virtual decimal QuantityReserved {
         get { return _QuantityReserved; }
         set {
            if (_QuantityReserved != value) {
               _QuantityReserved = value;
               PropertyHasChanged("QuantityReserved");
            }
         }
      }
      #endregion

      #region Custom Properties and Methods

      public string ItemName {
         // Read through the shared ItemCacheListManager instance on every access; this object
         // keeps no copy of the name.
         get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
      }
      public virtual string ItemDescription {
         get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
      }
      /// <summary>
      /// Copies the broken rules into a new List, giving the caller a snapshot that later rule
      /// checks do not alter.
      /// </summary>
      public virtual List<BrokenRule> GetFullBrokenRules() {
         List<BrokenRule> brs = new List<BrokenRule>();
         foreach (BrokenRule br in BrokenRulesCollection) {
            brs.Add(br);
         }
         return brs;
      }

      protected override void AddBusinessRules() {
         // Each of the five decimal quantities gets the DecimalPrecision rule with 18 and 4 as
         // arguments, nullable ones included.
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "ReorderPoint", 18, 4));
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "ReorderQuantity", 18, 4));
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "QuantityOnHand", 18, 4));
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "QuantityOnOrder", 18, 4));
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "QuantityReserved", 18, 4));
         // ProdId carries two separate rules, ItemRequired and ProdIdRequired, both keyed to the
         // ProdId property.
         ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.ItemRequired, new Csla.Validation.RuleArgs("ProdId"));
         ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.ProdIdRequired, new Csla.Validation.RuleArgs("ProdId"));
         // Runs after the built-in rules so subclasses can add their own.
         DoAddCustomBusinessRules();
      }
      protected virtual void DoAddCustomBusinessRules() {
      }
      #region Some methods for some members used below

      public bool NoNeedForSaving() {
         // A child line does not decide whether saving is needed, so this reports an
         // application-flow error; the return below matters only if that call comes back.
         ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
         return true;
      }
      #endregion
      #endregion

      #region AuthorizationRules

      protected override void AddAuthorizationRules() {
      }
      #endregion

      #region Security Related Methods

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

      #endregion

      /// <summary>
      /// The identity given to CSLA is the per-instance negative id from SetNewId, not ProdId, so
      /// two lines for the same product keep separate identities.
      /// </summary>
      protected override object GetIdValue() {
         return _myId;
      }


      #region Clone
      public void CloneFrom(ProductsToReorder source) {
         // Fields are copied directly, bypassing the setters and their notifications, and _myId is
         // not copied, so the target keeps its own id; MarkDirty then flags it as changed.
         _ProdId = source._ProdId;
         _ReorderPoint = source._ReorderPoint;
         _ReorderQuantity = source._ReorderQuantity;
         _LastVendorId = source._LastVendorId;
         _QuantityOnHand = source._QuantityOnHand;
         _QuantityOnOrder = source._QuantityOnOrder;
         _QuantityReserved = source._QuantityReserved;
         MarkDirty();
      }
      #endregion
      #region Object Id

      private int _myId;
      /// <summary>
      /// Static, so one counter serves every instance of this class and its subclasses; it starts
      /// at -1 and counts downward.
      /// </summary>
      private static int _lastId = -1;
      private static object _lastLockObject = new Object();

      /// <summary>
      /// Calculates and sets a new id, which will always be a negative number, so that it can not conflict with ids from the database for instance.
      /// </summary>
      /// <returns>The new Id.</returns>
      private int SetNewId() {
         //lock ensures threads wait their turn
         using (TimedLock.Lock(_lastLockObject)) {
            // Post-decrement hands out the current value and moves the counter one lower: the
            // first line gets -1, the second -2. When the value handed out would be int.MinValue,
            // -1 is used and the counter starts again at -1.
            int newId = _lastId--;
            if (newId == int.MinValue) {
               newId = -1;
               _lastId = -1;
            }
            _myId = newId;
            return _myId;
         }
      }
      #endregion
      #region Construct, Create

      /// <summary>
      /// The id is set first and the line marked as a child, then static defaults apply, and rules
      /// are checked last so broken rules reflect the starting values.
      /// </summary>
      protected GenProductsToReorder() {
         SetNewId();
         MarkAsChild();
         SetStaticDefaultValues();
         ValidationRules.CheckRules();
      }

      protected GenProductsToReorder(NullableDataReader dr) {
         SetNewId();
         MarkAsChild();
         SetStaticDefaultValues();
         // Fetch already checks the rules after loading the row; they are checked once more here.
         Fetch(dr);
         ValidationRules.CheckRules();
      }

      protected virtual void SetStaticDefaultValues() {
      }
      protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser() {
         return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
      }

      /// <summary>
      /// RunLocal makes CSLA run this create in the calling process rather than through a remote
      /// data portal.
      /// </summary>
      [RunLocal]
      protected override void DataPortal_Create() {
         DoSetDefaultValues();
         ValidationRules.CheckRules();
      }
      public virtual void DoSetDefaultValues() {
      }

      protected virtual void Fetch(NullableDataReader dr) {
         // ReorderPoint, ReorderQuantity and LastVendorId are read as nullable; the other four
         // columns are read as plain values. Fields are set without the setters, and MarkOld then
         // marks the line as existing and not dirty.
         _ProdId = dr.GetInt32("ProdId");
         _ReorderPoint = dr.GetNullableDecimal("ReorderPoint");
         _ReorderQuantity = dr.GetNullableDecimal("ReorderQuantity");
         _LastVendorId = dr.GetNullableInt32("LastVendorId");
         _QuantityOnHand = dr.GetDecimal("QuantityOnHand");
         _QuantityOnOrder = dr.GetDecimal("QuantityOnOrder");
         _QuantityReserved = dr.GetDecimal("QuantityReserved");
         MarkOld();
         ValidationRules.CheckRules();
      }
      #endregion

      /// <summary>
      /// One logger per class, named after the ProductsToReorder type.
      /// </summary>
      [NonSerialized]
      protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ProductsToReorder));

   }
}


#region ProductsToReorderList
namespace Renrenex.Rapid.Module {
   [Serializable()]
   public class GenProductsToReorderList : Csla.BusinessListBase<ProductsToReorderList, ProductsToReorder> {

      /// <summary>
      /// Compares with == and returns a 1-based position, so the third element gives 3; null when
      /// the line is not in the list.
      /// </summary>
      public virtual int? GetLineNumber(ProductsToReorder item) {
         for (int i = 0; i < this.Count; i++) {
            if (item == this[i]) {
               return i + 1;
            }
         }
         return null;
      }
      #region AddNew
      public virtual void AddNewProductsToReorder() {
         // The child joins the list before DoSetDefaultValues runs, so defaults are applied to a
         // line that already belongs to the list.
         ProductsToReorder child = ProductsToReorder.NewProductsToReorder();
         Add(child);
         child.DoSetDefaultValues();
      }

      public ProductsToReorder AddNew() {
         ProductsToReorder child = ProductsToReorder.NewProductsToReorder();
         Add(child);
         child.DoSetDefaultValues();
         return child;
      }

      /// <summary>
      /// The hook used by the binding list's AddNew; it builds the child in the same order as the
      /// two public methods above.
      /// </summary>
      protected override object AddNewCore() {
         ProductsToReorder child = ProductsToReorder.NewProductsToReorder();
         Add(child);
         child.DoSetDefaultValues();
         return child;
      }

      #endregion
      /// <summary>
      /// AllowNew enables adding rows through AddNewCore; the list is marked as a child of some
      /// parent object.
      /// </summary>
      protected GenProductsToReorderList() {
         AllowNew = true;
         MarkAsChild();
      }
      #region Clone
      public virtual void CloneFrom(ProductsToReorderList source) {
         RaiseListChangedEvents = false;
         // The items are copied to a separate list first, because removing from this list while
         // enumerating it would break the enumeration.
         List<ProductsToReorder> remove = new List<ProductsToReorder>(this);
         foreach (ProductsToReorder Item in remove) Remove(Item);
         ProductsToReorder n_Item;
         foreach (ProductsToReorder Item in source) {
            // Each source line is copied into a fresh child, so the two lists share no objects and
            // each copy gets its own negative id.
            n_Item = ProductsToReorder.NewProductsToReorder();
            n_Item.CloneFrom(Item);
            Add(n_Item);
         }
         RaiseListChangedEvents = true;
      }
      #endregion

      internal virtual void Fetch(NullableDataReader dr) {
         // Change events are off while rows load and turned back on at the end; Clear drops
         // whatever the list held before.
         RaiseListChangedEvents = false;
         Clear();
         while (dr.Read()) Add(ProductsToReorder.GetProductsToReorder(dr));
         RaiseListChangedEvents = true;
      }

      #region Linq to List

      /// <summary>
      /// The new List holds the same item references, not copies.
      /// </summary>
      public virtual List<ProductsToReorder> ExportToList() {
         List<ProductsToReorder> ret = new List<ProductsToReorder>();
         foreach (ProductsToReorder item in this)
            ret.Add(item);
         return ret;
      }
      #endregion

      #region Get from stored procedure!


      [Serializable()]
      public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {

         internal ProductsToReorderList list;

         /// <summary>
         /// The procedure takes no inputs, so nothing is stored before execution.
         /// </summary>
         public GenGetFromStoredProcedureCommand() {
         }
         /// <summary>
         /// The stored procedure runs with whatever AddParameters supplies, which is nothing here.
         /// The list is built while the reader is open, and ExtractOutputParameters runs only after
         /// the reader is disposed, when SqlClient has filled any output values.
         /// </summary>
         protected override void DataPortal_ExecuteBody() {
            using (ConnectionManager cm = ConnectionManager.GetManager()) {
               SqlConnection cn = cm.Connection;
               using (SqlCommand cmd = cn.CreateCommand()) {
                  cmd.CommandType = CommandType.StoredProcedure;
                  cmd.CommandText = "_INV_ReorderStock_GetItemsSuggested";
                  AddParameters(cmd);
                  using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader())) {
                     list = ProductsToReorderList.GetProductsToReorderList(dr);
                  }
                  ExtractOutputParameters(cmd);
               }
            }
         }
         /// <summary>
         /// Override this one when sub-classing, you should, however call the base!
         /// </summary>
         protected virtual void AddParameters(SqlCommand cm) {
         }
         /// <summary>
         /// Empty here; an override can read output parameters, since it is called after the reader
         /// has been closed.
         /// </summary>
         public virtual void ExtractOutputParameters(SqlCommand cm) {
         }
      }
      #endregion

   }
}
#endregion
