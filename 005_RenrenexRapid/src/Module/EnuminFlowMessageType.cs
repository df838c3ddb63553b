/*
 * Numeric message type codes, Tip = 1 through UpgradeMsg = 5, with no display list or helper
 * methods.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;
using Csla.Core;



namespace Renrenex.Rapid.Module
{
    public class EnuminFlowMessageType
    {


        public enum Enums
        {
            Tip = 1,
            Quote = 2,
            Fact = 3,
            OnlineMsg = 4,
            UpgradeMsg = 5,
        }


    }
}
