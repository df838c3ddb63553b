/*
 * Holds an editable, serializable list of PaymentTerms objects that is loaded and saved through
 * the CSLA data portal. Fetch fills the list from a stored procedure, with one child per row. Save
 * checks CanEditObject, runs each item's before-save hook, then runs the after-save hook on the
 * list the base save returns. The data portal then runs DataPortal_Update inside a transaction
 * scope, which deletes removed items before inserting or updating the rest.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  using log4net;
  using Csla;
  using Csla.Validation;
  using Renrenex.Rapid.Base;

  [Serializable()]
  public class GenPaymentTermsEditableList : RenrenexBusinessListBase<PaymentTermsEditableList, PaymentTerms>, IRenrenexBusinessBase
  {

    /// <summary>
    /// The `new` modifier hides the base class logger, and NonSerialized keeps the logger out of
    /// the data that crosses the data portal.
    /// </summary>
    [NonSerialized()]
    protected new static readonly ILog log = LogManager.GetLogger(typeof(PaymentTermsEditableList));


    // Custom Security Method Overrides
    // Custom A.Code Begins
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
      bool result = true;
      return result;
    }
    public virtual bool CanDeleteObject()
    {
      return true;
    }
    // Custom A.Code Ends

    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      // Gathers the broken rules of every item into one list; an empty collection gives an empty
      // list.
      List<BrokenRule> rules = new List<BrokenRule>();

      foreach (PaymentTerms o in this)
      {
        rules.AddRange(o.BrokenRulesCollection);
      }

      return rules;
    }



    // Custom FetchRange Begins
    // Custom FetchRange Ends

    public override PaymentTermsEditableList Save()
    {

      // Custom Security Begins
      if (!CanEditObject())
      {
        // CanEditObject always returns true here, so this branch only fires if a subclass
        // overrides it to return false.
        throw new System.Security.SecurityException("User not authorized to update a resource");
      }
      // Custom Security Ends

      foreach (PaymentTerms item in this)
      {
        item.GenDoBeforeSave();
      }

      PaymentTermsEditableList result = base.Save();

      // After-save hooks run on the list that base.Save returned, not on this one, because callers
      // are expected to continue with that returned list.
      foreach (PaymentTerms item in result)
      {
        item.GenDoAfterSave();
      }

      return result;
    }


    // Custom Methods Begin
    // Custom Methods End

    // Custom Collection Dependencies Begin
    // Custom Collection Dependencies End

    protected override object AddNewCore()
    {

      // Data binding calls this for AddNew, so new rows are created through the PaymentTerms
      // factory and added right away.
      PaymentTerms item = PaymentTerms.NewPaymentTerms();
      Add(item);
      return item;

    }

    #region " Data Access "

    protected GenPaymentTermsEditableList() { /* require use of factory method */ }

    [Serializable()]
    protected class Criteria : CriteriaBase
    {

      public Criteria() : base(typeof(PaymentTermsEditableList)) { }

    }

    // Custom DataPortal Fetch Begins
    private void DataPortal_Fetch(Criteria criteria)
    {
      // Stops list-changed notifications while rows are added, so bound controls are not refreshed
      // once per row.
      this.RaiseListChangedEvents = false;

      using (ConnectionManager cm = ConnectionManager.GetManager())
      {

        SqlConnection cn = cm.Connection;

        using (SqlCommand cmd = cn.CreateCommand())
        {

          cmd.CommandType = CommandType.StoredProcedure;
          cmd.CommandText = "BASE_PaymentTerms_EditableListRetrieveAll";
          using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
          {
            while (dr.Read())
            {
              this.Add(PaymentTerms.GetPaymentTerms(dr));
            }
          }

        } // cmd

      } // cm

      this.RaiseListChangedEvents = true;
    }
    // Custom DataPortal Fetch Ends

    [TransactionalAttribute(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {

      try
      {
        this.RaiseListChangedEvents = false;

        // Custom DataPortal Body Override Begins
        using (ConnectionManager cm = ConnectionManager.GetManager())
        {

          SqlConnection cn = cm.Connection;

          this.DataPortal_UpdateBody(cn);
        }
        // Custom DataPortal Body Override Ends
      }

      finally
      {
        // Running this in the finally block turns notifications back on even when the update
        // throws.
        this.RaiseListChangedEvents = true;
      }
    }

    // Custom DataPortal UpdateBody Begins
    protected virtual void DataPortal_UpdateBody(SqlConnection cn)
    {
      // Process the List's Deleted Items
      foreach (PaymentTerms item in DeletedList)
      {
        item.DeleteSelf(cn);
      }
      // Clearing the deleted list after the deletes stops a later save from deleting the same rows
      // again.
      DeletedList.Clear();

    

      foreach (PaymentTerms item in this)
      {
        // Every remaining item is written, whether or not it changed; IsNew is the only test that
        // chooses between Insert and Update.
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
    // Custom DataPortal UpdateBody Ends

    #endregion " Data Access "

  }

}
