/*
 * A modal prompt for a category name: OK copies the text box into a private field and closes with
 * OK, while Cancel closes through its own DialogResult and leaves that field untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asks for the name of a new product category; the category screen reads newCatText when the
	/// dialog closes, and it stays null unless the user pressed OK.
	/// </summary>
	public class DlgProductCategoryNew : FormWithFormClicked
	{
		private string _newCatText;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblName;
		private CtrlStyledTextBox txtName;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgProductCategoryNew()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		public string newCatText
		{
			get { return _newCatText; }
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			// Nothing is trimmed or checked, so an empty box still yields an empty string rather
			// than null.
			_newCatText = txtName.Text;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblName = new Label();
			txtName = new CtrlStyledTextBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(340, 130));
			ctrlCustomPanel1.Controls.Add(lblName);
			ctrlCustomPanel1.Controls.Add(txtName);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblName
			// 
			ScreenStyle.Label(lblName, "lblName", "Category name", new Point(25, 30), new Size(100, 15));
			// 
			// txtName
			// 
			ScreenStyle.TextBox(txtName, "txtName", new Point(130, 26), 185);
			txtName.TabIndex = 0;
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(159, 85));
			bttnOK.TabIndex = 1;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(240, 85));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 2;
			// 
			// DlgProductCategoryNew
			// 
			ScreenStyle.Dialog(this, "DlgProductCategoryNew", "New Category", new Size(340, 130));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
