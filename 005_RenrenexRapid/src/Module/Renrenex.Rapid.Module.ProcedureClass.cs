/*
 * Two commands run stored procedures through the data portal: one shrinks the database, and the
 * other records a product's last purchase price and vendor. Callers use the static methods, which
 * build the command and pass it to DataPortal.Execute. The data portal method then does the
 * database work on a connection from ConnectionManager.
 */
using System;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	#region Base.CmdShrinkDatabase

		[Serializable()]
		public class CmdShrinkDatabase : CommandBase
		{
			#region " Constructor "
			#endregion


            #region Authorization

            /// <summary>
            /// Performs no check and returns true for every caller.
            /// </summary>
            public static bool CanExecuteCommand()
		    {
			    return true;
		    }

        	
            #endregion

			#region " Before DataPortal Methods "

            private void BeforeServer()
            {
            }

			#endregion

			#region " After DataPortal Methods "

            private void AfterServer()
            {
            }

			#endregion

            #region Methods

            /// <summary>
            /// Builds a command with no parameters and runs it through the instance Execute method.
            /// </summary>
            public static void ShrinkDatabase()
        	{
				CmdShrinkDatabase cmd = new CmdShrinkDatabase();
				cmd.Execute();
            }
        	
            private void Execute()
            {
                // Hands this instance to the data portal, which calls DataPortal_Execute.
                CmdShrinkDatabase cmd = DataPortal.Execute<CmdShrinkDatabase>(this);
            }

            #endregion

            #region DataPortal Code

            protected override void DataPortal_Execute()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand command = cn.CreateCommand())
                    {
						// The procedure is given no parameters and no rows are read, so
						// ExecuteNonQuery is used.
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "_SYS_ShrinkDatabase";
						command.ExecuteNonQuery();
                    }
				}


			}
			
			#endregion

		}//end Csla.CommandBase


	#endregion Base.CmdShrinkDatabase

	#region Item.CmdUpdateItemLastPurchasePrice

		[Serializable()]
		public class CmdUpdateItemLastPurchasePrice : RenrenexCommandBase
		{

			#region " Member Variables "

            /// <summary>
            /// Set only by the private constructor. Because the command is serializable, these
            /// values travel with it through the data portal.
            /// </summary>
            private int prodId;
            private decimal lastPurchasePrice;
            private int lastVendorId;

			#endregion

            #region Methods

            /// <summary>
            /// The constructor is private, so this is the way callers run the command.
            /// </summary>
            public static void UpdateItemLastPurchasePrice(int prodId, decimal lastPurchasePrice, int lastVendorId)
        	{
				CmdUpdateItemLastPurchasePrice cmd = new CmdUpdateItemLastPurchasePrice(prodId, lastPurchasePrice, lastVendorId);
                cmd = DataPortal.Execute<CmdUpdateItemLastPurchasePrice>(cmd);
            }

            private CmdUpdateItemLastPurchasePrice(int prodId, decimal lastPurchasePrice, int lastVendorId)
            {
                this.prodId = prodId;
                this.lastPurchasePrice = lastPurchasePrice;
                this.lastVendorId = lastVendorId;
            }

            protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand command = cn.CreateCommand())
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "_BASE_Item_UpdateLastPurchasePrice";
						// The three values are passed as ProdId, LastPurchasePrice and
						// LastVendorId, and no result is read back.
						command.Parameters.AddWithValue("ProdId", prodId);
						command.Parameters.AddWithValue("LastPurchasePrice", lastPurchasePrice);
						command.Parameters.AddWithValue("LastVendorId", lastVendorId);
						command.ExecuteNonQuery();
                    }
				}


			}

            #endregion

		}
	#endregion Item.CmdUpdateItemLastPurchasePrice

}//end namespace
