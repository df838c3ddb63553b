/*
 * Editable child list of customer sales orders. Items can be added with defaults applied, found by
 * position, copied from another list or read from a data reader. A nested command runs a stored
 * procedure and hands its reader to the list's factory. Bulk changes switch list-change events off
 * and turn them back on afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenCustomerSalesOrderList : BusinessListBase<CustomerSalesOrderList, CustomerSalesOrder>
	{

		#region Factory Methods

		protected  GenCustomerSalesOrderList() 
		{
			 // AllowNew lets bound grids create rows through AddNewCore. MarkAsChild means the
			 // list is saved through a parent rather than on its own.
			 AllowNew = true;
            MarkAsChild();
		}

		#endregion

        #region Business Methods

        /// <summary>
        /// Returns the 1-based position of item, for example 3 for the third entry, or null when
        /// item is not in the list.
        /// </summary>
        public virtual int? GetLineNumber(CustomerSalesOrder item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (item == this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }

        public virtual void AddNewCustomerSalesOrder()
        {
            // The item is added to the list before DoSetDefaultValues runs, so defaults are
            // applied to an item that is already a member.
            CustomerSalesOrder item = CustomerSalesOrder.NewCustomerSalesOrder();
            this.Add(item);
            item.DoSetDefaultValues();
        }

        // Returns the newly added item
        new public CustomerSalesOrder AddNew()
        {
            CustomerSalesOrder item = CustomerSalesOrder.NewCustomerSalesOrder();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Called by data binding when a user adds a row; it builds the item the same way as AddNew
        /// and returns it.
        /// </summary>
        protected override object AddNewCore()
        {
            CustomerSalesOrder item = CustomerSalesOrder.NewCustomerSalesOrder();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        public virtual void CloneFrom(CustomerSalesOrderList source)
        {
            RaiseListChangedEvents = false;
            // Items are copied to a separate list first, because removing from this list while
            // enumerating it would invalidate the enumerator.
            List<CustomerSalesOrder> removeQueue = new List<CustomerSalesOrder>(this);
		    foreach (CustomerSalesOrder item in removeQueue)
		    {
			    this.Remove(item);
		    }
            CustomerSalesOrder newItem;
            foreach (CustomerSalesOrder item in source)
            {
                // Each source item is copied into a fresh order, and CloneFrom marks the copy
                // dirty. This list ends up holding new objects, not the source's own.
                newItem = CustomerSalesOrder.NewCustomerSalesOrder();
                newItem.CloneFrom(item);
                this.Add(newItem);
            }
            RaiseListChangedEvents = true;
        }

        #endregion

        #region Data Access

        internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Existing items are cleared, then one child is added per row until Read returns
			// false. An empty result leaves an empty list.
			Clear();
			while (dr.Read())
			{
				this.Add(CustomerSalesOrder.GetCustomerSalesOrder(dr));
			}

			RaiseListChangedEvents = true;
		}


        /// <summary>
        /// Shallow copy: the returned list is new but holds the same order objects.
        /// </summary>
        public virtual List<CustomerSalesOrder> ExportToList()
        {
            List<CustomerSalesOrder> oList = new List<CustomerSalesOrder>();
			foreach (CustomerSalesOrder item in this)
			{	
				oList.Add(item);
			}
            return oList;
        }

        #region Old School GetFromStoredProcedure

        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            
            /// <summary>
            /// CustomerId is the input set by the constructor; list is the output filled by
            /// DataPortal_ExecuteBody.
            /// </summary>
            internal int? CustomerId;
            
            internal CustomerSalesOrderList list;
            
            public GenGetFromStoredProcedureCommand(int? CustomerId)
            {
            					this.CustomerId = CustomerId;			
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (var ctx = ConnectionManager.GetManager())
                {

                    SqlConnection cn = ctx.Connection;
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_BASE_Customer_GetSalesOrderList";
                        // Virtual, so a subclass can add parameters; the base version sends
                        // CustomerId as @CustomerId.
                        AddParameters(cm);
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = CustomerSalesOrderList.GetCustomerSalesOrderList(dr);
                        }
                        // Output parameters are read only after the reader has been disposed,
                        // because SQL Server supplies them once the result set is closed.
                        ExtractOutputParameters(cm);
                    }
                }
            }
            
            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@CustomerId", CustomerId);                    
            }

            /// <summary>
            /// Empty hook for subclasses whose procedures return output parameters.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }
        }

        #endregion

        #endregion
    }
}
