/*
 * Records a vendor as the last vendor for a product: UpdateItemLastVendor captures both ids in a
 * private command. The DataPortal runs DataPortal_ExecuteBody, which passes the two ids to a
 * stored procedure.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using Renrenex.Rapid.Base;
	using Csla;

	[Serializable]
	public class CmdUpdateItemLastVendor : RenrenexCommandBase
	{
		#region Constructor
		
		public static void UpdateItemLastVendor(int prodId, int lastVendorId)
		{
			CmdUpdateItemLastVendor command = new CmdUpdateItemLastVendor(prodId, lastVendorId);
			// Nothing is read back from the returned command, so the call matters only for its
			// effect in the database.
			command = DataPortal.Execute<CmdUpdateItemLastVendor>(command);
		}

		#endregion

		private int prodId;
		private int lastVendorId;

		private CmdUpdateItemLastVendor(int prodId, int lastVendorId)
		{
			this.prodId = prodId;
			this.lastVendorId = lastVendorId;
		}

		protected override void DataPortal_ExecuteBody()
		{
			using(ConnectionManager manager = ConnectionManager.GetManager())
			{
				SqlConnection cnn = manager.Connection;
				using(SqlCommand cmd = cnn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "_BASE_Item_UpdateLastVendor";

					cmd.Parameters.AddWithValue("ProdId", prodId);
					cmd.Parameters.AddWithValue("LastVendorId", lastVendorId);

					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
