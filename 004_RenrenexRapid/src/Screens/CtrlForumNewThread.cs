/*
 * Takes a subject and a message for a new thread and saves it under the forum set through
 * SetForum. It then asks the hosting FmForum to open the saved thread; until SetForum runs,
 * _ForumId stays 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Writes a new thread in a forum of the help forum: a subject and the first message. Posting
	/// saves it and shows the new thread.
	/// </summary>
	public class CtrlForumNewThread : UserControl
	{
		private int _ForumId;

		private Label lblTitle;
		private Label lblSubject;
		private CtrlStyledTextBox txtSubject;
		private CtrlRichTextbox ctrlMessage;
		private CtrlStyledButton bttnPost;

		public CtrlForumNewThread()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// The forum the thread is posted in.
		/// </summary>
		public void SetForum(int forumId)
		{
			_ForumId = forumId;
		}

		public HelpRecord GetCurrentHelpRecord()
		{
			return new HelpRecord(HelpRecord.RecordType.NewPost, _ForumId);
		}

		private void bttnPost_Click(object sender, EventArgs e)
		{
			// The subject is checked after trimming, and the message box text is checked as it
			// stands.
			if (string.IsNullOrEmpty(txtSubject.Text.Trim()) || string.IsNullOrEmpty(ctrlMessage.Textbox.Text))
			{
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "Please enter a subject and a message.");
				return;
			}
			try
			{
				ForumMessageList list = ForumMessageList.GetForumMessageListWithOneNewMessage();
				ForumMessageListObject message = list[0];
				message.ForumId = _ForumId;
				message.Subject = txtSubject.Text.Trim();
				// The message is stored as RTF, so its formatting is kept, while the check above
				// looked at the plain text.
				message.Message = ctrlMessage.RTF;
				// Save returns the saved list, and the new thread's id is read from it below, so
				// the result must replace list.
				list = list.Save();
				ForumMessageCacheListManager.Instance.UpdateCache();
				UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenterPost, UsageTracker.Action.New, "Thread");
				((FmForum)ParentForm).ViewThread(list[0].ForumMessageId);
			}
			catch (Exception ex)
			{
				// A failure while saving or opening is handed to the standard handler, and the
				// typed text stays on the screen.
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private void InitializeComponent()
		{
			lblTitle = new Label();
			lblSubject = new Label();
			txtSubject = new CtrlStyledTextBox();
			ctrlMessage = new CtrlRichTextbox();
			bttnPost = new CtrlStyledButton();
			SuspendLayout();
			// 
			// lblTitle
			// 
			ScreenStyle.Heading(lblTitle, "lblTitle", "New Thread", new Point(15, 15), 400);
			// 
			// lblSubject / txtSubject
			// 
			ScreenStyle.Label(lblSubject, "lblSubject", "Subject", new Point(15, 49), new Size(80, 15));
			ScreenStyle.TextBox(txtSubject, "txtSubject", new Point(100, 45), 450);
			txtSubject.TabIndex = 0;
			// 
			// ctrlMessage
			// 
			ctrlMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlMessage.Location = new Point(15, 80);
			ctrlMessage.Name = "ctrlMessage";
			ctrlMessage.Size = new Size(535, 300);
			ctrlMessage.TabIndex = 1;
			// 
			// bttnPost
			// 
			ScreenStyle.Button(bttnPost, "bttnPost", "&Post", new Point(475, 390));
			bttnPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnPost.TabIndex = 2;
			bttnPost.Click += bttnPost_Click;
			// 
			// CtrlForumNewThread
			// 
			BackColor = Color.White;
			Controls.Add(lblTitle);
			Controls.Add(lblSubject);
			Controls.Add(txtSubject);
			Controls.Add(ctrlMessage);
			Controls.Add(bttnPost);
			Name = "CtrlForumNewThread";
			Size = new Size(565, 425);
			ResumeLayout(false);
		}
	}
}
