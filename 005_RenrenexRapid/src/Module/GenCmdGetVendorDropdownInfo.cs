/*
 * Runs a stored procedure for one vendor and copies its nine output values into nullable
 * properties: the balance, the balance currency, and details of the last order. The constructor
 * stores the vendor id. DataPortal_ExecuteBody then gets a connection from ConnectionManager,
 * builds the command, calls AddParameters, executes it and calls ExtractOutputParameters. Both
 * helpers are virtual and find parameters by name, so an override of one must keep the names the
 * other expects. A database NULL in any output becomes a null property instead of a default value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// The CSLA data portal serializes command objects to move them between client and server, so
    /// every field here must be serializable for the results to come back to the caller.
    /// </summary>
    [System.Serializable()]
    public class GenCmdGetVendorDropdownInfo : RenrenexCommandBase {
        #region Attributes;
        /// <summary>
        /// Every result field starts as null and stays null until the command runs. After it runs,
        /// null can also mean the procedure returned NULL for that value.
        /// </summary>
        protected int? _VendorId = default(int?);
        protected decimal? _Balance = default(decimal?);
        protected int? _BalanceCurrencyId = default(int?);
        protected int? _LastOrderCurrencyId = default(int?);
        protected string _LastOrderNumber = default(string);
        protected SmartDate? _LastOrderDate = default(SmartDate?);
        protected int? _LastOrderStatus = default(int?);
        protected decimal? _LastOrderTotal = default(decimal?);
        protected decimal? _LastOrderAmountPaid = default(decimal?);
        protected decimal? _LastOrderBalance = default(decimal?);
        #endregion

        #region Properties;
        public int? VendorId {
            get { return (_VendorId); }
            set {
                {
                    _VendorId = value;
                }
            }
        }
        public decimal? Balance {
            get { return (_Balance); }
            set {
                {
                    _Balance = value;
                }
            }
        }
        public int? BalanceCurrencyId {
            get { return (_BalanceCurrencyId); }
            set {
                {
                    _BalanceCurrencyId = value;
                }
            }
        }
        public int? LastOrderCurrencyId {
            get { return (_LastOrderCurrencyId); }
            set {
                {
                    _LastOrderCurrencyId = value;
                }
            }
        }
        public string LastOrderNumber {
            get { return (_LastOrderNumber); }
            set {
                {
                    _LastOrderNumber = value;
                }
            }
        }
        public SmartDate? LastOrderDate {
            get { return (_LastOrderDate); }
            set {
                {
                    _LastOrderDate = value;
                }
            }
        }
        public int? LastOrderStatus {
            get { return (_LastOrderStatus); }
            set {
                {
                    _LastOrderStatus = value;
                }
            }
        }
        public decimal? LastOrderTotal {
            get { return (_LastOrderTotal); }
            set {
                {
                    _LastOrderTotal = value;
                }
            }
        }
        public decimal? LastOrderAmountPaid {
            get { return (_LastOrderAmountPaid); }
            set {
                {
                    _LastOrderAmountPaid = value;
                }
            }
        }
        public decimal? LastOrderBalance {
            get { return (_LastOrderBalance); }
            set {
                {
                    _LastOrderBalance = value;
                }
            }
        }
        #endregion

        /// <summary>Constructor.</summary>
        public GenCmdGetVendorDropdownInfo(int? VendorId) {
            // Only the input is set here; the output properties remain null until
            // DataPortal_ExecuteBody finishes.
            this.VendorId = VendorId;
        }

        /// <summary>Run command.</summary>
        protected override void DataPortal_ExecuteBody() {
            // The connection comes from ConnectionManager, so this method neither opens nor closes
            // it directly; disposing the manager at the end of the using block releases it.
            using(var cm_ConnectionManager = ConnectionManager.GetManager()) {
                SqlConnection cn = cm_ConnectionManager.Connection;
                using(SqlCommand cm = cn.CreateCommand()) {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "_BASE_Vendor_GetVendorDropdownInfo";
                    // AddParameters must run before execution so the output parameters exist for
                    // the procedure to write into. ExtractOutputParameters must run after
                    // ExecuteNonQuery, because output values are filled in only when execution
                    // completes.
                    AddParameters(cm);
                    cm.ExecuteNonQuery();
                    ExtractOutputParameters(cm);
                }
            }
        }

        /// <summary>Add parameters to the command.</summary>
        protected virtual void AddParameters(SqlCommand cm) {
            // VendorId is the only input; every other parameter below has Direction Output.
            cm.Parameters.AddWithValue("@VendorId", VendorId);
            // Decimal outputs are declared as precision 18, scale 2, so amounts come back with two
            // decimal places; for example 1234.5 is read as 1234.50.
            SqlParameter param_Balance = new SqlParameter("@Balance", SqlDbType.Decimal);
            param_Balance.Scale = 2;
            param_Balance.Precision = 18;
            param_Balance.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_Balance);
            SqlParameter param_BalanceCurrencyId = new SqlParameter("@BalanceCurrencyId", SqlDbType.Int);
            param_BalanceCurrencyId.Scale = 0;
            param_BalanceCurrencyId.Precision = 10;
            param_BalanceCurrencyId.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_BalanceCurrencyId);
            SqlParameter param_LastOrderCurrencyId = new SqlParameter("@LastOrderCurrencyId", SqlDbType.Int);
            param_LastOrderCurrencyId.Scale = 0;
            param_LastOrderCurrencyId.Precision = 10;
            param_LastOrderCurrencyId.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderCurrencyId);
            SqlParameter param_LastOrderNumber = new SqlParameter("@LastOrderNumber", SqlDbType.NVarChar);
            // Variable-length output parameters need an explicit Size. Order numbers longer than
            // 20 characters are cut to 20 when read back.
            param_LastOrderNumber.Size = 20;
            param_LastOrderNumber.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderNumber);
            // Read back as a DateTime and wrapped in a SmartDate by ExtractOutputParameters.
            SqlParameter param_LastOrderDate = new SqlParameter("@LastOrderDate", SqlDbType.DateTime);
            param_LastOrderDate.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderDate);
            SqlParameter param_LastOrderStatus = new SqlParameter("@LastOrderStatus", SqlDbType.Int);
            param_LastOrderStatus.Scale = 0;
            param_LastOrderStatus.Precision = 10;
            param_LastOrderStatus.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderStatus);
            SqlParameter param_LastOrderTotal = new SqlParameter("@LastOrderTotal", SqlDbType.Decimal);
            param_LastOrderTotal.Scale = 2;
            param_LastOrderTotal.Precision = 18;
            param_LastOrderTotal.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderTotal);
            SqlParameter param_LastOrderAmountPaid = new SqlParameter("@LastOrderAmountPaid", SqlDbType.Decimal);
            param_LastOrderAmountPaid.Scale = 2;
            param_LastOrderAmountPaid.Precision = 18;
            param_LastOrderAmountPaid.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderAmountPaid);
            SqlParameter param_LastOrderBalance = new SqlParameter("@LastOrderBalance", SqlDbType.Decimal);
            param_LastOrderBalance.Scale = 2;
            param_LastOrderBalance.Precision = 18;
            param_LastOrderBalance.Direction = ParameterDirection.Output;
            cm.Parameters.Add(param_LastOrderBalance);
        }

        /// <summary>Extract parameters from the command.</summary>
        public virtual void ExtractOutputParameters(SqlCommand cm) {
            // Each output is checked against DBNull.Value before it is unboxed, because casting
            // DBNull to a nullable type throws. The casts need the exact CLR type produced by each
            // parameter's SqlDbType: decimal, int, string or DateTime.
            Balance = cm.Parameters["@Balance"].Value != DBNull.Value ? (decimal?)cm.Parameters["@Balance"].Value : null;
            BalanceCurrencyId = cm.Parameters["@BalanceCurrencyId"].Value != DBNull.Value ? (int?)cm.Parameters["@BalanceCurrencyId"].Value : null;
            LastOrderCurrencyId = cm.Parameters["@LastOrderCurrencyId"].Value != DBNull.Value ? (int?)cm.Parameters["@LastOrderCurrencyId"].Value : null;
            // The test is written the other way round here, but it has the same effect: DBNull
            // becomes null, and anything else is cast to string.
            LastOrderNumber = cm.Parameters["@LastOrderNumber"].Value == DBNull.Value ? null : (string)cm.Parameters["@LastOrderNumber"].Value;
            // A SmartDate is built only from a real DateTime. A NULL date becomes a null property
            // rather than an empty SmartDate, so callers can tell that no last-order date was
            // returned.
            LastOrderDate = cm.Parameters["@LastOrderDate"].Value != DBNull.Value ? (SmartDate?)new SmartDate((DateTime)cm.Parameters["@LastOrderDate"].Value) : null;
            LastOrderStatus = cm.Parameters["@LastOrderStatus"].Value != DBNull.Value ? (int?)cm.Parameters["@LastOrderStatus"].Value : null;
            LastOrderTotal = cm.Parameters["@LastOrderTotal"].Value != DBNull.Value ? (decimal?)cm.Parameters["@LastOrderTotal"].Value : null;
            LastOrderAmountPaid = cm.Parameters["@LastOrderAmountPaid"].Value != DBNull.Value ? (decimal?)cm.Parameters["@LastOrderAmountPaid"].Value : null;
            LastOrderBalance = cm.Parameters["@LastOrderBalance"].Value != DBNull.Value ? (decimal?)cm.Parameters["@LastOrderBalance"].Value : null;
        }

    }
}
