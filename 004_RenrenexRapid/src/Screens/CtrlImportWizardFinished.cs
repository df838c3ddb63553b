/*
 * Shows the outcome of an import as six counts, each a caption with a right-aligned number beside
 * it. The constructor builds the step panel and keeps only the number labels. UpdateCounts later
 * writes the import result into them; until it is called, every count reads 0.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The last step of the import wizard: how many records the import added, updated, left as
	/// they were, or could not take.
	/// </summary>
	public class CtrlImportWizardFinished : UserControl
	{
		private Label lblNumNew;
		private Label lblNumUpdated;
		private Label lblNumUnchanged;
		private Label lblNumParseIncomplete;
		private Label lblNumMissingRequiredField;
		private Label lblNumError;

		public CtrlImportWizardFinished()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Import Finished", "The data has been imported.");
			// Rows sit 25 pixels apart from 110 down, below the step header.
			lblNumNew = AddCount(panel, "NumNew", "Records added", 110);
			lblNumUpdated = AddCount(panel, "NumUpdated", "Records updated", 135);
			lblNumUnchanged = AddCount(panel, "NumUnchanged", "Records unchanged", 160);
			lblNumParseIncomplete = AddCount(panel, "NumParseIncomplete", "Rows that could not be read fully", 185);
			lblNumMissingRequiredField = AddCount(panel, "NumMissingRequiredField", "Rows missing a required field", 210);
			lblNumError = AddCount(panel, "NumError", "Rows with errors", 235);
			Controls.Add(panel);
			Name = "CtrlImportWizardFinished";
			Size = new Size(484, 532);
		}

		/// <summary>
		/// Adds a caption at x 15 and a count at x 320 at the same top, named lbl{name}Text and
		/// lbl{name}. Only the count is returned, since only its text changes later.
		/// </summary>
		private static Label AddCount(Control panel, string name, string text, int top)
		{
			Label label = new Label();
			ScreenStyle.Label(label, "lbl" + name + "Text", text, new Point(15, top), new Size(300, 18));
			panel.Controls.Add(label);
			Label count = new Label();
			ScreenStyle.Label(count, "lbl" + name, "0", new Point(320, top), new Size(100, 18));
			count.TextAlign = ContentAlignment.TopRight;
			panel.Controls.Add(count);
			return count;
		}

		public void UpdateCounts(ImpExpManager.IImportResult importResult)
		{
			// importResult must not be null; all six labels are rewritten on every call.
			lblNumNew.Text = importResult.NumNew.ToString();
			lblNumUpdated.Text = importResult.NumUpdated.ToString();
			lblNumUnchanged.Text = importResult.NumUnchanged.ToString();
			lblNumParseIncomplete.Text = importResult.NumParseIncomplete.ToString();
			lblNumMissingRequiredField.Text = importResult.NumMissingRequiredField.ToString();
			lblNumError.Text = importResult.NumError.ToString();
		}
	}
}
