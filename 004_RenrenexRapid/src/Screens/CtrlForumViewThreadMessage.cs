using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One message of a forum thread: who wrote it and when, and the message itself. The thread
	/// stacks one of these per message in its scrolling panel; the thread reads the tag of a
	/// message's edit button when the button is clicked.
	/// </summary>
	public class CtrlForumViewThreadMessage : UserControl
	{
		/// <summary>
		/// Tag of a message's edit button: which message it edits, and whether it now saves.
		/// </summary>
		public class BttnEditPostData
		{
			public int msgId;
			public bool isUsingSave;

			public BttnEditPostData(int msgId, bool isUsingSave)
			{
				this.msgId = msgId;
				this.isUsingSave = isUsingSave;
			}
		}

		private static readonly Color OddColor = Color.FromArgb(245, 245, 245);

		private ForumMessageListObject _ListObject;
		private Control _ParentScrollPanel;

		public Label ctrlDateTimeLabel;
		public Label ctrlTxtAuthor;
		public Label ctrlTxtDate;
		public CtrlRichTextbox ctrlRTB;
		public CtrlStyledButton bttnEditPost;

		public CtrlForumViewThreadMessage()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		public ForumMessageListObject ListObject
		{
			get { return _ListObject; }
			set
			{
				_ListObject = value;
				bttnEditPost.Tag = new BttnEditPostData(value.ForumMessageId, false);
			}
		}

		/// <summary>
		/// The panel the thread's messages scroll in; the message fits its width to it.
		/// </summary>
		public Control ParentScrollPanel
		{
			get { return _ParentScrollPanel; }
			set { _ParentScrollPanel = value; }
		}

		/// <summary>
		/// Every other message is shaded so the messages are told apart.
		/// </summary>
		public void SetIsOdd(bool isOdd)
		{
			BackColor = isOdd ? OddColor : Color.White;
		}

		/// <summary>
		/// Makes the message as tall as its text, so the whole message shows without its own
		/// scroll bar; the edit button sits under the text.
		/// </summary>
		public void SetHeight()
		{
			RichTextBox textbox = ctrlRTB.Textbox;
			int lastChar = Math.Max(0, textbox.TextLength - 1);
			int textHeight = textbox.GetPositionFromCharIndex(lastChar).Y + textbox.Font.Height * 2;
			ctrlRTB.Height = Math.Max(40, textHeight);
			bttnEditPost.Top = ctrlRTB.Bottom + 4;
			Height = bttnEditPost.Bottom + 6;
		}

		/// <summary>
		/// Edit opens the message for typing and turns the button into Save; Save keeps the text
		/// on the message and turns it back. This runs before the thread's own handler, which
		/// reads the new state from the tag and saves the thread.
		/// </summary>
		private void bttnEditPost_Click(object sender, EventArgs e)
		{
			BttnEditPostData data = (BttnEditPostData)bttnEditPost.Tag;
			if (data.isUsingSave)
			{
				_ListObject.Message = ctrlRTB.RTF;
			}
			data.isUsingSave = !data.isUsingSave;
			ctrlRTB.ReadOnly = !data.isUsingSave;
			bttnEditPost.Text = LanguageHelper.GetResource(data.isUsingSave ? "&Save" : "&Edit");
		}

		private void InitializeComponent()
		{
			ctrlDateTimeLabel = new Label();
			ctrlTxtAuthor = new Label();
			ctrlTxtDate = new Label();
			ctrlRTB = new CtrlRichTextbox();
			bttnEditPost = new CtrlStyledButton();
			SuspendLayout();
			// 
			// ctrlTxtAuthor
			// 
			ScreenStyle.Label(ctrlTxtAuthor, "ctrlTxtAuthor", string.Empty, new Point(10, 8), new Size(200, 15));
			ctrlTxtAuthor.Font = new Font("Arial", 9f, FontStyle.Bold);
			// 
			// ctrlDateTimeLabel
			// 
			ScreenStyle.Label(ctrlDateTimeLabel, "ctrlDateTimeLabel", "Posted on", new Point(220, 8), new Size(70, 15));
			// 
			// ctrlTxtDate
			// 
			ScreenStyle.Label(ctrlTxtDate, "ctrlTxtDate", string.Empty, new Point(290, 8), new Size(260, 15));
			// 
			// ctrlRTB
			// 
			ctrlRTB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ctrlRTB.Location = new Point(10, 28);
			ctrlRTB.Name = "ctrlRTB";
			ctrlRTB.ShowToolbar = false;
			ctrlRTB.Size = new Size(540, 60);
			ctrlRTB.Textbox.ReadOnly = true;
			ctrlRTB.Textbox.BorderStyle = BorderStyle.None;
			ctrlRTB.Textbox.ScrollBars = RichTextBoxScrollBars.None;
			// 
			// bttnEditPost
			// 
			ScreenStyle.Button(bttnEditPost, "bttnEditPost", "&Edit", new Point(475, 92));
			bttnEditPost.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bttnEditPost.Click += new EventHandler(bttnEditPost_Click);
			// 
			// CtrlForumViewThreadMessage
			// 
			BackColor = Color.White;
			Controls.Add(ctrlTxtAuthor);
			Controls.Add(ctrlDateTimeLabel);
			Controls.Add(ctrlTxtDate);
			Controls.Add(ctrlRTB);
			Controls.Add(bttnEditPost);
			Name = "CtrlForumViewThreadMessage";
			Size = new Size(560, 100);
			ResumeLayout(false);
		}
	}
}
