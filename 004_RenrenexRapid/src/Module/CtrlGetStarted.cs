/*
 * Shows a four-step get-started checklist with help and follow-up links, and ticks off steps as
 * the user completes them. On load it marks the startup questionnaire as shown, applies the UI
 * language, places help links and check icons beside their text, and subscribes to item cache
 * updates. RefreshChecks is the shared routine behind every update path. It hides the check icons
 * for steps 2 to 4, then shows each one and recolours its badge and link when its condition holds:
 * two saved preference flags and a non-empty item cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	public class CtrlGetStarted : UserControl, IControlByOptions {

		private IContainer components;
		private Label label3;
		private Label label8;
		private Label label11;
		private CtrlCustomPanel ctrlCustomPanel1;
		private CtrlCustomPanel ctrlCustomPanel2;
		private LinkLabel helpProduct;
		private Label label18;
		private CtrlCustomPanel ctrlCustomPanel3;
		private CtrlCustomPanel ctrlCustomPanel5;
		private CtrlCustomPanel ctrlCustomPanel6;
		private CtrlCustomPanel ctrlStep4;
		private Label label1;
		private CtrlCustomPanel ctrlStep1;
		private Label label6;
		private CtrlCustomPanel ctrlStep2;
		private Label label10;
		private CtrlCustomPanel ctrlStep3;
		private Label label13;
		private LinkLabel helpImport;
		private CtrlCustomPanel ctrlCustomPanel12;
		private Label label23;
		private Label label32;
		private CtrlOverviewMsg ctrlOverviewMsg1;
		private CtrlOverviewMsg ctrlOverviewMsg3;
		private CtrlOverviewMsg ctrlOverviewMsg4;
		private CtrlOverviewMsg ctrlOverviewMsg51;
		private CtrlOverviewMsg ctrlOverviewMsg52;
		private CtrlOverviewMsg ctrlOverviewMsg53;
		private CtrlOverviewMsg ctrlOverviewMsg7;
		private CtrlOverviewMsg ctrlOverviewMsg8;
		private CtrlOverviewMsg ctrlOverviewMsg9;
		private CtrlOverviewMsg ctrlOverviewMsg2;
		private Label label2;
		private PictureBox ctrlCheck1;
		private PictureBox ctrlCheck2;
		private PictureBox ctrlCheck3;
		private PictureBox ctrlCheck4;

		public CtrlGetStarted() {
			SuspendLayout();

		  InitializeComponent();

			ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e) {
			SuspendLayout();

		  base.OnLoad(e);

			// The preference is written and saved only the first time, so later loads do not touch
			// the stored preferences.
			if (!CompanyPreferences.Instance.HasShownStartupQuestionnaire) {
				CompanyPreferences.Instance.HasShownStartupQuestionnaire = true;
				CompanyPreferences.Instance.Save();
			}

			UILanguage.RegisterAndUpdateAll(this);

			// Runs after the language update because the positions are computed from label widths,
			// and those labels auto-size to whatever text they hold.
			ReadjustLayout();

			OptionControlsManager.Instance.RegisterOptionControls(this);
			ItemCacheListManager.Instance.WeakSubscribe(ItemCacheListManagerInstance_CacheUpdatedEvent);

			ResumeLayout(false);
		}

		void ItemCacheListManagerInstance_CacheUpdatedEvent(object sender, EventArgs e) {
			// The event can fire after disposal or before a window handle exists, and BeginInvoke
			// needs a live handle.
			if (IsDisposed || !IsHandleCreated)
				return;

			// When called off the UI thread, the same handler is queued onto the UI thread and
			// this call returns at once. On that second pass InvokeRequired is false, so the
			// refresh runs there.
			if (InvokeRequired || ctrlCheck2.InvokeRequired || ctrlStep2.InvokeRequired || ctrlOverviewMsg2.InvokeRequired || ctrlCheck3.InvokeRequired || ctrlStep3.InvokeRequired || ctrlOverviewMsg3.InvokeRequired || ctrlCheck4.InvokeRequired || ctrlStep4.InvokeRequired || ctrlOverviewMsg4.InvokeRequired) {
				ItemCacheListManagerInstance_Callback callback = ItemCacheListManagerInstance_CacheUpdatedEvent;
				BeginInvoke(callback, new [] {sender, e});
				return;
			}

			// Locking on the control serializes refreshes that come in from several cache events.
			using (TimedLock.Lock(this)) {
				RefreshChecks();
			}
		}

		private void ReadjustLayout() {
			// The help links sit flush against the right edge of the sentence they follow.
			int deltaX = 0;

			UIHelper.MoveControlX(helpProduct, label8.Location.X + label8.Width + deltaX);
			UIHelper.MoveControlX(helpImport, label23.Location.X + label23.Width + deltaX);

			// Each check icon goes 8 pixels after its message. With the designer values, message 1
			// at X 178 and width 419 puts the check at 605.
			deltaX = 8;

			UIHelper.MoveControlX(ctrlCheck1, ctrlOverviewMsg1.Location.X + ctrlOverviewMsg1.Width + deltaX);
			UIHelper.MoveControlX(ctrlCheck2, ctrlOverviewMsg2.Location.X + ctrlOverviewMsg2.Width + deltaX);
			UIHelper.MoveControlX(ctrlCheck3, ctrlOverviewMsg3.Location.X + ctrlOverviewMsg3.Width + deltaX);
			UIHelper.MoveControlX(ctrlCheck4, ctrlOverviewMsg4.Location.X + ctrlOverviewMsg4.Width + deltaX);

			RefreshChecks();
		}

		void RefreshChecks() {
			ctrlCheck2.Visible = false;
			ctrlCheck3.Visible = false;
			ctrlCheck4.Visible = false;

			if (CompanyPreferences.Instance.GetStartedDone2) {
				ctrlCheck2.Visible = true;
				ctrlStep2.BackColor = Color.FromArgb(21, 177, 255);
				ctrlOverviewMsg2.LinkColor = Color.FromArgb(0, 168, 252);
			}

			if (CompanyPreferences.Instance.GetStartedDone3) {
				ctrlCheck3.Visible = true;
				ctrlStep3.BackColor = Color.FromArgb(0, 168, 252);
				ctrlOverviewMsg3.LinkColor = Color.FromArgb(0, 168, 252);
			}

			// Step 4 has no stored flag; it counts as done whenever the item cache holds at least
			// one entry.
			if (ItemCacheListManager.Instance.Cache.Count > 0) {
				ctrlCheck4.Visible = true;
				ctrlStep4.BackColor = Color.FromArgb(0, 148, 249);
				ctrlOverviewMsg4.LinkColor = Color.FromArgb(0, 168, 252);
			}
		}

		/// <summary>
		/// Clicking the tutorial video link completes step 2. The preference is saved only on the
		/// first click, but the checks refresh every time.
		/// </summary>
		private void ctrlOverviewMsg2_EmbeddedLinkClickedEvent(object sender, EventArgs e) {
			if (!CompanyPreferences.Instance.GetStartedDone2) {
				CompanyPreferences.Instance.GetStartedDone2 = true;
				CompanyPreferences.Instance.Save();
			}

			RefreshChecks();
		}

		private void helpProduct_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Opens the help article tied to the new-product context in a new, focused tab.
			FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.H_ViewArticle, FmNewRootWindow.TabAction.NewTabFocused, FmNewRootWindow.Instance.GetContextArticlesId(FmNewRootWindow.SubmenuItem.I_NewProduct));
		}

		private void helpImport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.H_ViewArticle, FmNewRootWindow.TabAction.NewTabFocused, FmNewRootWindow.Instance.GetContextArticlesId(FmNewRootWindow.SubmenuItem.G_ImportData));
		}

		#region IControlByOptions Members

		/// <summary>
		/// Option changes reach this control through the registration in OnLoad and simply redraw
		/// the checks.
		/// </summary>
		public void RefreshUIFromCompanyOrPersonalOptions() {
			RefreshChecks();
		}

		#endregion
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent() {
			label3 = new Label();
			label8 = new Label();
			label11 = new Label();
			helpProduct = new LinkLabel();
			label18 = new Label();
			helpImport = new LinkLabel();
			label23 = new Label();
			label32 = new Label();
			ctrlCustomPanel12 = new CtrlCustomPanel();
			ctrlStep3 = new CtrlCustomPanel();
			label13 = new Label();
			ctrlStep2 = new CtrlCustomPanel();
			label10 = new Label();
			ctrlStep1 = new CtrlCustomPanel();
			label6 = new Label();
			ctrlStep4 = new CtrlCustomPanel();
			label1 = new Label();
			ctrlCustomPanel6 = new CtrlCustomPanel();
			ctrlCustomPanel5 = new CtrlCustomPanel();
			ctrlCustomPanel3 = new CtrlCustomPanel();
			ctrlCustomPanel2 = new CtrlCustomPanel();
			ctrlCustomPanel1 = new CtrlCustomPanel();
			label2 = new Label();
			ctrlCheck1 = new PictureBox();
			ctrlCheck2 = new PictureBox();
			ctrlCheck3 = new PictureBox();
			ctrlCheck4 = new PictureBox();
			ctrlOverviewMsg2 = new CtrlOverviewMsg();
			ctrlOverviewMsg9 = new CtrlOverviewMsg();
			ctrlOverviewMsg8 = new CtrlOverviewMsg();
			ctrlOverviewMsg7 = new CtrlOverviewMsg();
			ctrlOverviewMsg4 = new CtrlOverviewMsg();
			ctrlOverviewMsg3 = new CtrlOverviewMsg();
			ctrlOverviewMsg1 = new CtrlOverviewMsg();
			ctrlOverviewMsg53 = new CtrlOverviewMsg();
			ctrlOverviewMsg52 = new CtrlOverviewMsg();
			ctrlOverviewMsg51 = new CtrlOverviewMsg();
			ctrlStep3.SuspendLayout();
			ctrlStep2.SuspendLayout();
			ctrlStep1.SuspendLayout();
			ctrlStep4.SuspendLayout();
			((ISupportInitialize)ctrlCheck1).BeginInit();
			((ISupportInitialize)ctrlCheck2).BeginInit();
			((ISupportInitialize)ctrlCheck3).BeginInit();
			((ISupportInitialize)ctrlCheck4).BeginInit();
			SuspendLayout();

			label3.Anchor = AnchorStyles.None;
			label3.AutoEllipsis = true;
			label3.AutoSize = true;
			label3.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label3.ForeColor = Color.FromArgb(120, 120, 120);
			label3.Location = new Point(178, 291);
			label3.MaximumSize = new Size(670, 34);
			label3.Name = "label3";
			label3.Size = new Size(384, 17);
			label3.TabIndex = 21;
			label3.Text = "Answer a few simple questions and inFlow will set you up!";

			label8.Anchor = AnchorStyles.None;
			label8.AutoSize = true;
			label8.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label8.ForeColor = Color.FromArgb(120, 120, 120);
			label8.Location = new Point(178, 403);
			label8.Name = "label8";
			label8.Size = new Size(613, 17);
			label8.TabIndex = 29;
			label8.Text = "Start entering your product list and quantities.  You can also set up prices and barcodes here.";

			label11.Anchor = AnchorStyles.None;
			label11.AutoSize = true;
			label11.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label11.ForeColor = Color.FromArgb(150, 150, 150);
			label11.Location = new Point(99, 491);
			label11.Name = "label11";
			label11.Size = new Size(204, 18);
			label11.TabIndex = 32;
			label11.Text = "Finished the above 4 steps?";

			helpProduct.ActiveLinkColor = Color.FromArgb(150, 150, 150);
			helpProduct.Anchor = AnchorStyles.None;
			helpProduct.AutoSize = true;
			helpProduct.DisabledLinkColor = Color.FromArgb(150, 150, 150);
			helpProduct.Font = new Font("Arial", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
			helpProduct.ForeColor = Color.FromArgb(150, 150, 150);
			helpProduct.LinkBehavior = LinkBehavior.HoverUnderline;
			helpProduct.LinkColor = Color.FromArgb(150, 150, 150);
			helpProduct.Location = new Point(800, 406);
			helpProduct.Name = "helpProduct";
			helpProduct.Size = new Size(57, 14);
			helpProduct.TabIndex = 51;
			helpProduct.TabStop = true;
			helpProduct.Text = "(see help)";
			helpProduct.VisitedLinkColor = Color.FromArgb(150, 150, 150);
			helpProduct.LinkClicked += helpProduct_LinkClicked;

			label18.Anchor = AnchorStyles.None;
			label18.AutoSize = true;
			label18.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label18.ForeColor = Color.FromArgb(150, 150, 150);
			label18.Location = new Point(586, 491);
			label18.Name = "label18";
			label18.Size = new Size(135, 18);
			label18.TabIndex = 53;
			label18.Text = "Need further help?";

			helpImport.ActiveLinkColor = Color.FromArgb(150, 150, 150);
			helpImport.Anchor = AnchorStyles.None;
			helpImport.AutoSize = true;
			helpImport.DisabledLinkColor = Color.FromArgb(150, 150, 150);
			helpImport.Font = new Font("Arial", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
			helpImport.ForeColor = Color.FromArgb(150, 150, 150);
			helpImport.LinkBehavior = LinkBehavior.HoverUnderline;
			helpImport.LinkColor = Color.FromArgb(150, 150, 150);
			helpImport.Location = new Point(845, 430);
			helpImport.Name = "helpImport";
			helpImport.Size = new Size(57, 14);
			helpImport.TabIndex = 80;
			helpImport.TabStop = true;
			helpImport.Text = "(see help)";
			helpImport.VisitedLinkColor = Color.FromArgb(150, 150, 150);
			helpImport.LinkClicked += helpImport_LinkClicked;

			label23.Anchor = AnchorStyles.None;
			label23.AutoSize = true;
			label23.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label23.ForeColor = Color.FromArgb(120, 120, 120);
			label23.Location = new Point(178, 427);
			label23.Name = "label23";
			label23.Size = new Size(647, 17);
			label23.TabIndex = 86;
			label23.Text = "Or import your products, inventory, customers, etc., from other programs (e.g. Excel, Quickbooks).";

			label32.Anchor = AnchorStyles.None;
			label32.AutoSize = true;
			label32.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label32.ForeColor = Color.FromArgb(120, 120, 120);
			label32.Location = new Point(178, 76);
			label32.Name = "label32";
			label32.Size = new Size(239, 17);
			label32.TabIndex = 91;
			label32.Text = "Install successful - let's get to work!";

			ctrlCustomPanel12.Anchor = AnchorStyles.None;
			ctrlCustomPanel12.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel12.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel12.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel12.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel12.Curvature = 4;
			ctrlCustomPanel12.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel12.Location = new Point(104, 570);
			ctrlCustomPanel12.Name = "ctrlCustomPanel12";
			ctrlCustomPanel12.Size = new Size(10, 10);
			ctrlCustomPanel12.StickyParent = null;
			ctrlCustomPanel12.TabIndex = 84;

			ctrlStep3.Anchor = AnchorStyles.None;
			ctrlStep3.BackColor = Color.FromArgb(255, 151, 0);
			ctrlStep3.BackColor2 = Color.White;
			ctrlStep3.Controls.Add(label13);
			ctrlStep3.Curvature = 100;
			ctrlStep3.Location = new Point(102, 256);
			ctrlStep3.Name = "ctrlStep3";
			ctrlStep3.Size = new Size(60, 60);
			ctrlStep3.StickyParent = null;
			ctrlStep3.TabIndex = 77;

			label13.AutoSize = true;
			label13.BackColor = Color.Transparent;
			label13.Font = new Font("Arial", 33.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label13.ForeColor = Color.White;
			label13.Location = new Point(7, 5);
			label13.Name = "label13";
			label13.Size = new Size(47, 50);
			label13.TabIndex = 23;
			label13.Text = "3";

			ctrlStep2.Anchor = AnchorStyles.None;
			ctrlStep2.BackColor = Color.FromArgb(255, 184, 59);
			ctrlStep2.BackColor2 = Color.White;
			ctrlStep2.Controls.Add(label10);
			ctrlStep2.Curvature = 100;
			ctrlStep2.Location = new Point(102, 144);
			ctrlStep2.Name = "ctrlStep2";
			ctrlStep2.Size = new Size(60, 60);
			ctrlStep2.StickyParent = null;
			ctrlStep2.TabIndex = 78;

			label10.AutoSize = true;
			label10.BackColor = Color.Transparent;
			label10.Font = new Font("Arial", 33.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label10.ForeColor = Color.White;
			label10.Location = new Point(7, 5);
			label10.Name = "label10";
			label10.Size = new Size(47, 50);
			label10.TabIndex = 23;
			label10.Text = "2";

			ctrlStep1.Anchor = AnchorStyles.None;
			ctrlStep1.BackColor = Color.FromArgb(80, 197, 255);
			ctrlStep1.BackColor2 = Color.White;
			ctrlStep1.Controls.Add(label6);
			ctrlStep1.Curvature = 100;
			ctrlStep1.Location = new Point(102, 38);
			ctrlStep1.Name = "ctrlStep1";
			ctrlStep1.Size = new Size(60, 60);
			ctrlStep1.StickyParent = null;
			ctrlStep1.TabIndex = 77;

			label6.AutoSize = true;
			label6.BackColor = Color.Transparent;
			label6.Font = new Font("Arial", 33.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label6.ForeColor = Color.White;
			label6.Location = new Point(7, 5);
			label6.Name = "label6";
			label6.Size = new Size(47, 50);
			label6.TabIndex = 23;
			label6.Text = "1";

			ctrlStep4.Anchor = AnchorStyles.None;
			ctrlStep4.BackColor = Color.FromArgb(255, 135, 0);
			ctrlStep4.BackColor2 = Color.White;
			ctrlStep4.Controls.Add(label1);
			ctrlStep4.Curvature = 100;
			ctrlStep4.Location = new Point(102, 375);
			ctrlStep4.Name = "ctrlStep4";
			ctrlStep4.Size = new Size(60, 60);
			ctrlStep4.StickyParent = null;
			ctrlStep4.TabIndex = 76;

			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Font = new Font("Arial", 33.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label1.ForeColor = Color.White;
			label1.Location = new Point(7, 5);
			label1.Name = "label1";
			label1.Size = new Size(47, 50);
			label1.TabIndex = 23;
			label1.Text = "4";

			ctrlCustomPanel6.Anchor = AnchorStyles.None;
			ctrlCustomPanel6.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel6.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel6.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel6.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel6.Curvature = 4;
			ctrlCustomPanel6.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel6.Location = new Point(591, 570);
			ctrlCustomPanel6.Name = "ctrlCustomPanel6";
			ctrlCustomPanel6.Size = new Size(10, 10);
			ctrlCustomPanel6.StickyParent = null;
			ctrlCustomPanel6.TabIndex = 69;

			ctrlCustomPanel5.Anchor = AnchorStyles.None;
			ctrlCustomPanel5.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel5.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel5.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel5.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel5.Curvature = 4;
			ctrlCustomPanel5.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel5.Location = new Point(591, 546);
			ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			ctrlCustomPanel5.Size = new Size(10, 10);
			ctrlCustomPanel5.StickyParent = null;
			ctrlCustomPanel5.TabIndex = 65;

			ctrlCustomPanel3.Anchor = AnchorStyles.None;
			ctrlCustomPanel3.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel3.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel3.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel3.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel3.Curvature = 4;
			ctrlCustomPanel3.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel3.Location = new Point(591, 522);
			ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			ctrlCustomPanel3.Size = new Size(10, 10);
			ctrlCustomPanel3.StickyParent = null;
			ctrlCustomPanel3.TabIndex = 64;

			ctrlCustomPanel2.Anchor = AnchorStyles.None;
			ctrlCustomPanel2.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel2.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel2.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel2.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel2.Curvature = 4;
			ctrlCustomPanel2.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel2.Location = new Point(104, 546);
			ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			ctrlCustomPanel2.Size = new Size(10, 10);
			ctrlCustomPanel2.StickyParent = null;
			ctrlCustomPanel2.TabIndex = 48;

			ctrlCustomPanel1.Anchor = AnchorStyles.None;
			ctrlCustomPanel1.BackColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel1.BackColor2 = Color.Gainsboro;
			ctrlCustomPanel1.BorderColor = Color.FromArgb(190,190,190);
			ctrlCustomPanel1.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel1.Curvature = 4;
			ctrlCustomPanel1.GradientMode = CtrlCustomPanel_LinearGradientMode.Horizontal;
			ctrlCustomPanel1.Location = new Point(104, 522);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			ctrlCustomPanel1.Size = new Size(10, 10);
			ctrlCustomPanel1.StickyParent = null;
			ctrlCustomPanel1.TabIndex = 47;

			label2.Anchor = AnchorStyles.None;
			label2.AutoSize = true;
			label2.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.ForeColor = Color.FromArgb(120, 120, 120);
			label2.Location = new Point(178, 181);
			label2.Name = "label2";
			label2.Size = new Size(312, 17);
			label2.TabIndex = 101;
			label2.Text = "Basic training so you can be an inFlow master!";

			ctrlCheck1.Anchor = AnchorStyles.None;
			ctrlCheck1.BackColor = Color.Transparent;
			ctrlCheck1.Image = Base.Properties.Resources.Icon_Check_32;
			ctrlCheck1.Location = new Point(609, 34);
			ctrlCheck1.Name = "ctrlCheck1";
			ctrlCheck1.Size = new Size(32, 32);
			ctrlCheck1.SizeMode = PictureBoxSizeMode.AutoSize;
			ctrlCheck1.TabIndex = 103;
			ctrlCheck1.TabStop = false;

			ctrlCheck2.Anchor = AnchorStyles.None;
			ctrlCheck2.BackColor = Color.Transparent;
			ctrlCheck2.Image = Base.Properties.Resources.Icon_Check_32;
			ctrlCheck2.Location = new Point(413, 139);
			ctrlCheck2.Name = "ctrlCheck2";
			ctrlCheck2.Size = new Size(32, 32);
			ctrlCheck2.SizeMode = PictureBoxSizeMode.AutoSize;
			ctrlCheck2.TabIndex = 104;
			ctrlCheck2.TabStop = false;

			ctrlCheck3.Anchor = AnchorStyles.None;
			ctrlCheck3.BackColor = Color.Transparent;
			ctrlCheck3.Image = Base.Properties.Resources.Icon_Check_32;
			ctrlCheck3.Location = new Point(468, 251);
			ctrlCheck3.Name = "ctrlCheck3";
			ctrlCheck3.Size = new Size(32, 32);
			ctrlCheck3.SizeMode = PictureBoxSizeMode.AutoSize;
			ctrlCheck3.TabIndex = 105;
			ctrlCheck3.TabStop = false;

			ctrlCheck4.Anchor = AnchorStyles.None;
			ctrlCheck4.BackColor = Color.Transparent;
			ctrlCheck4.Image = Base.Properties.Resources.Icon_Check_32;
			ctrlCheck4.Location = new Point(617, 363);
			ctrlCheck4.Name = "ctrlCheck4";
			ctrlCheck4.Size = new Size(32, 32);
			ctrlCheck4.SizeMode = PictureBoxSizeMode.AutoSize;
			ctrlCheck4.TabIndex = 106;
			ctrlCheck4.TabStop = false;

			ctrlOverviewMsg2.AlignToMiddle = false;
			ctrlOverviewMsg2.Anchor = AnchorStyles.None;
			ctrlOverviewMsg2.AutoAdjustHeight = false;
			ctrlOverviewMsg2.AutoAdjustWidth = true;
			ctrlOverviewMsg2.BackColor = Color.Transparent;
			ctrlOverviewMsg2.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg2.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlOverviewMsg2.LinkColor = Color.FromArgb(255, 151, 0);
			ctrlOverviewMsg2.Location = new Point(178, 149);
			ctrlOverviewMsg2.Margin = new Padding(6, 5, 6, 5);
			ctrlOverviewMsg2.Name = "ctrlOverviewMsg2";
			ctrlOverviewMsg2.Size = new Size(226, 22);
			ctrlOverviewMsg2.TabIndex = 102;
			ctrlOverviewMsg2.Text = "Play <a action=\"801\" tab=\"102\" param=\"http://www.videos.example/Video/GetStarted\">Tutorial Video</a> (3:30)";
			ctrlOverviewMsg2.EmbeddedLinkClickedEvent += ctrlOverviewMsg2_EmbeddedLinkClickedEvent;

			ctrlOverviewMsg9.AlignToMiddle = false;
			ctrlOverviewMsg9.Anchor = AnchorStyles.None;
			ctrlOverviewMsg9.AutoAdjustHeight = false;
			ctrlOverviewMsg9.AutoAdjustWidth = true;
			ctrlOverviewMsg9.BackColor = Color.Transparent;
			ctrlOverviewMsg9.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg9.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg9.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg9.Location = new Point(609, 567);
			ctrlOverviewMsg9.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg9.Name = "ctrlOverviewMsg9";
			ctrlOverviewMsg9.Size = new Size(336, 17);
			ctrlOverviewMsg9.TabIndex = 100;
			ctrlOverviewMsg9.Text = "<a action=\"605\" tab=\"102\">Try out</a> the Regular or Premium Editions of inFlow!";

			ctrlOverviewMsg8.AlignToMiddle = false;
			ctrlOverviewMsg8.Anchor = AnchorStyles.None;
			ctrlOverviewMsg8.AutoAdjustHeight = false;
			ctrlOverviewMsg8.AutoAdjustWidth = true;
			ctrlOverviewMsg8.BackColor = Color.Transparent;
			ctrlOverviewMsg8.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg8.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg8.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg8.Location = new Point(609, 543);
			ctrlOverviewMsg8.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg8.Name = "ctrlOverviewMsg8";
			ctrlOverviewMsg8.Size = new Size(248, 17);
			ctrlOverviewMsg8.TabIndex = 99;
			ctrlOverviewMsg8.Text = "Post a question on our <a action=\"803\" tab=\"102\">Online Forum</a>";

			ctrlOverviewMsg7.AlignToMiddle = false;
			ctrlOverviewMsg7.Anchor = AnchorStyles.None;
			ctrlOverviewMsg7.AutoAdjustHeight = false;
			ctrlOverviewMsg7.AutoAdjustWidth = true;
			ctrlOverviewMsg7.BackColor = Color.Transparent;
			ctrlOverviewMsg7.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg7.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg7.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg7.Location = new Point(609, 519);
			ctrlOverviewMsg7.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg7.Name = "ctrlOverviewMsg7";
			ctrlOverviewMsg7.Size = new Size(280, 17);
			ctrlOverviewMsg7.TabIndex = 98;
			ctrlOverviewMsg7.Text = "Look for answers on our <a action=\"700\" tab=\"102\">Knowledge Base</a>";

			ctrlOverviewMsg4.AlignToMiddle = false;
			ctrlOverviewMsg4.Anchor = AnchorStyles.None;
			ctrlOverviewMsg4.AutoAdjustHeight = false;
			ctrlOverviewMsg4.AutoAdjustWidth = true;
			ctrlOverviewMsg4.BackColor = Color.Transparent;
			ctrlOverviewMsg4.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg4.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlOverviewMsg4.LinkColor = Color.FromArgb(255, 151, 0);
			ctrlOverviewMsg4.Location = new Point(178, 373);
			ctrlOverviewMsg4.Margin = new Padding(6, 5, 6, 5);
			ctrlOverviewMsg4.Name = "ctrlOverviewMsg4";
			ctrlOverviewMsg4.Size = new Size(375, 22);
			ctrlOverviewMsg4.TabIndex = 94;
			ctrlOverviewMsg4.Text = "Start <a action=\"400\" tab=\"102\">entering your products</a> or <a action=\"103\" tab=\"102\">import them</a>";

			ctrlOverviewMsg3.AlignToMiddle = false;
			ctrlOverviewMsg3.Anchor = AnchorStyles.None;
			ctrlOverviewMsg3.AutoAdjustHeight = false;
			ctrlOverviewMsg3.AutoAdjustWidth = true;
			ctrlOverviewMsg3.BackColor = Color.Transparent;
			ctrlOverviewMsg3.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg3.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlOverviewMsg3.LinkColor = Color.FromArgb(255, 151, 0);
			ctrlOverviewMsg3.Location = new Point(178, 261);
			ctrlOverviewMsg3.Margin = new Padding(6, 5, 6, 5);
			ctrlOverviewMsg3.Name = "ctrlOverviewMsg3";
			ctrlOverviewMsg3.Size = new Size(281, 22);
			ctrlOverviewMsg3.TabIndex = 93;
			ctrlOverviewMsg3.Text = "<a action=\"802\" tab=\"102\">Customize inFlow</a> to your needs";

			ctrlOverviewMsg1.AlignToMiddle = false;
			ctrlOverviewMsg1.Anchor = AnchorStyles.None;
			ctrlOverviewMsg1.AutoAdjustHeight = false;
			ctrlOverviewMsg1.AutoAdjustWidth = true;
			ctrlOverviewMsg1.BackColor = Color.Transparent;
			ctrlOverviewMsg1.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg1.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlOverviewMsg1.LinkColor = Color.FromArgb(255, 151, 0);
			ctrlOverviewMsg1.Location = new Point(178, 44);
			ctrlOverviewMsg1.Margin = new Padding(6, 5, 6, 5);
			ctrlOverviewMsg1.Name = "ctrlOverviewMsg1";
			ctrlOverviewMsg1.Size = new Size(419, 22);
			ctrlOverviewMsg1.TabIndex = 92;
			ctrlOverviewMsg1.Text = "Go with the Flow: Install inFlow on your computer";

			ctrlOverviewMsg53.AlignToMiddle = false;
			ctrlOverviewMsg53.Anchor = AnchorStyles.None;
			ctrlOverviewMsg53.AutoAdjustHeight = false;
			ctrlOverviewMsg53.AutoAdjustWidth = true;
			ctrlOverviewMsg53.BackColor = Color.Transparent;
			ctrlOverviewMsg53.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg53.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg53.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg53.Location = new Point(122, 567);
			ctrlOverviewMsg53.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg53.Name = "ctrlOverviewMsg53";
			ctrlOverviewMsg53.Size = new Size(404, 17);
			ctrlOverviewMsg53.TabIndex = 97;
			ctrlOverviewMsg53.Text = "Look at <a action=\"101\" tab=\"102\">Dashboard</a> or <a action=\"500\" tab=\"102\">Reports</a> to see how business is doing.";

			ctrlOverviewMsg52.AlignToMiddle = false;
			ctrlOverviewMsg52.Anchor = AnchorStyles.None;
			ctrlOverviewMsg52.AutoAdjustHeight = false;
			ctrlOverviewMsg52.AutoAdjustWidth = true;
			ctrlOverviewMsg52.BackColor = Color.Transparent;
			ctrlOverviewMsg52.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg52.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg52.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg52.Location = new Point(122, 543);
			ctrlOverviewMsg52.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg52.Name = "ctrlOverviewMsg52";
			ctrlOverviewMsg52.Size = new Size(365, 17);
			ctrlOverviewMsg52.TabIndex = 96;
			ctrlOverviewMsg52.Text = "Create <a action=\"300\" tab=\"102\">Purchase Order</a> to buy inventory from a vendor.";

			ctrlOverviewMsg51.AlignToMiddle = false;
			ctrlOverviewMsg51.Anchor = AnchorStyles.None;
			ctrlOverviewMsg51.AutoAdjustHeight = false;
			ctrlOverviewMsg51.AutoAdjustWidth = true;
			ctrlOverviewMsg51.BackColor = Color.Transparent;
			ctrlOverviewMsg51.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ctrlOverviewMsg51.ForeColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg51.LinkColor = Color.FromArgb(150, 150, 150);
			ctrlOverviewMsg51.Location = new Point(122, 519);
			ctrlOverviewMsg51.Margin = new Padding(4, 4, 4, 4);
			ctrlOverviewMsg51.Name = "ctrlOverviewMsg51";
			ctrlOverviewMsg51.Size = new Size(358, 17);
			ctrlOverviewMsg51.TabIndex = 95;
			ctrlOverviewMsg51.Text = "Make <a action=\"201\" tab=\"102\">Sales Order</a> when customers are buying things.";

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			Controls.Add(ctrlCheck1);
			Controls.Add(ctrlCheck4);
			Controls.Add(ctrlCheck3);
			Controls.Add(ctrlCheck2);
			Controls.Add(ctrlOverviewMsg2);
			Controls.Add(label2);
			Controls.Add(ctrlOverviewMsg9);
			Controls.Add(ctrlOverviewMsg8);
			Controls.Add(ctrlOverviewMsg7);
			Controls.Add(ctrlOverviewMsg4);
			Controls.Add(ctrlOverviewMsg3);
			Controls.Add(ctrlOverviewMsg1);
			Controls.Add(label32);
			Controls.Add(label23);
			Controls.Add(ctrlCustomPanel12);
			Controls.Add(helpImport);
			Controls.Add(ctrlStep3);
			Controls.Add(ctrlStep2);
			Controls.Add(ctrlStep1);
			Controls.Add(ctrlStep4);
			Controls.Add(ctrlCustomPanel6);
			Controls.Add(ctrlCustomPanel5);
			Controls.Add(ctrlCustomPanel3);
			Controls.Add(label18);
			Controls.Add(helpProduct);
			Controls.Add(ctrlCustomPanel2);
			Controls.Add(ctrlCustomPanel1);
			Controls.Add(label11);
			Controls.Add(label8);
			Controls.Add(label3);
			Controls.Add(ctrlOverviewMsg53);
			Controls.Add(ctrlOverviewMsg52);
			Controls.Add(ctrlOverviewMsg51);
			Name = "CtrlGetStarted";
			Size = new Size(1014, 632);
			ctrlStep3.ResumeLayout(false);
			ctrlStep3.PerformLayout();
			ctrlStep2.ResumeLayout(false);
			ctrlStep2.PerformLayout();
			ctrlStep1.ResumeLayout(false);
			ctrlStep1.PerformLayout();
			ctrlStep4.ResumeLayout(false);
			ctrlStep4.PerformLayout();
			((ISupportInitialize)ctrlCheck1).EndInit();
			((ISupportInitialize)ctrlCheck2).EndInit();
			((ISupportInitialize)ctrlCheck3).EndInit();
			((ISupportInitialize)ctrlCheck4).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		#region IControlByOptions Members

		/// <summary>
		/// Exposes the control's own disposed state through the interface, so the options manager
		/// can check it.
		/// </summary>
		bool IControlByOptions.IsDisposed {
			get { return IsDisposed; }
		}

		#endregion

		/// <summary>
		/// Gives the handler a concrete delegate type, which BeginInvoke needs in order to queue it
		/// with its two arguments.
		/// </summary>
		private delegate void ItemCacheListManagerInstance_Callback(object sender, EventArgs e);
	}
}
