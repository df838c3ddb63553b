using System;
using Csla.Core;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using log4net;
namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public partial class GenItemTaxCodeEditableList : RenrenexBusinessListBase<ItemTaxCodeEditableList, ItemTaxCode>, IRenrenexBusinessBase
    {
        # region Fields
        #endregion

        # region Public Properties
        #endregion

        #region Authorization Rules

        /// <summary>
        /// Determines whether this instance [can add object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance [can add object]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanAddObject()
        {
            return true;
        }
        /// <summary>
        /// Determines whether this instance [can get object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance [can get object]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanGetObject()
        {
            return true;
        }
        /// <summary>
        /// Determines whether this instance [can edit object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance [can edit object]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanEditObject()
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Determines whether this instance [can delete object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance [can delete object]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanDeleteObject()
        {
            return true;
        }
        #endregion

        #region Validation Rules
        /// <summary>
        /// Collects the broken rules of every item, so the whole batch can be reported in one list.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            var brokenRules = new List<Csla.Validation.BrokenRule>();

            foreach (var item in this)
            {
                brokenRules.AddRange(item.BrokenRulesCollection);
            }

            return brokenRules;
        }
        #endregion

        #region Save overrides
        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public override ItemTaxCodeEditableList Save()
        {
            // Authorization is checked before any item is touched.
            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource");
            }

            // Before-save hooks run before the data portal call, so each item already carries the
            // logged-in user id when it reaches the server.
            foreach (var item in this)
                item.GenDoBeforeSave();

            var result = base.Save();

            // After-save hooks run on the list returned by base.Save, which may be a different
            // instance from this one.
            foreach (var item in result)
                item.GenDoAfterSave();

            return result;
        }
        #endregion

        #region Boilerplate

        #region AddNewCore
        /// <summary>
        /// Adds a new core.
        /// </summary>
        /// <returns></returns>
        protected override object AddNewCore()
        {
            ItemTaxCode itemTaxCode = ItemTaxCode.NewItemTaxCode();
            Add(itemTaxCode);
            return itemTaxCode;
        }
        #endregion

        #region log

        /// <summary>
        /// The log.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ItemTaxCodeEditableList));
        #endregion

        #region EventHandlers

        #endregion

        #endregion

        #region Factory Methods
        /// <summary>
        /// Prevents a default instance of the <see cref="ItemTaxCodeEditableList"/> class from being created.
        /// </summary>
        protected GenItemTaxCodeEditableList()
        {
            // Prevent direct creation
        }

        /// <summary>
        /// Data access portal fetch method for an editable list.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        private void DataPortal_Fetch(Criteria criteria)
        {
            // List-changed events are off during the load, so each Add does not notify bound
            // controls. They are turned back on once all rows are read.
            RaiseListChangedEvents = false;
            using (var dalManager = ConnectionManager.GetManager())
            {
                var cn = dalManager.Connection;
                using (var cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "BASE_ItemTaxCode_EditableListRetrieveAll";

                    using (var dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        while (dr.Read())
                        {
                            Add(ItemTaxCode.GetItemTaxCode(dr));
                        }
                    }
                }
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Deletes, inserts and updates run in one TransactionScope and commit or roll back
        /// together.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                RaiseListChangedEvents = false;
                using (var dalManager = ConnectionManager.GetManager())
                {
                    var cn = dalManager.Connection;

                    DataPortal_UpdateBody(cn);
                }
            }
            finally
            {
                // Events are turned back on even when the update throws.
                RaiseListChangedEvents = true;
            }
        }


        /// <summary>
        /// Updates in collection.
        /// </summary>
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            // Deletions run before inserts and updates. DeletedList is cleared only after every
            // delete succeeded, so a failure leaves it intact.
            foreach (var item in DeletedList)
            {
                item.DeleteSelf(cn);
            }

            // nobody cares if you were deleted
            DeletedList.Clear();
            // update the rest
            foreach (var item in this)
            {
                // Every item is visited: IsNew picks Insert, and Update skips the procedure for
                // items with no changes.
                if (item.IsNew)
                {
                    item.Insert(cn);
                }
                else
                {
                    item.Update(cn);
                }
            }
        }

        #region Criteria
        /// <summary>
        /// Criteria for fetching the whole list.
        /// </summary>
        [Serializable()]
        protected class Criteria : Csla.CriteriaBase
        {
            public Criteria()
                : base(typeof(ItemTaxCodeEditableList))
            {
            }
        }
        #endregion
        #endregion
    }
}
