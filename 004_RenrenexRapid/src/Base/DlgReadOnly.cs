/*
 * Shows a read-only notice whose wording depends on whether the session is multi-user; the link
 * opens the purchase page, and the proceed button returns OK.
 */
using System;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public partial class DlgReadOnly : Form
    {
        public DlgReadOnly()
        {
            InitializeComponent();
            // Both branches overwrite the designer text; the multi-user text repeats it.
            if (CurrentSession.IsMultiUserMode)
            {
                lblDialogText.Text = "The Free Edition of inFlow Inventory only allows read-only access when in multi-user mode.";
            }
            else
            {
                lblDialogText.Text = "The Free Edition of inFlow Inventory only allows read-only access when there are more than 100 combined products and customers or in multi-user mode.";
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting the link is caught and ignored.
                System.Diagnostics.Process.Start(UIConstants.WebsitePurchaseURL);
            }
            catch (System.Exception)
            {
            }
        }

        private void bttnProceed_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
