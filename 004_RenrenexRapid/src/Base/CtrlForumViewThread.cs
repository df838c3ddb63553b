/*
 * A WinForms user control that shows one forum thread. It loads the thread's messages by id, fills
 * the forum title and subject header, and stacks one message control per post in a scrollable
 * panel. From there the user can post a follow-up, edit the root subject, switch a question
 * between open and answered, or delete the thread. SetThreadId must run first, because it sets the
 * list and topObject fields that every save, reply, edit and delete path reads. Saves go through
 * the list's Save method and then refresh the message cache. Navigation after a save or delete
 * casts the parent form to FmForum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;
using Renrenex.Rapid.Base.Properties;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    /// <summary>
    /// Description of CtrlForumViewThread. Used by FmForum.
    /// </summary>
    public class CtrlForumViewThread : BaseUserControl
    {
        #region Constructor

        /// <summary>
        /// Starts in read mode: the subject label is shown and the editable subject box is hidden
        /// until an edit on the root post swaps them.
        /// </summary>
        public CtrlForumViewThread()
        {
            InitializeComponent();

            ctrlTxtSubject.Visible = true;
            ctrlSubjectTexbox.Visible = false;
        }

        #endregion

        #region Data Objects

        /// <summary>
        /// The first message of the loaded list, the thread's root post. It stays null until
        /// SetThreadId succeeds, and GetCurrentHelpRecord depends on that.
        /// </summary>
        private ForumMessageListObject topObject=null;
        private ForumMessageList list;

        /// <summary>
        /// Captures the root message id and the current vertical scroll offset. Returns null before
        /// a thread is loaded, and records offset 0 when the panel or its scroll info is missing.
        /// </summary>
        public HelpRecord GetCurrentHelpRecord()
        {
            if (topObject!=null)
            {
                int scrollPosition = 0;
                if (ctrlScrollablePanel!=null && ctrlScrollablePanel.VerticalScroll!=null)
                    scrollPosition = ctrlScrollablePanel.VerticalScroll.Value;
                return new HelpRecord(topObject.ForumMessageId, scrollPosition);
            }
            return null;
        }

        public void DoScroll(int scrollPosition)
        {
        }

        /// <summary>
        /// The local list shadows the field, and the field is only assigned after the empty check.
        /// An empty result throws ListDataEmpty and leaves the previous thread's state untouched.
        /// </summary>
        public void SetThreadId(int threadMessageId)
        {
            ForumMessageList list = ForumMessageList.GetForumMessageListForThread(threadMessageId);

            if (list.Count<=0)
                throw new ServerReturnedException(new ServerReturnedError(ServerReturnedError.ErrorNumber.ListDataEmpty));

            this.list = list;

            // reset/hide the subject text box
            ctrlTxtSubject.Visible = true;
            ctrlSubjectTexbox.Visible = false;

            ForumMessageListObject listObject= list[0];
            SetForumName(listObject.ForumId);
            ctrlTxtSubject.Text = listObject.Subject;
            topObject = listObject;

            // Messages are added last to first because each one docks to Top, and a later-added
            // Top control is laid out above earlier ones. For three messages the order is 2, 1, 0,
            // so the root ends up on top. isOdd is true for indices 0 and 2.
            for (int i=list.Count-1; i>=0; i--)
            {
                AddMessage(list[i], i%2==0);
            }

            // Delete is offered only for thread ids above Constants.ForumBuiltInMaxPostId.
            bttnDelete.Visible = threadMessageId > Constants.ForumBuiltInMaxPostId;

            InitTypeIconBttn();
        }

        private void InitTypeIconBttn()
        {
            // Only Tip threads narrow the button panel and move Delete to the left edge;
            // every other type returns with the designer layout unchanged.
            switch (topObject.Type)
            {
                default:
                    return;
                case (int)EnumForumMessageType.MessageTypes.Tip:
                    break;
            }
            // Narrows the panel from its designer width of 115 to 110 and moves Delete from x=6 to
            // x=3. Nothing here restores the designer layout, so a later call for a non-Tip type
            // leaves this layout in place.
            ctrlBttnPanel.Width = 110;
            Point p = bttnDelete.Location;
            p.X = 3;
            bttnDelete.Location = p;
        }
        #endregion

        #region Message Methods

        private void AddMessage(ForumMessageListObject listObject, bool isOdd)
        {
            CtrlForumViewThreadMessage messageControl = new CtrlForumViewThreadMessage();
            // Ids up to 9999 are rendered from the resource string named "helpDoc_" plus the id,
            // so id 42 reads "helpDoc_42". For these messages author and date are hidden; larger
            // ids show the stored RTF message with author and date.
            if (listObject.ForumMessageId <= 9999)
            {
                //*注意CreateDttm日期顯示功能不要開啟，目前還是help page的資訊
                messageControl.ctrlDateTimeLabel.Visible = false;
                messageControl.ctrlTxtAuthor.Visible = false;
                messageControl.ctrlTxtDate.Visible = false;
                string str = Renrenex.Rapid.Base.Properties.Resources.ResourceManager.GetString("helpDoc_" + listObject.ForumMessageId);
                Renrenex.Rapid.Base.Properties.Resources.ResourceManager.ReleaseAllResources();
                GC.Collect();// 減緩其記憶體不正常的使用
                messageControl.ctrlRTB.RTF = str;
            }
            else
            {
                messageControl.ctrlDateTimeLabel.Visible = true;
                messageControl.ctrlTxtAuthor.Visible = true;
                messageControl.ctrlTxtDate.Visible = true;
                messageControl.ctrlRTB.RTF = listObject.Message;
                // The author shown is the last modifier, resolved to a name through the user
                // cache.
                messageControl.ctrlTxtAuthor.Text = UserCacheListManager.Instance.GetUserName(listObject.LastModUserId);
                messageControl.ctrlTxtDate.Text = listObject.CreatedDttm.Date.ToLongDateString() + "  " + listObject.CreatedDttm.Date.ToLongTimeString();
            }

            // Docking to Top is what the reverse loop in SetThreadId relies on. SetHeight runs
            // after the control is added and given its scroll panel.
            messageControl.Dock = DockStyle.Top;
            messageControl.SetIsOdd(isOdd);

            messageControl.ListObject = listObject;
            ctrlScrollablePanel.Controls.Add(messageControl);
            messageControl.ParentScrollPanel = ctrlScrollablePanel;
            messageControl.SetHeight();
            
            messageControl.Focus();
            // Wheel events over a post's inner text box are forwarded, so the whole thread scrolls
            // instead of just that box. Every message's edit button shares the one handler below.
            messageControl.ctrlRTB.Textbox.MouseWheel += new MouseEventHandler(ctrlRTB_MouseWheel);
            messageControl.bttnEditPost.Click += new EventHandler(bttnEditPost_Click);
        }

        public void ctrlRTB_MouseWheel(object sender, MouseEventArgs e)
        {
            ctrlScrollablePanel.ScrollPanel(e);
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// The clicked button's Tag carries the message id and the isUsingSave flag. For the root
        /// post, true swaps in the subject text box filled with the current subject. False copies
        /// the edited text back into the subject and the label. For any post, false also saves the
        /// list without rebuilding the view.
        /// </summary>
        public void bttnEditPost_Click(object sender, EventArgs e)
        {
            CtrlForumViewThreadMessage.BttnEditPostData data = (CtrlForumViewThreadMessage.BttnEditPostData) ((Button) sender).Tag;
            if (data.msgId == topObject.ForumMessageId)
            {
                if (data.isUsingSave)
                {
                    ctrlSubjectTexbox.Text = topObject.Subject;
                    ctrlTxtSubject.Visible = false;
                    ctrlSubjectTexbox.Visible = true;
                    ctrlSubjectTexbox.Dock = DockStyle.Top;
                }
                else
                {
                    topObject.Subject = ctrlSubjectTexbox.Text;
                    ctrlTxtSubject.Text = topObject.Subject;
                    ctrlTxtSubject.Visible = true;
                    ctrlSubjectTexbox.Visible = false;
                }
            }
            if (!data.isUsingSave)
            {
                SaveList(false);
            }
        }

        /// <summary>
        /// Finds the forum's display name by linear search; if no key matches, the title stays
        /// empty. The icon is chosen by forum id 1 to 5, and any other id gets the help icon.
        /// </summary>
        private void SetForumName(Int32 forumId)
        {
            DisplayNameValueList forum = NameValueListFactory.Forum();
            string forumName="";
            for (int i=0; i<forum.Count; i++)
            {
                if (forum[i].Key.GetValueOrDefault() == forumId && forum[i].Key.HasValue)
                {
                    forumName = forum[i].Value.ToString();
                    break;
                }
            }
            ctrlLinkForumTitle.Text = forumName;
            if (forumId==1)
                pictureBox6.Image = Resources.Icon_inFlowLogo_32;
            else if (forumId==2)
                pictureBox6.Image = Resources.Icon_Sales_32;
            else if (forumId==3)
                pictureBox6.Image = Resources.Icon_Purchase_32;
            else if (forumId==4)
                pictureBox6.Image = Resources.Icon_Inventory_32;
            else if (forumId==5)
                pictureBox6.Image = Resources.Icon_Report_32;
            else 
                pictureBox6.Image = Resources.Icon_Help_32;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only the reply's plain text is checked for emptiness; the saved body is the RTF.
            if (ctrlReplyRTF.Textbox.Text == null || ctrlReplyRTF.Textbox.Text == "")
            {
                DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Info, "Content of the follow-up cannot be empty.");
                return;
            }

            // The new reply is appended to the loaded list. It inherits the root's forum and type
            // and points its parent at the root, so the next Save sends it with the rest of the
            // thread.
            ForumMessageListObject item = list.AddNew();
            item.Message = ctrlReplyRTF.RTF;
            item.ForumId = topObject.ForumId;
            item.ParentMessageId = topObject.ForumMessageId;
            item.Type = topObject.Type;

            // Save errors are handled inside SaveList, so the usage action is queued whether or
            // not the save succeeded.
            SaveList(true);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenterPost, UsageTracker.Action.New, "Follow-up");
        }

        #region Error Handling

        /// <summary>
        /// With refreshList true, the cache is updated synchronously and the parent form reloads
        /// this thread, which picks up new posts. With false, the cache refreshes in the background
        /// and the current view is kept. On failure, a fresh handler instance gets the
        /// check-constraint callback registered before it handles the exception.
        /// </summary>
        private void SaveList(bool refreshList)
        {
            try
            {
                list.Save();

                if (refreshList)
                {
                    ForumMessageCacheListManager.Instance.UpdateCache();
                    ((FmForum) this.ParentForm).ViewThread(topObject.ForumMessageId);
                }
                else
                {
                    ForumMessageCacheListManager.Instance.UpdateCacheAsync();
                }
            }
            catch(Exception e)
            {
                StandardExceptionHandler handler = StandardExceptionHandler.NewInstance;

                handler.RegisterErrorHandler(ServerReturnedError.ErrorNumber.CheckConstraintFailed,
                                             new ErrorHandlerDelegate(this.HandleCheckConstraintFailed));

                handler.HandleException(e);
            }
        }

        /// <summary>
        /// Called when a check constraint error occurs.
        /// </summary>
        UIConstants.ErrorHandlingStatus HandleCheckConstraintFailed(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            // fk is the foreign key for ParentMessageId. User might have deleted a thread
            // and user tried to save a new post
            if (ex.Message.Contains("FK_UI_ForumMessage_ParentMessageId"))
            {
                DlgPopupDialog.ShowDialog(Form.ActiveForm,
                                          PopupDialogType.Error,
                                          "Another user has already deleted this article thread");
            
                // Stops the standard handler from reporting this error again.
                return UIConstants.ErrorHandlingStatus.ErrorHandled;
            }

            // Any other check-constraint failure falls through to the standard handling.
            return UIConstants.ErrorHandlingStatus.Unhandled;
        }

        #endregion

        private void bttnMarkAs_Click(object sender, System.EventArgs e)
        {
            // obj is the same object as topObject, so the type change lands in the list that is
            // saved next.
            ForumMessageListObject obj = topObject;
            // Only Question and Answered toggle into each other; any other type is saved unchanged.
            switch(topObject.Type)
            {
                case (int)EnumForumMessageType.MessageTypes.Question:
                    obj.Type = (int)EnumForumMessageType.MessageTypes.Answered;
                    break;
                case (int)EnumForumMessageType.MessageTypes.Answered:
                    obj.Type = (int)EnumForumMessageType.MessageTypes.Question;
                    break;
            }

            try
            {
                list.Save();
                ForumMessageCacheListManager.Instance.UpdateCacheAsync();
                // Re-applies the layout for the root's type after the save succeeds.
                InitTypeIconBttn();
            }
            catch(Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// Clicking the forum icon or title navigates back to the thread's forum.
        /// </summary>
        private void ctrlCustomPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            ((FmForum) this.ParentForm).ViewForum(topObject.ForumId);
        }

        /// <summary>
        /// Holds the cursor from before the pointer entered the icon or title, so leaving can
        /// restore it. It is null until the first enter, and leaving then falls back to the default
        /// cursor.
        /// </summary>
        private Cursor beforeCursor = null;
        private void ctrlCustomPanel1_MouseEnter(object sender, EventArgs e)
        {
            beforeCursor = Cursor;
            Cursor = Cursors.Hand;
        }

        private void ctrlCustomPanel1_MouseLeave(object sender, EventArgs e)
        {
            if (beforeCursor == null)
                Cursor = Cursors.Default;
            else
                Cursor = beforeCursor;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            PopupDialogResult result = DlgPopupDialog.ShowDialog(this.ParentForm,
                PopupDialogType.Warning,
                UIString_DialogStrings.Warning_DeleteForumThread);
            if (result==PopupDialogResult.Proceed)
            {
                // The forum id is read before the delete command runs, and the parent navigates to
                // that forum once the delete succeeds.
                int oldForumId = topObject.ForumId;
                try
                {
                    // Sends the root message id together with the loaded list's Timestamp.
                    ForumDeleteThreadCmd.Execute(topObject.ForumMessageId, list.Timestamp);
                    ((FmForum) this.ParentForm).ViewForum(oldForumId);
                }
                catch(Exception ex)
                {
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
            }
        }

        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts, including the tip provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private CtrlCustomPanel ctrlRootPanel;
        private CtrlStyledSplitContainer ctrlTitleSplitPanel;
        private PictureBox pictureBox6;
        private Label ctrlLinkForumTitle;
        private CtrlCustomPanel ctrlMainPanel;
        private CtrlStyledSplitContainer splitContainer2;
        private CtrlStyledSplitContainer splitContainer4;
        private Label label3;
        private CtrlStyledTextBox ctrlSubjectTexbox;
        private Label ctrlTxtSubject;
        private Panel ctrlBttnPanel;
        private CtrlStyledButton bttnDelete;
        private CtrlStyledSplitContainer splitContainer3;
        private CtrlCustomPanel ctrlScrollablePanel;
        private CtrlRichTextbox ctrlReplyRTF;
        private CtrlStyledButton button3;
        private Label label4;
        private VisualTipProvider visualTipProvider1;

        /// <summary>
        /// Builds the layout. A title strip holds the forum icon and name, both wired to the
        /// forum-navigation and cursor handlers. A header holds the subject label or text box
        /// beside the Delete button panel. The body stacks the scrollable message panel above a
        /// fixed reply editor with its Post Follow-Up button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            VisualTip visualTip1 = new VisualTip();
            VisualTip visualTip2 = new VisualTip();
            VisualTipOfficeRenderer visualTipOfficeRenderer1 = new VisualTipOfficeRenderer();
            this.ctrlRootPanel = new CtrlCustomPanel();
            this.ctrlTitleSplitPanel = new CtrlStyledSplitContainer();
            this.pictureBox6 = new PictureBox();
            this.ctrlLinkForumTitle = new Label();
            this.ctrlMainPanel = new CtrlCustomPanel();
            this.splitContainer2 = new CtrlStyledSplitContainer();
            this.splitContainer4 = new CtrlStyledSplitContainer();
            this.label3 = new Label();
            this.ctrlSubjectTexbox = new CtrlStyledTextBox();
            this.ctrlTxtSubject = new Label();
            this.ctrlBttnPanel = new Panel();
            this.bttnDelete = new CtrlStyledButton();
            this.splitContainer3 = new CtrlStyledSplitContainer();
            this.ctrlScrollablePanel = new CtrlCustomPanel();
            this.ctrlReplyRTF = new CtrlRichTextbox();
            this.button3 = new CtrlStyledButton();
            this.label4 = new Label();
            this.visualTipProvider1 = new VisualTipProvider(this.components);
            this.ctrlRootPanel.SuspendLayout();
            this.ctrlTitleSplitPanel.Panel1.SuspendLayout();
            this.ctrlTitleSplitPanel.Panel2.SuspendLayout();
            this.ctrlTitleSplitPanel.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.ctrlMainPanel.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.ctrlBttnPanel.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = Color.FromArgb(183, 235, 254);
            this.ctrlRootPanel.BackColor2 = Color.White;
            this.ctrlRootPanel.BorderColor = Color.FromArgb(53, 138, 195);
            this.ctrlRootPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlRootPanel.Controls.Add(this.ctrlTitleSplitPanel);
            this.ctrlRootPanel.Curvature = 3;
            this.ctrlRootPanel.Dock = DockStyle.Fill;
            this.ctrlRootPanel.Location = new Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new Padding(4);
            this.ctrlRootPanel.Size = new Size(576, 558);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 3;
            // 
            // ctrlTitleSplitPanel
            // 
            this.ctrlTitleSplitPanel.Dock = DockStyle.Fill;
            this.ctrlTitleSplitPanel.FixedPanel = FixedPanel.Panel1;
            this.ctrlTitleSplitPanel.IsSplitterFixed = true;
            this.ctrlTitleSplitPanel.Location = new Point(4, 4);
            this.ctrlTitleSplitPanel.Name = "ctrlTitleSplitPanel";
            this.ctrlTitleSplitPanel.Orientation = Orientation.Horizontal;
            this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.pictureBox6);
            this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.ctrlLinkForumTitle);
            this.ctrlTitleSplitPanel.Panel1MinSize = 32;
            this.ctrlTitleSplitPanel.Panel2.Controls.Add(this.ctrlMainPanel);
            this.ctrlTitleSplitPanel.Size = new Size(568, 550);
            this.ctrlTitleSplitPanel.SplitterDistance = 32;
            this.ctrlTitleSplitPanel.SplitterWidth = 1;
            this.ctrlTitleSplitPanel.TabIndex = 0;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = Color.Transparent;
            this.pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox6.Image = Resources.Icon_Help_32;
            this.pictureBox6.Location = new Point(4, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(32, 32);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.MouseLeave += new EventHandler(this.ctrlCustomPanel1_MouseLeave);
            this.pictureBox6.MouseClick += new MouseEventHandler(this.ctrlCustomPanel1_MouseClick);
            this.pictureBox6.MouseEnter += new EventHandler(this.ctrlCustomPanel1_MouseEnter);
            // 
            // ctrlLinkForumTitle
            // 
            this.ctrlLinkForumTitle.AutoSize = true;
            this.ctrlLinkForumTitle.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkForumTitle.ForeColor = Color.FromArgb(90, 90, 90);
            this.ctrlLinkForumTitle.Location = new Point(42, 5);
            this.ctrlLinkForumTitle.Name = "ctrlLinkForumTitle";
            this.ctrlLinkForumTitle.Size = new Size(121, 23);
            this.ctrlLinkForumTitle.TabIndex = 0;
            this.ctrlLinkForumTitle.Text = "New Article";
            this.ctrlLinkForumTitle.MouseLeave += new EventHandler(this.ctrlCustomPanel1_MouseLeave);
            this.ctrlLinkForumTitle.MouseClick += new MouseEventHandler(this.ctrlCustomPanel1_MouseClick);
            this.ctrlLinkForumTitle.MouseEnter += new EventHandler(this.ctrlCustomPanel1_MouseEnter);
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = Color.FromArgb(237, 255, 255);
            this.ctrlMainPanel.BackColor2 = Color.White;
            this.ctrlMainPanel.BorderColor = Color.Gray;
            this.ctrlMainPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlMainPanel.Controls.Add(this.splitContainer2);
            this.ctrlMainPanel.Curvature = 3;
            this.ctrlMainPanel.Dock = DockStyle.Fill;
            this.ctrlMainPanel.Location = new Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new Padding(10);
            this.ctrlMainPanel.Size = new Size(568, 517);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new Point(10, 10);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = Color.AliceBlue;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer2.Panel1.Controls.Add(this.ctrlBttnPanel);
            this.splitContainer2.Panel2.BackColor = Color.AliceBlue;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(548, 497);
            this.splitContainer2.SplitterDistance = 42;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.FixedPanel = FixedPanel.Panel1;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.label3);
            this.splitContainer4.Panel2.Controls.Add(this.ctrlSubjectTexbox);
            this.splitContainer4.Panel2.Controls.Add(this.ctrlTxtSubject);
            this.splitContainer4.Panel2.Padding = new Padding(0, 14, 0, 0);
            this.splitContainer4.Size = new Size(433, 42);
            this.splitContainer4.SplitterDistance = 74;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(90, 90, 90);
            this.label3.Location = new Point(4, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Subject :";
            // 
            // ctrlSubjectTexbox
            // 
            this.ctrlSubjectTexbox.BorderColor = Color.LightGray;
            this.ctrlSubjectTexbox.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlSubjectTexbox.ConvertEnterToTab = true;
            this.ctrlSubjectTexbox.ConvertEnterToTabForDialogs = false;
            this.ctrlSubjectTexbox.Dock = DockStyle.Top;
            this.ctrlSubjectTexbox.Location = new Point(0, 30);
            this.ctrlSubjectTexbox.Name = "ctrlSubjectTexbox";
            this.ctrlSubjectTexbox.Size = new Size(358, 20);
            this.ctrlSubjectTexbox.TabIndex = 1;
            // 
            // ctrlTxtSubject
            // 
            this.ctrlTxtSubject.AutoSize = true;
            this.ctrlTxtSubject.Dock = DockStyle.Top;
            this.ctrlTxtSubject.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTxtSubject.ForeColor = Color.FromArgb(90, 90, 90);
            this.ctrlTxtSubject.Location = new Point(0, 14);
            this.ctrlTxtSubject.Name = "ctrlTxtSubject";
            this.ctrlTxtSubject.Size = new Size(311, 16);
            this.ctrlTxtSubject.TabIndex = 0;
            this.ctrlTxtSubject.Text = "How do I sell John Deere trucks to everybody?";
            // 
            // ctrlBttnPanel
            // 
            this.ctrlBttnPanel.Controls.Add(this.bttnDelete);
            this.ctrlBttnPanel.Dock = DockStyle.Right;
            this.ctrlBttnPanel.Location = new Point(433, 0);
            this.ctrlBttnPanel.Name = "ctrlBttnPanel";
            this.ctrlBttnPanel.Size = new Size(115, 42);
            this.ctrlBttnPanel.TabIndex = 1;
            // 
            // bttnDelete
            // 
            this.bttnDelete.BackColor = Color.FromArgb(250, 250, 250);
            this.bttnDelete.ForeColor = Color.FromArgb(64, 64, 64);
            this.bttnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.bttnDelete.Location = new Point(6, 11);
            this.bttnDelete.Name = "bttnDelete";
            this.bttnDelete.Size = new Size(100, 23);
            this.bttnDelete.TabIndex = 0;
            this.bttnDelete.Text = "&Delete Article";
            this.bttnDelete.UseVisualStyleBackColor = true;
            visualTip1.Text = "Remove this thread from the Help Center.";
            this.visualTipProvider1.SetVisualTip(this.bttnDelete, visualTip1);
            this.bttnDelete.Click += new EventHandler(this.button1_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.FixedPanel = FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.ctrlScrollablePanel);
            this.splitContainer3.Panel2.Controls.Add(this.ctrlReplyRTF);
            this.splitContainer3.Panel2.Controls.Add(this.button3);
            this.splitContainer3.Panel2.Controls.Add(this.label4);
            this.splitContainer3.Size = new Size(548, 454);
            this.splitContainer3.SplitterDistance = 281;
            this.splitContainer3.TabIndex = 0;
            // 
            // ctrlScrollablePanel
            // 
            this.ctrlScrollablePanel.AutoScroll = true;
            this.ctrlScrollablePanel.BackColor = Color.Transparent;
            this.ctrlScrollablePanel.BackColor2 = Color.White;
            this.ctrlScrollablePanel.Dock = DockStyle.Fill;
            this.ctrlScrollablePanel.Location = new Point(0, 0);
            this.ctrlScrollablePanel.Name = "ctrlScrollablePanel";
            this.ctrlScrollablePanel.Size = new Size(548, 281);
            this.ctrlScrollablePanel.StickyParent = null;
            this.ctrlScrollablePanel.TabIndex = 0;
            // 
            // ctrlReplyRTF
            // 
            this.ctrlReplyRTF.BackColor = Color.Transparent;
            this.ctrlReplyRTF.Location = new Point(64, 2);
            this.ctrlReplyRTF.Name = "ctrlReplyRTF";
            this.ctrlReplyRTF.ReadOnly = false;
            this.ctrlReplyRTF.RTF = "{\\rtf1\\ansi\\ansicpg950\\deff0\\deflang1033\\deflangfe3076{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\lang3076\\f0\\fs17\\par\r\n}\r\n";
            this.ctrlReplyRTF.ShowToolbar = true;
            this.ctrlReplyRTF.Size = new Size(475, 135);
            this.ctrlReplyRTF.TabIndex = 1;
            // 
            // button3
            // 
            this.button3.BackColor = Color.FromArgb(250, 250, 250);
            this.button3.ForeColor = Color.FromArgb(90, 90, 90);
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(64, 143);
            this.button3.Name = "button3";
            this.button3.Size = new Size(89, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Post &Follow-Up";
            this.button3.UseVisualStyleBackColor = true;
            visualTip2.Text = "Post your followup reply to the Help Center post.";
            this.visualTipProvider1.SetVisualTip(this.button3, visualTip2);
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.FromArgb(90, 90, 90);
            this.label4.Location = new Point(4, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Follow-Up";
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.9;
            visualTipOfficeRenderer1.BackColor = Color.FromArgb(237, 255, 255);
            visualTipOfficeRenderer1.BackColorGradient = Color.FromArgb(183, 235, 254);
            visualTipOfficeRenderer1.BorderColor = Color.FromArgb(53, 138, 195);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = VisualTipShadow.Soft;
            // 
            // CtrlForumViewThread
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ctrlRootPanel);
            this.Name = "CtrlForumViewThread";
            this.Size = new Size(576, 558);
            this.ctrlRootPanel.ResumeLayout(false);
            this.ctrlTitleSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlTitleSplitPanel.Panel1.PerformLayout();
            this.ctrlTitleSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlTitleSplitPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ctrlMainPanel.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.ctrlBttnPanel.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
