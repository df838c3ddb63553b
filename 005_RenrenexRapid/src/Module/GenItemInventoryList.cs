/*
 * Child list of ItemInventory rows that is saved and loaded through a parent object. New rows come
 * from ItemInventory.NewItemInventory and get their defaults after being added, through
 * AddNewItemInventory, AddNew or the data-binding hook AddNewCore. Fetch fills the list from a
 * NullableDataReader, and CloneFrom rebuilds it as fresh copies of another list's rows. The nested
 * command runs the stored procedure _BASE_Item_GetItemInventory with product, zero-inclusion and
 * location arguments, builds a list from its result rows, and then reads three decimal totals from
 * output parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module {
  [Serializable()]
  public class GenItemInventoryList : BusinessListBase<ItemInventoryList, ItemInventory> {

    /// <summary>
    /// Returns a 1-based position found by comparing with ==; an item at index 2 gives 3, an item
    /// not in the list gives null.
    /// </summary>
    public virtual int? GetLineNumber(ItemInventory item) {
      for (int i = 0; i < this.Count; i++) {
        if (item == this[i]) {
          return i + 1;
        }
      }
      return null;
    }

    public virtual void AddNewItemInventory() {
      ItemInventory newItemInventory = ItemInventory.NewItemInventory();
      this.Add(newItemInventory);
      // Defaults are applied only after the item is in the list.
      newItemInventory.DoSetDefaultValues();
    }

    public ItemInventory AddNew() {
      ItemInventory newItemInventory = ItemInventory.NewItemInventory();
      this.Add(newItemInventory);
      newItemInventory.DoSetDefaultValues();
      return newItemInventory;
    }

    /// <summary>
    /// Data-binding hook for adding a row; it is enabled by AllowNew in the constructor.
    /// </summary>
    protected override object AddNewCore() {
      ItemInventory newItemInventory = ItemInventory.NewItemInventory();
      this.Add(newItemInventory);
      newItemInventory.DoSetDefaultValues();
      return newItemInventory;
    }

    #region Factory Methods

    #region Constructors

    protected GenItemInventoryList() { // Called by NewItemInventoryList //.GetItemInventoryList
      /* This is a child object. These are saved and loaded through 
       * the parent object so it has no need to maintain these overhead
       * fields
       */
      AllowNew = true;
      MarkAsChild();
    }

    #region Cloning constructor
    public virtual void CloneFrom(ItemInventoryList source) {
      RaiseListChangedEvents = false;
      // Warning: order is important, since Remove will advance numbers but AddRange
      // will not. Therefore it is important to remove before adding. Since lists could have the same identity, simply just cloning it into this will not work.
      List<ItemInventory> removeItems = new List<ItemInventory>(this);
      foreach (ItemInventory item in removeItems) {
        Remove(item);
      }

      foreach (ItemInventory loopItem in source) {
        // Each source row is copied into a fresh new item, so the two lists share no item objects
        // and every copy is marked dirty.
        ItemInventory newItem = ItemInventory.NewItemInventory();
        newItem.CloneFrom(loopItem);
        this.Add(newItem);
      }
      RaiseListChangedEvents = true;
    }
    #endregion

    #endregion

    #endregion

    #region Data Access

    #region Tables

    #endregion

    #region Object Data Access

    #region Fetch GetItemInventory
    internal virtual void Fetch(NullableDataReader dr) {
      RaiseListChangedEvents = false;
      // Clearing first makes Fetch replace the contents; each reader row becomes one item through
      // GetItemInventory.
      Clear();

      while (dr.Read()) {
        Add(ItemInventory.GetItemInventory(dr));
      }

      RaiseListChangedEvents = true;
    }
    #endregion

    /// <summary>
    /// Returns a new List holding the same item objects, so adding to or removing from it does not
    /// change this list.
    /// </summary>
    public virtual List<ItemInventory> ExportToList() {
      List<ItemInventory> exportList = new List<ItemInventory>();
      foreach (ItemInventory item in this) {
        exportList.Add(item);
      }
      return exportList;
    }

    #endregion
    #region Stored Procedures

    [Serializable()]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {

      internal int? ProdId;
      internal bool? IncludeZeros;
      internal int? LocationId;

      internal decimal? QuantityOnHand;
      internal decimal? QuantitySold;
      internal decimal? QuantityOnOrder;
      /// <summary>
      /// Set by DataPortal_ExecuteBody from the procedure's result rows.
      /// </summary>
      internal ItemInventoryList list;

      public GenGetFromStoredProcedureCommand(int? ProdId, bool? IncludeZeros, int? LocationId) {
        this.ProdId = ProdId;
        this.IncludeZeros = IncludeZeros;
        this.LocationId = LocationId;
      }

      protected override void DataPortal_ExecuteBody() {
        using (ConnectionManager cm = ConnectionManager.GetManager()) {
          SqlConnection connection = cm.Connection;

          using (SqlCommand command = connection.CreateCommand()) {
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "_BASE_Item_GetItemInventory";
            AddParameters(command);
            using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader())) {
              list = ItemInventoryList.GetItemInventoryList(dr);
            }
            // SqlClient fills output parameters only after the data reader is closed, so this runs
            // after the reader's using block.
            ExtractOutputParameters(command);
          }
        }
      }

      protected virtual void AddParameters(SqlCommand cm) {
        cm.Parameters.AddWithValue("@ProdId", this.ProdId);
        cm.Parameters.AddWithValue("@IncludeZeros", this.IncludeZeros);
        cm.Parameters.AddWithValue("@LocationId", this.LocationId);
        SqlParameter param;
        param = new SqlParameter("@QuantityOnHand", System.Data.SqlDbType.Decimal);
        // Scale 4 and precision 18 match the DecimalPrecision rule that ItemInventory applies to
        // Quantity.
        param.Scale = (byte)4;
        param.Precision = (byte)18;
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@QuantitySold", System.Data.SqlDbType.Decimal);
        param.Scale = (byte)4;
        param.Precision = (byte)18;
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@QuantityOnOrder", System.Data.SqlDbType.Decimal);
        param.Scale = (byte)4;
        param.Precision = (byte)18;
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
      }


      public virtual void ExtractOutputParameters(SqlCommand cm) {
        // A database NULL becomes null; any other value is unboxed as decimal.
        this.QuantityOnHand = ((cm.Parameters["@QuantityOnHand"].Value == DBNull.Value) ? (decimal?)null : (decimal?)cm.Parameters["@QuantityOnHand"].Value);
        this.QuantitySold = ((cm.Parameters["@QuantitySold"].Value == DBNull.Value) ? (decimal?)null : (decimal?)cm.Parameters["@QuantitySold"].Value);
        this.QuantityOnOrder = ((cm.Parameters["@QuantityOnOrder"].Value == DBNull.Value) ? (decimal?)null : (decimal?)cm.Parameters["@QuantityOnOrder"].Value);
      }
    }

    #endregion
    #endregion
  }
}
