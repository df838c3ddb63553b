/*
 * Wraps the inherited stored-procedure command in a static factory that runs it through the CSLA
 * data portal.
 */
using System;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class CmdGetLastInventoryMovementDate : GenCmdGetLastInventoryMovementDate {
    public CmdGetLastInventoryMovementDate(){}

    public static CmdGetLastInventoryMovementDate GetFromStoredProcedure() {
      var result = new CmdGetLastInventoryMovementDate();
      // Execute hands back the processed command, so reassigning it keeps the filled-in output
      // value.
      result = DataPortal.Execute(result);
      return result;
    }
  }
}
