/*
 * Records a quantity change for one product at one location and sublocation as an inventory
 * import. The static UpdateItemInventory packs its arguments into a command and runs it through
 * the CSLA data portal. On the server side, DataPortal_ExecuteBody writes an inventory batch and
 * then one detail row through InventoryLogUpdate on the managed connection.
 */
using Renrenex.Rapid.Base;

using Csla;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	// This is intended only for importing purposes
	internal class CmdUpdateItemInventory : RenrenexCommandBase
	{
		private int ProdId {get; set;}
		/// <summary>
		/// A signed change to add to the stock, not the target level; callers pass target minus
		/// current quantity, so 20 wanted with 12 on hand gives 8.
		/// </summary>
		private decimal DeltaQty {get; set;}
		public int LocationId {get; set;}				
		public string Sublocation {get; set;}

		public CmdUpdateItemInventory(int prodId, decimal deltaQty, int locationId, string sublocation)
		{
			this.ProdId = prodId;
			this.DeltaQty = deltaQty;
			this.LocationId = locationId;			
			this.Sublocation = sublocation;
		}
		
		public static void UpdateItemInventory(int prodId, decimal deltaQty, int locationId, string sublocation)
		{
			CmdUpdateItemInventory cmd = new CmdUpdateItemInventory(prodId, deltaQty, locationId, sublocation);
			cmd = DataPortal.Execute<CmdUpdateItemInventory>(cmd);
		}
		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection conn = cm.Connection;

				InventoryLogUpdate log = new InventoryLogUpdate(conn);
				// The import batch is opened first on this log object, and the detail on the next
				// line is written after it within the same connection scope.
				log.CreateBatchWithCost(null, EnumInventoryBatchType.Enums.InventoryImport, 0, "", true);
				log.CreateDetailWithCost(ProdId, DeltaQty, null, null, LocationId, Sublocation, null, true, true, null);
			}
		}
	}
}
