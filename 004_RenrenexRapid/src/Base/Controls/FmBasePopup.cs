using System.ComponentModel;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The program's tooltip provider. UILanguage finds the fields of this type on a form to
    /// translate their tips.
    /// </summary>
    public class TooltipBase : Skybound.VisualTips.VisualTipProvider
    {
        public TooltipBase()
        {
        }

        public TooltipBase(IContainer container)
            : base(container)
        {
        }
    }

    /// <summary>
    /// Base of the program's main forms and dialogs.
    /// </summary>
    public class FormWithFormClicked : Form
    {
    }

    /// <summary>
    /// Window that shows one page of the program on its own; a page's Close button shuts it.
    /// </summary>
    public class FmBasePopup : Form
    {
    }
}
