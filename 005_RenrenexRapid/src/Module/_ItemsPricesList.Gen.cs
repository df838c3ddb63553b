/*
 * A child collection of item price rows, with helpers to number, add, copy and load rows, plus a
 * nested command that loads prices for many products at once. The command runs _INV_GetItemsPrices
 * with the product ids packed into one binary parameter. It fills a new list by reading every row
 * through Fetch and exposes the result as list. List-change events are switched off while Fetch
 * and CloneFrom rebuild the contents.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated <see cref="ItemsPricesList"/> business object. 
	/// </summary>
	/// <remarks>
	/// This class contains one or more child <see cref="ItemsPrices"/> objects.<br/>
	/// </remarks>
[Serializable]
	public class GenItemsPricesList : BusinessListBase<ItemsPricesList, ItemsPrices>
	{
		#region Collection Business Methods

		/// <summary>
		/// Returns the 1-based position of the first element equal to item under ==, or null when
		/// it is absent; e.g. the third element gives 3.
		/// </summary>
		public virtual int? GetLineNumber(ItemsPrices item)
		{
			for(int i = 0; i < this.Count; i++)
				if(item == this[i])
					return i + 1;
			return null;
		}

        /// <summary>
        /// The row is added before DoSetDefaultValues runs, so defaults are applied to an item that
        /// is already in the list.
        /// </summary>
        public virtual void AddNewItemsPrices()
        {
            ItemsPrices newItemsPrices = ItemsPrices.NewItemsPrices();
            this.Add(newItemsPrices);
            newItemsPrices.DoSetDefaultValues();
        }

        public ItemsPrices AddNew()
        {
            ItemsPrices newItemsPrices = ItemsPrices.NewItemsPrices();
            this.Add(newItemsPrices);
            newItemsPrices.DoSetDefaultValues();
            return newItemsPrices;
        }

		/// <summary>
		/// The binding framework calls this when a bound control adds a row; it behaves the same as
		/// AddNew.
		/// </summary>
		protected override object AddNewCore()
		{
			ItemsPrices newItemsPrices = ItemsPrices.NewItemsPrices();
			this.Add(newItemsPrices);
			newItemsPrices.DoSetDefaultValues();
			return newItemsPrices;
		}

		#endregion

		#region Business Methods

        protected GenItemsPricesList()
		{
			// Prevent direct creation
			AllowNew = true;    
			// Marked as a child, so the list is saved through its parent object rather than on its
			// own.
			MarkAsChild();
		}

		#endregion
		
		#region Common Factory Methods

		public virtual void CloneFrom(ItemsPricesList source)
		{
			RaiseListChangedEvents = false;
			// Rows are removed by iterating a copy, because removing while enumerating the list
			// itself would throw.
			var clonedObjList = new List<ItemsPrices>(this);

			foreach(ItemsPrices cloned in clonedObjList)
				Remove(cloned);

			foreach(ItemsPrices source_item in source)
			{
				var newEntry = ItemsPrices.NewItemsPrices();
				// Each source row's fields are copied into a new row that has its own negative id,
				// so no row object is shared with the source.
				newEntry.CloneFrom(source_item);
				Add(newEntry);
			}
			RaiseListChangedEvents = true;
			ResetBindings();
		}

		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Clearing first means fetching twice does not duplicate rows. Events are turned back
			// on afterward, but unlike CloneFrom no bindings reset is raised.
			Clear();
			while(dr.Read())
				Add(ItemsPrices.GetItemsPrices(dr));
			RaiseListChangedEvents = true;
		}

		#endregion

        /// <summary>
        /// The returned list holds the same row objects, not copies.
        /// </summary>
        public virtual List<ItemsPrices> ExportToList()
        {
            List<ItemsPrices> l = new List<ItemsPrices>();
            foreach (ItemsPrices ip in this)
            {
                l.Add(ip);
            }
            return l;
        }

		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal byte[] ProdIds;
			internal ItemsPricesList list;

			public GenGetFromStoredProcedureCommand(byte[] ProdIds)
			{
				this.ProdIds = ProdIds;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using(ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection conn = cm.Connection;

					using(SqlCommand command = conn.CreateCommand())
					{
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "_INV_GetItemsPrices";
						AddParameters(command);

						using(NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
						{
							list = ItemsPricesList.GetItemsPricesList(dr);
						}
						// Output parameters are read only after the reader is disposed, because
						// ADO.NET fills them once the reader closes.
						ExtractOutputParameters(command);
					}
				}
			}

			protected virtual void AddParameters(SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@ProdIds", ProdIds);
			}

			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
		}
    }
}
