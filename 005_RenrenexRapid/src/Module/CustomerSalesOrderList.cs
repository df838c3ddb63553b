/*
 * Loads one customer's sales orders by running a stored procedure command on the CSLA data portal,
 * then builds the list from the resulting reader.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CustomerSalesOrderList
    /// </summary>
    [Serializable()]
	public class CustomerSalesOrderList : GenCustomerSalesOrderList
    {
        #region Factory Methods

        internal static CustomerSalesOrderList NewCustomerSalesOrderList()
        {
            return new CustomerSalesOrderList();
        }

        internal static CustomerSalesOrderList GetCustomerSalesOrderList(NullableDataReader dr)
        {
            CustomerSalesOrderList oList = new CustomerSalesOrderList();
            oList.Fetch(dr);
            return oList;
        }

        #region Old School GetFromStoredProcedure
        
        public CustomerSalesOrderList()
        {
            // Use factory methods and do not use direct creation.
        }

        /// <summary>
        /// Execute returns the command object after it has run, and that object's list field holds
        /// the rows read. The result must be taken from the returned cmd, not from the instance
        /// passed in.
        /// </summary>
        public static CustomerSalesOrderList GetFromStoredProcedure(int? CustomerId)
        {
            var cmd = new GetFromStoredProcedureCommand(CustomerId);
            cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }

        [Serializable()]
        public class GetFromStoredProcedureCommand : GenCustomerSalesOrderList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(int? CustomerId) : base(CustomerId)
            {
            }
        }
        #endregion

		#endregion
    }
}
