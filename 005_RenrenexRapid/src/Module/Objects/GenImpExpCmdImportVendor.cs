/*
 * Gathers an array of vendor import records into thirty column-wise lists, one per vendor field,
 * and sends them with the logged-in user's id in one stored procedure call. The constructor only
 * stores the array. The work happens in DataPortal_ExecuteBody, which gets a connection from
 * ConnectionManager, applies the optional timeout, fills the lists in record order and binds them
 * as parameters. It then lets a subclass add more parameters through AddExtraParameters and
 * executes without reading any result. The constructor is protected, so instances come from a
 * subclass.
 */
using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Sends a batch of vendor records to the IMPORT_Vendor stored procedure in one call. Each field becomes one list parameter, so a single round trip carries the whole
    /// batch.
    /// </summary>
    [Serializable()]
    public class GenImpExpCmdImportVendor : RenrenexCommandBase
    {
        /// <summary>
        /// Set once by the constructor. Its element order fixes the row order inside every list
        /// parameter. A null array makes the foreach in DataPortal_ExecuteBody throw before any
        /// parameter is bound.
        /// </summary>
        protected ImpExpImportDataVendor[] records;

        /// <summary>
        /// Null leaves the command's default timeout in place; 0 means no limit.
        /// </summary>
        protected virtual int? CommandTimeout
        {
            get { return commandTimeout; }
            set { commandTimeout = value; }
        }

        /// <summary>
        /// Starts at 0, not null. Unless a subclass sets or overrides CommandTimeout, the command
        /// therefore gets 0, which for SqlCommand means waiting indefinitely, instead of its
        /// default of 30 seconds.
        /// </summary>
        protected int? commandTimeout = 0;

        /// <summary>
        /// Keeps a reference to the caller's array rather than a copy. Changes made to the array
        /// before execution are therefore sent.
        /// </summary>
        protected GenImpExpCmdImportVendor(ImpExpImportDataVendor[] records)
        {
            this.records = records;
        }

        #region DataPortal methods

        /// <summary>
        /// Builds every list in one pass over the records and binds all parameters before
        /// executing. Nothing is sent until ExecuteNonQuery, so a failure while building leaves the
        /// database untouched.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {
            // The manager and its connection are disposed when this block ends, even if execution
            // throws.
            using (var mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;

                using (var cm = cn.CreateCommand())
                {
                    // Only a non-null value is written. Null leaves SqlCommand at its own default.
                    if (CommandTimeout != null)
                        cm.CommandTimeout = CommandTimeout.Value;

                    // One builder per field, typed nvarchar, bit or int to match the field. The
                    // builder number matches the order of AddValue calls and of parameters below.
                    // A new field needs all three: a builder, an AddValue and a parameter.
                    SQLNvarcharListCreator b0 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b1 = new SQLNvarcharListCreator();
                    SQLBitListCreator b2 = new SQLBitListCreator();
                    SQLIntListCreator b3 = new SQLIntListCreator();
                    SQLNvarcharListCreator b4 = new SQLNvarcharListCreator();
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
                    SQLIntListCreator b19 = new SQLIntListCreator();
                    SQLNvarcharListCreator b20 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b21 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b22 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b23 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b24 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b25 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b26 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b27 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b28 = new SQLNvarcharListCreator();
                    SQLNvarcharListCreator b29 = new SQLNvarcharListCreator();

                    // Each record adds exactly one value to every builder in the same pass, so the
                    // i-th entry of each list belongs to the i-th record. For example, with two
                    // records, @Name and @City each carry two entries, and the first entries come
                    // from records[0].
                    foreach (var r in records)
                    {
                        b0.AddValue(r.Name);
                        b1.AddValue(r.Remarks);
                        b2.AddValue(r.IsActive);
                        b3.AddValue(r.DefaultPaymentTermsId);
                        b4.AddValue(r.DefaultCarrier);
                        b5.AddValue(r.CurrencyId);
                        b6.AddValue(r.DefaultOrderTaxCodeId);
                        b7.AddValue(r.ContactName);
                        b8.AddValue(r.Phone);
                        b9.AddValue(r.Fax);
                        b10.AddValue(r.Email);
                        b11.AddValue(r.Website);
                        b12.AddValue(r.Address1);
                        b13.AddValue(r.Address2);
                        b14.AddValue(r.City);
                        b15.AddValue(r.State);
                        b16.AddValue(r.Country);
                        b17.AddValue(r.PostalCode);
                        b18.AddValue(r.AddressRemarks);
                        b19.AddValue(r.AddressType);
                        b20.AddValue(r.Custom1);
                        b21.AddValue(r.Custom2);
                        b22.AddValue(r.Custom3);
                        b23.AddValue(r.Custom4);
                        b24.AddValue(r.Custom5);
                        b25.AddValue(r.Custom6);
                        b26.AddValue(r.Custom7);
                        b27.AddValue(r.Custom8);
                        b28.AddValue(r.Custom9);
                        b29.AddValue(r.Custom10);
                    }

                    // Parameters are bound by name, so each name below must match a parameter of
                    // IMPORT_Vendor.
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "IMPORT_Vendor";
                    // A single scalar, not a list, so the whole batch is stamped with the same
                    // user.
                    cm.Parameters.AddWithValue("@LastModUserId", Renrenex.Rapid.Base.CurrentSession.LoggedInUserId);
                    cm.Parameters.AddWithValue("@Name", b0.GetList());
                    cm.Parameters.AddWithValue("@Remarks", b1.GetList());
                    cm.Parameters.AddWithValue("@IsActive", b2.GetList());
                    cm.Parameters.AddWithValue("@DefaultPaymentTermsId", b3.GetList());
                    cm.Parameters.AddWithValue("@DefaultCarrier", b4.GetList());
                    cm.Parameters.AddWithValue("@CurrencyId", b5.GetList());
                    cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", b6.GetList());
                    cm.Parameters.AddWithValue("@ContactName", b7.GetList());
                    cm.Parameters.AddWithValue("@Phone", b8.GetList());
                    cm.Parameters.AddWithValue("@Fax", b9.GetList());
                    cm.Parameters.AddWithValue("@Email", b10.GetList());
                    cm.Parameters.AddWithValue("@Website", b11.GetList());
                    cm.Parameters.AddWithValue("@Address1", b12.GetList());
                    cm.Parameters.AddWithValue("@Address2", b13.GetList());
                    cm.Parameters.AddWithValue("@City", b14.GetList());
                    cm.Parameters.AddWithValue("@State", b15.GetList());
                    cm.Parameters.AddWithValue("@Country", b16.GetList());
                    cm.Parameters.AddWithValue("@PostalCode", b17.GetList());
                    cm.Parameters.AddWithValue("@AddressRemarks", b18.GetList());
                    cm.Parameters.AddWithValue("@AddressType", b19.GetList());
                    cm.Parameters.AddWithValue("@Custom1", b20.GetList());
                    cm.Parameters.AddWithValue("@Custom2", b21.GetList());
                    cm.Parameters.AddWithValue("@Custom3", b22.GetList());
                    cm.Parameters.AddWithValue("@Custom4", b23.GetList());
                    cm.Parameters.AddWithValue("@Custom5", b24.GetList());
                    cm.Parameters.AddWithValue("@Custom6", b25.GetList());
                    cm.Parameters.AddWithValue("@Custom7", b26.GetList());
                    cm.Parameters.AddWithValue("@Custom8", b27.GetList());
                    cm.Parameters.AddWithValue("@Custom9", b28.GetList());
                    cm.Parameters.AddWithValue("@Custom10", b29.GetList());

                    // Runs after all standard parameters are bound and just before execution, so
                    // an override can add to the complete command.
                    AddExtraParameters(cm);
                    // The affected-row count is discarded. Any SqlException propagates to the
                    // caller after the using blocks dispose the command and manager.
                    cm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Empty by default. This is where a subclass adds extra parameters for the procedure.
        /// </summary>
        protected virtual void AddExtraParameters(SqlCommand cm)
        {
        }

        #endregion
    }
}
