/*
 * Holds an editable, bindable collection of OrderTaxCode children that loads every row from one
 * stored procedure and saves them all in one data portal update. Save runs each item's before-save
 * hook, lets the base list send the list through the data portal, then runs after-save hooks on
 * the items of the list that comes back. On the server the update deletes removed items first and
 * then inserts new items or updates fetched ones over a shared connection, all inside one
 * transaction scope.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Core;
using System.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Renrenex.Rapid.Module
{
#region GenOrderTaxCodeEditableList
[Serializable]
public class GenOrderTaxCodeEditableList : RenrenexBusinessListBase<OrderTaxCodeEditableList, OrderTaxCode>, IRenrenexBusinessBase
{
    // WW-CSLACodeGen-Manual-Regions-Section-Start-HEADER

    // WW-CSLACodeGen-Manual-Regions-Section-End-HEADER
    #region Exists
    public virtual bool CanAddObject(){ return true; }
    public virtual bool CanGetObject(){ return true; }
    public virtual bool CanEditObject(){ bool ok = true; return ok; }
    public virtual bool CanDeleteObject() { return true; }
    #endregion

    #region Broken Rules
    /// <summary>
    /// Flattens the broken rules of every child into one list; rules on the list itself are not
    /// included, and an empty collection yields an empty list.
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
        List<Csla.Validation.BrokenRule> results = new List<Csla.Validation.BrokenRule>();
        foreach(OrderTaxCode orderTaxCode in this)
            results.AddRange(orderTaxCode.BrokenRulesCollection);

        return results;
    }
    #endregion

    #region Save
    public override OrderTaxCodeEditableList Save()
    {
        if (!CanEditObject())
            throw new System.Security.SecurityException("User not authorized to update a resource");

    // WW-CSLACodeGen-Manual-Regions-Section-Start-SAVE

    // WW-CSLACodeGen-Manual-Regions-Section-End-SAVE

        foreach (OrderTaxCode orderTaxCode in this)
            orderTaxCode.GenDoBeforeSave();

        // base.Save can hand back a different list instance than this one, so the after-save hooks
        // below run on the items of the returned list rather than on this list's items.
        OrderTaxCodeEditableList returnValue = base.Save();

        foreach (OrderTaxCode orderTaxCode in returnValue)
            orderTaxCode.GenDoAfterSave();

    // WW-CSLACodeGen-Manual-Regions-Section-Start-SAVE-AFTER

    // WW-CSLACodeGen-Manual-Regions-Section-End-SAVE-AFTER

        return returnValue;
    }
    #endregion

    #region AddNewCore
    /// <summary>
    /// Called by data binding when a new row is requested; the child is added to this list before
    /// it is returned so the bound control and the list hold the same item.
    /// </summary>
    protected override object AddNewCore()
    {
    // WW-CSLACodeGen-Manual-Regions-Section-Start-ADDNEWBEFORE

    // WW-CSLACodeGen-Manual-Regions-Section-End-ADDNEWBEFORE

        OrderTaxCode orderTaxCode = OrderTaxCode.NewOrderTaxCode();
        Add(orderTaxCode);
    // WW-CSLACodeGen-Manual-Regions-Section-Start-ADDNEWAFTER

    // WW-CSLACodeGen-Manual-Regions-Section-End-ADDNEWAFTER

        return orderTaxCode;
    }
    #endregion

    #region Clone

    #endregion

    #region Constructors
    protected GenOrderTaxCodeEditableList()
    { /* require use of factory method */ }
    #endregion

    #region DataPortal
    #region Create
    #endregion

    #region Delete
    #endregion

    #region Fetch
    /// <summary>
    /// The criteria carries no values, so every row the procedure returns becomes one child built
    /// from the current reader row.
    /// </summary>
    private void DataPortal_Fetch(Criteria criteria)
    {
        // Turns off list-changed notifications so loading many rows does not raise one event per
        // Add; they are turned back on once the reader is done.
        this.RaiseListChangedEvents = false;
        using (ConnectionManager cm = ConnectionManager.GetManager())
        {
            SqlConnection cn = cm.Connection;

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "BASE_OrderTaxCode_EditableListRetrieveAll";
                using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    while (dr.Read())
                        Add(OrderTaxCode.GetOrderTaxCode(dr));
            }
        }
        this.RaiseListChangedEvents = true;
    }
#endregion

    #region Update
    /// <summary>
    /// TransactionScope makes the deletes, inserts and updates below commit or roll back together.
    /// </summary>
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
            // Restored in finally so a failed save still leaves bound controls receiving
            // list-changed events.
            this.RaiseListChangedEvents = true;
        }
    }

    // WW-CSLACodeGen-Manual-Regions-Section-Start-UPDATE-BODY-BEFORE
    // WW-CSLACodeGen-Manual-Regions-Section-End-UPDATE-BODY-BEFORE
    protected virtual void DataPortal_UpdateBody(SqlConnection cn)
    {
        // WW-CSLACodeGen-Manual-Regions-Section-Start-UPDATE-BODY-FIRST

        // WW-CSLACodeGen-Manual-Regions-Section-End-UPDATE-BODY-FIRST
        foreach (OrderTaxCode item in DeletedList)
            item.DeleteSelf(cn);

        // Reached only after every delete succeeded; if one throws, DeletedList is left as it was
        // and the transaction rolls back.
        DeletedList.Clear();

        // Deletes run before inserts and updates; IsNew picks Insert for items never stored and
        // Update for fetched ones, and each child runs its own stored procedure on the same
        // connection.
        foreach (OrderTaxCode item in this)
            if (item.IsNew)
                item.Insert(cn);
            else
                item.Update(cn);

        // WW-CSLACodeGen-Manual-Regions-Section-Start-UPDATE-BODY-LAST

        // WW-CSLACodeGen-Manual-Regions-Section-End-UPDATE-BODY-LAST
    }
    #endregion
    // WW-CSLACodeGen-Manual-Regions-Section-Start-DATAPORTAL-MISC

    // WW-CSLACodeGen-Manual-Regions-Section-End-DATAPORTAL-MISC
    #endregion
    #region Private
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(OrderTaxCodeEditableList));

    /// <summary>
    /// Data portal criteria that only names OrderTaxCodeEditableList as the type to build, so a
    /// fetch takes no filter values.
    /// </summary>
    [Serializable]
    protected class Criteria : CriteriaBase
    {
        public Criteria() : base(typeof(OrderTaxCodeEditableList)) { }
    // WW-CSLACodeGen-Manual-Regions-Section-Start-CRITERIA-MISC

    // WW-CSLACodeGen-Manual-Regions-Section-End-CRITERIA-MISC
    }
    // WW-CSLACodeGen-Manual-Regions-Section-Start-PRIVATE-MISC

    // WW-CSLACodeGen-Manual-Regions-Section-End-PRIVATE-MISC
    #endregion
    // WW-CSLACodeGen-Manual-Regions-Section-Start-MISC

    // WW-CSLACodeGen-Manual-Regions-Section-End-MISC
}
#endregion
}
