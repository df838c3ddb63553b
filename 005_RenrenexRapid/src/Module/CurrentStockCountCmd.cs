/*
 * Counts the current-stock rows that match a listing criteria object by running a stored procedure
 * through the CSLA data portal. GetTotalCount builds a private instance, stores the criteria on it
 * and hands it to DataPortal.Execute, which runs DataPortal_ExecuteBody and returns the executed
 * command whose TotalCount is then read. The listing list uses this count to work out its page
 * total before it fetches the first page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	internal class CurrentStockCountCmd : RenrenexCommandBase
	{
		public static bool CanExecuteCommand()
		{
			return true;
		}

		private int _totalCount;
		public int TotalCount
		{
			get { return _totalCount; }
		}

		private CurrentStockListingCriteria criteria;
		/// <summary>
		/// The criteria must be non-null, and it is kept in a field so that it travels with the
		/// serializable command to wherever the data portal runs it.
		/// </summary>
		public static int GetTotalCount(CurrentStockListingCriteria criteria)
		{
			CurrentStockCountCmd cmd = new CurrentStockCountCmd();
			cmd.criteria = criteria;
			// The result is reassigned because the data portal can hand back a different instance
			// from the one passed in, and only that instance carries the filled count.
			cmd = Csla.DataPortal.Execute<CurrentStockCountCmd>(cmd);
			return cmd.TotalCount;
		}

		private CurrentStockCountCmd() { }

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager mgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "INV_CurrentStock_ListGetTotalCount";
					cm.Parameters.AddWithValue("@ProdId", criteria.ProdId);
					cm.Parameters.AddWithValue("@LocationId", criteria.LocationId);
					cm.Parameters.AddWithValue("@Sublocation", criteria.Sublocation);
					cm.Parameters.AddWithValue("@QuantityFrom", criteria.QuantityFrom);
					cm.Parameters.AddWithValue("@QuantityTo", criteria.QuantityTo);
					cm.Parameters.AddWithValue("@ItemName", criteria.ItemName);
					cm.Parameters.AddWithValue("@ItemDescription", criteria.ItemDescription);
					cm.Parameters.AddWithValue("@CategoryId", criteria.CategoryId);
					cm.Parameters.AddWithValue("@LastVendorId", criteria.LastVendorId);
					cm.Parameters.AddWithValue("@Custom1", criteria.Custom1);
					cm.Parameters.AddWithValue("@Custom2", criteria.Custom2);
					cm.Parameters.AddWithValue("@Custom3", criteria.Custom3);
					cm.Parameters.AddWithValue("@Custom4", criteria.Custom4);
					cm.Parameters.AddWithValue("@Custom5", criteria.Custom5);
					cm.Parameters.AddWithValue("@Custom6", criteria.Custom6);
					cm.Parameters.AddWithValue("@Custom7", criteria.Custom7);
					cm.Parameters.AddWithValue("@Custom8", criteria.Custom8);
					cm.Parameters.AddWithValue("@Custom9", criteria.Custom9);
					cm.Parameters.AddWithValue("@Custom10", criteria.Custom10);
					// At least one row is expected. The count is taken from the first column of
					// the first row, and any further rows are ignored.
					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
					{
						dr.Read();
						_totalCount = dr.GetInt32(0);
					}
				}
			}
		}
	}
}
