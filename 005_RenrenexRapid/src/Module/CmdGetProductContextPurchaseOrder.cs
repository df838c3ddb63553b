/*
 * Looks up purchase-order context for a product, location and vendor by running this command
 * through the CSLA data portal; GetFromStoredProcedure returns the command instance the portal
 * hands back after execution, not the one it built.
 */
using System;

namespace Renrenex.Rapid.Module {
    [Serializable]
    public class CmdGetProductContextPurchaseOrder : GenCmdGetProductContextPurchaseOrder {

        public CmdGetProductContextPurchaseOrder(int? ProdId, int? LocationId, int? VendorId)
            :base(ProdId, LocationId, VendorId){
            this.ProdId = ProdId;
            this.LocationId = LocationId;
            this.VendorId = VendorId;
        }

        public static CmdGetProductContextPurchaseOrder GetFromStoredProcedure(int? ProdId,int? LocationId,int? VendorId) {
            var cmd = new CmdGetProductContextPurchaseOrder(ProdId, LocationId, VendorId);
            cmd = Csla.DataPortal.Execute<CmdGetProductContextPurchaseOrder>(cmd);
            return cmd;
        }

    }

}
