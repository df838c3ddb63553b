/*
 * Shows a wait-cursor status dialog whose title and single label can switch from downloading to
 * installing wording.
 */
using System.Windows.Forms;

namespace Renrenex.Rapid.Module
{
    public partial class DlgDownloadingUpdates : Form
    {
        public DlgDownloadingUpdates()
        {
            // Creates the label that SetInstallingText later rewrites.
            InitializeComponent();
        }

        public void SetInstallingText()
        {
            Text = "Installing...";
            lblDialogText.Text = "Installing Updates ...";
        }
    }
}
