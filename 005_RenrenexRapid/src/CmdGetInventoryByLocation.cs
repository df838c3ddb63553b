/*
 * Loads stock rows for a set of locations into results when run through the data portal. One
 * connection is opened, and a separate stored-procedure query runs for each location id. Ids that
 * Location.IsSpecialLocation flags are skipped. Rows from all queries are appended to one list in
 * the order the ids are enumerated.
 */
using System.Collections.Generic;
using System.Text;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

public class CmdGetInventoryByLocation : RenrenexCommandBase
{
	private IEnumerable<int> locationIds;
	internal List<ItemQuantityLocation> results;

	public CmdGetInventoryByLocation(IEnumerable<int> locationIds)
	{
		this.locationIds = locationIds;
	}

	protected override void DataPortal_ExecuteBody()
	{
		// results is recreated on each execution, so running the command again replaces earlier
		// rows instead of adding to them.
		results = new List<ItemQuantityLocation>();

		using(ConnectionManager cm = ConnectionManager.GetManager())
		{
			SqlConnection conn = cm.Connection;

			foreach(int loc in locationIds)
			{
				if(Location.IsSpecialLocation(loc))
					continue;

				using(SqlCommand command = conn.CreateCommand())
				{
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "_BASE_Inventory_GetByLocation";
					command.Parameters.AddWithValue("@LocationId", loc);

					using(NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
					{
						while(dr.Read())
						{
							ItemQuantityLocation iql = new ItemQuantityLocation();

							iql.ProdId = dr.GetInt32("ProdId");
							iql.LocationId = dr.GetInt32("LocationId");
							iql.Sublocation = dr.GetString("Sublocation");
							// A null quantity from the database is stored as 0.
							iql.Quantity = dr.GetNullableDecimal("Quantity") ?? 0;

							results.Add(iql);
						}
					}
				}
			}
		}
	}
}
