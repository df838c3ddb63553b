/*
 * The constructor turns each updated item into a check box and keeps the item and its box at the
 * same index in two lists. OK walks both lists together to write back each choice, while Cancel
 * leaves every item untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asks which of the changed order details are to be saved back as the defaults of the
	/// customer, vendor or product. One box per detail is ticked as that detail's last answer; OK
	/// stores the boxes as each detail's save choice, and "always do this" stops the question for
	/// them.
	/// </summary>
	public class DlgSaveBackChanges : FormWithFormClicked
	{
		/// <summary>
		/// Parallel to _checkBoxes: index i of one list belongs to index i of the other, so both
		/// are always added together.
		/// </summary>
		private readonly List<IInformationUpdated> _updatedInfo = new List<IInformationUpdated>();
		private readonly List<CheckBox> _checkBoxes = new List<CheckBox>();

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblQuestion;
		private FlowLayoutPanel pnlChoices;
		private CheckBox chkAlwaysDoThis;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgSaveBackChanges(IEnumerable<IInformationUpdated> updatedInfo, string localizedQuestionText)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			lblQuestion.Text = localizedQuestionText;

			foreach (IInformationUpdated info in updatedInfo)
			{
				CheckBox box = new CheckBox();
				InformationUpdatedBase named = info as InformationUpdatedBase;
				// Items deriving from InformationUpdatedBase show their localized display text,
				// and any other item falls back to ToString. The running count gives each box its
				// own name, e.g. chkInfo0, chkInfo1.
				ScreenStyle.Option(box, "chkInfo" + _checkBoxes.Count, named != null ? LanguageHelper.GetResource(named.DisplayText) : info.ToString(), Point.Empty, new Size(300, 20));
				box.Checked = info.ShouldSave();
				pnlChoices.Controls.Add(box);
				_updatedInfo.Add(info);
				_checkBoxes.Add(box);
			}
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < _updatedInfo.Count; i++)
			{
				_updatedInfo[i].SetShouldSave(_checkBoxes[i].Checked);
				// Ticking "always" only ever sets the flag to true; leaving it clear does not
				// reset a flag set earlier.
				if (chkAlwaysDoThis.Checked)
				{
					_updatedInfo[i].SetAlwaysDoThis(true);
				}
			}
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblQuestion = new Label();
			pnlChoices = new FlowLayoutPanel();
			chkAlwaysDoThis = new CheckBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 340));
			ctrlCustomPanel1.Controls.Add(lblQuestion);
			ctrlCustomPanel1.Controls.Add(pnlChoices);
			ctrlCustomPanel1.Controls.Add(chkAlwaysDoThis);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblQuestion
			// 
			ScreenStyle.Label(lblQuestion, "lblQuestion", string.Empty, new Point(25, 20), new Size(330, 35));
			// 
			// pnlChoices
			// 
			pnlChoices.AutoScroll = true;
			pnlChoices.BackColor = Color.White;
			pnlChoices.FlowDirection = FlowDirection.TopDown;
			pnlChoices.Location = new Point(25, 60);
			pnlChoices.Name = "pnlChoices";
			pnlChoices.Size = new Size(330, 195);
			pnlChoices.WrapContents = false;
			// 
			// chkAlwaysDoThis
			// 
			ScreenStyle.Option(chkAlwaysDoThis, "chkAlwaysDoThis", "Always do this, don't ask again", new Point(25, 265), new Size(330, 20));
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(199, 298));
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(280, 298));
			bttnCancel.DialogResult = DialogResult.Cancel;
			// 
			// DlgSaveBackChanges
			// 
			ScreenStyle.Dialog(this, "DlgSaveBackChanges", "Save Changes", new Size(380, 340));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
