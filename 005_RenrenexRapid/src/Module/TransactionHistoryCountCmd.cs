/*
 * Counts the transaction history rows that match a listing criteria, so a listing can work out how
 * many pages it has. GetTotalCount builds the command around the criteria, sends it through the
 * CSLA data portal and reads TotalCount from the instance the portal hands back.
 * DataPortal_ExecuteBody runs on the data portal side: it passes every criteria filter to a stored
 * procedure and stores the first column of the first row it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	internal class TransactionHistoryCountCmd : RenrenexCommandBase
	{
		//Criteria
		private TransactionHistoryListingCriteria criteria;

		/// <summary>
		/// Filled only by DataPortal_ExecuteBody, so it stays 0 on a command that has not been
		/// executed.
		/// </summary>
		private int _totalCount;
		public int TotalCount 
		{ 
			get { return this._totalCount; } 
		}

		public static bool CanExecuteCommand()
		{
			return true;
		}

		/// <summary>
		/// The count is read from the object Execute returns rather than from cmd as first created,
		/// because the data portal can return a different instance.
		/// </summary>
		public static int GetTotalCount(TransactionHistoryListingCriteria criteria)
		{
			TransactionHistoryCountCmd cmd = new TransactionHistoryCountCmd();
			cmd.criteria = criteria;
			cmd = Csla.DataPortal.Execute<TransactionHistoryCountCmd>(
				cmd);
				return cmd.TotalCount;
		}

		private TransactionHistoryCountCmd()
		{ /* require use of factory method */ }

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;

				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "INV_TransactionHistory_ListGetTotalCount";

					cmd.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(criteria.BatchTypeList));
						// An unset date bound is passed as the null nullable itself, while a set
						// one is unwrapped to its SmartDate DBValue.
						cmd.Parameters.AddWithValue("@BatchDateFrom", criteria.BatchDateFrom == null ? (object)criteria.BatchDateFrom : criteria.BatchDateFrom.Value.DBValue);
						cmd.Parameters.AddWithValue("@BatchDateTo", criteria.BatchDateTo == null ? (object)criteria.BatchDateTo : criteria.BatchDateTo.Value.DBValue);
						cmd.Parameters.AddWithValue("@TransactionDateFrom", criteria.TransactionDateFrom == null ? (object)criteria.TransactionDateFrom : criteria.TransactionDateFrom.Value.DBValue);
						cmd.Parameters.AddWithValue("@TransactionDateTo", criteria.TransactionDateTo == null ? (object)criteria.TransactionDateTo : criteria.TransactionDateTo.Value.DBValue);
						cmd.Parameters.AddWithValue("@BatchType", criteria.BatchType);
						cmd.Parameters.AddWithValue("@RecordId", criteria.RecordId);
						cmd.Parameters.AddWithValue("@Remarks", criteria.Remarks);
						cmd.Parameters.AddWithValue("@ProdId", criteria.ProdId);
						cmd.Parameters.AddWithValue("@FromLocationId", criteria.FromLocationId);
						cmd.Parameters.AddWithValue("@FromSublocation", criteria.FromSublocation);
						cmd.Parameters.AddWithValue("@ToLocationId", criteria.ToLocationId);
						cmd.Parameters.AddWithValue("@ToSublocation", criteria.ToSublocation);
						cmd.Parameters.AddWithValue("@QuantityFrom", criteria.QuantityFrom);
						cmd.Parameters.AddWithValue("@QuantityTo", criteria.QuantityTo);
						cmd.Parameters.AddWithValue("@ItemName", criteria.ItemName);
						cmd.Parameters.AddWithValue("@ItemDescription", criteria.ItemDescription);
						cmd.Parameters.AddWithValue("@CreatedUserId", criteria.CreatedUserId);
						
					using (NullableDataReader dr = new NullableDataReader(
						cmd.ExecuteReader()))
					{
						// Expects the procedure to return a row whose first column is an int
						// count.
						dr.Read();
						this._totalCount = dr.GetInt32(0);
					}
				}
			}
		}
	}
}
