/*
 * Holds the ItemLocation children of a parent as a CSLA child list, with helpers to add, clone,
 * load and export them. Fetch reads rows from a data reader, one ItemLocation per row. The nested
 * command runs the _INV_GetItemLocations stored procedure for a product, builds the list from its
 * result set, and then reads a default location id from an output parameter. Every add path
 * creates the item, adds it to the list and only then applies its defaults.
 */
using Csla;
using System.Data;
using System.Data.SqlClient;
using System;
using Csla.Data;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// ItemLocationList (editable child list).<br/>
	/// This is a generated base class of <see cref="ItemLocationList"/> business object.
	/// </summary>
	/// <remarks>
	/// This class contains one or more of <see cref="ItemLocation"/> business object.
	/// </remarks>
	[Serializable()]
	public class GenItemLocationList : BusinessListBase<ItemLocationList, ItemLocation> {
        #region Method

        /// <summary>
        /// Finds the item by reference rather than by equality and returns its 1-based position.
        /// For example, the third element gives 3, and an item not in the list gives null.
        /// </summary>
        public virtual int? GetLineNumber(ItemLocation item) {
            for (int i = 0; i < this.Count; i++) {
                if (ReferenceEquals(item, this[i])) {
                    return i + 1;
                }
            }
            return null;
        }
		
		public virtual void AddNewItemLocation() {
        	ItemLocation newItemLocation = ItemLocation.NewItemLocation();
        	this.Add(newItemLocation);
        	newItemLocation.DoSetDefaultValues();
        }
        
        public ItemLocation AddNew() {
            ItemLocation result = ItemLocation.NewItemLocation();
            this.Add(result);
            result.DoSetDefaultValues();
			return result;
        }

        /// <summary>
        /// This is the hook that data binding calls when a bound view adds a row; setting AllowNew
        /// in the constructor enables it.
        /// </summary>
        protected override object AddNewCore() {
            ItemLocation result = ItemLocation.NewItemLocation();
            this.Add(result);
            result.DoSetDefaultValues();
			return result;
        }

        protected GenItemLocationList() {
			AllowNew = true;
			MarkAsChild();
        }

		public virtual void CloneFrom(ItemLocationList source) {
			// Per-item change events are off during the rebuild, and ResetBindings sends a single
			// reset at the end.
			RaiseListChangedEvents = false;
			
			// Takes a snapshot of the items first, since removing from the list while enumerating
			// it directly would throw.
			List<ItemLocation> removeItemArray = new List<ItemLocation>(this);
			foreach (ItemLocation removeItem in removeItemArray) {
				this.Remove (removeItem);
			}
			
			foreach (ItemLocation item in source) {
				// Each clone is a fresh ItemLocation with its own negative id; only the field
				// values come from the source item.
				ItemLocation cloneItem = ItemLocation.NewItemLocation();
				cloneItem.CloneFrom(item);
				this.Add(cloneItem);
			}
			RaiseListChangedEvents = true;
			ResetBindings();
		}
		
		
		
		internal virtual void Fetch(NullableDataReader dr) {
        	RaiseListChangedEvents = false;
        	// Clears first, so calling Fetch again replaces the rows instead of appending to them.
        	Clear();

			while (dr.Read()) {
        		this.Add(ItemLocation.GetItemLocation(dr));
			}
            RaiseListChangedEvents = true;
        }
        
        public virtual List<ItemLocation> ExportToList() {
        	List<ItemLocation> returnList = new List<ItemLocation>();
            foreach (ItemLocation item in this) { returnList.Add(item); }
			return returnList;
        }
        #endregion
        
        #region nested Command Classs GenGetFromStoredProcedureCommand

        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
            
            #region Property and Value Declaration

            // Input parameter
            internal int? ProdId;
            
            // Return parameter
            internal int? DefaultLocationId;
            
            // Return object
            internal ItemLocationList list;
            
            
            public GenGetFromStoredProcedureCommand(int? ProdId) {
                this.ProdId = ProdId;
            }
            #endregion
            
            #region Overide defined Method
            
            protected override void DataPortal_ExecuteBody() {
                using (ConnectionManager cm = ConnectionManager.GetManager()) {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand command = cn.CreateCommand()) {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "_INV_GetItemLocations";
                        AddParameters(command);

                        // The reader is disposed before ExtractOutputParameters runs, because
                        // SqlCommand fills output parameters only after the reader is closed.
                        using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader())) {
                            list = ItemLocationList.GetItemLocationList(dr);
                        }
                        ExtractOutputParameters(command);
                    }
                }
            }
            
            #endregion
            
            #region Command Method
            
            protected virtual void AddParameters(SqlCommand cm) {
                // ProdId is passed as given; a null value goes in as a database null.
                cm.Parameters.AddWithValue("@ProdId", ProdId.HasValue ? (object)ProdId.Value : DBNull.Value);
                SqlParameter param = new SqlParameter("@DefaultLocationId", SqlDbType.Int);
                param.Scale = 0;
                param.Precision = 10;
                param.Direction = ParameterDirection.InputOutput;
                cm.Parameters.Add(param);
                
            }
            
            public virtual void ExtractOutputParameters(SqlCommand cm) {            
                // A database null becomes null; otherwise the boxed int is unboxed to int?.
                this.DefaultLocationId = cm.Parameters["@DefaultLocationId"].Value != DBNull.Value ? (int?)cm.Parameters["@DefaultLocationId"].Value : default(int?);
                
            }
            #endregion
        }
        #endregion
	}
}
