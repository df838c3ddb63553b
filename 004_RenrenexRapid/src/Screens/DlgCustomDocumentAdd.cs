/*
 * Checks the name and the template path, then creates a custom document of the type passed to the
 * constructor. It fills the document from the template through MailMergeLibrary and saves it. If
 * either check fails, or the template step returns false, the dialog stays open. On success it
 * keeps the saved document's id and closes with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Renrenex.Rapid.Base.CustomDocument;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The second step of adding a custom document: the user names it and picks its Word template,
	/// and the document is saved. AddedCustomDocumentId holds the new document's id after OK.
	/// </summary>
	public class DlgCustomDocumentAdd : FormWithFormClicked
	{
		private readonly EnumCustomDocumentType.Enums _documentType;
		private int _AddedCustomDocumentId;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblName;
		private CtrlStyledTextBox txtName;
		private Label lblTemplate;
		private CtrlStyledTextBox txtTemplate;
		private CtrlStyledButton bttnBrowse;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgCustomDocumentAdd(EnumCustomDocumentType.Enums documentType)
		{
			_documentType = documentType;
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		public int AddedCustomDocumentId
		{
			get { return _AddedCustomDocumentId; }
		}

		private void bttnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Word Documents|*.DOC;*.DOCX|All Files|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					txtTemplate.Text = dialog.FileName;
					// The file name fills the name box only when the user has typed nothing there;
					// for example, choosing Invoice.docx fills in Invoice.
					if (string.IsNullOrEmpty(txtName.Text))
					{
						txtName.Text = Path.GetFileNameWithoutExtension(dialog.FileName);
					}
				}
			}
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtName.Text.Trim()))
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Please enter a name for the document.");
				return;
			}
			// A blank path fails this check as well, since File.Exists returns false for it.
			if (!File.Exists(txtTemplate.Text))
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Template file does not exist");
				return;
			}

			try
			{
				Module.CustomDocument document = Module.CustomDocument.NewCustomDocument();
				document.DocumentName = txtName.Text.Trim();
				document.CustomDocumentType = (int)_documentType;
				if (!MailMergeLibrary.UpdateCustomDocumentData(txtTemplate.Text, document))
				{
					return;
				}
				// Save returns the saved object, and the id is read from that object rather than
				// the unsaved one.
				document = document.Save();
				_AddedCustomDocumentId = document.CustomDocumentId;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// An exception leaves DialogResult unset, so the dialog stays open for another
				// try.
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblName = new Label();
			txtName = new CtrlStyledTextBox();
			lblTemplate = new Label();
			txtTemplate = new CtrlStyledTextBox();
			bttnBrowse = new CtrlStyledButton();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(400, 160));
			ctrlCustomPanel1.Controls.Add(lblName);
			ctrlCustomPanel1.Controls.Add(txtName);
			ctrlCustomPanel1.Controls.Add(lblTemplate);
			ctrlCustomPanel1.Controls.Add(txtTemplate);
			ctrlCustomPanel1.Controls.Add(bttnBrowse);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblName
			// 
			ScreenStyle.Label(lblName, "lblName", "Document name", new Point(25, 30), new Size(110, 15));
			// 
			// txtName
			// 
			ScreenStyle.TextBox(txtName, "txtName", new Point(140, 26), 235);
			txtName.TabIndex = 0;
			// 
			// lblTemplate
			// 
			ScreenStyle.Label(lblTemplate, "lblTemplate", "Word template", new Point(25, 65), new Size(110, 15));
			// 
			// txtTemplate
			// 
			ScreenStyle.TextBox(txtTemplate, "txtTemplate", new Point(140, 61), 154);
			txtTemplate.TabIndex = 1;
			// 
			// bttnBrowse
			// 
			ScreenStyle.Button(bttnBrowse, "bttnBrowse", "&Browse...", new Point(300, 60));
			bttnBrowse.TabIndex = 2;
			bttnBrowse.Click += bttnBrowse_Click;
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(219, 118));
			bttnOK.TabIndex = 3;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(300, 118));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 4;
			// 
			// DlgCustomDocumentAdd
			// 
			ScreenStyle.Dialog(this, "DlgCustomDocumentAdd", "New Custom Document", new Size(400, 160));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
