/*
 * Dropdown control preset to EnumSalesOrderStatus.List, assigned in the constructor after the base
 * constructor has run.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
namespace Renrenex.Rapid.Base
{
    public class CtrlSOStatus : CtrlDropdownEnumDisplay
    {
        public CtrlSOStatus() : base()
        {
            _EnumDisplayed = Renrenex.Rapid.Module.EnumSalesOrderStatus.List;
        }
    }
}
