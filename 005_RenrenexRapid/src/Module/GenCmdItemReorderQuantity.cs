/*
 * Runs one stored procedure for a single product id and copies its six output values into nullable
 * result properties. DataPortal_ExecuteBody gets a connection from ConnectionManager and builds a
 * stored-procedure command. It calls AddParameters to declare the one input and six outputs, runs
 * the command with ExecuteNonQuery, then calls ExtractOutputParameters. ExtractOutputParameters
 * looks up parameters by the names AddParameters gave them, so it works only on a command that
 * AddParameters has filled and that has been executed. Both helpers are virtual, so a derived
 * class can change the parameter set or the mapping.
 */
using System;
using Csla;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Marked serializable so the instance can be serialized together with its input and result
    /// fields.
    /// </summary>
    [Serializable()]
    public class GenCmdItemReorderQuantity : RenrenexCommandBase
    {
        #region  Business Properties 

        protected Nullable<int> _ProdId;
        public Nullable<int> ProdId
        {
            get { return _ProdId; }
            set { _ProdId = value; }
        }

        /// <summary>
        /// This and the other result fields below are written only by ExtractOutputParameters. Each
        /// is null when the procedure returns a database null for that output.
        /// </summary>
        protected Nullable<decimal> _QuantityOnHand;
        public Nullable<decimal> QuantityOnHand
        {
            get { return _QuantityOnHand; }
            set { _QuantityOnHand = value; }
        }

        protected Nullable<decimal> _QuantityOnOrder;
        public Nullable<decimal> QuantityOnOrder
        {
            get { return _QuantityOnOrder; }
            set { _QuantityOnOrder = value; }
        }

        protected Nullable<decimal> _QuantityReserved;
        public Nullable<decimal> QuantityReserved
        {
            get { return _QuantityReserved; }
            set { _QuantityReserved = value; }
        }

        protected Nullable<decimal> _ReorderPoint;
        public Nullable<decimal> ReorderPoint
        {
            get { return _ReorderPoint; }
            set { _ReorderPoint = value; }
        }

        protected Nullable<decimal> _ReorderQuantity;
        public Nullable<decimal> ReorderQuantity
        {
            get { return _ReorderQuantity; }
            set { _ReorderQuantity = value; }
        }

        protected Nullable<int> _VendorId;
        public Nullable<int> VendorId
        {
            get { return _VendorId; }
            set { _VendorId = value; }
        }


        #endregion

        #region Factory Methods

        /// <summary>
        /// ProdId may be null, which is passed to the procedure as a database null; every result
        /// property stays null until the command has run.
        /// </summary>
        public GenCmdItemReorderQuantity(Nullable<int> ProdId)
        {
            this.ProdId = ProdId;
        }
        #endregion

        #region Data Access
        #region DataPortal_ExecuteBody

        /// <summary>
        /// Executes the specified body.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {

            // The using block disposes the manager once the command has finished, whether it
            // succeeded or threw.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cnn = cm.Connection;

                // The command is disposed at the end of this block, so the output values must be
                // read inside it, as ExtractOutputParameters does.
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The parameter names in AddParameters must match this procedure's parameters,
                    // or the call fails at execution.
                    cmd.CommandText = "_INV_Item_GetItemReorderQty";

                    // Parameters must be in place before execution. Output parameters hold their
                    // values only after ExecuteNonQuery returns, which is why extraction comes
                    // last.
                    this.AddParameters(cmd);

                    // Execute
                    cmd.ExecuteNonQuery();

                    // Get the output parameters
                    this.ExtractOutputParameters(cmd);
                }
            }
        }
        #endregion
        #region AddParameters
        /// <summary>
        /// Adds the parameters.
        /// </summary>
        /// <param name="cm">The CMD.</param>
        protected virtual void AddParameters(SqlCommand cm)
        {
            // Boxing a Nullable<int> that has no value gives a null reference, so ?? replaces it
            // with DBNull.Value and a missing id reaches the procedure as SQL NULL.
            cm.Parameters.AddWithValue("@ProdId", (object)ProdId ?? DBNull.Value);

            // Decimal outputs need an explicit precision and scale. With precision 18 and scale 4,
            // each value can hold up to 14 digits before the decimal point and 4 after it.
            SqlParameter paramParameterquantityonhand = 	new SqlParameter("@QuantityOnHand", System.Data.SqlDbType.Decimal);
            paramParameterquantityonhand.Scale = 4;
            paramParameterquantityonhand.Precision = 18;
            paramParameterquantityonhand.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParameterquantityonhand);

            SqlParameter paramParameterquantityonorder = 	new SqlParameter("@QuantityOnOrder", System.Data.SqlDbType.Decimal);
            paramParameterquantityonorder.Scale = 4;
            paramParameterquantityonorder.Precision = 18;
            paramParameterquantityonorder.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParameterquantityonorder);

            SqlParameter paramParameterquantityreserved = 	new SqlParameter("@QuantityReserved", System.Data.SqlDbType.Decimal);
            paramParameterquantityreserved.Scale = 4;
            paramParameterquantityreserved.Precision = 18;
            paramParameterquantityreserved.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParameterquantityreserved);

            SqlParameter paramParameterreorderpoint = 	new SqlParameter("@ReorderPoint", System.Data.SqlDbType.Decimal);
            paramParameterreorderpoint.Scale = 4;
            paramParameterreorderpoint.Precision = 18;
            paramParameterreorderpoint.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParameterreorderpoint);

            SqlParameter paramParameterreorderquantity = 	new SqlParameter("@ReorderQuantity", System.Data.SqlDbType.Decimal);
            paramParameterreorderquantity.Scale = 4;
            paramParameterreorderquantity.Precision = 18;
            paramParameterreorderquantity.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParameterreorderquantity);

            // An Int output. Scale 0 and precision 10 fit a 32-bit integer, whose largest value,
            // 2147483647, has 10 digits.
            SqlParameter paramParametervendorid = 	new SqlParameter("@VendorId", System.Data.SqlDbType.Int);
            paramParametervendorid.Scale = 0;
            paramParametervendorid.Precision = 10;
            paramParametervendorid.Direction = System.Data.ParameterDirection.Output;
            cm.Parameters.Add(paramParametervendorid);


        }
        #endregion

        #region ExtractOutputParameters
        /// <summary>
        /// Extracts the output parameters.
        /// </summary>
        /// <param name="cm">The CMD.</param>
        public virtual void ExtractOutputParameters(SqlCommand cm)
        {
            
            // Each output is read by name. DBNull becomes a C# null, and any other value is
            // unboxed by the cast. If the returned object is not a decimal, the cast throws
            // InvalidCastException.
            QuantityOnHand= (decimal?)(cm.Parameters["@QuantityOnHand"].Value != DBNull.Value ? cm.Parameters["@QuantityOnHand"].Value : null);
            QuantityOnOrder= (decimal?)(cm.Parameters["@QuantityOnOrder"].Value != DBNull.Value ? cm.Parameters["@QuantityOnOrder"].Value : null);
            QuantityReserved= (decimal?)(cm.Parameters["@QuantityReserved"].Value != DBNull.Value ? cm.Parameters["@QuantityReserved"].Value : null);
            ReorderPoint= (decimal?)(cm.Parameters["@ReorderPoint"].Value != DBNull.Value ? cm.Parameters["@ReorderPoint"].Value : null);
            ReorderQuantity= (decimal?)(cm.Parameters["@ReorderQuantity"].Value != DBNull.Value ? cm.Parameters["@ReorderQuantity"].Value : null);
            // Unboxed as int? instead of decimal?, matching the Int type declared for @VendorId.
            VendorId= (int?)(cm.Parameters["@VendorId"].Value != DBNull.Value ? cm.Parameters["@VendorId"].Value : null);


        }
        #endregion

        #endregion
    }
}
