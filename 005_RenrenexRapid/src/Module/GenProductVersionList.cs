/*
 * Keeps an editable child collection of ProductVersion items and fills it in three ways: by
 * creating new items with defaults, by rebuilding it as copies of another ProductVersionList, or
 * by reading rows from a data reader. The nested command runs a stored procedure for one product
 * id and passes its reader to ProductVersionList.GetProductVersionList, keeping the result in its
 * list field. The bulk loads turn off list change events while they run and turn them back on at
 * the end.
 */
#region Auto-generated class

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using Renrenex.Rapid.Base;
using log4net;

using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
	public class GenProductVersionList : BusinessListBase<ProductVersionList, ProductVersion>
	{
        #region Framework overrides

        /// <summary>
        /// Returns the 1-based position of the item found by comparing with ==, or null when it is
        /// not in the list; for example, the third item gives 3.
        /// </summary>
        public virtual int? GetLineNumber(ProductVersion item)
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
        #endregion // Framework overrides

        #region Buiness methods
        public virtual void AddNewProductVersion()
        {
            // The item is added before its defaults are set, so a ListChanged handler sees it
            // before DoSetDefaultValues runs.
            ProductVersion o = ProductVersion.NewProductVersion();
            this.Add(o);
            o.DoSetDefaultValues();
        }

        /// <summary>
        /// Hides the base AddNew so callers get a typed ProductVersion back; a call through a
        /// base-class reference goes to AddNewCore instead.
        /// </summary>
        public new ProductVersion AddNew()
        {
            ProductVersion o = ProductVersion.NewProductVersion();
            this.Add(o);
            o.DoSetDefaultValues();
            return o;
        }

        /// <summary>
        /// Does the same work as the typed AddNew, for callers that go through the base binding
        /// list.
        /// </summary>
        protected override object AddNewCore()
        {
            ProductVersion o = ProductVersion.NewProductVersion();
            this.Add(o);
            o.DoSetDefaultValues();
            return o;
        }

        #endregion // Buiness methods

        #region Constructor

        protected GenProductVersionList()
        {
            // Prevent direct creation
            AllowNew = true;

            // Show the framework that this is a child object
            MarkAsChild();
        }

        #endregion

        #region Business overrides
        
        public virtual void CloneFrom(ProductVersionList source)
        {

            // Events stay off while the list is emptied and refilled, so handlers are not called
            // once per removal and once per addition.
            this.RaiseListChangedEvents = false;

            // Removal works on a snapshot copy, because removing items from the list while
            // enumerating the list itself would throw.
            List<ProductVersion> remove = new List<ProductVersion>(this);

            foreach (ProductVersion b in remove)
            {
                this.Remove(b);
            }

            foreach (ProductVersion b in source)
            {
                // Each source item is copied into a fresh object, so the two lists share no item
                // instances.
                ProductVersion child = ProductVersion.NewProductVersion();
                child.CloneFrom(b);
                this.Add(child);
            }

            this.RaiseListChangedEvents = true;
        }

        #endregion // Business overrides

        #region Data Access
        internal virtual void Fetch(NullableDataReader dr)
		{
            this.RaiseListChangedEvents = false;
			// The list is cleared before loading, so an empty reader leaves it empty.
			this.Clear();
			while (dr.Read())
			{
				this.Add(ProductVersion.GetProductVersion(dr));
			}
            this.RaiseListChangedEvents = true;
		}
        #endregion // Data Access

        #region Factory Methods

        #endregion // Factory Methods

            

        #region Extended Properties

        /// <summary>
        /// Returns a new List holding the same item references; adding to it or removing from it
        /// later does not change this collection.
        /// </summary>
        public virtual List<ProductVersion> ExportToList()
        {
            List<ProductVersion> list = new List<ProductVersion>();
            foreach (ProductVersion current in this)
            {
                list.Add(current);
            }
            return list;
        }

        #endregion
        #region GenGetFromStoredProcedureCommand class

        [Serializable()]
        public  class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
		    internal int? ProdId;
            
            internal ProductVersionList list; // the return value

            public GenGetFromStoredProcedureCommand(
			    int? ProdId )
            {
                this.ProdId = ProdId;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cnm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cnm.Connection;
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandType = CommandType.StoredProcedure;

                        cm.CommandText = "_BASE_Product_GetVersionList";

                        this.AddParameters(cm);
                        using (var dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            // The whole result set is read here while the reader is open.
                            list = ProductVersionList.GetProductVersionList(dr);
                        }

                        // Called only after the reader has been disposed, because SQL output
                        // parameters are filled in only once the reader is closed.
                        this.ExtractOutputParameters(cm);
                    }
                }
            }

            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@ProdId", ProdId);
            }

            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }

            
        }
        #endregion

		
    }
}

#endregion
