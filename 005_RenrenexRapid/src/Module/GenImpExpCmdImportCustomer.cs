/*
 * Sends a whole batch of customer import records to the database in a single call to the
 * IMPORT_Customer stored procedure. The protected constructor stores the records array, and
 * DataPortal_ExecuteBody later turns it from rows into columns: one list creator per customer
 * field receives that field from every record in array order, so entry i of each list belongs to
 * record i. Each list becomes one named parameter, and the logged-in user id is added as
 * @LastModUserId. AddExtraParameters lets a subclass append more parameters, and then the command
 * runs once. CommandTimeout, CanExecuteCommand and the empty hooks are virtual so subclasses can
 * change them.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Marked serializable so the command object, together with its records array, can be
    /// serialized when the data portal moves it to where DataPortal_ExecuteBody runs.
    /// </summary>
    [Serializable()]
    public class GenImpExpCmdImportCustomer : RenrenexCommandBase
    {
        /// <summary>
        /// Rows to import, held by reference from the constructor. Each element adds exactly one
        /// entry to every parameter list, and a null array makes the loop in DataPortal_ExecuteBody
        /// throw.
        /// </summary>
        protected ImpExpImportDataCustomer[] records;

        /// <summary>
        /// Returns true unconditionally here; a subclass overrides it to report whether the command
        /// may run.
        /// </summary>
        public virtual bool CanExecuteCommand()
        {
            return true;
        }

        protected virtual void BeforeServer()
        {
        }

        protected virtual void AfterServer()
        {
        }

        /// <summary>
        /// When this yields a value it is copied onto the SqlCommand before execution; returning
        /// null leaves the SqlCommand's own default timeout in place.
        /// </summary>
        protected virtual int? CommandTimeout
        {
            get
            {
                return commandTimeout;
            }
            set
            {
                commandTimeout = value;
            }
        }

        /// <summary>
        /// Starts at 0, and SqlCommand treats a CommandTimeout of 0 as no time limit, so by default
        /// the import waits for the procedure however long it takes.
        /// </summary>
        protected int? commandTimeout = 0;

        /// <summary>
        /// Protected, so only this class or a subclass can construct it. The array reference is
        /// stored as given, without being checked or copied.
        /// </summary>
        protected GenImpExpCmdImportCustomer(ImpExpImportDataCustomer[] records)
        {
            this.records = records;
        }

        #region DataPortal methods

        // System will execute this method. Usually, call a stored procedure
        protected override void DataPortal_ExecuteBody()
        {
            // The manager supplies the SqlConnection. Both the manager and the command are
            // disposed when their using blocks end, including when execution throws.
            using (var mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
            
                using (var cm = cn.CreateCommand())
                {
                    // The command's timeout is only overridden when CommandTimeout has a value;
                    // with the default field value of 0 this sets an unlimited timeout.
                    if (CommandTimeout != null)
                        cm.CommandTimeout = CommandTimeout.Value;
                
                    // There is one list creator per procedure parameter, typed to match the record
                    // field: Nvarchar for text, Int for the integer fields, Decimal for Discount
                    // and Bit for the two address flags and IsActive. The bN index ties each
                    // creator to one AddValue line in the loop and one parameter line below.
                    // Adding a field therefore means touching all three places, and the procedure
                    // must accept the new parameter.
                    SQLNvarcharListCreator b0 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b1 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b2 = new SQLNvarcharListCreator();
SQLIntListCreator b3 = new SQLIntListCreator();
SQLDecimalListCreator b4 = new SQLDecimalListCreator(2);
SQLIntListCreator b5 = new SQLIntListCreator();
SQLIntListCreator b6 = new SQLIntListCreator();
SQLNvarcharListCreator b7 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b8 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b9 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b10 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b11 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b12 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b13 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b14 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b15 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b16 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b17 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b18 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b19 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b20 = new SQLNvarcharListCreator();
SQLIntListCreator b21 = new SQLIntListCreator();
SQLBitListCreator b22 = new SQLBitListCreator();
SQLNvarcharListCreator b23 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b24 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b25 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b26 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b27 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b28 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b29 = new SQLNvarcharListCreator();
SQLIntListCreator b30 = new SQLIntListCreator();
SQLBitListCreator b31 = new SQLBitListCreator();
SQLNvarcharListCreator b32 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b33 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b34 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b35 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b36 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b37 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b38 = new SQLNvarcharListCreator();
SQLIntListCreator b39 = new SQLIntListCreator();
SQLNvarcharListCreator b40 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b41 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b42 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b43 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b44 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b45 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b46 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b47 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b48 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b49 = new SQLNvarcharListCreator();
SQLIntListCreator b50 = new SQLIntListCreator();
SQLNvarcharListCreator b51 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b52 = new SQLNvarcharListCreator();
SQLNvarcharListCreator b53 = new SQLNvarcharListCreator();
SQLBitListCreator b54 = new SQLBitListCreator();
// Pivots the records into columns. Because every record adds to every list in the same order,
// record i lands at position i of all 55 lists. An empty array adds nothing, and the procedure is
// still called with the lists as built.
foreach (var r in records)
                    {
                        b0.AddValue(r.Name);
b1.AddValue(r.VendorPermitNumber);
b2.AddValue(r.Remarks);
b3.AddValue(r.DefaultPricingSchemeId);
b4.AddValue(r.Discount);
b5.AddValue(r.DefaultPaymentTermsId);
b6.AddValue(r.DefaultOrderTaxCodeId);
b7.AddValue(r.DefaultCarrier);
b8.AddValue(r.DefaultPaymentMethod);
b9.AddValue(r.ContactName);
b10.AddValue(r.Phone);
b11.AddValue(r.Fax);
b12.AddValue(r.Email);
b13.AddValue(r.Website);
b14.AddValue(r.Address1);
b15.AddValue(r.Address2);
b16.AddValue(r.City);
b17.AddValue(r.State);
b18.AddValue(r.Country);
b19.AddValue(r.PostalCode);
b20.AddValue(r.AddressRemarks);
b21.AddValue(r.AddressType);
b22.AddValue(r.UsingBillingAddress);
b23.AddValue(r.BillingAddress1);
b24.AddValue(r.BillingAddress2);
b25.AddValue(r.BillingCity);
b26.AddValue(r.BillingState);
b27.AddValue(r.BillingCountry);
b28.AddValue(r.BillingPostalCode);
b29.AddValue(r.BillingAddressRemarks);
b30.AddValue(r.BillingAddressType);
b31.AddValue(r.UsingShippingAddress);
b32.AddValue(r.ShippingAddress1);
b33.AddValue(r.ShippingAddress2);
b34.AddValue(r.ShippingCity);
b35.AddValue(r.ShippingState);
b36.AddValue(r.ShippingCountry);
b37.AddValue(r.ShippingPostalCode);
b38.AddValue(r.ShippingAddressRemarks);
b39.AddValue(r.ShippingAddressType);
b40.AddValue(r.Custom1);
b41.AddValue(r.Custom2);
b42.AddValue(r.Custom3);
b43.AddValue(r.Custom4);
b44.AddValue(r.Custom5);
b45.AddValue(r.Custom6);
b46.AddValue(r.Custom7);
b47.AddValue(r.Custom8);
b48.AddValue(r.Custom9);
b49.AddValue(r.Custom10);
b50.AddValue(r.CCardType);
b51.AddValue(r.CCardNum);
b52.AddValue(r.CCardSecurityNum);
b53.AddValue(r.CCardExpDate);
b54.AddValue(r.IsActive);
   
                    }
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "IMPORT_Customer";
                    // Read from the current session at the moment the command executes, so the
                    // import is attributed to whoever is logged in then, not to anything carried
                    // on the records.
                    cm.Parameters.AddWithValue("@LastModUserId", Renrenex.Rapid.Base.CurrentSession.LoggedInUserId);
        // Parameter names must match those declared by IMPORT_Customer. GetList is called on each
        // creator only after the loop, so every list already holds all records.
        cm.Parameters.AddWithValue("@Name", b0.GetList());
cm.Parameters.AddWithValue("@VendorPermitNumber", b1.GetList());
cm.Parameters.AddWithValue("@Remarks", b2.GetList());
cm.Parameters.AddWithValue("@DefaultPricingSchemeId", b3.GetList());
cm.Parameters.AddWithValue("@Discount", b4.GetList());
cm.Parameters.AddWithValue("@DefaultPaymentTermsId", b5.GetList());
cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", b6.GetList());
cm.Parameters.AddWithValue("@DefaultCarrier", b7.GetList());
cm.Parameters.AddWithValue("@DefaultPaymentMethod", b8.GetList());
cm.Parameters.AddWithValue("@ContactName", b9.GetList());
cm.Parameters.AddWithValue("@Phone", b10.GetList());
cm.Parameters.AddWithValue("@Fax", b11.GetList());
cm.Parameters.AddWithValue("@Email", b12.GetList());
cm.Parameters.AddWithValue("@Website", b13.GetList());
cm.Parameters.AddWithValue("@Address1", b14.GetList());
cm.Parameters.AddWithValue("@Address2", b15.GetList());
cm.Parameters.AddWithValue("@City", b16.GetList());
cm.Parameters.AddWithValue("@State", b17.GetList());
cm.Parameters.AddWithValue("@Country", b18.GetList());
cm.Parameters.AddWithValue("@PostalCode", b19.GetList());
cm.Parameters.AddWithValue("@AddressRemarks", b20.GetList());
cm.Parameters.AddWithValue("@AddressType", b21.GetList());
cm.Parameters.AddWithValue("@UsingBillingAddress", b22.GetList());
cm.Parameters.AddWithValue("@BillingAddress1", b23.GetList());
cm.Parameters.AddWithValue("@BillingAddress2", b24.GetList());
cm.Parameters.AddWithValue("@BillingCity", b25.GetList());
cm.Parameters.AddWithValue("@BillingState", b26.GetList());
cm.Parameters.AddWithValue("@BillingCountry", b27.GetList());
cm.Parameters.AddWithValue("@BillingPostalCode", b28.GetList());
cm.Parameters.AddWithValue("@BillingAddressRemarks", b29.GetList());
cm.Parameters.AddWithValue("@BillingAddressType", b30.GetList());
cm.Parameters.AddWithValue("@UsingShippingAddress", b31.GetList());
cm.Parameters.AddWithValue("@ShippingAddress1", b32.GetList());
cm.Parameters.AddWithValue("@ShippingAddress2", b33.GetList());
cm.Parameters.AddWithValue("@ShippingCity", b34.GetList());
cm.Parameters.AddWithValue("@ShippingState", b35.GetList());
cm.Parameters.AddWithValue("@ShippingCountry", b36.GetList());
cm.Parameters.AddWithValue("@ShippingPostalCode", b37.GetList());
cm.Parameters.AddWithValue("@ShippingAddressRemarks", b38.GetList());
cm.Parameters.AddWithValue("@ShippingAddressType", b39.GetList());
cm.Parameters.AddWithValue("@Custom1", b40.GetList());
cm.Parameters.AddWithValue("@Custom2", b41.GetList());
cm.Parameters.AddWithValue("@Custom3", b42.GetList());
cm.Parameters.AddWithValue("@Custom4", b43.GetList());
cm.Parameters.AddWithValue("@Custom5", b44.GetList());
cm.Parameters.AddWithValue("@Custom6", b45.GetList());
cm.Parameters.AddWithValue("@Custom7", b46.GetList());
cm.Parameters.AddWithValue("@Custom8", b47.GetList());
cm.Parameters.AddWithValue("@Custom9", b48.GetList());
cm.Parameters.AddWithValue("@Custom10", b49.GetList());
cm.Parameters.AddWithValue("@CCardType", b50.GetList());
cm.Parameters.AddWithValue("@CCardNum", b51.GetList());
cm.Parameters.AddWithValue("@CCardSecurityNum", b52.GetList());
cm.Parameters.AddWithValue("@CCardExpDate", b53.GetList());
cm.Parameters.AddWithValue("@IsActive", b54.GetList());
                    
                    // Runs after all standard parameters are in place and just before execution,
                    // so an override can append parameters to the fully configured command.
                    AddExtraParameters(cm);
                
                    // The procedure runs once for the whole batch, and the affected-row count it
                    // returns is discarded. Any SQL error propagates out of the method.
                    cm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Empty by default; an override adds parameters beyond the generated ones.
        /// </summary>
        protected virtual void AddExtraParameters(SqlCommand cm)
        {
        }

        #endregion
    }
}
