/*
 * Shows four kinds of custom document, each as a picture with a radio button under it. Clicking a
 * picture checks its radio button. OK closes the dialog, and DocumentType then reads back
 * whichever button is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base.CustomDocument;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The first step of adding a custom document: the user picks which kind of document it is.
	/// DocumentType holds the choice when the dialog closes with OK.
	/// </summary>
	public class DlgCustomDocumentType : FormWithFormClicked
	{
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private RadioButton rdoSalesOrderLines;
		private RadioButton rdoSalesSingleDocument;
		private RadioButton rdoPurchasingOrderLines;
		private RadioButton rdoPurchasingSingleDocument;
		private PictureBox picSalesOrderLines;
		private PictureBox picSalesSingleDocument;
		private PictureBox picPurchasingOrderLines;
		private PictureBox picPurchasingSingleDocument;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgCustomDocumentType()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		public EnumCustomDocumentType.Enums DocumentType
		{
			get
			{
				// Sales - Order Lines has no test of its own. It is returned whenever none of the
				// other three buttons is checked, and it is also the button checked at start.
				if (rdoSalesSingleDocument.Checked) return EnumCustomDocumentType.Enums.SO_SingleDocument;
				if (rdoPurchasingOrderLines.Checked) return EnumCustomDocumentType.Enums.PO_OrderLines;
				if (rdoPurchasingSingleDocument.Checked) return EnumCustomDocumentType.Enums.PO_SingleDocument;
				return EnumCustomDocumentType.Enums.SO_OrderLines;
			}
		}

		/// <summary>
		/// Each picture's Tag holds its radio button, set in SetupChoice, so this one handler
		/// serves all four pictures.
		/// </summary>
		private void picture_Click(object sender, EventArgs e)
		{
			((RadioButton)((PictureBox)sender).Tag).Checked = true;
		}

		private void SetupChoice(RadioButton radio, PictureBox picture, string name, string text, Image image, Point location)
		{
			// Each radio button sits 105 px below the top of its 100 px picture; a picture at y 45
			// gets its button at y 150.
			ScreenStyle.Option(radio, "rdo" + name, text, new Point(location.X, location.Y + 105), new Size(160, 20));
			picture.BackColor = Color.White;
			picture.Cursor = Cursors.Hand;
			picture.Image = image;
			picture.Location = location;
			picture.Name = "pic" + name;
			picture.Size = new Size(160, 100);
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			picture.Tag = radio;
			picture.Click += picture_Click;
			ctrlCustomPanel1.Controls.Add(picture);
			ctrlCustomPanel1.Controls.Add(radio);
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			rdoSalesOrderLines = new RadioButton();
			rdoSalesSingleDocument = new RadioButton();
			rdoPurchasingOrderLines = new RadioButton();
			rdoPurchasingSingleDocument = new RadioButton();
			picSalesOrderLines = new PictureBox();
			picSalesSingleDocument = new PictureBox();
			picPurchasingOrderLines = new PictureBox();
			picPurchasingSingleDocument = new PictureBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(400, 350));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", "What kind of document do you want to add?", new Point(25, 15), new Size(350, 20));
			// 
			// the four choices
			// 
			SetupChoice(rdoSalesOrderLines, picSalesOrderLines, "SalesOrderLines", "Sales - Order Lines", Properties.Resources.DlgCustomDocumentType_Sales1, new Point(25, 45));
			SetupChoice(rdoSalesSingleDocument, picSalesSingleDocument, "SalesSingleDocument", "Sales - Single Document", Properties.Resources.DlgCustomDocumentType_Sales2, new Point(215, 45));
			SetupChoice(rdoPurchasingOrderLines, picPurchasingOrderLines, "PurchasingOrderLines", "Purchasing - Order Lines", Properties.Resources.DlgCustomDocumentType_Purchasing1, new Point(25, 180));
			SetupChoice(rdoPurchasingSingleDocument, picPurchasingSingleDocument, "PurchasingSingleDocument", "Purchasing - Single Document", Properties.Resources.DlgCustomDocumentType_Purchasing2, new Point(215, 180));
			rdoSalesOrderLines.Checked = true;
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(219, 313));
			bttnOK.DialogResult = DialogResult.OK;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(300, 313));
			bttnCancel.DialogResult = DialogResult.Cancel;
			// 
			// DlgCustomDocumentType
			// 
			ScreenStyle.Dialog(this, "DlgCustomDocumentType", "New Custom Document", new Size(400, 350));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
