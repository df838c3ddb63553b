/*
 * Provides the editable list of ItemTaxCode objects. It can be created empty or fetched whole
 * through the data portal. Save is overridden so that, after the base save, a copy of the items
 * can optionally be reported to a web service.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region ItemTaxCodeEditableList
    /******************************************************************
    * Name: ItemTaxCodeEditableList
    * Purpose: A editable list of ItemTaxCode classes
    ******************************************************************/
    [Serializable()]
    public class ItemTaxCodeEditableList : GenItemTaxCodeEditableList
    {
        #region Access Control
        #endregion
        #region Static Creation Methods
        public static ItemTaxCodeEditableList NewItemTaxCodeEditableList()
        {
            return new ItemTaxCodeEditableList();
        }

        public static ItemTaxCodeEditableList GetItemTaxCodeEditableList()
        {

            return DataPortal.Fetch<ItemTaxCodeEditableList>(new Criteria());
        }

        protected ItemTaxCodeEditableList()
        { /* Require use of factory method */
        }
        #endregion
        #region Saving for tracking
        /// <summary>
        /// The base save runs first and its result is returned unchanged. Only when usage tracking
        /// is allowed, each item of this instance, not of retVal, is copied into the web service's
        /// ItemTaxCode type and sent.
        /// </summary>
        public override ItemTaxCodeEditableList Save()
        {
            ItemTaxCodeEditableList retVal = base.Save();

            if (PersonalPreferences.Instance.AllowUsageTracking)
            {
                List<LocalWebServices.ItemTaxCode> newList = new List<LocalWebServices.ItemTaxCode>();
                LocalWebServices.ItemTaxCode taxCode; 
                foreach(ItemTaxCode ric in this)
                {
                    taxCode = new LocalWebServices.ItemTaxCode();
                    taxCode.ItemTaxCodeId = ric.ItemTaxCodeId;
                    taxCode.Tax1Applicable = ric.Tax1Applicable;
                    taxCode.Tax2Applicable = ric.Tax2Applicable;
                    taxCode.Name = ric.Name;
                    taxCode.Code = ric.Code;
                    taxCode.IsActive = ric.IsActive;
                    newList.Add(taxCode);
                }
                // The send is asynchronous, so Save returns without waiting for it. The database
                // GUID is looked up through a stored procedure on every tracked save.
                WSProxy.SaveItemTaxCodeAsync(CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID, HardwareInfo.Instance.GetShortHardwareKey(), newList.ToArray());
            }

            return retVal;
        }
        #endregion
    }
    #endregion
}
