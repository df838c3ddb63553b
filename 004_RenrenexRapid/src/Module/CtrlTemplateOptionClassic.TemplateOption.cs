/*
 * Satisfies the ICtrlTemplateOption contract by forwarding its Visible property to the user
 * control's own Visible.
 */
using System.Windows.Forms;

using Renrenex.Rapid;

using ZedGraph;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlTemplateOptionClassic : UserControl, ICtrlTemplateOption
    {
        #region ICtrlTemplateOption Members

        /// <summary>
        /// Explicit implementation, reachable only through the interface; this.Visible here
        /// resolves to Control.Visible, so there is no recursion.
        /// </summary>
        bool ICtrlTemplateOption.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        #endregion
    }
}
