/*
 * Purchasing home page control with three parts: a process diagram of picture buttons, a report
 * sidebar, and a list of recent help-topic links. Hovering a diagram step starts a timer that
 * lights that step and the steps after it one tick at a time. Leaving the step stops the timer and
 * greys those steps again. Clicks hand off to actions on FmRootWindow.Instance. The help links are
 * filled from the forum's latest posts when the control loads and again whenever the forum message
 * cache raises CacheUpdatedEvent; that event may arrive off the UI thread, so the refresh is
 * marshalled back before any label is touched.
 */
#region using

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using Renrenex.Rapid.Base;
using Csla;

#endregion using

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Purchasing homepage with the purchasing process, report links and latest help topics
	/// </summary>
	public class CtrlPurchase : BaseUserControl
	{
		#region Variables

		private const int MAX_STRING_LENGTH = 18;

		/// <summary>
		/// Per-timer tick counters, one for each animated step; each selects which element its
		/// timer lights next and is reset to 0 by the matching MouseEnter handler.
		/// </summary>
		private int timerOrderPurchaseCtr = 0;
		private int timerReceiveCtr       = 0;
		private int timerReturnCtr        = 0;

		/// <summary>
		/// Matches InitHelpLatestPosts so that method can re-post itself to the UI thread with the
		/// same list through BeginInvoke.
		/// </summary>
		private delegate void InitHelpLatestPosts_Callback(ForumMessageList latestPostsList);

		#endregion Variables


		#region Constructor

		public CtrlPurchase()
		{
			InitializeComponent();
		}

		#endregion Constructor


		#region MenuFrame Mimic
		/// <summary>
		/// The help links are filled once here, before the cache subscription, so they show data
		/// from the start rather than waiting for the first cache update.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			RefreshHelpLatestPosts();

			((GenForumMessageCacheListManager)ForumMessageCacheListManager.Instance).CacheUpdatedEvent += new EventHandler(Instance_CacheUpdatedEvent);

			// Tick handlers are attached here rather than in InitializeComponent; the timers get
			// no Interval there, so the System.Windows.Forms.Timer default of 100 ms applies.
			this.timerOrderPurchase.Tick += new EventHandler(timerOrderPurchase_Tick);
			this.timerReceive.Tick += new EventHandler(timerReceive_Tick);
			this.timerReturn.Tick += new EventHandler(timerReturn_Tick);
		}

		/// <summary>
		/// Detaches the handler added in OnLoad so the cache manager's event no longer calls into
		/// this control once it is disposed.
		/// </summary>
		private void DisposeCleanup()
		{
			((GenForumMessageCacheListManager)ForumMessageCacheListManager.Instance).CacheUpdatedEvent -= new EventHandler(Instance_CacheUpdatedEvent);
		}

		/// <summary>
		/// Lights the order chain one element per tick: 0 order button, 1 line to receive, 2
		/// receive button, 3 line to payment, 4 payment button. From tick 5 onward the counter
		/// still rises but nothing changes, until MouseLeave stops the timer.
		/// </summary>
		private void timerOrderPurchase_Tick(object sender, EventArgs e)
		{
			if(this.timerOrderPurchaseCtr==0)
				this.ctrlOrderPurchase.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_order;
			else if(this.timerOrderPurchaseCtr==1)
			{
				ctrlLineToReceive.BottomLineColor = LineActiveColor;
				ctrlLineToReceive.TopLineColor = LineActiveColor;
			}
			else if(this.timerOrderPurchaseCtr==2)
				this.ctrlReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive;
			else if(this.timerOrderPurchaseCtr==3)
			{
				ctrlLineToPayment.BottomLineColor = LineActiveColor;
				ctrlLineToPayment.TopLineColor = LineActiveColor;
			}
			else if(this.timerOrderPurchaseCtr==4)
				this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment;

			this.timerOrderPurchaseCtr++;
		}

		/// <summary>
		/// Same stepping as the order chain but starting at receive: 0 receive, 1 line to payment,
		/// 2 payment; later ticks only increment the counter.
		/// </summary>
		private void timerReceive_Tick(object sender, EventArgs e)
		{
			if(this.timerReceiveCtr==0)
				this.ctrlReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive;
			else if(this.timerReceiveCtr==1)
			{
				ctrlLineToPayment.BottomLineColor = LineActiveColor;
				ctrlLineToPayment.TopLineColor = LineActiveColor;
			}
			else if(this.timerReceiveCtr==2)
				this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment;

			this.timerReceiveCtr++;
		}

		/// <summary>
		/// Return chain: 0 return button, 1 line to unstock, 2 unstock button; later ticks only
		/// increment the counter.
		/// </summary>
		private void timerReturn_Tick(object sender, EventArgs e)
		{
			if(this.timerReturnCtr==0)
				this.ctrlReturn.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_return;
			else if(this.timerReturnCtr==1)
			{
				ctrlLineToUnstock.BottomLineColor = LineActiveColor;
				ctrlLineToUnstock.TopLineColor = LineActiveColor;
			}
			else if(this.timerReturnCtr==2)
				this.ctrlUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock;

			this.timerReturnCtr++;
		}

		private void ctrlOrderPurchase_MouseEnter(object sender, System.EventArgs e)
		{
			// Resetting before Start makes every hover replay the sequence from the first element
			// instead of resuming where the last hover stopped.
			this.timerOrderPurchaseCtr = 0;
			this.timerOrderPurchase.Start();
		}

		private void ctrlOrderPurchase_MouseLeave(object sender, System.EventArgs e)
		{
			// Stops first so a pending tick cannot relight anything after the reset. Every element
			// the order chain can light is then restored, however many ticks actually ran.
			this.timerOrderPurchase.Stop();	
			this.ctrlOrderPurchase.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_inactivate;

			this.ctrlLineToReceive.TopLineColor = this.LineInactiveColor;
			this.ctrlLineToReceive.BottomLineColor = this.LineInactiveColor;
			this.ctrlReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive_inactivate;

			this.ctrlLineToPayment.TopLineColor = this.LineInactiveColor;
			this.ctrlLineToPayment.BottomLineColor = this.LineInactiveColor;
			this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment_inactivate;
		}

		private void ctrlReceive_MouseEnter(object sender, System.EventArgs e)
		{
			// Restarts the receive chain from its first element on each hover.
			this.timerReceiveCtr = 0;
			this.timerReceive.Start();
		}

		private void ctrlReceive_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the receive button and everything downstream that timerReceive can have
			// lit.
			this.timerReceive.Stop();	
			this.ctrlReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive_inactivate;

			this.ctrlLineToPayment.TopLineColor = this.LineInactiveColor;
			this.ctrlLineToPayment.BottomLineColor = this.LineInactiveColor;
			this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment_inactivate;
		}

		/// <summary>
		/// Payment has no downstream steps, so it swaps its image directly without a timer.
		/// </summary>
		private void ctrlPayment_MouseEnter(object sender, System.EventArgs e)
		{
			this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment;
		}

		private void ctrlPayment_MouseLeave(object sender, System.EventArgs e)
		{
			this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment_inactivate;
		}


		private void ctrlReturn_MouseEnter(object sender, System.EventArgs e)
		{
			// Restarts the return chain from its first element on each hover.
			this.timerReturnCtr = 0;
			this.timerReturn.Start();
		}

		private void ctrlReturn_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the return button, its line and the unstock button, which covers everything
			// timerReturn can have lit.
			this.timerReturn.Stop();	
			this.ctrlReturn.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_inactivate;

			this.ctrlLineToUnstock.TopLineColor = this.LineInactiveColor;
			this.ctrlLineToUnstock.BottomLineColor = this.LineInactiveColor;
			this.ctrlUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock_inactivate;
		}

		/// <summary>
		/// Unstock and vendor are end points, so their hover swaps only their own image.
		/// </summary>
		private void ctrlUnstock_MouseEnter(object sender, System.EventArgs e)
		{
			this.ctrlUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock;
		}

		private void ctrlUnstock_MouseLeave(object sender, System.EventArgs e)
		{
			this.ctrlUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock_inactivate;
		}


		private void ctrlVendor_MouseEnter(object sender, System.EventArgs e)
		{
			this.ctrlVendor.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_vendor;
		}

		private void ctrlVendor_MouseLeave(object sender, System.EventArgs e)
		{
			this.ctrlVendor.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_vendor_inactivate;
		}
		#endregion MenuFrame Mimic


		#region Help Links Code

		/// <summary>
		/// Raised by the forum cache manager subscribed in OnLoad; this handler may run on a non-UI
		/// thread, which InitHelpLatestPosts handles.
		/// </summary>
		private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			RefreshHelpLatestPosts();
		}

		public void RefreshHelpLatestPosts()
		{
			// Asks for three latest posts; any null result is replaced with an empty list inside
			// InitHelpLatestPosts.
			InitHelpLatestPosts(ForumMessageList.GetForumMessageListLatestPostsOrEmpty(3));
		}

		public void InitHelpLatestPosts(ForumMessageList latestPostsList)
		{
			// Skipped once the control is disposed or before its window handle exists, because
			// BeginInvoke and control updates need a live handle.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;

			// When called off the UI thread, the call is queued onto it through BeginInvoke with
			// the same list, and this pass returns without touching any label. The queued call
			// runs the checks again on the UI thread.
			if (this.ctrlLinkPost1.InvokeRequired || this.ctrlLinkPost2.InvokeRequired || this.ctrlLinkPost3.InvokeRequired || this.ctrlLinkPost4.InvokeRequired || this.ctrlLinkPost5.InvokeRequired)
			{
				InitHelpLatestPosts_Callback InitHelpLatestPosts_Delegate = new InitHelpLatestPosts_Callback(InitHelpLatestPosts);
				this.BeginInvoke(InitHelpLatestPosts_Delegate, new object[] { latestPostsList });
				return;
			}

			// A null list becomes empty, so the loop below hides all five labels instead of
			// throwing.
			if (latestPostsList == null)
				latestPostsList = ForumMessageList.GetForumMessageListEmpty();

			// Labels are filled in slot order from the list. For example, with 2 posts, labels 1
			// and 2 get subjects and ids and labels 3 to 5 are hidden. Since three posts are
			// requested, labels 4 and 5 stay hidden whenever the list holds three or fewer.
			CtrlLinkLabel[] ctrlLinkPost = new[] { this.ctrlLinkPost1, this.ctrlLinkPost2, this.ctrlLinkPost3, this.ctrlLinkPost4, this.ctrlLinkPost5 };
			for (int i = 0; i < ctrlLinkPost.Length; i++)
			{
				if (i < latestPostsList.Count)
				{
					ctrlLinkPost[i].Text = latestPostsList[i].Subject;
					// The click handlers unbox Tag as int to open the thread, so the message id
					// stored here is what they rely on.
					ctrlLinkPost[i].Tag = latestPostsList[i].ForumMessageId;
					ctrlLinkPost[i].Visible = true;
				}
				else
				{
					ctrlLinkPost[i].Visible = false;
				}
			}
		}

		private string GetLinkPostText(string s)
		{
			return s;
		}

		/// <summary>
		/// Each post link shows and focuses the shared forum window, then opens the thread whose id
		/// InitHelpLatestPosts stored in that label's Tag.
		/// </summary>
		private void ctrlLinkPost1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmForum form = FmRootWindow.Instance.Forum;
			form.Show();
			form.Focus();
			form.ViewThread((int)this.ctrlLinkPost1.Tag);
		}

		private void ctrlLinkPost2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmForum form = FmRootWindow.Instance.Forum;
			form.Show();
			form.Focus();
			form.ViewThread((int)this.ctrlLinkPost2.Tag);
		}

		private void ctrlLinkPost3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmForum form = FmRootWindow.Instance.Forum;
			form.Show();
			form.Focus();
			form.ViewThread((int)this.ctrlLinkPost3.Tag);
		}

		private void ctrlLinkPost4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmForum form = FmRootWindow.Instance.Forum;
			form.Show();
			form.Focus();
			form.ViewThread((int)this.ctrlLinkPost4.Tag);
		}

		private void ctrlLinkPost5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmForum form = FmRootWindow.Instance.Forum;
			form.Show();
			form.Focus();
			form.ViewThread((int)this.ctrlLinkPost5.Tag);
		}

		/// <summary>
		/// Opens the shared forum window at the fixed forum id passed below rather than at a
		/// thread.
		/// </summary>
		private void ctrlLinkGoToHelpCenter_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.Forum.Show();
			FmRootWindow.Instance.Forum.Focus();
			FmRootWindow.Instance.Forum.ViewForum(3);
		}

		#endregion Help Links Code


		/// <summary>
		/// Active colour is applied by the tick handlers; inactive is applied by the MouseLeave
		/// handlers and matches the LightGray the designer gives the lines at start.
		/// </summary>
		private Color LineActiveColor = Color.DarkGray;
		private Color LineInactiveColor = Color.LightGray;


		#region Menu Action Links

		/// <summary>
		/// Each step button forwards its click to the matching purchasing action on the root
		/// window; this control holds no purchasing logic itself.
		/// </summary>
		private void ctrlOrderPurchase_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchaseNewPurchaseOrder();
		}

		private void ctrlReceive_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchaseReceiveForAnOrder();
		}

		private void ctrlPayment_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchasePayOrder();
		}

		private void ctrlReturn_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchaseReturnPaidOrder();
		}

		private void ctrlUnstock_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchaseUnstockReturnedOrders();
		}

		private void ctrlVendor_Click(object sender, System.EventArgs e)
		{
			FmRootWindow.Instance.ActionPurchaseViewVendors();
		}

		/// <summary>
		/// Opens the reports home page on its purchase tab; the numbered links below open one
		/// specific report each.
		/// </summary>
		private void ctrlLinkGoToReports_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionReportsHomepage(CtrlReports.Tabs.Purchase);
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.POSummary);
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.POStatus);
		}

		private void linkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.PurchasingTax);
		}

		private void linkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.VendorProductList);
		}

		private void linkLabel5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

		}

		#endregion Menu Action Links

		#region Clean up any resources being used
		/// <summary>
		/// Detaches the cache event handler before releasing the designer components, which include
		/// the three timers and the tip provider.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			DisposeCleanup();

			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion Clean up any resources being used

		#region Windows Designer generated code
		/// <summary>
		/// Container passed to the timers and the visual tip provider in InitializeComponent, so
		/// disposing it in Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlRootPanel;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlTitleSplitPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox6;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlMainPanel;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
		private System.Windows.Forms.PictureBox ctrlToReturn;
		private System.Windows.Forms.PictureBox ctrlToUnstock;
		private System.Windows.Forms.PictureBox ctrlToPayment;
		private System.Windows.Forms.PictureBox ctrlToReceive;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		/// <summary>
		/// Timers that drive the hover animations; each is started by a MouseEnter handler and
		/// stopped by the matching MouseLeave handler.
		/// </summary>
		private System.Windows.Forms.Timer timerOrderPurchase;
		private System.Windows.Forms.Timer timerReceive;
		private System.Windows.Forms.Timer timerReturn;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer5;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private System.Windows.Forms.PictureBox ctrlPayment;
		private System.Windows.Forms.PictureBox ctrlUnstock;
		private System.Windows.Forms.PictureBox ctrlReturn;
		private System.Windows.Forms.PictureBox ctrlReceive;
		private System.Windows.Forms.PictureBox ctrlOrderPurchase;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer6;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
		private System.Windows.Forms.PictureBox ctrlVendor;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Connector lines between steps; their two colours are switched together between the
		/// active and inactive values.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlLine ctrlLineToReceive;
		private Renrenex.Rapid.Base.CtrlLine ctrlLineToPayment;
		private Renrenex.Rapid.Base.CtrlLine ctrlLineToReturn;
		private Renrenex.Rapid.Base.CtrlLine ctrlLineToUnstock;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlSidebarSplitPanel;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer3;
		private System.Windows.Forms.Label label3;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
		private System.Windows.Forms.LinkLabel ctrlLinkGoToReports;
		private Renrenex.Rapid.Base.CtrlLinkLabel linkLabel5;
		private Renrenex.Rapid.Base.CtrlLinkLabel linkLabel4;
		private Renrenex.Rapid.Base.CtrlLinkLabel linkLabel3;
		private Renrenex.Rapid.Base.CtrlLinkLabel linkLabel2;
		private Renrenex.Rapid.Base.CtrlLinkLabel linkLabel1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
		private System.Windows.Forms.Label label15;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
		private System.Windows.Forms.LinkLabel ctrlLinkGoToHelpCenter;
		/// <summary>
		/// The five help-topic link slots, filled and shown or hidden by InitHelpLatestPosts; the
		/// designer text is replaced once posts load.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlLinkLabel ctrlLinkPost3;
		private Renrenex.Rapid.Base.CtrlLinkLabel ctrlLinkPost5;
		private Renrenex.Rapid.Base.CtrlLinkLabel ctrlLinkPost4;
		private Renrenex.Rapid.Base.CtrlLinkLabel ctrlLinkPost1;
		private Renrenex.Rapid.Base.CtrlLinkLabel ctrlLinkPost2;

		/// <summary>
		/// 	This method is required for Windows Forms Designer support.
		/// 	Do not change the method contents inside the source code editor.
		/// 	The Forms Designer might need to load this method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPurchase));
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer2 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			this.ctrlRootPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlTitleSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label4 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlPayment = new System.Windows.Forms.PictureBox();
			this.ctrlUnstock = new System.Windows.Forms.PictureBox();
			this.ctrlReturn = new System.Windows.Forms.PictureBox();
			this.ctrlReceive = new System.Windows.Forms.PictureBox();
			this.ctrlLineToPayment = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToReturn = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToUnstock = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlOrderPurchase = new System.Windows.Forms.PictureBox();
			this.ctrlLineToReceive = new Renrenex.Rapid.Base.CtrlLine();
			this.splitContainer6 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label2 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlVendor = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.ctrlToReturn = new System.Windows.Forms.PictureBox();
			this.ctrlToUnstock = new System.Windows.Forms.PictureBox();
			this.ctrlToPayment = new System.Windows.Forms.PictureBox();
			this.ctrlToReceive = new System.Windows.Forms.PictureBox();
			this.ctrlSidebarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.splitContainer3 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label3 = new System.Windows.Forms.Label();
			this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlLinkGoToReports = new System.Windows.Forms.LinkLabel();
			this.linkLabel5 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.linkLabel4 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.linkLabel3 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.linkLabel2 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.linkLabel1 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label15 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlLinkGoToHelpCenter = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkPost3 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.ctrlLinkPost5 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.ctrlLinkPost4 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.ctrlLinkPost1 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.ctrlLinkPost2 = new Renrenex.Rapid.Base.CtrlLinkLabel();
			this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.timerOrderPurchase = new System.Windows.Forms.Timer(this.components);
			this.timerReceive = new System.Windows.Forms.Timer(this.components);
			this.timerReturn = new System.Windows.Forms.Timer(this.components);
			this.ctrlRootPanel.SuspendLayout();
			this.ctrlTitleSplitPanel.Panel1.SuspendLayout();
			this.ctrlTitleSplitPanel.Panel2.SuspendLayout();
			this.ctrlTitleSplitPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.ctrlMainPanel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPayment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlUnstock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReturn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReceive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlOrderPurchase)).BeginInit();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlVendor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToReturn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToUnstock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToPayment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToReceive)).BeginInit();
			this.ctrlSidebarSplitPanel.Panel1.SuspendLayout();
			this.ctrlSidebarSplitPanel.Panel2.SuspendLayout();
			this.ctrlSidebarSplitPanel.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.ctrlSearchPanel.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.ctrlCustomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlRootPanel
			// 
			this.ctrlRootPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(86)))));
			this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlRootPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(1)))));
			this.ctrlRootPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlRootPanel.Controls.Add(this.ctrlTitleSplitPanel);
			this.ctrlRootPanel.Curvature = 3;
			this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlRootPanel.Name = "ctrlRootPanel";
			this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(4);
			this.ctrlRootPanel.Size = new System.Drawing.Size(882, 645);
			this.ctrlRootPanel.StickyParent = null;
			this.ctrlRootPanel.TabIndex = 0;
			// 
			// ctrlTitleSplitPanel
			// 
			this.ctrlTitleSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlTitleSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlTitleSplitPanel.IsSplitterFixed = true;
			this.ctrlTitleSplitPanel.Location = new System.Drawing.Point(4, 4);
			this.ctrlTitleSplitPanel.Name = "ctrlTitleSplitPanel";
			this.ctrlTitleSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlTitleSplitPanel.Panel1
			// 
			this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.ctrlCustomPanel5);
			this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.pictureBox6);
			this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.label1);
			this.ctrlTitleSplitPanel.Panel1MinSize = 32;
			// 
			// ctrlTitleSplitPanel.Panel2
			// 
			this.ctrlTitleSplitPanel.Panel2.Controls.Add(this.ctrlMainPanel);
			this.ctrlTitleSplitPanel.Size = new System.Drawing.Size(874, 637);
			this.ctrlTitleSplitPanel.SplitterDistance = 32;
			this.ctrlTitleSplitPanel.SplitterWidth = 1;
			this.ctrlTitleSplitPanel.TabIndex = 0;
			this.ctrlTitleSplitPanel.TabStop = false;
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(854, 0);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(20, 32);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 5;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Purchase_32;
			this.pictureBox6.Location = new System.Drawing.Point(4, 0);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(32, 32);
			this.pictureBox6.TabIndex = 3;
			this.pictureBox6.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label1.Location = new System.Drawing.Point(42, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Purchasing";
			// 
			// ctrlMainPanel
			// 
			this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(222)))));
			this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlMainPanel.BorderColor = System.Drawing.Color.Gray;
			this.ctrlMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlMainPanel.Controls.Add(this.splitContainer1);
			this.ctrlMainPanel.Curvature = 3;
			this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainPanel.Name = "ctrlMainPanel";
			this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
			this.ctrlMainPanel.Size = new System.Drawing.Size(874, 604);
			this.ctrlMainPanel.StickyParent = null;
			this.ctrlMainPanel.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(15, 10);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer4);
			this.splitContainer1.Panel1.Controls.Add(this.pictureBox4);
			this.splitContainer1.Panel1.Controls.Add(this.pictureBox3);
			this.splitContainer1.Panel1.Controls.Add(this.pictureBox2);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlToReturn);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlToUnstock);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlToPayment);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlToReceive);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ctrlSidebarSplitPanel);
			this.splitContainer1.Size = new System.Drawing.Size(844, 584);
			this.splitContainer1.SplitterDistance = 716;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
			this.splitContainer4.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
			this.splitContainer4.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.splitContainer4.Size = new System.Drawing.Size(716, 584);
			this.splitContainer4.SplitterDistance = 408;
			this.splitContainer4.SplitterWidth = 1;
			this.splitContainer4.TabIndex = 27;
			this.splitContainer4.TabStop = false;
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.label4);
			this.splitContainer5.Panel1MinSize = 22;
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add(this.ctrlCustomPanel2);
			this.splitContainer5.Size = new System.Drawing.Size(706, 408);
			this.splitContainer5.SplitterDistance = 22;
			this.splitContainer5.SplitterWidth = 1;
			this.splitContainer5.TabIndex = 0;
			this.splitContainer5.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.DarkGray;
			this.label4.Location = new System.Drawing.Point(0, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(124, 14);
			this.label4.TabIndex = 28;
			this.label4.Text = "Purchasing Process";
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel2.Controls.Add(this.ctrlPayment);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlUnstock);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlReturn);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlReceive);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToPayment);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToReturn);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToUnstock);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlOrderPurchase);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToReceive);
			this.ctrlCustomPanel2.Curvature = 5;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(706, 385);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			// 
			// ctrlPayment
			// 
			this.ctrlPayment.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlPayment.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment_inactivate;
			this.ctrlPayment.Location = new System.Drawing.Point(257, 79);
			this.ctrlPayment.Name = "ctrlPayment";
			this.ctrlPayment.Size = new System.Drawing.Size(85, 101);
			this.ctrlPayment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlPayment.TabIndex = 40;
			this.ctrlPayment.TabStop = false;
			visualTip1.Image = ((System.Drawing.Image)(resources.GetObject("visualTip1.Image")));
			visualTip1.Text = "Pay the vendor for the products that you have purchased.";
			visualTip1.Title = "Payment";
			this.visualTipProvider1.SetVisualTip(this.ctrlPayment, visualTip1);
			this.ctrlPayment.MouseLeave += new System.EventHandler(this.ctrlPayment_MouseLeave);
			this.ctrlPayment.Click += new System.EventHandler(this.ctrlPayment_Click);
			this.ctrlPayment.MouseEnter += new System.EventHandler(this.ctrlPayment_MouseEnter);
			// 
			// ctrlUnstock
			// 
			this.ctrlUnstock.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlUnstock.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock_inactivate;
			this.ctrlUnstock.Location = new System.Drawing.Point(365, 204);
			this.ctrlUnstock.Name = "ctrlUnstock";
			this.ctrlUnstock.Size = new System.Drawing.Size(85, 101);
			this.ctrlUnstock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlUnstock.TabIndex = 38;
			this.ctrlUnstock.TabStop = false;
			visualTip2.Image = ((System.Drawing.Image)(resources.GetObject("visualTip2.Image")));
			visualTip2.Text = "Some vendors may require you to send back returned products to them.  These produc" +
				"ts need to be unstocked from the storage.";
			visualTip2.Title = "Unstock";
			this.visualTipProvider1.SetVisualTip(this.ctrlUnstock, visualTip2);
			this.ctrlUnstock.MouseLeave += new System.EventHandler(this.ctrlUnstock_MouseLeave);
			this.ctrlUnstock.Click += new System.EventHandler(this.ctrlUnstock_Click);
			this.ctrlUnstock.MouseEnter += new System.EventHandler(this.ctrlUnstock_MouseEnter);
			// 
			// ctrlReturn
			// 
			this.ctrlReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlReturn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlReturn.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_inactivate;
			this.ctrlReturn.Location = new System.Drawing.Point(257, 204);
			this.ctrlReturn.Name = "ctrlReturn";
			this.ctrlReturn.Size = new System.Drawing.Size(85, 101);
			this.ctrlReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlReturn.TabIndex = 37;
			this.ctrlReturn.TabStop = false;
			visualTip3.Image = ((System.Drawing.Image)(resources.GetObject("visualTip3.Image")));
			visualTip3.Text = "Return purchased products to the vendor if there are problems with the products.";
			visualTip3.Title = "Return";
			this.visualTipProvider1.SetVisualTip(this.ctrlReturn, visualTip3);
			this.ctrlReturn.MouseLeave += new System.EventHandler(this.ctrlReturn_MouseLeave);
			this.ctrlReturn.Click += new System.EventHandler(this.ctrlReturn_Click);
			this.ctrlReturn.MouseEnter += new System.EventHandler(this.ctrlReturn_MouseEnter);
			// 
			// ctrlReceive
			// 
			this.ctrlReceive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlReceive.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive_inactivate;
			this.ctrlReceive.Location = new System.Drawing.Point(148, 79);
			this.ctrlReceive.Name = "ctrlReceive";
			this.ctrlReceive.Size = new System.Drawing.Size(85, 101);
			this.ctrlReceive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlReceive.TabIndex = 35;
			this.ctrlReceive.TabStop = false;
			visualTip4.Image = ((System.Drawing.Image)(resources.GetObject("visualTip4.Image")));
			visualTip4.Text = "Receive purchased products and put them into storage.  You can receive products wi" +
				"th or without a Purchase Order.";
			visualTip4.Title = "Receive";
			this.visualTipProvider1.SetVisualTip(this.ctrlReceive, visualTip4);
			this.ctrlReceive.MouseLeave += new System.EventHandler(this.ctrlReceive_MouseLeave);
			this.ctrlReceive.Click += new System.EventHandler(this.ctrlReceive_Click);
			this.ctrlReceive.MouseEnter += new System.EventHandler(this.ctrlReceive_MouseEnter);
			// 
			// ctrlLineToPayment
			// 
			this.ctrlLineToPayment.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToPayment.Angle = 90;
			this.ctrlLineToPayment.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToPayment.Location = new System.Drawing.Point(218, 128);
			this.ctrlLineToPayment.Name = "ctrlLineToPayment";
			this.ctrlLineToPayment.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToPayment.TabIndex = 45;
			this.ctrlLineToPayment.TabStop = false;
			this.ctrlLineToPayment.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToReturn
			// 
			this.ctrlLineToReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToReturn.Angle = 0;
			this.ctrlLineToReturn.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToReturn.Location = new System.Drawing.Point(298, 163);
			this.ctrlLineToReturn.Name = "ctrlLineToReturn";
			this.ctrlLineToReturn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.ctrlLineToReturn.Size = new System.Drawing.Size(2, 54);
			this.ctrlLineToReturn.TabIndex = 47;
			this.ctrlLineToReturn.TabStop = false;
			this.ctrlLineToReturn.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToUnstock
			// 
			this.ctrlLineToUnstock.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToUnstock.Angle = 90;
			this.ctrlLineToUnstock.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToUnstock.Location = new System.Drawing.Point(325, 253);
			this.ctrlLineToUnstock.Name = "ctrlLineToUnstock";
			this.ctrlLineToUnstock.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToUnstock.TabIndex = 48;
			this.ctrlLineToUnstock.TabStop = false;
			this.ctrlLineToUnstock.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlOrderPurchase
			// 
			this.ctrlOrderPurchase.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlOrderPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlOrderPurchase.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_inactivate;
			this.ctrlOrderPurchase.Location = new System.Drawing.Point(37, 79);
			this.ctrlOrderPurchase.Name = "ctrlOrderPurchase";
			this.ctrlOrderPurchase.Size = new System.Drawing.Size(85, 101);
			this.ctrlOrderPurchase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlOrderPurchase.TabIndex = 34;
			this.ctrlOrderPurchase.TabStop = false;
			visualTip5.Image = ((System.Drawing.Image)(resources.GetObject("visualTip5.Image")));
			visualTip5.Text = "Create a new Purchase Order to be sent to a vendor.  The whole purchasing process" +
				" will be tracked by the Purchase Order.";
			visualTip5.Title = "Order";
			this.visualTipProvider1.SetVisualTip(this.ctrlOrderPurchase, visualTip5);
			this.ctrlOrderPurchase.MouseLeave += new System.EventHandler(this.ctrlOrderPurchase_MouseLeave);
			this.ctrlOrderPurchase.Click += new System.EventHandler(this.ctrlOrderPurchase_Click);
			this.ctrlOrderPurchase.MouseEnter += new System.EventHandler(this.ctrlOrderPurchase_MouseEnter);
			// 
			// ctrlLineToReceive
			// 
			this.ctrlLineToReceive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToReceive.Angle = 90;
			this.ctrlLineToReceive.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToReceive.Location = new System.Drawing.Point(109, 128);
			this.ctrlLineToReceive.Name = "ctrlLineToReceive";
			this.ctrlLineToReceive.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToReceive.TabIndex = 42;
			this.ctrlLineToReceive.TabStop = false;
			this.ctrlLineToReceive.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// splitContainer6
			// 
			this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer6.IsSplitterFixed = true;
			this.splitContainer6.Location = new System.Drawing.Point(0, 0);
			this.splitContainer6.Name = "splitContainer6";
			this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer6.Panel1
			// 
			this.splitContainer6.Panel1.Controls.Add(this.label2);
			this.splitContainer6.Panel1MinSize = 22;
			// 
			// splitContainer6.Panel2
			// 
			this.splitContainer6.Panel2.Controls.Add(this.ctrlCustomPanel3);
			this.splitContainer6.Size = new System.Drawing.Size(706, 175);
			this.splitContainer6.SplitterDistance = 22;
			this.splitContainer6.SplitterWidth = 1;
			this.splitContainer6.TabIndex = 0;
			this.splitContainer6.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.DarkGray;
			this.label2.Location = new System.Drawing.Point(0, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 14);
			this.label2.TabIndex = 27;
			this.label2.Text = "Purchasing Information";
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel3.Controls.Add(this.ctrlVendor);
			this.ctrlCustomPanel3.Curvature = 5;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(706, 152);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 1;
			// 
			// ctrlVendor
			// 
			this.ctrlVendor.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlVendor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlVendor.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_vendor_inactivate;
			this.ctrlVendor.Location = new System.Drawing.Point(37, 26);
			this.ctrlVendor.Name = "ctrlVendor";
			this.ctrlVendor.Size = new System.Drawing.Size(85, 101);
			this.ctrlVendor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlVendor.TabIndex = 18;
			this.ctrlVendor.TabStop = false;
			visualTip6.Image = ((System.Drawing.Image)(resources.GetObject("visualTip6.Image")));
			visualTip6.Text = "See a listing of vendors and their related information.";
			visualTip6.Title = "Vendor";
			this.visualTipProvider1.SetVisualTip(this.ctrlVendor, visualTip6);
			this.ctrlVendor.MouseLeave += new System.EventHandler(this.ctrlVendor_MouseLeave);
			this.ctrlVendor.Click += new System.EventHandler(this.ctrlVendor_Click);
			this.ctrlVendor.MouseEnter += new System.EventHandler(this.ctrlVendor_MouseEnter);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(373, 571);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(45, 10);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 26;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Visible = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(577, 571);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(45, 10);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 23;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(526, 571);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(45, 10);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 22;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// ctrlToReturn
			// 
			this.ctrlToReturn.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToReturn.Image")));
			this.ctrlToReturn.Location = new System.Drawing.Point(322, 574);
			this.ctrlToReturn.Name = "ctrlToReturn";
			this.ctrlToReturn.Size = new System.Drawing.Size(45, 10);
			this.ctrlToReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlToReturn.TabIndex = 20;
			this.ctrlToReturn.TabStop = false;
			this.ctrlToReturn.Visible = false;
			// 
			// ctrlToUnstock
			// 
			this.ctrlToUnstock.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToUnstock.Image")));
			this.ctrlToUnstock.Location = new System.Drawing.Point(628, 571);
			this.ctrlToUnstock.Name = "ctrlToUnstock";
			this.ctrlToUnstock.Size = new System.Drawing.Size(45, 10);
			this.ctrlToUnstock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlToUnstock.TabIndex = 19;
			this.ctrlToUnstock.TabStop = false;
			this.ctrlToUnstock.Visible = false;
			// 
			// ctrlToPayment
			// 
			this.ctrlToPayment.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToPayment.Image")));
			this.ctrlToPayment.Location = new System.Drawing.Point(475, 571);
			this.ctrlToPayment.Name = "ctrlToPayment";
			this.ctrlToPayment.Size = new System.Drawing.Size(45, 10);
			this.ctrlToPayment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlToPayment.TabIndex = 18;
			this.ctrlToPayment.TabStop = false;
			this.ctrlToPayment.Visible = false;
			// 
			// ctrlToReceive
			// 
			this.ctrlToReceive.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToReceive.Image")));
			this.ctrlToReceive.Location = new System.Drawing.Point(424, 571);
			this.ctrlToReceive.Name = "ctrlToReceive";
			this.ctrlToReceive.Size = new System.Drawing.Size(45, 10);
			this.ctrlToReceive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlToReceive.TabIndex = 17;
			this.ctrlToReceive.TabStop = false;
			this.ctrlToReceive.Visible = false;
			// 
			// ctrlSidebarSplitPanel
			// 
			this.ctrlSidebarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSidebarSplitPanel.IsSplitterFixed = true;
			this.ctrlSidebarSplitPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlSidebarSplitPanel.Name = "ctrlSidebarSplitPanel";
			this.ctrlSidebarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlSidebarSplitPanel.Panel1
			// 
			this.ctrlSidebarSplitPanel.Panel1.Controls.Add(this.splitContainer3);
			// 
			// ctrlSidebarSplitPanel.Panel2
			// 
			this.ctrlSidebarSplitPanel.Panel2.Controls.Add(this.splitContainer2);
			this.ctrlSidebarSplitPanel.Size = new System.Drawing.Size(127, 584);
			this.ctrlSidebarSplitPanel.SplitterDistance = 292;
			this.ctrlSidebarSplitPanel.SplitterWidth = 1;
			this.ctrlSidebarSplitPanel.TabIndex = 1;
			this.ctrlSidebarSplitPanel.TabStop = false;
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.label3);
			this.splitContainer3.Panel1MinSize = 22;
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.ctrlSearchPanel);
			this.splitContainer3.Size = new System.Drawing.Size(127, 292);
			this.splitContainer3.SplitterDistance = 22;
			this.splitContainer3.SplitterWidth = 1;
			this.splitContainer3.TabIndex = 1;
			this.splitContainer3.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(156)))), ((int)(((byte)(55)))));
			this.label3.Location = new System.Drawing.Point(0, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(127, 14);
			this.label3.TabIndex = 26;
			this.label3.Text = "Purchasing Reports";
			// 
			// ctrlSearchPanel
			// 
			this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
			this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(127)))));
			this.ctrlSearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlSearchPanel.Controls.Add(this.ctrlLinkGoToReports);
			this.ctrlSearchPanel.Controls.Add(this.linkLabel5);
			this.ctrlSearchPanel.Controls.Add(this.linkLabel4);
			this.ctrlSearchPanel.Controls.Add(this.linkLabel3);
			this.ctrlSearchPanel.Controls.Add(this.linkLabel2);
			this.ctrlSearchPanel.Controls.Add(this.linkLabel1);
			this.ctrlSearchPanel.Curvature = 3;
			this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlSearchPanel.Name = "ctrlSearchPanel";
			this.ctrlSearchPanel.Padding = new System.Windows.Forms.Padding(3);
			this.ctrlSearchPanel.Size = new System.Drawing.Size(127, 269);
			this.ctrlSearchPanel.StickyParent = null;
			this.ctrlSearchPanel.TabIndex = 1;
			// 
			// ctrlLinkGoToReports
			// 
			this.ctrlLinkGoToReports.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.ctrlLinkGoToReports.AutoSize = true;
			this.ctrlLinkGoToReports.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToReports.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkGoToReports.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkGoToReports.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToReports.Location = new System.Drawing.Point(54, 252);
			this.ctrlLinkGoToReports.Name = "ctrlLinkGoToReports";
			this.ctrlLinkGoToReports.Size = new System.Drawing.Size(72, 13);
			this.ctrlLinkGoToReports.TabIndex = 36;
			this.ctrlLinkGoToReports.TabStop = true;
			this.ctrlLinkGoToReports.Text = "More Reports";
			this.ctrlLinkGoToReports.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToReports.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkGoToReports_LinkClicked);
			// 
			// linkLabel5
			// 
			this.linkLabel5.ActiveLinkColor = System.Drawing.Color.Gray;
			this.linkLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel5.AutoSize = true;
			this.linkLabel5.DisabledLinkColor = System.Drawing.Color.Gray;
			this.linkLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.linkLabel5.ForeColor = System.Drawing.Color.Gray;
			this.linkLabel5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel5.LinkColor = System.Drawing.Color.Gray;
			this.linkLabel5.Location = new System.Drawing.Point(10, 203);
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.Size = new System.Drawing.Size(96, 13);
			this.linkLabel5.TabIndex = 34;
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Text = "Purchase Report 5";
			this.linkLabel5.Visible = false;
			this.linkLabel5.VisitedLinkColor = System.Drawing.Color.Gray;
			this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
			// 
			// linkLabel4
			// 
			this.linkLabel4.ActiveLinkColor = System.Drawing.Color.Gray;
			this.linkLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel4.AutoSize = true;
			this.linkLabel4.DisabledLinkColor = System.Drawing.Color.Gray;
			this.linkLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.linkLabel4.ForeColor = System.Drawing.Color.Gray;
			this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel4.LinkColor = System.Drawing.Color.Gray;
			this.linkLabel4.Location = new System.Drawing.Point(10, 158);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(84, 26);
			this.linkLabel4.TabIndex = 33;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "Vendor Product \r\nList";
			this.linkLabel4.VisitedLinkColor = System.Drawing.Color.Gray;
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
			// 
			// linkLabel3
			// 
			this.linkLabel3.ActiveLinkColor = System.Drawing.Color.Gray;
			this.linkLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.DisabledLinkColor = System.Drawing.Color.Gray;
			this.linkLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.linkLabel3.ForeColor = System.Drawing.Color.Gray;
			this.linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel3.LinkColor = System.Drawing.Color.Gray;
			this.linkLabel3.Location = new System.Drawing.Point(10, 113);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(83, 26);
			this.linkLabel3.TabIndex = 32;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Purchasing Tax \r\nReport";
			this.linkLabel3.VisitedLinkColor = System.Drawing.Color.Gray;
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.ActiveLinkColor = System.Drawing.Color.Gray;
			this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.DisabledLinkColor = System.Drawing.Color.Gray;
			this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.linkLabel2.ForeColor = System.Drawing.Color.Gray;
			this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel2.LinkColor = System.Drawing.Color.Gray;
			this.linkLabel2.Location = new System.Drawing.Point(10, 68);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(82, 26);
			this.linkLabel2.TabIndex = 31;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Purchase Order\r\nStatus";
			this.linkLabel2.VisitedLinkColor = System.Drawing.Color.Gray;
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// linkLabel1
			// 
			this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Gray;
			this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.DisabledLinkColor = System.Drawing.Color.Gray;
			this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.linkLabel1.ForeColor = System.Drawing.Color.Gray;
			this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel1.LinkColor = System.Drawing.Color.Gray;
			this.linkLabel1.Location = new System.Drawing.Point(10, 23);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(85, 26);
			this.linkLabel1.TabIndex = 30;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Purchase Order \r\nSummary";
			this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Gray;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.label15);
			this.splitContainer2.Panel1MinSize = 22;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel1);
			this.splitContainer2.Size = new System.Drawing.Size(127, 291);
			this.splitContainer2.SplitterDistance = 22;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 1;
			this.splitContainer2.TabStop = false;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(156)))), ((int)(((byte)(55)))));
			this.label15.Location = new System.Drawing.Point(0, 7);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(76, 14);
			this.label15.TabIndex = 26;
			this.label15.Text = "Help Topics";
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkGoToHelpCenter);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost3);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost5);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost4);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost1);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost2);
			this.ctrlCustomPanel1.Curvature = 3;
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(3);
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(127, 268);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 1;
			// 
			// ctrlLinkGoToHelpCenter
			// 
			this.ctrlLinkGoToHelpCenter.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToHelpCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.ctrlLinkGoToHelpCenter.AutoSize = true;
			this.ctrlLinkGoToHelpCenter.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToHelpCenter.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkGoToHelpCenter.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToHelpCenter.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkGoToHelpCenter.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToHelpCenter.Location = new System.Drawing.Point(34, 248);
			this.ctrlLinkGoToHelpCenter.Name = "ctrlLinkGoToHelpCenter";
			this.ctrlLinkGoToHelpCenter.Size = new System.Drawing.Size(88, 13);
			this.ctrlLinkGoToHelpCenter.TabIndex = 34;
			this.ctrlLinkGoToHelpCenter.TabStop = true;
			this.ctrlLinkGoToHelpCenter.Text = "More Help Topics";
			this.ctrlLinkGoToHelpCenter.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkGoToHelpCenter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkGoToHelpCenter_LinkClicked);
			// 
			// ctrlLinkPost3
			// 
			this.ctrlLinkPost3.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLinkPost3.AutoEllipsis = true;
			this.ctrlLinkPost3.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkPost3.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost3.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost3.Location = new System.Drawing.Point(7, 113);
			this.ctrlLinkPost3.Name = "ctrlLinkPost3";
			this.ctrlLinkPost3.Size = new System.Drawing.Size(114, 26);
			this.ctrlLinkPost3.TabIndex = 31;
			this.ctrlLinkPost3.TabStop = true;
			this.ctrlLinkPost3.Text = "How-to create a new \r\n closeout Product";
			this.ctrlLinkPost3.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost3_LinkClicked);
			// 
			// ctrlLinkPost5
			// 
			this.ctrlLinkPost5.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLinkPost5.AutoEllipsis = true;
			this.ctrlLinkPost5.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkPost5.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost5.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost5.Location = new System.Drawing.Point(7, 203);
			this.ctrlLinkPost5.Name = "ctrlLinkPost5";
			this.ctrlLinkPost5.Size = new System.Drawing.Size(114, 26);
			this.ctrlLinkPost5.TabIndex = 33;
			this.ctrlLinkPost5.TabStop = true;
			this.ctrlLinkPost5.Text = "Naming conventions \r\n for Product Codes";
			this.ctrlLinkPost5.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost5_LinkClicked);
			// 
			// ctrlLinkPost4
			// 
			this.ctrlLinkPost4.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLinkPost4.AutoEllipsis = true;
			this.ctrlLinkPost4.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkPost4.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost4.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost4.Location = new System.Drawing.Point(7, 158);
			this.ctrlLinkPost4.Name = "ctrlLinkPost4";
			this.ctrlLinkPost4.Size = new System.Drawing.Size(114, 26);
			this.ctrlLinkPost4.TabIndex = 32;
			this.ctrlLinkPost4.TabStop = true;
			this.ctrlLinkPost4.Text = "This is a very very \r\n long topic name that...";
			this.ctrlLinkPost4.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost4_LinkClicked);
			// 
			// ctrlLinkPost1
			// 
			this.ctrlLinkPost1.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLinkPost1.AutoEllipsis = true;
			this.ctrlLinkPost1.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkPost1.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost1.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost1.Location = new System.Drawing.Point(7, 23);
			this.ctrlLinkPost1.Name = "ctrlLinkPost1";
			this.ctrlLinkPost1.Size = new System.Drawing.Size(114, 26);
			this.ctrlLinkPost1.TabIndex = 29;
			this.ctrlLinkPost1.TabStop = true;
			this.ctrlLinkPost1.Text = "Product Module \r\n Overview";
			this.ctrlLinkPost1.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost1_LinkClicked);
			// 
			// ctrlLinkPost2
			// 
			this.ctrlLinkPost2.ActiveLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLinkPost2.AutoEllipsis = true;
			this.ctrlLinkPost2.DisabledLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctrlLinkPost2.ForeColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost2.LinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.Location = new System.Drawing.Point(7, 68);
			this.ctrlLinkPost2.Name = "ctrlLinkPost2";
			this.ctrlLinkPost2.Size = new System.Drawing.Size(114, 26);
			this.ctrlLinkPost2.TabIndex = 30;
			this.ctrlLinkPost2.TabStop = true;
			this.ctrlLinkPost2.Text = "How do I sell John \r\n Deere trucks to eve...";
			this.ctrlLinkPost2.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost2_LinkClicked);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.InitialDelay = 800;
			this.visualTipProvider1.Opacity = 0.9D;
			visualTipOfficeRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(222)))));
			visualTipOfficeRenderer2.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(233)))), ((int)(((byte)(168)))));
			visualTipOfficeRenderer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(127)))));
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer2;
			this.visualTipProvider1.ReshowDelay = 800;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Office;
			// 
			// CtrlPurchase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlRootPanel);
			this.Name = "CtrlPurchase";
			this.Size = new System.Drawing.Size(882, 645);
			this.ctrlRootPanel.ResumeLayout(false);
			this.ctrlTitleSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlTitleSplitPanel.Panel1.PerformLayout();
			this.ctrlTitleSplitPanel.Panel2.ResumeLayout(false);
			this.ctrlTitleSplitPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ctrlMainPanel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.ResumeLayout(false);
			this.ctrlCustomPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlPayment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlUnstock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReturn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReceive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlOrderPurchase)).EndInit();
			this.splitContainer6.Panel1.ResumeLayout(false);
			this.splitContainer6.Panel1.PerformLayout();
			this.splitContainer6.Panel2.ResumeLayout(false);
			this.splitContainer6.ResumeLayout(false);
			this.ctrlCustomPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlVendor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToReturn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToUnstock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToPayment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlToReceive)).EndInit();
			this.ctrlSidebarSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlSidebarSplitPanel.Panel2.ResumeLayout(false);
			this.ctrlSidebarSplitPanel.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.ctrlSearchPanel.ResumeLayout(false);
			this.ctrlSearchPanel.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ctrlCustomPanel1.ResumeLayout(false);
			this.ctrlCustomPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Designer generated code
	}
}
