/*
 * Lists the order numbers that an import skipped. ShowOrders is the only way to open it because
 * the constructor is private, and it disposes the dialog once it closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Lists the orders that an import left out because an order with the same number already
	/// exists.
	/// </summary>
	public class DlgDuplicateOrders : FormWithFormClicked
	{
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private ListBox lstOrders;
		private CtrlStyledButton bttnClose;

		private DlgDuplicateOrders(List<string> orders)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			// Each string is shown exactly as given, in list order.
			foreach (string order in orders)
			{
				lstOrders.Items.Add(order);
			}
		}

		public static void ShowOrders(Form owner, List<string> orders)
		{
			using (DlgDuplicateOrders dlg = new DlgDuplicateOrders(orders))
			{
				dlg.ShowDialog(owner);
			}
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			lstOrders = new ListBox();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 320));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(lstOrders);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", "These orders were not imported, because orders with the same numbers already exist:", new Point(25, 20), new Size(330, 35));
			// 
			// lstOrders
			// 
			lstOrders.Font = new Font("Arial", 9f);
			lstOrders.ForeColor = ScreenStyle.TextColor;
			lstOrders.IntegralHeight = false;
			lstOrders.Location = new Point(25, 60);
			lstOrders.Name = "lstOrders";
			lstOrders.Size = new Size(330, 205);
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(280, 278));
			bttnClose.DialogResult = DialogResult.OK;
			// 
			// DlgDuplicateOrders
			// 
			ScreenStyle.Dialog(this, "DlgDuplicateOrders", "Orders Not Imported", new Size(380, 320));
			AcceptButton = bttnClose;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
