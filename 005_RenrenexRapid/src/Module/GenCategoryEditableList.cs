/*
 * Editable list of Category children that loads all categories through a stored procedure and
 * saves them in one transaction. Save checks the edit right, calls each item's before-save hook,
 * runs the data portal save, then calls each item's after-save hook on the list that save returns.
 * On the server, DataPortal_Update opens a connection inside a transaction scope and calls the
 * virtual DataPortal_UpdateBody. That body deletes removed items before inserting or updating the
 * rest, and CategoryEditableList overrides it to add its own checks around it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csla;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Csla.Validation;
using System.Security;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// GenCategoryEditableList is generated but CategoryEditableList is
    /// code maintained, as we will have to have 
    /// all products of a category move down when the categories timestamp has to be checked.
    /// </summary>
    [Serializable()]
    public class GenCategoryEditableList : RenrenexBusinessListBase<CategoryEditableList, Category>, IRenrenexBusinessBase
    {
        #region Authorization Rules

        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }

        public virtual bool CanEditObject()
        {
            // Starts true and is narrowed only by the product category edit right, so that right
            // alone decides.
            bool result = true;
            result &= CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_ProductCategory_Edit);
            return result;
        }

        public virtual bool CanDeleteObject()
        {
            return true;
        }

        #endregion
        #region Factory Methods

        public override CategoryEditableList Save()
        {
            // Fails before any hook runs when the user lacks the edit right.
            if (!CanEditObject())
                throw new SecurityException("User not authorized to update a resource");

            foreach (Category item in this)
            {
                item.GenDoBeforeSave();
            }

            CategoryEditableList result = base.Save();

            // Iterates the returned list, which may be a different instance from this one.
            foreach (Category item in result)
            {
                item.GenDoAfterSave();
            }

            return result;
        }

        protected override object AddNewCore()
        {
            // Used when data binding adds a row; the new item comes from Category.NewCategory and
            // is appended.
            Category item = Category.NewCategory();
            Add(item);
            return item;
        }

        #endregion

        #region Logging
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(CategoryEditableList));
        #endregion

        #region BrokenRules
        /// <summary>
        /// Get a list of all brokenrules of the items in this list.
        /// </summary>
        /// <returns></returns>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Empty when no item has broken rules.
            List<BrokenRule> list = new List<BrokenRule>();

            foreach (Category item in this)
            {
                list.AddRange(item.BrokenRulesCollection);
            }
            return list;
        }
        #endregion
        #region State

        #endregion
        #region Constructors
        protected GenCategoryEditableList()
        {
// require use of factory methods
        }

        #endregion
        #region DataPortal Overrides

        [Serializable()]
        protected class Criteria
            : CriteriaBase
        {
            /// <summary>
            /// Names CategoryEditableList as the type the data portal creates and fetches.
            /// </summary>
            public Criteria()
                : base(typeof(CategoryEditableList))
            {
                // only allow factory methods to create criteria
            }
        }

        #endregion
        #region DataPortal Server
        void DataPortal_Fetch(Criteria criteria)
        {
            // Change events stay off while rows are added and are switched back on at the end.
            this.RaiseListChangedEvents = false;
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "BASE_Category_EditableListRetrieveAll";

                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (dr.Read())
                        {
                            // Each row becomes a Category through its reader constructor.
                            this.Add(Category.GetCategory(dr));
                        }
                    }
                }
            }
            this.RaiseListChangedEvents = true;
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                this.RaiseListChangedEvents = false;

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    DataPortal_UpdateBody(cn);
                }
            }
            finally
            {
                // Restored even if the update throws.
                this.RaiseListChangedEvents = true;
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            // loop through list of deleted objects and call
            // their DeleteSelf() method
            foreach (Category obj in this.DeletedList)
                obj.DeleteSelf(cn);
            // Cleared after the deletes so that a later save does not delete the same rows again.
            this.DeletedList.Clear();

            // loop through list and call Insert() or Update()
            // on all objects
            foreach (Category obj in this)
            {
                // IsNew decides between Insert and Update. Rows built from the cache were marked
                // old, so they take the Update path.
                if (obj.IsNew)
                    obj.Insert(cn);
                else
                    obj.Update(cn);
            }
        }

        #endregion
        #region Misc

        #endregion
    }

}
