/*
 * Moves a given set of items from one category to another in a single stored-procedure call. The
 * constructor stores the item ids and both category ids. Execute sends the command through the
 * data portal, whose base class runs DataPortal_ExecuteBody to pass those values as procedure
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;



namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// For SQL script to directly update categories
    /// This command sets existing categories (Items) to new category
    /// </summary>
     [Serializable()]
    public class CmdBatchUpdateItemsCategory : RenrenexCommandBase
    {
         /// <summary>
         /// The sequence is stored as given, not copied, and is enumerated only when
         /// DataPortal_ExecuteBody builds the parameter.
         /// </summary>
         IEnumerable<int> prodIds;
         int newCategoryId;
         int fromCategoryId;
         #region CanExecuteCommand

         public static bool CanExecuteCommand()
         {
             return true;
         }
        #endregion


        private void BeforeServer()
        {
        }

        private void AfterServer()
        {
        }

        /// <summary>
        /// Wrapper method to execute this command
        /// </summary>
        public void Execute()
        {
            DataPortal.Execute(this);
        }

        /// <summary>
        /// Argument order is items, source category, then target category, which differs from the
        /// order the fields are assigned in below.
        /// </summary>
        public CmdBatchUpdateItemsCategory(IEnumerable<int> items, int fromCategoryId, int newCategoryId)
        {
            this.prodIds = items;
            this.newCategoryId = newCategoryId;
            this.fromCategoryId = fromCategoryId;
        }

        /// <summary>
        /// Nothing is caught here, so a SqlException from the procedure propagates out of this
        /// method.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {
             //Execute command
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_Category_BatchUpdateItemsCategory";
                    // All item ids travel as one parameter value built by
                    // SQLIntListCreator.GetList, not as one parameter per id.
                    cmd.Parameters.AddWithValue("@ProdIds", SQLIntListCreator.GetList(prodIds));
                    cmd.Parameters.AddWithValue("@NewCategoryId", newCategoryId);
                    cmd.Parameters.AddWithValue("@FromCategoryId", fromCategoryId);
                    cmd.ExecuteNonQuery();
                } //using cm
            }
        }//-- end method
    }
}
