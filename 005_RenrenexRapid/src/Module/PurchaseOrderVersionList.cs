/*
 * Lists stored versions of a purchase order. GetFromStoredProcedure builds a command with the
 * order id, runs it through the CSLA data portal and returns the list the executed command
 * carries.
 */
using System;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// PurchaseOrderVersionList
	/// </summary>
	[System.Serializable()]
	public class PurchaseOrderVersionList : GenPurchaseOrderVersionList {

        internal static PurchaseOrderVersionList NewPurchaseOrderVersionList() {
            return new PurchaseOrderVersionList();
        }

        internal static PurchaseOrderVersionList GetPurchaseOrderVersionList(Base.NullableDataReader dr) {            
            var list = new PurchaseOrderVersionList();
            list.Fetch(dr);
            return list;
        }

        public PurchaseOrderVersionList() {
		// Default parameterless constructor
		}

        public static PurchaseOrderVersionList GetFromStoredProcedure(int? PurchaseOrderId) {
            var cmd = new GetFromStoredProcedureCommand(PurchaseOrderId);
            // The data portal hands back the executed command, which may be a different instance
            // from the one passed in, so the list is read from the returned object.
            cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }

        [Serializable()]
        public new class GetFromStoredProcedureCommand : GenPurchaseOrderVersionList.GenGetFromStoredProcedureCommand {

            public GetFromStoredProcedureCommand(int? PurchaseOrderId)
                : base(PurchaseOrderId) { 
            }
        }

    }

}
