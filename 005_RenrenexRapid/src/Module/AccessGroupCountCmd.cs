/*
 * Counts the access groups that match a listing criteria's AccessGroupId and Name filters. It runs
 * a stored procedure through the CSLA data portal and reads back the single integer the procedure
 * returns.
 */
using System;
using System.Data;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	internal class AccessGroupCountCmd : RenrenexCommandBase
	{
		private int _totalCount;
		private AccessGroupListingCriteria criteria;

		public static bool CanExecuteCommand()
		{
			return true;
		}


		public int TotalCount
		{
			get { return _totalCount; }
		}

		/// <summary>
		/// DataPortal.Execute hands back the executed command, so the count is read from the
		/// returned instance, not from the one built here.
		/// </summary>
		public static int GetTotalCount(AccessGroupListingCriteria criteria)
		{
			AccessGroupCountCmd cmd = new AccessGroupCountCmd();
			cmd.criteria = criteria;
			cmd = Csla.DataPortal.Execute<AccessGroupCountCmd>(cmd);
			return cmd.TotalCount;
		}

		private AccessGroupCountCmd()
		{
		}

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cn = ConnectionManager.GetManager())
			{
				using (SqlCommand cm = cn.Connection.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "BASE_AccessGroup_ListGetTotalCount";

					cm.Parameters.AddWithValue("@AccessGroupId", criteria.AccessGroupId);

					cm.Parameters.AddWithValue("@Name", criteria.Name);
					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
					{
						dr.Read();
						// The total is the first column of the first row the procedure returns.
						_totalCount = dr.GetInt32(0);
					}
				}
			}
		}
	}
}
