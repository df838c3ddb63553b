/*
 * The Export button first lets the start step check its choices, then runs the export with both
 * buttons disabled and a wait cursor. A Success result shows the finished label and renames Cancel
 * to Close. Exceptions go to the standard handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Exports one kind of record to a file: the export step picks the kind and the file, and
	/// Export writes it; the wizard then tells that it has finished and offers to close.
	/// </summary>
	public class FmExportWizard : FormWithFormClicked
	{
		private CtrlExportWizardStart ctrlWizardStart;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblFinished;
		private CtrlStyledButton bttnExport;
		private CtrlStyledButton bttnCancel;

		public FmExportWizard()
		{
			SuspendLayout();
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		private void bttnExport_Click(object sender, EventArgs e)
		{
			if (!ctrlWizardStart.CanMoveToNextStep())
			{
				return;
			}
			// Disabling both buttons keeps a second export or a close from starting while this one
			// runs.
			bttnExport.Enabled = false;
			bttnCancel.Enabled = false;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if (ctrlWizardStart.StartExporting() == ImpExpManager.ExportResultCode.Success)
				{
					lblFinished.Visible = true;
					bttnCancel.Text = LanguageHelper.GetResource("&Close");
				}
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			finally
			{
				// Restored in finally so the form stays usable after an error and another export
				// can follow.
				Cursor.Current = Cursors.Default;
				bttnExport.Enabled = true;
				bttnCancel.Enabled = true;
			}
		}

		private void InitializeComponent()
		{
			ctrlWizardStart = new CtrlExportWizardStart();
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblFinished = new Label();
			bttnExport = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlWizardStart
			// 
			ctrlWizardStart.Location = new Point(4, 4);
			ctrlWizardStart.Name = "ctrlWizardStart";
			ctrlWizardStart.Size = new Size(484, 520);
			ctrlWizardStart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// 
			// lblFinished
			// 
			ScreenStyle.Label(lblFinished, "lblFinished", "The data has been exported.", new Point(15, 543), new Size(230, 18));
			lblFinished.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblFinished.Visible = false;
			// 
			// bttnExport
			// 
			ScreenStyle.Button(bttnExport, "bttnExport", "&Export", new Point(328, 540));
			bttnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnExport.Click += bttnExport_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(409, 540));
			bttnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.Click += delegate { Close(); };
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(492, 576));
			ctrlCustomPanel1.BackColor = Color.FromArgb(250, 250, 250);
			ctrlCustomPanel1.Controls.Add(ctrlWizardStart);
			ctrlCustomPanel1.Controls.Add(lblFinished);
			ctrlCustomPanel1.Controls.Add(bttnExport);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// FmExportWizard
			// 
			ScreenStyle.Dialog(this, "FmExportWizard", "Export Data", new Size(492, 576));
			AcceptButton = bttnExport;
			CancelButton = bttnCancel;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimumSize = new Size(498, 602);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
