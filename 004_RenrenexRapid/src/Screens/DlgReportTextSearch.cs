/*
 * Keeps the viewer the caller passes in for the dialog's lifetime. Find Next searches that
 * viewer's report and shows or hides an error-coloured notice. Enter triggers Find Next, and Close
 * ends the dialog through its cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Finds text in the report shown by a report viewer; each Find Next moves on to the next
	/// place the text is found.
	/// </summary>
	public class DlgReportTextSearch : FormWithFormClicked
	{
		private readonly CtrlReportViewer _viewer;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblFind;
		private CtrlStyledTextBox txtFind;
		private Label lblNotFound;
		private CtrlStyledButton bttnFindNext;
		private CtrlStyledButton bttnClose;

		public DlgReportTextSearch(CtrlReportViewer viewer)
		{
			_viewer = viewer;
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		private void bttnFindNext_Click(object sender, EventArgs e)
		{
			// An empty box skips the search and leaves the notice as it was.
			if (string.IsNullOrEmpty(txtFind.Text))
			{
				return;
			}
			lblNotFound.Visible = !_viewer.CrystalReportViewer.SearchForText(txtFind.Text);
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblFind = new Label();
			txtFind = new CtrlStyledTextBox();
			lblNotFound = new Label();
			bttnFindNext = new CtrlStyledButton();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(340, 140));
			ctrlCustomPanel1.Controls.Add(lblFind);
			ctrlCustomPanel1.Controls.Add(txtFind);
			ctrlCustomPanel1.Controls.Add(lblNotFound);
			ctrlCustomPanel1.Controls.Add(bttnFindNext);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblFind
			// 
			ScreenStyle.Label(lblFind, "lblFind", "Find what", new Point(25, 30), new Size(80, 15));
			// 
			// txtFind
			// 
			ScreenStyle.TextBox(txtFind, "txtFind", new Point(110, 26), 205);
			txtFind.TabIndex = 0;
			// 
			// lblNotFound
			// 
			ScreenStyle.Label(lblNotFound, "lblNotFound", "The text was not found.", new Point(110, 55), new Size(205, 15));
			lblNotFound.ForeColor = ScreenStyle.ErrorColor;
			lblNotFound.Visible = false;
			// 
			// bttnFindNext
			// 
			ScreenStyle.Button(bttnFindNext, "bttnFindNext", "&Find Next", new Point(159, 95));
			bttnFindNext.TabIndex = 1;
			bttnFindNext.Click += bttnFindNext_Click;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(240, 95));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 2;
			// 
			// DlgReportTextSearch
			// 
			ScreenStyle.Dialog(this, "DlgReportTextSearch", "Search", new Size(340, 140));
			AcceptButton = bttnFindNext;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
