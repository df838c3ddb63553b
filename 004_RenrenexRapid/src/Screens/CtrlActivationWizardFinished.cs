/*
 * Shows the wizard's closing title and message. The wizard fills both through write-only
 * properties, and the step reads nothing back.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The last step of the activation wizard: the outcome the wizard reports.
	/// </summary>
	public class CtrlActivationWizardFinished : UserControl
	{
		private Label lblTitle;
		private Label lblMessage;

		public CtrlActivationWizardFinished()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			lblTitle = new Label();
			ScreenStyle.Heading(lblTitle, "lblTitle", string.Empty, new Point(15, 15), 450);
			// Overrides the heading font and size that ScreenStyle.Heading set.
			lblTitle.Font = new Font("Arial", 12.75f);
			lblTitle.Size = new Size(450, 22);
			lblMessage = new Label();
			ScreenStyle.Label(lblMessage, "lblMessage", string.Empty, new Point(15, 50), new Size(450, 120));
			panel.Controls.Add(lblTitle);
			panel.Controls.Add(lblMessage);
			Controls.Add(panel);
			Name = "CtrlActivationWizardFinished";
			Size = new Size(486, 532);
		}

		public string Title
		{
			// Write-only: the wizard sets the text and no code here reads it.
			set { lblTitle.Text = value; }
		}

		public string Message
		{
			set { lblMessage.Text = value; }
		}
	}
}
