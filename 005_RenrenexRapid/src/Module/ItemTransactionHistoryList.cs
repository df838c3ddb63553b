/*
 * Holds the collection of ItemTransactionHistory rows. It is made empty, or filled by the base
 * Fetch from a reader the caller supplies. It can also be loaded for one product through a command
 * object that the data portal executes.
 */
using System;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region ItemTransactionHistoryList
    /******************************************************************
    * Name: ItemTransactionHistoryList
    * Purpose: The collection of ItemTransactionHistory
    ******************************************************************/
    [Serializable()]
    public class ItemTransactionHistoryList : GenItemTransactionHistoryList
    {
        #region Construction
        #region Internal Creation Methods
        internal static ItemTransactionHistoryList NewItemTransactionHistoryList()
        {
            return new ItemTransactionHistoryList();
        }

        /// <summary>
        /// The caller owns the reader and its position; Fetch consumes the rows from it before the
        /// list is returned.
        /// </summary>
        internal static ItemTransactionHistoryList GetItemTransactionHistoryList(NullableDataReader dr)
        {
            ItemTransactionHistoryList list = new ItemTransactionHistoryList();
            list.Fetch(dr);
            return list;
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemTransactionHistoryList"/> class.
        /// </summary>
        public ItemTransactionHistoryList()
            : base()
        {
        }
        #endregion
        #endregion
        #region Helper class
        /// <summary>
        /// Gets the history for the specified product
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenItemTransactionHistoryList.GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Passes the product id unchanged to the base command; the nullable type allows a null
            /// id through.
            /// </summary>
            public GetFromStoredProcedureCommand(Nullable<int> ProdId)
                : base(ProdId)
            {
            }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Returns the transactions for the specified product
        /// </summary>
        public static ItemTransactionHistoryList GetFromStoredProcedure(Nullable<int> ProdId)
        {
            // Execute returns a command instance, which may be a different object after a portal
            // round trip, so the loaded list is read from the returned cmd rather than from the
            // one created here.
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(ProdId);
            cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }
        #endregion
    }
    #endregion
}
