/*
 * Runs a help-forum browser: a sidebar holds forum section links, five latest-post links and a
 * search box, and the right-hand panel shows one view control at a time. Each navigation call
 * (ViewForum, NewPost, ViewThread, SearchAllForums) first gives helpNavigation the current view's
 * HelpRecord, then passes a new HelpRecord to View, which replaces the panel's content. Back and
 * Forward get a stored record from helpNavigation and replay it through View. The latest-post
 * links are refreshed on load, after a search of all forums, and on each cache update event, with
 * InitHelpLatestPosts moving the work onto the UI thread when needed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	public partial class FmForum : Form
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public FmForum()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Cursor.Current = Cursors.WaitCursor;
			SuspendLayout();

			InitForumList();
			RefreshLatestPosts();
			// On first load Panel2 is still empty, so GetCurrentHelpRecord returns null and
			// DoNavigate receives null for this opening step.
			ViewForum(1);

			// The singleton manager holds this handler until DisposeCleanup removes it, which
			// Dispose calls before releasing components.
			ForumMessageCacheListManager.Instance.CacheUpdatedEvent += Instance_CacheUpdatedEvent;

			ResumeLayout();
			Cursor.Current = Cursors.Default;
		}

        private void DisposeCleanup()
        {
            ForumMessageCacheListManager.Instance.CacheUpdatedEvent -= Instance_CacheUpdatedEvent;
        }

        private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            RefreshLatestPosts();
        }

		# region Navigation

		HelpNavigation helpNavigation = new HelpNavigation();

		/// <summary>
		/// Only Controls[0] is inspected; this works because View clears Panel2 before adding its
		/// single view. An empty panel or an unknown control type yields null.
		/// </summary>
		private HelpRecord GetCurrentHelpRecord()
		{
			if (ctrlMainSplitPanel != null && ctrlMainSplitPanel.Panel2 != null && ctrlMainSplitPanel.Panel2.Controls.Count > 0)
			{
				if (ctrlMainSplitPanel.Panel2.Controls[0] is CtrlForumViewThread)
				{
					return (ctrlMainSplitPanel.Panel2.Controls[0] as CtrlForumViewThread).GetCurrentHelpRecord();
				}
				if (ctrlMainSplitPanel.Panel2.Controls[0] is CtrlForumNewThread)
				{
					return (ctrlMainSplitPanel.Panel2.Controls[0] as CtrlForumNewThread).GetCurrentHelpRecord();
				}
				if (ctrlMainSplitPanel.Panel2.Controls[0] is CtrlForumListing)
				{
                    return (ctrlMainSplitPanel.Panel2.Controls[0] as CtrlForumListing).GetCurrentHelpRecord();
				}

				return null;
			}
			else
			{
				return null;
			}
		}

		public void ViewForum(int forumId)
		{
			helpNavigation.DoNavigate(GetCurrentHelpRecord());
			View(new HelpRecord(HelpRecord.RecordType.ViewForum, forumId));
		}

		public void NewPost()
		{
			NewPost(1);
		}

		/// <summary>
		/// Zero or negative ids fall back to forum 1, so NewPost(0) opens the new-post view for
		/// forum 1.
		/// </summary>
		public void NewPost(int forumId)
		{
            if(forumId <= 0)
            {
                forumId = 1; //default forum id
            }

			helpNavigation.DoNavigate(GetCurrentHelpRecord());
			View(new HelpRecord(HelpRecord.RecordType.NewPost, forumId));
		}

		public void ViewThread(int threadMessageId)
		{
			helpNavigation.DoNavigate(GetCurrentHelpRecord());
			View(new HelpRecord(threadMessageId, 0));
		}

		/// <summary>
		/// Each case builds a fresh control, clears Panel2 and adds it; a null record does nothing,
		/// and exceptions go to the standard handler.
		/// </summary>
		private void View(HelpRecord helpRecord)
		{
			if (helpRecord == null)
			{
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				SuspendLayout();

				switch (helpRecord.Type)
				{
					case HelpRecord.RecordType.ViewThread:

						CtrlForumViewThread ctrlForumViewThread = new CtrlForumViewThread();
						ctrlForumViewThread.Dock = DockStyle.Fill;
						ctrlForumViewThread.SetThreadId(helpRecord.ThreadMessageId);
						ctrlMainSplitPanel.Panel2.Controls.Clear();
						ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumViewThread);
						// Restores the scroll position carried in the record, such as one taken
						// from the thread view by GetCurrentHelpRecord before leaving it.
						ctrlForumViewThread.DoScroll(helpRecord.ScrollValue);
						break;

					case HelpRecord.RecordType.NewPost:

						CtrlForumNewThread ctrlForumNewThread = new CtrlForumNewThread();
						ctrlForumNewThread.Dock = DockStyle.Fill;
						ctrlForumNewThread.SetForum(helpRecord.ForumId);
						ctrlMainSplitPanel.Panel2.Controls.Clear();
						ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumNewThread);
						break;

					case HelpRecord.RecordType.SearchAllForum:

                        CtrlForumListing ctrlForumListingSearchAll = new CtrlForumListing();
                        ctrlForumListingSearchAll.Dock = DockStyle.Fill;
                        ctrlMainSplitPanel.Panel2.Controls.Clear();
                        ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumListingSearchAll);

						// The listing is already in the panel before this fetch, so if the search
						// throws, the catch leaves an empty listing on screen.
						ForumMessageList searchedList = ForumMessageList.GetForumMessageList(helpRecord.SearchString);
						ctrlForumListingSearchAll.InitSearchAllForumResults(searchedList, helpRecord.SearchString);

						// Usage is queued only for searches across all forums, not for searches
						// within one forum.
						UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Search);

						RefreshLatestPosts();
						break;

					case HelpRecord.RecordType.SearchWithinForum:

                        CtrlForumListing ctrlForumListingSearchWithin = new CtrlForumListing();
                        ctrlForumListingSearchWithin.Dock = DockStyle.Fill;
                        ctrlMainSplitPanel.Panel2.Controls.Clear();
                        ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumListingSearchWithin);

						ctrlForumListingSearchWithin.DoSearch(helpRecord.ForumId, helpRecord.SearchString);
						break;

					case HelpRecord.RecordType.ViewForum:
					
						CtrlForumListing ctrlForumListingViewForum = new CtrlForumListing();
                        ctrlForumListingViewForum.Dock = DockStyle.Fill;
						ctrlMainSplitPanel.Panel2.Controls.Clear();
						ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumListingViewForum);

                        ctrlForumListingViewForum.InitForum(helpRecord.ForumId);
						break;

					// Any other record type falls back to the listing for forum 1.
					default:

                        CtrlForumListing ctrlForumListingDefault = new CtrlForumListing();
                        ctrlForumListingDefault.Dock = DockStyle.Fill;
                        ctrlMainSplitPanel.Panel2.Controls.Clear();
                        ctrlMainSplitPanel.Panel2.Controls.Add(ctrlForumListingDefault);

						ctrlForumListingDefault.InitForum(1);
						break;
				}
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			finally
			{
				// This part runs even if a step above throws, so ResumeLayout, the cursor
				// reset and the Back/Forward button refresh always run for that view.
				RefreshBackForwardButtons();
				ResumeLayout();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs from View's finally block, so the buttons match helpNavigation even after a failed
		/// view.
		/// </summary>
		private void RefreshBackForwardButtons()
		{
			ctrlBack.Enabled = helpNavigation.EnableBack;
			ctrlForward.Enabled = helpNavigation.EnableForward;
		}

		# endregion

		# region Sidebar

		/// <summary>
		/// A failed fetch is logged and null is passed on; InitHelpLatestPosts then uses an empty
		/// list, hiding all five links.
		/// </summary>
		public void RefreshLatestPosts()
		{
			ForumMessageList list = null;
			try
			{
				list = ForumMessageList.GetForumMessageListLatestPosts();
			}
			catch (Exception ex)
			{
				log.Error("Could not get the latest posts in the Help Center.", ex);
			}

			InitHelpLatestPosts(list);
		}

		public void SearchAllForums(string searchString)
		{
			helpNavigation.DoNavigate(GetCurrentHelpRecord());
			View(new HelpRecord(searchString));
		}

		private delegate void InitHelpLatestPosts_Callback(ForumMessageList latestPostsList);

		public void InitHelpLatestPosts(ForumMessageList latestPostsList)
		{
			// Returns quietly once the form is closed or before its handle exists, because
			// BeginInvoke below needs a live handle.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;

			// If a different thread is doing the initialization then callback and return
			if (ctrlLinkPost1.InvokeRequired || ctrlLinkPost2.InvokeRequired || ctrlLinkPost3.InvokeRequired || ctrlLinkPost4.InvokeRequired || ctrlLinkPost5.InvokeRequired)
			{
				InitHelpLatestPosts_Callback callback = InitHelpLatestPosts;
				// Queues this same method on the UI thread with the same list and returns without
				// waiting for it.
				this.BeginInvoke(callback, new object[] { latestPostsList });
				return;
			}

			if (latestPostsList == null)
				latestPostsList = ForumMessageList.GetForumMessageListEmpty();

			CtrlLinkLabel[] linkPosts = { ctrlLinkPost1, ctrlLinkPost2, ctrlLinkPost3, ctrlLinkPost4, ctrlLinkPost5 };

			// For example, with three posts, links 1 to 3 show subjects and keep the message id in
			// Tag, while links 4 and 5 are hidden; the LinkClicked handlers cast that Tag to int
			// for ViewThread.
			for (int i = 0; i < linkPosts.Length; i++)
			{
				if (i < latestPostsList.Count)
				{
					linkPosts[i].Text = latestPostsList[i].Subject;
					linkPosts[i].Tag = latestPostsList[i].ForumMessageId;
					linkPosts[i].Visible = true;
				}
				else
				{
					linkPosts[i].Visible = false;
				}
			}
		}

		private void InitForumList()
		{
			DisplayNameValueList allForums = NameValueListFactory.Forum();

			// At most seven forums are shown; list entries past the seventh get no link. Each
			// link's Tag takes the entry's Key, which the click handlers cast to int.
			LinkLabel[] linkForums = { ctrlLinkForum1, ctrlLinkForum2, ctrlLinkForum3, ctrlLinkForum4, ctrlLinkForum5, ctrlLinkForum6, ctrlLinkForum7 };

			for (int i = 0; i < linkForums.Length; i++)
			{
				if (i < allForums.Count)
				{
					linkForums[i].Text = allForums[i].Value;
					linkForums[i].Tag = allForums[i].Key;
					linkForums[i].Visible = true;
				}
				else
				{
					linkForums[i].Visible = false;
				}
			}
		}

		# endregion

		# region Event Handlers

		/// <summary>
		/// The matching picture box is also wired to this handler, so the icon and the text open
		/// the same forum; the cast relies on InitForumList having set Tag.
		/// </summary>
		private void ctrlLinkForum1_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum1.Tag);
		}

		private void ctrlLinkForum2_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum2.Tag);
		}

		private void ctrlLinkForum3_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum3.Tag);
		}

		private void ctrlLinkForum4_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum4.Tag);
		}

		private void ctrlLinkForum5_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum5.Tag);
		}

		private void ctrlLinkForum6_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum6.Tag);
		}

		private void ctrlLinkForum7_Click(object sender, EventArgs e)
		{
			ViewForum((int)ctrlLinkForum7.Tag);
		}

		private void bttnNewPost_Click(object sender, EventArgs e)
		{
			NewPost();
		}

		/// <summary>
		/// Also wired to the text box's EnterPressed event, so Enter there searches with the box's
		/// text.
		/// </summary>
		private void bttnSearch_Click(object sender, EventArgs e)
		{
			SearchAllForums(ctrlSearchTextbox.Text);
		}

		private void ctrlLinkPost1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewThread((int) ctrlLinkPost1.Tag);
		}

		private void ctrlLinkPost2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewThread((int)ctrlLinkPost2.Tag);
		}

		private void ctrlLinkPost3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewThread((int)ctrlLinkPost3.Tag);
		}

		private void ctrlLinkPost4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewThread((int)ctrlLinkPost4.Tag);
		}

		private void ctrlLinkPost5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewThread((int)ctrlLinkPost5.Tag);
		}

		private void ctrlSearchTextbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				SearchAllForums(ctrlSearchTextbox.Text);
			}
		}

		private void ctrlBack_Click(object sender, EventArgs e)
		{
			// Replaying a stored record goes straight to View without DoNavigate, so moving back
			// adds no new history entry; the current record is handed over so it can be returned
			// to later.
			if (!helpNavigation.EnableBack)
				return;

			HelpRecord record = helpNavigation.DoBack(GetCurrentHelpRecord());
			if(record == null)
				return;

			View(record);
		}

		private void ctrlForward_Click(object sender, EventArgs e)
		{
			if (!helpNavigation.EnableForward)
				return;

			// Mirrors Back: a null record from helpNavigation leaves the current view unchanged.
			HelpRecord record = helpNavigation.DoForward(GetCurrentHelpRecord());
			if (record == null)
				return;

			View(record);
		}

		# endregion

	}
}
