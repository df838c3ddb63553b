/*
 * A modal popup that shows an icon, a message, a clickable link and one to three buttons, and
 * returns which button closed it. The static ShowDialog builds the form, sets the captions, icon,
 * title and button visibility by dialog type, sets the message, and then calls RelocateControls so
 * the form's size follows the message label. It then shows the form modally and reads the result
 * field that the button click handlers write just before they close the form. Info and question
 * dialogs can be skipped entirely by a personal preference, in which case Proceed is returned
 * without any UI.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;
using Renrenex.Rapid.Base.Properties;
using Renrenex.Rapid.Module;
namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    public class DlgPopupDialogWithLink : FormWithFormClicked
    {
        #region Const
        public const int LEFT_RIGHT_PADDING = 15;
        public const int TOP_BOTTOM_PADDING = 25;
        public const int BUTTONS_DISTANCE = 20;
        /// <summary>
        /// Used for two things: as the left margin in the width sum, and as the extra height
        /// reserved for the link row.
        /// </summary>
        public const int LinkSpaceHeight = 30;
        public const int BottomButtonPanelHeight = 35;
		public const int SpacingSize = 20;
		#endregion Const

		#region Data

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Only the three click handlers assign this, so closing the window any other way leaves
		/// the enum's default value here.
		/// </summary>
		private PopupDialogResult result;

		private IContainer components = null;
		private CtrlStyledSplitContainer splitContainer1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.PictureBox ctrlPic;
		private System.Windows.Forms.Label lblDialogText;
		private CtrlStyledButton bttn3;
		private CtrlStyledButton bttnCancel;
		private CtrlStyledButton bttnProceed;


		#endregion Data

		#region Public Static

		/// <summary>
		/// Entry point; the constructor is private, so this is the only way to build the dialog,
		/// and the instance is disposed before returning.
		/// </summary>
		public static PopupDialogResult ShowDialog(Form parentForm,
			PopupDialogType type, string yesBttnText, string noBttnText, string cancelBttnText, string text, bool forceShowWarning, string linkText, EventHandler linkClicked)
		{
			// The preference value 3 suppresses only Info, Question and Question3Bttns; Warning,
			// Warning3Bttns and Error are always shown, as is any dialog with forceShowWarning
			// set.
			if (((GenPersonalPreferences)PersonalPreferences.Instance).ShowWarningDialog == 3 
				&& !forceShowWarning
				&& (type == PopupDialogType.Info || type == PopupDialogType.Question
				|| type == PopupDialogType.Question3Bttns)
			   )
				return PopupDialogResult.Proceed;

			// Restores the normal pointer so the dialog does not appear under a wait cursor left
			// by the caller.
			Cursor.Current = Cursors.Default;

			PopupDialogResult returnResult;
			using (DlgPopupDialogWithLink dlg = new DlgPopupDialogWithLink())
			{
				dlg.linkLabel1.Text = linkText;
				// The handler is attached to the plain Click event; this code does not close the
				// dialog when the link is clicked.
				dlg.linkLabel1.Click += linkClicked;


				// A type not listed here keeps the designer's captions, icon and visible buttons.
				switch (type)
				{
					case PopupDialogType.Info:
						dlg.bttnProceed.Text = Resources.PopupDialogBttn_Ok;
						dlg.bttnCancel.Visible = false;
						dlg.bttn3.Visible = false;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Info;
						dlg.Text = Resources.PopupDialogTitle_Info;
						break;
					case PopupDialogType.Question:
						dlg.bttnProceed.Text = yesBttnText;
						dlg.bttnCancel.Text = noBttnText;
						dlg.bttnCancel.Visible = true;
						dlg.bttn3.Visible = false;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Help_32;
						dlg.Text = Resources.PopupDialogTitle_Question;
						break;
					case PopupDialogType.Question3Bttns:
						dlg.bttnProceed.Text = yesBttnText;
						dlg.bttnCancel.Text = noBttnText;
						dlg.bttnCancel.Visible = true;
						dlg.bttn3.Text = cancelBttnText;
						dlg.bttn3.Visible = true;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Help_32;
						dlg.Text = Resources.PopupDialogTitle_Question;
						dlg.CancelButton = dlg.bttn3;	// the return value will be DialogResult.Cancel, need to overwrite it with our own
						break;
					case PopupDialogType.Warning:
						dlg.bttnProceed.Text = yesBttnText;
						dlg.bttnCancel.Text = noBttnText;
						dlg.bttnCancel.Visible = true;
						dlg.bttn3.Visible = false;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Warning;
						dlg.Text = Resources.PopupDialogTitle_Warning;
						break;
					case PopupDialogType.Warning3Bttns:
						dlg.bttnProceed.Text = yesBttnText;
						dlg.bttnCancel.Text = noBttnText;
						dlg.bttnCancel.Visible = true;
						dlg.bttn3.Text = cancelBttnText;
						dlg.bttn3.Visible = true;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Warning;
						dlg.Text = Resources.PopupDialogTitle_Warning;
						break;
					case PopupDialogType.Error:
						dlg.bttnProceed.Text = Resources.PopupDialogBttn_Ok;
						dlg.bttnCancel.Visible = false;
						dlg.bttn3.Visible = false;
						dlg.ctrlPic.BackgroundImage = Resources.NewIcon_Error1;
						dlg.Text = Resources.PopupDialogTitle_Error;
						break;
				}
				// The text must be set before RelocateControls, because the auto-sized label
				// (wrapping at 450 wide) decides the form's size.
				dlg.lblDialogText.Text = text;
				dlg.RelocateControls(type);

				UILanguage.RegisterAndUpdateAll(dlg);	// set resx properties for all controls; also will update the UI for this form

				if (parentForm == null)
					dlg.ShowDialog();
				else
					dlg.ShowDialog(parentForm);

				// Read inside the using block, while the form still exists.
				returnResult = dlg.result;
			}

			return returnResult;
		}

		#endregion Public Static

		#region Private

		/// <summary>
		/// Sizes the form from the label. Example with label width 335: width = 30 + 32 + 5 + 335 =
		/// 402, height = 50 + max(32, 16) = 82, form size = (422, 82 + 20 + 35 + 30 = 167).
		/// </summary>
		private void RelocateControls(PopupDialogType type)
		{
			int spacing = 5;
			// Figure out form width		:	|  LinkSpaceHeight |  ctrlPic   |  spacing 5 | lblDialogText |
			int width = LinkSpaceHeight;
			width += this.ctrlPic.Width;
			width += spacing;
			width += this.lblDialogText.Width;

			// Figure out dialog height		:	| 50 | ctrlPic.Height or lblDialogText.Height | SpacingSize | BottomButtonPanelHeight | LinkSpaceHeight |
			int height = 50;
			height += this.ctrlPic.Height > this.lblDialogText.Height ? this.ctrlPic.Height : this.lblDialogText.Height; // ctrlPic.Height is constant
						
			// The old limits are cleared first so the new size is not clamped by the previous
			// bounds; then both limits are set to that size to fix it.
			this.MinimumSize = Size.Empty;
			this.MaximumSize = Size.Empty;
			this.Size = new System.Drawing.Size(width + SpacingSize, height + SpacingSize + DlgPopupDialogWithLink.BottomButtonPanelHeight + LinkSpaceHeight);
			this.MaximumSize = this.Size;
			this.MinimumSize = this.Size;
			System.Drawing.Point picLocation = new System.Drawing.Point(DlgPopupDialogWithLink.LEFT_RIGHT_PADDING, 0);
			// Centres the icon vertically in its panel, then raises it by half the link row (15)
			// so the link fits below.
			picLocation.Y = ctrlPic.Parent.Height / 2 - ctrlPic.Height / 2 - (LinkSpaceHeight / 2);
			this.ctrlPic.Location = picLocation;

			System.Drawing.Point lblLocation = new System.Drawing.Point(DlgPopupDialogWithLink.LEFT_RIGHT_PADDING, DlgPopupDialogWithLink.TOP_BOTTOM_PADDING);
			lblLocation.X += ctrlPic.Width;
			lblLocation.X += spacing;
			// Centred the same way as the icon, so the icon and label share a middle line.
			lblLocation.Y = lblDialogText.Parent.Height / 2 - lblDialogText.Height / 2 - (LinkSpaceHeight / 2);
			lblDialogText.Location = lblLocation;

			// Add 20 pixels padding here
			System.Drawing.Point linkLocation = new System.Drawing.Point(lblLocation.X, lblLocation.Y + lblDialogText.Height);
			// The link sits 20 pixels below the bottom of the label, aligned with the label's left
			// edge.
			linkLocation.Y += SpacingSize ;
			linkLabel1.Location = linkLocation;


			// Buttons are centred on width / 2. With width 402 the centre is 201: Proceed at 201 -
			// 10 - 100 = 91, Cancel at 211.
			if (type == PopupDialogType.Question || type == PopupDialogType.Warning)	// two buttons only
			{
				// Proceed location
				System.Drawing.Point proceedBttnLocation = new System.Drawing.Point(width / 2, bttnProceed.Location.Y);
				proceedBttnLocation.X -= DlgPopupDialogWithLink.BUTTONS_DISTANCE / 2;
				proceedBttnLocation.X -= bttnProceed.Width;
				bttnProceed.Location = proceedBttnLocation;

				// Cancel location
				System.Drawing.Point cancelBttnLocation = new System.Drawing.Point(width / 2, bttnCancel.Location.Y);
				cancelBttnLocation.X += DlgPopupDialogWithLink.BUTTONS_DISTANCE / 2;
				bttnCancel.Location = cancelBttnLocation;
			}
			else if (type == PopupDialogType.Question3Bttns	// this is the new stuff for 3-Bttns dialog
				|| type == PopupDialogType.Warning3Bttns)
			{
				// Cancel location
				System.Drawing.Point cancelBttnLocation = new System.Drawing.Point(width / 2, bttnCancel.Location.Y);
				// Cancel is centred (201 - 50 = 151), Proceed goes 20 px to its left (151 - 20 -
				// 100 = 31), and bttn3 goes 20 px to its right (151 + 100 + 20 = 271).
				cancelBttnLocation.X -= bttnCancel.Width  / 2;
				bttnCancel.Location = cancelBttnLocation;


				// Proceed location
				System.Drawing.Point proceedBttnLocation = new System.Drawing.Point(cancelBttnLocation.X, bttnProceed.Location.Y);
				proceedBttnLocation.X -= DlgPopupDialogWithLink.BUTTONS_DISTANCE;
				proceedBttnLocation.X -= bttnProceed.Width;
				bttnProceed.Location = proceedBttnLocation;

				// bttn 3 location
				System.Drawing.Point bttn3Location = new System.Drawing.Point(cancelBttnLocation.X, bttnProceed.Location.Y);
				bttn3Location.X += bttnCancel.Width ;
				bttn3Location.X += BUTTONS_DISTANCE;
				this.bttn3.Location = bttn3Location;
			}
			else													// one button 
			{	// Proceed location
				// A single button is centred: 201 - 50 = 151.
				System.Drawing.Point proceedBttnLocation = new System.Drawing.Point(width / 2, bttnProceed.Location.Y);
				proceedBttnLocation.X -= bttnProceed.Width / 2;
				bttnProceed.Location = proceedBttnLocation;
			}
		}

		private DlgPopupDialogWithLink()
		{
			// Layout is suspended while the designer controls are built and the icon is moved, and
			// it resumes without forcing an immediate layout pass.
			this.SuspendLayout();
			InitializeComponent();

			// move the dialog image left
			System.Drawing.Point oldLocation = this.ctrlPic.Location;
			
			System.Drawing.Point newLocation = new System.Drawing.Point(oldLocation.X, this.ctrlPic.Location.Y);
			// Keeps the designer Y and sets X to the left padding (15).
			newLocation.X = LEFT_RIGHT_PADDING;
			this.ctrlPic.Location = newLocation;

			this.ResumeLayout(false);
		}

		private void bttnProceed_Click(object sender, System.EventArgs e)
		{
			// Each handler records its choice in result before closing, so that ShowDialog can
			// read it after the modal loop ends.
			result = PopupDialogResult.Proceed;
			this.Close();
		}

		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			result = PopupDialogResult.Cancel;
			this.Close();
		}

		private void bttn3_Click(object sender, System.EventArgs e)
		{
			// Escape is routed here for Question3Bttns, because that type makes bttn3 the
			// CancelButton.
			result = PopupDialogResult.Bttn3;
			this.Close();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container is released only on an explicit dispose, not
			// during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPopupDialogWithLink));
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.lblDialogText = new System.Windows.Forms.Label();
            this.ctrlPic = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.bttn3 = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnProceed = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPic)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblDialogText);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlPic);
            this.splitContainer1.Panel1.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bttn3);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.bttnProceed);
            this.splitContainer1.Panel2MinSize = DlgPopupDialogWithLink.BottomButtonPanelHeight;
            this.splitContainer1.Size = new System.Drawing.Size(419, 124);
            this.splitContainer1.SplitterDistance = 88;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // lblDialogText
            // 
            this.lblDialogText.AutoEllipsis = true;
            this.lblDialogText.AutoSize = true;
            this.lblDialogText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDialogText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblDialogText.Location = new System.Drawing.Point(60, 29);
            this.lblDialogText.MaximumSize = new System.Drawing.Size(450, 999);
            this.lblDialogText.MinimumSize = new System.Drawing.Size(250, 16);
            this.lblDialogText.Name = "lblDialogText";
            this.lblDialogText.Size = new System.Drawing.Size(335, 16);
            this.lblDialogText.TabIndex = 8;
            this.lblDialogText.Text = "Warning : Entire message thread will be deleted.  Proceed ?";
            // 
            // ctrlPic
            // 
            this.ctrlPic.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Help_32;
            this.ctrlPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlPic.Location = new System.Drawing.Point(24, 21);
            this.ctrlPic.Name = "ctrlPic";
            this.ctrlPic.Size = new System.Drawing.Size(32, 32);
            this.ctrlPic.TabIndex = 9;
            this.ctrlPic.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.Location = new System.Drawing.Point(63, 57);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(119, 14);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Customized Action Link";
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            // 
            // bttn3
            // 
            this.bttn3.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttn3.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttn3.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttn3.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttn3.DialogResult = DialogResult.Cancel;
            this.bttn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttn3.Font = new Font("Arial", 9);
            this.bttn3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttn3.Location = new System.Drawing.Point(334, 6);
            this.bttn3.Name = "bttn3";
            this.bttn3.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttn3.Size = new System.Drawing.Size(100, 21);
            this.bttn3.TabIndex = 8;
            this.bttn3.Text = "&Cancel";
            this.bttn3.UseVisualStyleBackColor = true;
            this.bttn3.Click += new System.EventHandler(this.bttn3_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new Font("Arial", 9);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.Location = new System.Drawing.Point(219, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 7;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // bttnProceed
            // 
            this.bttnProceed.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnProceed.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnProceed.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnProceed.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnProceed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnProceed.Font = new Font("Arial", 9);
            this.bttnProceed.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnProceed.Location = new System.Drawing.Point(99, 6);
            this.bttnProceed.Name = "bttnProceed";
            this.bttnProceed.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnProceed.Size = new System.Drawing.Size(100, 21);
            this.bttnProceed.TabIndex = 6;
            this.bttnProceed.Text = "Proceed";
            this.bttnProceed.UseVisualStyleBackColor = true;
            this.bttnProceed.Click += new System.EventHandler(this.bttnProceed_Click);
            // 
            // DlgPopupDialogWithLink
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.ClientSize = new System.Drawing.Size(419, 124);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPopupDialogWithLink";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPic)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion Private
	}
}
