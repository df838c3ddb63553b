/*
 * Models the stock held in one sublocation and its quantity, and a list of such rows that a nested
 * command fills from the _INV_GetItemSublocations stored procedure. The command sends the product
 * and location ids, builds an ItemSublocationList from the result set, and then reads a default
 * sublocation returned as an output value. Each item is a CSLA child whose identity is a negative
 * number taken from a class-wide counter under a lock. Its rules run on construction and on fetch,
 * and again through PropertyHasChanged when a value changes.
 */
using System;
using Csla;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module {
   /// <summary>
   /// Child business object holding one sublocation name and quantity; identity, rules and defaults
   /// are set up in the constructors below.
   /// </summary>
   [Serializable()]
   public class GenItemSublocation : RenrenexBusinessBase<ItemSublocation>, IRenrenexBusinessBase, IObjectWithBasicQuantity {

      #region Attributes

      protected string _Sublocation = String.Empty;
      public virtual string Sublocation {
         get { return _Sublocation; }
         set {
            // A null assignment is stored as an empty string, so this setter never leaves the
            // field null; Fetch writes the field directly instead.
            if (value == null) value = string.Empty;
            // Only a real change calls PropertyHasChanged, so assigning the current value again
            // leaves dirty state and change events untouched.
            if (_Sublocation != value) {
               _Sublocation = value;
               PropertyHasChanged("Sublocation");
            }
         }
      }

      protected decimal _Quantity;
      public virtual decimal Quantity {
         get { return _Quantity; }
         set {
            if (_Quantity != value) {
               _Quantity = value;
               PropertyHasChanged("Quantity");
            }
         }
      }
      #endregion

      #region Custom Properties and Methods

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
         // Quantity gets the DecimalPrecision rule with 18 and 4 as arguments; subclasses add
         // rules in DoAddCustomBusinessRules, which runs after it.
         ValidationRules.AddRule(
           Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision,
           new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs(
              "Quantity", 18, 4));
         DoAddCustomBusinessRules();
      }
      protected virtual void DoAddCustomBusinessRules() {
      }
      #region Some methods for some members used below

      public bool NoNeedForSaving() {
         // A child item does not decide whether saving is needed, so this reports an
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
      /// The identity given to CSLA is the per-instance negative id from SetNewId, not Sublocation
      /// or Quantity.
      /// </summary>
      protected override object GetIdValue() {
         return _myId;
      }


      #region Clone
      public void CloneFrom(ItemSublocation source) {
         // Fields are copied directly, bypassing the setters and their notifications, and _myId is
         // not copied, so the target keeps its own id; MarkDirty then flags it as changed.
         _Sublocation = source._Sublocation;
         _Quantity = source._Quantity;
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
         // Post-decrement hands out the current value and moves the counter one lower: the first
         // item gets -1, the second -2. When the value handed out would be int.MinValue, -1 is
         // used and the counter starts again at -1.
         using (TimedLock.Lock(_lastLockObject)) {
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
      /// The id is set first and the item marked as a child, then static defaults apply, and rules
      /// are checked last so broken rules reflect the starting values.
      /// </summary>
      protected GenItemSublocation() {
         SetNewId();
         MarkAsChild();
         SetStaticDefaultValues();
         ValidationRules.CheckRules();
      }

      protected GenItemSublocation(NullableDataReader dr) {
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
         // Fields are set without the setters, so loading raises no change events; MarkOld then
         // marks the item as existing and not dirty.
         _Sublocation = dr.GetString("Sublocation");
         _Quantity = dr.GetDecimal("Quantity");
         MarkOld();
         ValidationRules.CheckRules();
      }
      #endregion
      [NonSerialized]
      protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ItemSublocation));
   }
}

#region ItemSublocationList
namespace Renrenex.Rapid.Module {
   [Serializable()]
   public class GenItemSublocationList : Csla.BusinessListBase<ItemSublocationList, ItemSublocation> {

      /// <summary>
      /// Compares with == and returns a 1-based position, so the third element gives 3; null when
      /// the item is not in the list.
      /// </summary>
      public virtual int? GetLineNumber(ItemSublocation item) {
         for (int i = 0; i < this.Count; i++) {
            if (item == this[i]) {
               return i + 1;
            }
         }
         return null;
      }
      #region AddNew
      public virtual void AddNewItemSublocation() {
         // The child joins the list before DoSetDefaultValues runs, so defaults are applied to an
         // item that already belongs to the list.
         ItemSublocation child = ItemSublocation.NewItemSublocation();
         Add(child);
         child.DoSetDefaultValues();
      }

      public ItemSublocation AddNew() {
         ItemSublocation child = ItemSublocation.NewItemSublocation();
         Add(child);
         child.DoSetDefaultValues();
         return child;
      }

      /// <summary>
      /// The hook used by the binding list's AddNew; it builds the child in the same order as the
      /// two public methods above.
      /// </summary>
      protected override object AddNewCore() {
         ItemSublocation child = ItemSublocation.NewItemSublocation();
         Add(child);
         child.DoSetDefaultValues();
         return child;
      }

      #endregion
      protected GenItemSublocationList() {
         AllowNew = true;
         MarkAsChild();
      }
      #region Clone
      public virtual void CloneFrom(ItemSublocationList source) {
         RaiseListChangedEvents = false;
         // The items are copied to a separate list first, because removing from this list while
         // enumerating it would break the enumeration.
         List<ItemSublocation> remove = new List<ItemSublocation>(this);
         foreach (ItemSublocation Item in remove) Remove(Item);
         ItemSublocation n_Item;
         foreach (ItemSublocation Item in source) {
            // Each source item is copied into a fresh child, so the two lists share no objects and
            // each copy gets its own negative id.
            n_Item = ItemSublocation.NewItemSublocation();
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
         while (dr.Read()) Add(ItemSublocation.GetItemSublocation(dr));
         RaiseListChangedEvents = true;
      }

      #region Linq to List

      /// <summary>
      /// The new List holds the same item references, not copies.
      /// </summary>
      public virtual List<ItemSublocation> ExportToList() {
         List<ItemSublocation> ret = new List<ItemSublocation>();
         foreach (ItemSublocation item in this)
            ret.Add(item);
         return ret;
      }
      #endregion

      #region Get from stored procedure!


      [Serializable()]
      public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
         internal int? ProdId;
         internal int? LocationId;
         internal string DefaultSublocation;
         internal ItemSublocationList list;

         public GenGetFromStoredProcedureCommand(int? ProdId, int? LocationId) {
            this.ProdId = ProdId;
            this.LocationId = LocationId;
         }
         /// <summary>
         /// ExtractOutputParameters runs only after the reader is disposed, because SqlClient fills
         /// output parameter values once the reader has been closed.
         /// </summary>
         protected override void DataPortal_ExecuteBody() {
            using (ConnectionManager cm = ConnectionManager.GetManager()) {
               SqlConnection cn = cm.Connection;
               using (SqlCommand cmd = cn.CreateCommand()) {
                  cmd.CommandType = CommandType.StoredProcedure;
                  cmd.CommandText = "_INV_GetItemSublocations";
                  AddParameters(cmd);
                  using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader())) {
                     list = ItemSublocationList.GetItemSublocationList(dr);
                  }
                  ExtractOutputParameters(cmd);
               }
            }
         }
         /// <summary>
         /// Override this one when sub-classing, you should, however call the base!
         /// </summary>
         protected virtual void AddParameters(SqlCommand cm) {
            // The cast to object lets ?? send DBNull.Value when a nullable id has no value.
            cm.Parameters.AddWithValue("@ProdId", (object)ProdId ?? DBNull.Value);
            cm.Parameters.AddWithValue("@LocationId", (object)LocationId ?? DBNull.Value);

            // Output only, up to 100 characters; its value is read back in
            // ExtractOutputParameters.
            SqlParameter DefaultSublocationParam = new SqlParameter("@DefaultSublocation", SqlDbType.NVarChar, 100);
            DefaultSublocationParam.Direction = ParameterDirection.Output;
            cm.Parameters.Add(DefaultSublocationParam);

         }
         public virtual void ExtractOutputParameters(SqlCommand cm) {
            // A database NULL becomes a null string, not an empty one.
            DefaultSublocation = cm.Parameters["@DefaultSublocation"].Value == System.DBNull.Value ? null : (string)cm.Parameters["@DefaultSublocation"].Value;
         }
      }
      #endregion

   }
}
#endregion
