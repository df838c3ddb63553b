/*
 * Builds the home overview panel: quick-action pictures and links, a discount label, the
 * menu-arrow hint and a one-time overlay message box whose text depends on install age, edition,
 * discount period and startup state. OnLoad runs the steps in order: styles, then overlay text and
 * discount label, then the trial, menu and sample-data displays, then event subscriptions and
 * language registration. SetOverlayMsg reads and writes dates in the current-user registry folder
 * and fills the two overlay texts, with later rules overwriting earlier ones.
 * RefreshOverlayMessages then sizes, centres and shows the box, or hides it when both texts are
 * empty. Link and picture clicks forward actions to the root window's APIDoAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
  public partial class CtrlOverview : UserControl, IControlByEdition
  {
    #region Variables

    /// <summary>
    /// Registry value name for the date the overlay box was last shown; SetOverlayMsg reads it to
    /// limit the box to one showing per day and writes it again each time the box appears.
    /// </summary>
    public const string REG_KEY_OVERVIEWMSGLASTDTTM	= "HomepageOverlayMsgLastDttm";

    /// <summary>
    /// Orange and green pairs, each with a lit-up colour and a normal colour; the normal variants
    /// have alpha 180, so they are drawn partly transparent.
    /// </summary>
    private Color PODotLiteUp = Color.FromArgb(251, 176, 59);
    private Color PODotNormal = Color.FromArgb(180, 252, 192, 98);
    private Color SODotLiteUp = Color.FromArgb(140, 198, 63);
    private Color SODotNormal = Color.FromArgb(180, 163, 209, 101);

    private  Dictionary<ModType, CtrlCustomPanel[]> dots = new Dictionary<ModType, CtrlCustomPanel[]>(); // doing 2d array results in weird initiation errors
    private  Dictionary<ModType, Label> titles = new Dictionary<ModType, Label>();
    private  Dictionary<ModType, LinkAction[]> links = new Dictionary<ModType, LinkAction[]>();
    private  Dictionary<ModType, PictureBox> pics = new Dictionary<ModType, PictureBox>();
    private  Dictionary<ModType, Image> imgsNormal = new Dictionary<ModType, Image>();
    private  Dictionary<ModType, Image> imgsMouseOver = new Dictionary<ModType, Image>();

    /// <summary>
    /// Null until a module type is chosen; the nullable type lets "none" differ from every real
    /// ModType value.
    /// </summary>
    private ModType? currentType = null;
    /// <summary>
    /// Set only when the Get Started prompt wins the overlay, so that clicking its embedded link
    /// closes the box.
    /// </summary>
    private bool showingGetStarted;
    private int timerPOCtr;
    private int timerSOCtr;

    private IContainer components;
    private PictureBox ctrlVendorPic;
    private PictureBox ctrlInventoryPic;
    private PictureBox ctrlCustomerPic;
    private Label ctrlVendorLink;
    private Label ctrlInventoryLink;
    private Label ctrlCustomerLink;
    private Label label6;
    private PictureBox ctrlDashboard;
    private LinkLabel lnkDashboard;
    private LinkLabel lnkReports;
    private PictureBox ctrlReports;
    private LinkLabel lnkSettings;
    private PictureBox ctrlSettings;
    private LinkLabel lnkUpgrade;
    private PictureBox ctrlUpgrade;
    private CtrlOverviewMsg ctrlMsg1;
    private CtrlOverviewMsg ctrlMsg2;
    private PictureBox ctrlSOPic;
    private Label ctrlSOLink;
    private PictureBox ctrlPOPic;
    private Label ctrlPOLink;
    private Label lblDiscount;
    private Label lblDiscountDesc;
    private CtrlCustomPanel ctrlOverlayMsgBox;
    private LinkLabel ctrlOverlayMsgCloseX;
    private CtrlCustomPanel ctrlCustomPanel17;
    private Label lblTitleInspiration;
    private Label lblTitleWhyUpgrade;
    private CtrlOverviewMsg ctrlTip;
    private LinkLabel LnkInv1Title;
    private LinkLabel LnkInv1Desc;
    private LinkLabel LnkInv2Desc;
    private LinkLabel LnkInv2Title;
    private LinkLabel LnkInv5Desc;
    private LinkLabel LnkInv5Title;
    private LinkLabel LnkInv4Desc;
    private LinkLabel LnkInv4Title;
    private LinkLabel LnkInv3Desc;
    private LinkLabel LnkInv3Title;
    private LinkLabel LnkSO2Desc;
    private LinkLabel LnkSO2Title;
    private LinkLabel LnkSO1Desc;
    private LinkLabel LnkSO1Title;
    private LinkLabel LnkPO2Desc;
    private LinkLabel LnkPO2Title;
    private LinkLabel LnkPO1Desc;
    private LinkLabel LnkPO1Title;
    private LinkLabel LnkVendor2Desc;
    private LinkLabel LnkVendor2Title;
    private LinkLabel LnkVendor1Desc;
    private LinkLabel LnkVendor1Title;
    private LinkLabel LnkCustomer2Desc;
    private LinkLabel LnkCustomer2Title;
    private LinkLabel LnkCustomer1Desc;
    private LinkLabel LnkCustomer1Title;
    private SplitContainer splitContainer1;
    private PictureBox ctrlSOBackground;
    private PictureBox ctrlPOBackground;
    private CtrlCustomPanel ctrlCustomPanel22;
    private CtrlCustomPanel ctrlCustomPanel16;
    private CtrlCustomPanel ctrlCustomPanel23;
    private CtrlCustomPanel ctrlCustomPanel18;
    private CtrlCustomPanel ctrlCustomPanel24;
    private CtrlCustomPanel ctrlCustomPanel19;
    private CtrlCustomPanel ctrlCustomPanel25;
    private CtrlCustomPanel ctrlCustomPanel20;
    private CtrlCustomPanel ctrlCustomPanel26;
    private CtrlCustomPanel ctrlCustomPanel21;
    private CtrlCustomPanel ctrlCustomPanel11;
    private CtrlCustomPanel ctrlCustomPanel6;
    private CtrlCustomPanel ctrlCustomPanel12;
    private CtrlCustomPanel ctrlCustomPanel7;
    private CtrlCustomPanel ctrlCustomPanel13;
    private CtrlCustomPanel ctrlCustomPanel8;
    private CtrlCustomPanel ctrlCustomPanel14;
    private CtrlCustomPanel ctrlCustomPanel9;
    private CtrlCustomPanel ctrlCustomPanel15;
    private CtrlCustomPanel ctrlCustomPanel10;
    private System.Windows.Forms.Timer timerPO;
    private System.Windows.Forms.Timer timerSO;
    private CtrlOverviewMsg ctrlUpgradeMsg;
    private Label lblTrialStatus;
    private PictureBox ctrlExport;
    private LinkLabel lnkExport;
    private PictureBox ctrlImport;
    private LinkLabel lnkImport;
    private CtrlOverviewMsg ctrlOverlayMsgBig;
    private LinkLabel lnkSampleData;
    private Label lblSampleData;
    private CtrlOverviewMsg ctrlOverlayMsgSmall;
    private Label lblMenu;
    private PictureBox ctrlMenuArrow;

    #endregion

    public CtrlOverview()
    {
      // Layout is suspended around InitializeComponent and PreparePanels, so the designer controls
      // and the panel setup cause one layout pass instead of many.
      SuspendLayout();

      InitializeComponent();

      PreparePanels();

      ResumeLayout(false);
    }

    protected override void OnLoad(EventArgs e)
    {
      // Layout stays suspended until every label, visibility and language update below is done, so
      // the control lays out once with its final texts.
      SuspendLayout();
      
      base.OnLoad(e);

      SetDefaultControlStyles();

      // SetOverlayMsg runs before the language registration further down, so the overlay texts it
      // picks exist before UILanguage updates the control.
      SetOverlayMsg();
      SetDiscountLabel();
      
      RefreshDisplayMsgs();

      RefreshTrialStatus();

      RefreshMenuArrowDisplay();

      // The sample-data notice and its link both follow the session flag. RefreshMenuArrowDisplay
      // has already hidden the menu arrow in that mode.
      lblSampleData.Visible = CurrentSession.IsUsingSampleData;
      lnkSampleData.Visible = CurrentSession.IsUsingSampleData;

      // A change in either the customer cache or the item cache calls Instance_CacheUpdatedEvent,
      // which only reruns RefreshTrialStatus.
      CustomerListCacheListManager.Instance.WeakSubscribe(this.Instance_CacheUpdatedEvent);
      ItemCacheListManager.Instance.WeakSubscribe(this.Instance_CacheUpdatedEvent);

      EditionControlsManager.Instance.RegisterEditionControls(this);
      
      UILanguage.RegisterAndUpdateAll(this);

      ResumeLayout(false);
    }
    
    /// <summary>
    /// Shows or hides the arrow picture and its label together, so they never disagree.
    /// </summary>
    public void RefreshMenuArrowDisplay(bool displayArrow)
    {
      ctrlMenuArrow.Visible = displayArrow;
      lblMenu.Visible = displayArrow;
    }

    /// <summary>
    /// The arrow shows by default. It is hidden in sample-data mode or when the logged-in user's
    /// preferences record that the menu tip was shown. If the preferences load returns null, only
    /// the sample-data check applies.
    /// </summary>
    public void RefreshMenuArrowDisplay()
    {
      bool displayArrow = true;
      if (CurrentSession.IsUsingSampleData)
      {
        displayArrow = false;
      }
      
      UserPreferences userPrefs = UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);
      if (userPrefs != null)
      {
        if (userPrefs.ShownMenuButtonTip)
        {
          displayArrow = false;
        }
      }

      RefreshMenuArrowDisplay(displayArrow);
    }

    /// <summary>
    /// Both texts are cleared first, so any rule below that matches nothing leaves them empty and
    /// RefreshOverlayMessages hides the box.
    /// </summary>
    private void SetOverlayMsg()
    {
      ctrlOverlayMsgBig.Text = string.Empty;
      ctrlOverlayMsgSmall.Text = string.Empty;

      // Once the box has been shown, RefreshOverlayMessages sets this flag, and later calls only
      // keep the box hidden.
      if (haveShowedOverlayMsg)
      {
        ctrlOverlayMsgBox.Visible = false;
        return;
      }

      #region Check if installed date recorded into registry
      string installedDateString = (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("InstalledDate");
      // daysLeft holds days elapsed since the recorded install date, rounded up. For example, 35.2
      // days gives 36. It stays -1 when the value is absent or unparsable, which fails every
      // daysLeft > 0 test below.
      int daysLeft = -1;
      if (!string.IsNullOrEmpty(installedDateString))
      {
        DateTime installedDate;
        // Parsed with the invariant culture, so the stored text is read the same way on every
        // system locale.
        if (DateTime.TryParse(installedDateString, CultureInfo.InvariantCulture, new DateTimeStyles(), out installedDate))
        {
          DateTime today = DateTime.Now;
          TimeSpan span = today.Subtract(installedDate);
          daysLeft = (int)Math.Ceiling(span.TotalDays);
        }
        else
        {
          // WEIRD - cannot read installedState, so just fake it
          RegistryHelper.WriteCurrentDateToRegistry("InstalledDate");
        }
      }
      #endregion

      #region Check if shown OverlayMsg already today
      string lastDateString = (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_OVERVIEWMSGLASTDTTM);
      bool shownUserTipToday = false;
      if (!string.IsNullOrEmpty(lastDateString))
      {
        DateTime lastDate;
        if (DateTime.TryParse(lastDateString, CultureInfo.InvariantCulture, new DateTimeStyles(), out lastDate))
        {
          DateTime today = DateTime.Now;
          // Elapsed days are rounded up and compared with 1. Half a day ago gives 1, which counts
          // as shown today; 1.2 days gives 2, which does not. A stored date in the future gives 0
          // or less and also counts as shown today.
          shownUserTipToday = (int)Math.Ceiling(today.Subtract(lastDate).TotalDays) <= 1;
        }
        else
        {
          // WEIRD - cannot read last date, so just fake it
          RegistryHelper.WriteCurrentDateToRegistry(REG_KEY_OVERVIEWMSGLASTDTTM);
        }
      }
      #endregion

      #region Prepare MultiUser prompt
      // The multi-user prompt needs a readable install date, no display today and single-user
      // mode. It fires on day 4 or on any multiple of 30 days (30, 60, …).
      if (!shownUserTipToday && daysLeft > 0 && !CurrentSession.IsMultiUserMode)
      {
        if (daysLeft == 4 || daysLeft % 30 == 0)
        {
          // The current minute picks one of three wordings. For example, minute 14 gives 14 % 3 =
          // 2, which selects the third text.
          if (DateTime.Now.Minute % 3 == 0)
          {
            ctrlOverlayMsgBig.Text = "\"Let everyone work smoothly together!\"";
            ctrlOverlayMsgSmall.Text = "You can connect multiple computers with inFlow together using our <a action=\"603\" tab=\"100\">multi-user mode</a>.";
          }
          else if (DateTime.Now.Minute % 3 == 1)
          {
            ctrlOverlayMsgBig.Text = "\"Share the love!\"";
            ctrlOverlayMsgSmall.Text = "Love using inFlow?  Why not share it by trying out the <a action=\"603\" tab=\"100\">multi-user mode</a>?";
          }
          else
          {
            ctrlOverlayMsgBig.Text = "\"Connect different computers together!\"";
            ctrlOverlayMsgSmall.Text = "Have everyone work off the same data in real time!  Try inFlow's <a action=\"603\" tab=\"100\">multi-user mode</a> now!";
          }
        }
      }
      #endregion

      #region Prepare Upgrade prompt
      // The upgrade prompt is checked after the multi-user one, so on a day that satisfies both,
      // such as day 60, a Free edition shows the upgrade text instead.
      if (!shownUserTipToday && daysLeft > 0 && CurrentSession.EditionLicensed == EnumEdition.Enums.Edition_Free && daysLeft % 20 == 0)
      {
        if (DateTime.Now.Minute % 3 == 0)
        {
          ctrlOverlayMsgBig.Text = "\"Get the full power of inFlow!\"";
          ctrlOverlayMsgSmall.Text = "Why settle for the Free Edition when you can do better?  <a action=\"605\" tab=\"100\">Upgrade today</a>!";
        }
        else if (DateTime.Now.Minute % 3 == 1)
        {
          ctrlOverlayMsgBig.Text = "\"Knowledge is knowing a tomato is a fruit;  Wisdom is not putting it in a fruit salad.\"";
          ctrlOverlayMsgSmall.Text = "Need more reports to make wiser business decisions? <a action=\"605\" tab=\"100\">Upgrade today</a>!";
        }
        else
        {
          ctrlOverlayMsgBig.Text = "\"Software is an investment for the future.\"";
          ctrlOverlayMsgSmall.Text = "Better tools = Better work done.  Invest into your business by <a action=\"605\" tab=\"100\">upgrading inFlow</a> now!";
        }
      }
      #endregion

      #region Prepare Day limit discount
      // The discount rule has no daysLeft test, so it needs only the Free edition and no display
      // today. It runs after the two prompts above, so any case it matches replaces their text.
      if (!shownUserTipToday && CurrentSession.EditionLicensed == EnumEdition.Enums.Edition_Free)
      {
        DayLimitDiscountManager dld = DayLimitDiscountManager.Instance;
        // Entry needs days remaining in the promotion period or the countdown period. The switch
        // then maps the day count to a text pair. Cases that assign empty strings clear any
        // earlier prompt, and values not listed fall to default, which keeps whatever the earlier
        // rules set.
        if (dld.ValidPeriodDaysLeft > 0 || dld.IsInCountDownPeriod)
        {
          switch (dld.ValidPeriodDaysLeft)
          {
            case 5:
              ctrlOverlayMsgBig.Text = "\"inFlow works flawlessly and your price is just amazing.\"  -Mark Thavnal";
              ctrlOverlayMsgSmall.Text = "Get 10% off our regular pricing now - <a action=\"605\" tab=\"100\">Upgrade today</a> and save with our limited time offer.";
              break;
            case 4:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            case 3:
              ctrlOverlayMsgBig.Text =  "\"Your Satisfaction - Guaranteed!\"";
              ctrlOverlayMsgSmall.Text = "<a action=\"605\" tab=\"100\">Upgrade now</a> and receive 10% off - With our 45 days money back guarantee, what have you got to lose?";
              break;

            case 2:
              ctrlOverlayMsgBig.Text =  "\"Warning - dates in your calendar are closer than they appear.\"";
              ctrlOverlayMsgSmall.Text = "Don't delay!  <a action=\"605\" tab=\"100\">Upgrade Today!</a>  10% off Discount valid for 48 hours only - Save money now!";
              break;

            case 1:
              ctrlOverlayMsgBig.Text =  "\"A bird in hand is safer than one overhead.\"";
              ctrlOverlayMsgSmall.Text = "Right here, Right Now: Your last chance to <a action=\"605\" tab=\"100\">Upgrade and Save 10%</a> - Promotion ends today!";
              break;

            case 0:
              ctrlOverlayMsgBig.Text =  "\"All things are possible, except skiing through a revolving door\"";
              ctrlOverlayMsgSmall.Text = "Good News: It's still possible to save with inFlow.  <a action=\"605\" tab=\"100\">Upgrade and Save 9% Now</a> - It doesn't get better than this.";
              break;

            case -1:
              ctrlOverlayMsgBig.Text = "\"Happiness is good health and a bad memory.\"  -Ingrid Bergman";
              ctrlOverlayMsgSmall.Text = "Don't Forget - <a action=\"605\" tab=\"100\">Upgrade NOW, SAVE 8%</a> - Don't delay, Time really is money!";
              break;

            case -2:
              ctrlOverlayMsgBig.Text = "\"There are 3 kinds of people, those who can count and those that can't.\"";
              ctrlOverlayMsgSmall.Text = "You can count on inFlow for great software and a great deal.  <a action=\"605\" tab=\"100\">Get your 7% off Discount</a> - Today Only folks!";
              break;

            case -3:
              ctrlOverlayMsgBig.Text = "\"Money cannot buy everything, that's what credit cards are for.\"";
              ctrlOverlayMsgSmall.Text = "Pay by credit card and take advantage of our limited time price promotion.  <a action=\"605\" tab=\"100\">Upgrade now</a> and receive a 6% off discount.";
              break;

            case -4:
              ctrlOverlayMsgBig.Text =  "\"I used to be indecisive, but now I'm not so sure.\"";
              ctrlOverlayMsgSmall.Text = "Companies just like yours count on inFlow to manage their inventory.  <a action=\"605\" tab=\"100\">Upgrade and save 5% today</a>.";
              break;

            case -5:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            case -6:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            case -7:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            case -8:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            case -9:
              ctrlOverlayMsgBig.Text = "";
              ctrlOverlayMsgSmall.Text = "";
              break;

            default:
              break;
          }
        }
      }
      #endregion
      
      #region Get Started reminder

      // Checked last, so the Get Started prompt overrides every earlier choice whenever the
      // startup questionnaire has not been shown and the session is not read-only. It ignores the
      // once-per-day rule.
      if (!CompanyPreferences.Instance.HasShownStartupQuestionnaire && !CurrentSession.Instance.IsReadOnly)
      {
        ctrlOverlayMsgBig.Text = "Welcome to inFlow!  Let's <a action=\"102\" tab=\"105\">Get Started</a>";
        ctrlOverlayMsgSmall.Text = "4 small steps to get set up; one giant leap for your organization.";
        showingGetStarted = true;
      }

      #endregion

      // Sizing and visibility are decided here. The registry date is then written only if the box
      // actually became visible, so a day with empty texts does not count as a day shown.
      RefreshOverlayMessages();

      if (ctrlOverlayMsgBox.Visible == false)
      {
        return;
      }

      #region Write today date into the registry if OverlayMsg appears 
      RegistryHelper.WriteCurrentDateToRegistry(REG_KEY_OVERVIEWMSGLASTDTTM);
      #endregion

    }

    /// <summary>
    /// Public so callers can re-run it. The current texts pass through
    /// UILanguage.GetUpdatedResource before the controls' sizes are read, so the box is measured
    /// around the text that will be displayed.
    /// </summary>
    public void RefreshOverlayMessages()
    {
      ctrlOverlayMsgBig.Text = UILanguage.GetUpdatedResource(ctrlOverlayMsgBig.Text);
      ctrlOverlayMsgSmall.Text = UILanguage.GetUpdatedResource(ctrlOverlayMsgSmall.Text);


      #region Handles displaying of OverlayMsgBox
      // With both texts empty the box is hidden and haveShowedOverlayMsg is left unchanged, so a
      // later call can still show it.
      if (string.IsNullOrEmpty(ctrlOverlayMsgBig.Text) && string.IsNullOrEmpty(ctrlOverlayMsgSmall.Text))
      {
        ctrlOverlayMsgBox.Visible = false;
        return;
      }
      int OverlayMsgBoxWidth = ctrlOverlayMsgBig.Width;
      if (ctrlOverlayMsgSmall.Width > ctrlOverlayMsgBig.Width)
      {
        OverlayMsgBoxWidth = ctrlOverlayMsgSmall.Width;
      }

      // The small text is placed 8 pixels below the bottom of the big text. The height formula
      // below uses the same 8.
      UIHelper.MoveControlY(ctrlOverlayMsgSmall, (ctrlOverlayMsgBig.Location.Y + ctrlOverlayMsgBig.Height + 8));

      // Width is the wider of the two texts plus 35 and 30 of padding. For example, widths 400 and
      // 300 give 465. Height is 35 + big height + 8 + small height + 32.
      ctrlOverlayMsgBox.Width = 35 + OverlayMsgBoxWidth + 30;
      ctrlOverlayMsgBox.Height = 35 + ctrlOverlayMsgBig.Height + 8 + ctrlOverlayMsgSmall.Height + 32;

      // The box is centred within the splitter's first panel width and shifted right by 15, using
      // integer division. For example, SplitterDistance 900 and width 465 give (435 / 2) + 15 =
      // 232.
      UIHelper.MoveControlX(ctrlOverlayMsgBox, (int)(splitContainer1.SplitterDistance - ctrlOverlayMsgBox.Width)/2 + 15);

      ctrlOverlayMsgBox.Visible = true;
      // Setting this flag makes every later SetOverlayMsg call keep the box hidden.
      haveShowedOverlayMsg = true;

      #endregion


    }

    /// <summary>
    /// A link inside the overlay text closes the box only when it is the Get Started prompt. Other
    /// prompts' links leave the box open.
    /// </summary>
    private void ctrlOverlayMsgBig_EmbeddedLinkClickedEvent(object sender, EventArgs e)
    {
      if (showingGetStarted)
      {
        ctrlOverlayMsgBox.Visible = false;
      }
    }

    private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
    {
      RefreshTrialStatus();
    }

    /// <summary>
    /// Double buffering with all painting in WM_PAINT and user paint reduces flicker. ResizeRedraw
    /// repaints the whole control on resize. UpdateStyles applies the new flags immediately.
    /// </summary>
    private void SetDefaultControlStyles()
    {
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.UserMouse, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, false);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.ContainerControl, true);
      UpdateStyles();
    }

    /// <summary>
    /// Premium hides both labels. Otherwise the labels show while promotion days remain or during
    /// the countdown period, and are hidden after that.
    /// </summary>
    private void SetDiscountLabel()
    {
      if (CurrentSession.EditionLicensed == EnumEdition.Enums.Edition_Premium)
      {
        lblDiscountDesc.Visible = false;
        lblDiscount.Visible = false;
        return;
      }

      var dld = DayLimitDiscountManager.Instance;
      int days = dld.ValidPeriodDaysLeft;
      decimal dv = dld.DiscountValue;
      var promo = dld.PromoCode;
      bool percent = dld.IsPercentage;
      var isInCountDown = dld.IsInCountDownPeriod;

      if (days > 0)
      {
        // The promo code and the day count fill the template; with exactly one day left, the "Last
        // Day TODAY" wording replaces it.
        string daysLeftStr = LanguageHelper.GetMessage("{0}  ({1} days left)", new string[0], new string[] { promo, days.ToString() });
        if (days == 1)
        {
          daysLeftStr = LanguageHelper.GetMessage("{0}  (Last Day TODAY)", new string[0], new string[] { promo });
        }

        // The amount is shown as a percentage or a dollar value depending on IsPercentage. For
        // example, a value of 10 shows "10%" or "$10".
        lblDiscountDesc.Text = LanguageHelper.GetMessage("{0} off discount promo code", new string[0], new string[] { (percent ? dv + "%" : "$" + dv) });
        lblDiscount.Text = daysLeftStr;
        lblDiscountDesc.Visible = true;
        lblDiscount.Visible = true;
      }
      else if (isInCountDown)
      {
        // In the countdown period no day count is shown, only the promo code with the "Just for
        // TODAY" wording.
        string daysLeftStr = LanguageHelper.GetMessage("{0}  (Just for TODAY)", new string[0], new string[] { promo });

        lblDiscountDesc.Text = LanguageHelper.GetMessage("{0} off discount promo code", new string[0], new string[] { (percent ? dv + "%" : "$" + dv) });
        lblDiscount.Text = daysLeftStr;
        lblDiscountDesc.Visible = true;
        lblDiscount.Visible = true;
      }
      else
      {
        lblDiscountDesc.Visible = false;
        lblDiscount.Visible = false;
      }
    }


    /// <summary>
    /// Each title and description link carries its LinkAction in Tag, and hovering either one
    /// restyles both as a pair. The Tag must hold a LinkAction and both labels must be
    /// CtrlLinkLabel, or the casts throw.
    /// </summary>
    private void LnkTitle_MouseEnter(object sender, EventArgs e)
    {
      SuspendLayout();
      LinkAction linkAction = (LinkAction)((LinkLabel)sender).Tag;
      // Hover underlines both links and darkens them: the title to 64,64,64 and the description to
      // 90,90,90.
      linkAction.Title.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
      linkAction.Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
      ((CtrlLinkLabel)linkAction.Title).ChangeLinkColor(Color.FromArgb(64, 64, 64));
      ((CtrlLinkLabel)linkAction.Desc).ChangeLinkColor(Color.FromArgb(90, 90, 90));
      ResumeLayout(false);
    }

    /// <summary>
    /// Leaving restores the resting look: no underline, title 90,90,90 and description 120,120,120.
    /// These values must match whatever initial styling the links get, or the first hover and leave
    /// will differ from the start.
    /// </summary>
    private void LnkTitle_MouseLeave(object sender, EventArgs e)
    {
      SuspendLayout();
      LinkAction linkAction = (LinkAction)((LinkLabel)sender).Tag;
      linkAction.Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      linkAction.Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      
      ((CtrlLinkLabel)linkAction.Title).ChangeLinkColor(Color.FromArgb(90, 90, 90));
      ((CtrlLinkLabel)linkAction.Desc).ChangeLinkColor(Color.FromArgb(120, 120, 120));
      ResumeLayout(false);
    }

    /// <summary>
    /// The action, tab and parameter come from the LinkAction in the sender's Tag, so one handler
    /// serves every title and description link.
    /// </summary>
    private void LnkTitle_Click(object sender, EventArgs e)
    {
      LinkAction linkAction = (LinkAction)((LinkLabel)sender).Tag;
      FmNewRootWindow.Instance.APIDoAction(linkAction.Action, linkAction.Tab, linkAction.Param);
    }

    /// <summary>
    /// The picture handlers each open their own fixed submenu action, such as a new vendor here, in
    /// the current tab rather than through a LinkAction.
    /// </summary>
    private void ctrlVendorPic_Click(object sender, EventArgs e)
    {
      FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewVendor, FmNewRootWindow.TabAction.CurrentTab);
    }

    /// <summary>
    /// Opens a new purchase-order action in the current tab.
    /// </summary>
    private void ctrlPOPic_Click(object sender, EventArgs e)
    {
      FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewPO, FmNewRootWindow.TabAction.CurrentTab);
    }

    /// <summary>
    /// Opens a new product action in the current tab.
    /// </summary>
    private void ctrlInventoryPic_Click(object sender, EventArgs e)
    {
      FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_NewProduct, FmNewRootWindow.TabAction.CurrentTab);
    }

    /// <summary>
    /// Opens a new sales-order action in the current tab.
    /// </summary>
    private void ctrlSOPic_Click(object sender, EventArgs e)
    {
      FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_NewSO, FmNewRootWindow.TabAction.CurrentTab);
    }

    /// <summary>
    /// Opens a new customer action in the current tab.
    /// </summary>
    private void ctrlCustomerPic_Click(object sender, EventArgs e)
    {
      FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_NewCustomer, FmNewRootWindow.TabAction.CurrentTab);
    }

  }
}
