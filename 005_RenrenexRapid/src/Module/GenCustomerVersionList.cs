/*
 * Child collection of customer version items that can add defaulted items, rebuild itself from
 * another list, fill itself from a data reader, and load through a stored procedure command. The
 * command's DataPortal_ExecuteBody opens a managed connection and calls the procedure with the
 * optional customer id. It then passes the reader to CustomerVersionList.GetCustomerVersionList,
 * whose Fetch adds one item per row, and reads output parameters last.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Data;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable]
    public class GenCustomerVersionList : BusinessListBase<CustomerVersionList, CustomerVersion>
	{


        /// <summary>
        /// Returns the 1-based position of this exact instance, matched by reference, not equality;
        /// for example, the third item gives 3, and an item not in the list gives null.
        /// </summary>
        public virtual int? GetLineNumber(CustomerVersion item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i])) { return i + 1; }
            }
            return null;
        }

        /// <summary>
        ///  Adds a new CustomerVersion to the collection.
        /// </summary>
        public virtual void AddNewCustomerVersion()
        {
            // The item is added before DoSetDefaultValues runs, so list-changed handlers see it
            // before its defaults are set; AddNew and AddNewCore follow the same order.
            var item = CustomerVersion.NewCustomerVersion();
            this.Add(item);
            item.DoSetDefaultValues();
        }


        public CustomerVersion AddNew()
        {
            var item = CustomerVersion.NewCustomerVersion();
            base.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Called by the binding-list AddNew machinery, which AllowNew enables in the constructor;
        /// returns the new defaulted item.
        /// </summary>
        protected override object AddNewCore()
        {
            var item = CustomerVersion.NewCustomerVersion();
            base.Add(item);
            item.DoSetDefaultValues();
            return item;
        }


        #region  Constructors 
        protected GenCustomerVersionList()
        {
            // Must have parameterless constructor for Serialization purpose 
            this.AllowNew = true;
            // Marks the collection as a child of another business object.
            this.MarkAsChild();
        }
        #endregion

        #region  CloneFrom 
        public virtual void CloneFrom(CustomerVersionList source)
        {
            // List-changed events are off while the list is rebuilt and are switched back on only
            // at the end, so they stay off if a clone throws.
            this.RaiseListChangedEvents = false;
            // remove all existing items 
            var tmp = new System.Collections.Generic.List<CustomerVersion>(this);
            foreach (var current in tmp)
            {
                this.Remove(current);
            }
            CustomerVersion newCustomerVersion;
            // create new and clone it 
            foreach (var current in source)
            {
                // Each source item is copied into a fresh item, so this list never holds the
                // source's own instances.
                newCustomerVersion = CustomerVersion.NewCustomerVersion();
                newCustomerVersion.CloneFrom(current);
                this.Add(newCustomerVersion);
            }
            this.RaiseListChangedEvents = true;
        }
        #endregion

        #region  Fetch 
        /// <summary>
        /// Fetch 
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Existing items are cleared first, so a reader with no rows leaves an empty list.
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                this.Add(CustomerVersion.GetCustomerVersion(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Returns a new List holding the same item objects in list order; adding to it or removing
        /// from it does not change this collection.
        /// </summary>
        public virtual System.Collections.Generic.List<CustomerVersion> ExportToList()
        {
            System.Collections.Generic.List<CustomerVersion> list = new System.Collections.Generic.List<CustomerVersion>();

            foreach (CustomerVersion item in this)
            {
                list.Add(item);
            }

            return list;
        }

        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            // properties for user inputs for the command object 
            //(handled by the [CreateNew or ]DataPortal_XYZ method's parameter)

            internal int? CustomerId;
            // properties for command outputs (handled by DataPortal_ExecuteBody )
            internal CustomerVersionList list;

            public GenGetFromStoredProcedureCommand(int? CustomerId)
            {
                // command input(s) here will be parameters of [static]CallStoredProcedure method
                this.CustomerId = CustomerId;
            }

            /// <summary>
            /// Output parameters are read only after the reader's using block ends, because
            /// SqlClient fills output values once the reader is closed.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (var _ConMgr_ = ConnectionManager.GetManager())
                {
                    var sqlCn = _ConMgr_.Connection;
                    using (var sqlCm = sqlCn.CreateCommand())
                    {
                        sqlCm.CommandType = CommandType.StoredProcedure;
                        sqlCm.CommandText = "_BASE_Customer_GetVersionList";
                        AddParameters(sqlCm);
                        using (var dr = new NullableDataReader(sqlCm.ExecuteReader()))
                        {
                            list = CustomerVersionList.GetCustomerVersionList(dr);
                        }
                        ExtractOutputParameters(sqlCm);
                    }
                }
            }

            /// <summary>
            /// The cast to object lets ?? combine a boxed int with DBNull.Value; for example, a
            /// CustomerId of 42 is sent as 42.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                // CustomerId is nullable, and a null value is passed as a database null.
                cm.Parameters.AddWithValue("@CustomerId", (object)this.CustomerId ?? DBNull.Value);
            }

            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }

        }
        #endregion //Command : GetFromStoredProcedureCommand


    }

}
