/*
 * Editable root collection of unit-of-measure items that loads every row from a stored procedure
 * and saves changes back inside a transaction scope. LoadUomItemList goes through the data portal
 * to DataPortal_Fetch. Saving goes through DataPortal_Update, which hands an open connection to
 * Update. Update first deletes the removed items, then inserts or updates each remaining item
 * according to its IsNew state.
 */
using System;
using System.Data;
using Csla;
using Csla.Data;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class UomItemList : BusinessListBase<UomItemList, UomItem>
	{

		public void AddNewItem()
		{
			UomItem myItem = UomItem.NewItem();
			this.Add(myItem);
		}

		/// <summary>
		/// Data binding calls this when a user adds a row; the path is open because the constructor
		/// sets AllowNew.
		/// </summary>
		protected override object AddNewCore()
		{
			UomItem myItem = UomItem.NewItem();
			this.Add(myItem);

			return myItem;
		}

		#region Factory methods
        public static UomItemList LoadUomItemList()
        {
            return DataPortal.Fetch<UomItemList>();
        }

        public static UomItemList EmptyUomItemList()
        {
            return new UomItemList();
        }

        internal static UomItemList GetUomItemList(NullableDataReader dr)
        {
            UomItemList MyList = new UomItemList();
            MyList.Fetch(dr);

            return MyList;
        }

		private UomItemList()
		{
			/* require use of factory methods */
			this.AllowNew = true;
		}
		#endregion

#region Data Access

        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Fetch()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cm1 = cn.CreateCommand())
                {
                    cm1.CommandType = CommandType.StoredProcedure;
                    cm1.CommandText = "UI_Uom_LoadRefEntries";

                    using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                    {
                        Fetch(dr);
                    }

                }
            }
        }

        #region LoadList 

        /// <summary>
        /// Each reader row becomes a child item built by UomItem.NewItem, and list-changed events
        /// are held back while the rows are added.
        /// </summary>
        private void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            while (dr.Read())
            {
                // add child object
                this.Add(UomItem.NewItem(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        #endregion

        #region UpdateData
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (cn.CreateCommand())
                {
                    this.Update(cn);
                }
            }
        }

        /// <summary>
        /// Deletions are sent before adds and updates. Clearing DeletedList afterwards keeps the
        /// same deletions from being sent again on the next save. Clean items return early on their
        /// own, so untouched rows cost no database call.
        /// </summary>
        internal void Update( SqlConnection cn)
		{
			this.RaiseListChangedEvents = false;
			
			// update (thus deleting) any deleted child objects
			foreach (UomItem deleteUomItem in this.DeletedList)
			{
				deleteUomItem.DeleteSelf( cn);
			}

			// now that they are deleted, remove them from memory too
			this.DeletedList.Clear();

			// add/update any current child objects
			foreach ( UomItem UomItem in this)
			{
				if ( UomItem.IsNew )
				{
					UomItem.Insert( cn );
				}
				else
				{
					UomItem.Update( cn );
				}
			}

			this.RaiseListChangedEvents = true;
		}
#endregion

#endregion
	}
}
