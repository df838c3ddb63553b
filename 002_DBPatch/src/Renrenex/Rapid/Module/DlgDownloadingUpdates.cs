/*
 * A small waiting dialog for update downloads, where SetText puts the same message in the caption
 * and the label.
 */
using System.Windows.Forms;

namespace Renrenex.Rapid.Module
{
    public partial class DlgDownloadingUpdates : Rapid.Base.FormWithFormClicked
    {
        public DlgDownloadingUpdates()
        {
            InitializeComponent();            
        }

        public void SetText(string text)
        {
            this.Text = text;
            this.lblDialogText.Text = text;
        }
    }
}
