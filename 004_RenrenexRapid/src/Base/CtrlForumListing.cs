/*
 * Lists forum messages for one forum or for a search, sorted by subject, and hands thread viewing
 * and new posts to the parent form. The fields forumId and searchString describe what is shown.
 * They are reset before each load by InitForum, InitSearchAllForumResults and DoSearch, and
 * GetCurrentHelpRecord reads them back. Every load ends in InitListing, which rebinds the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Csla.Data;
using log4net;
using Skybound.VisualTips;
using Renrenex.Rapid.Base.Properties;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	using Resources = Renrenex.Rapid.Base.Properties.Resources;
	public partial class CtrlForumListing : BaseUserControl
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private int forumId;
		private string searchString;

		public CtrlForumListing()
		{
			InitializeComponent();
			// InitializeComponent binds these sources to bare types, so the actual lookup lists
			// must be assigned after it, or the combo columns would have no values to show.
			displayNameValueListBindingSource.DataSource = NameValueListFactory.Forum();
			userNameValueListBindingSource.DataSource = NameValueListFactory.User();
			enumForumMessageTypeBindingSource.DataSource = EnumForumMessageType.GetEnumForumMessageType();

			ResetPrivateVariables();
		}

		/// <summary>
		/// Maps the four combinations of state: forum 3 with search "tax" gives a forum-scoped
		/// search record, search only gives a global search, forum only gives a view-forum record,
		/// and neither gives null.
		/// </summary>
		public HelpRecord GetCurrentHelpRecord()
		{
			if (searchString != null && forumId > 0)
			{
				return new HelpRecord(forumId, searchString);
			}
			else if (searchString != null && forumId <= 0)
			{
				return new HelpRecord(searchString);
			}
			else if (searchString == null && forumId > 0)
			{
				return new HelpRecord(HelpRecord.RecordType.ViewForum, forumId);
			}
			else
			{
				return null;
			}
		}
		
		private void ResetPrivateVariables()
		{
			forumId = 0;
			searchString = null;
		}

		public void InitSearchAllForumResults(ForumMessageList list, string searchString)
		{
			// Resetting leaves forumId at 0, so a follow-up DoSearch(string) searches every forum;
			// the Section column is shown because results can span forums.
			ResetPrivateVariables();

			this.searchString = searchString;

			pictureBox6.Image = Resources.Icon_Help_32;
			ctrlLinkForumTitle.Text = "Search Results";
			ctrlSearchTextbox.Text = searchString;
			ctrlThreadsTable.Columns["Forum"].Visible = true;

			InitListing(list);
		}

		public void InitForum(int forumId)
		{
			ResetPrivateVariables();

			this.forumId = forumId;
			// Failures are only logged, and forumId stays set even when the list fails to load.
			try
			{
				SetForumName(forumId);
				ctrlThreadsTable.Columns["Forum"].Visible = false;

				ForumMessageList list = ForumMessageList.GetForumMessageListForForum(forumId);

				InitListing(list);
			}
			catch (Exception ex)
			{
				log.Error("Error initializing Help Center", ex);
			}
		}

		private void SetForumName(int forumId)
		{
			// Get the title of the forum
			DisplayNameValueList forumList = NameValueListFactory.Forum();
			string forumTitle = "";
			for (int i = 0; i < forumList.Count; i++)
			{
				if (forumList[i].Key == forumId)
				{
					forumTitle = forumList[i].Value.ToString();
					break;
				}
			}

			ctrlLinkForumTitle.Text = forumTitle;

			// Pick the icon for the forum, with a default
			if (forumId == 1)
			{
				pictureBox6.Image = Resources.Icon_inFlowLogo_32;
			}
			else if (forumId == 2)
			{
				pictureBox6.Image = Resources.Icon_Sales_32;
			}
			else if (forumId == 3)
			{
				pictureBox6.Image = Resources.Icon_Purchase_32;
			}
			else if (forumId == 4)
			{
				pictureBox6.Image = Resources.Icon_Inventory_32;
			}
			else if (forumId == 5)
			{
				pictureBox6.Image = Resources.Icon_Report_32;
			}
			else
			{
				pictureBox6.Image = Resources.Icon_Help_32;
			}
		}

		private void button6_Click(object sender, EventArgs e)
		{			
			(ParentForm as FmForum).NewPost(forumId);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			DoSearch(ctrlSearchTextbox.Text);
		}

		public void DoSearch(string searchString)
		{
			try
			{
				DoSearch(null, searchString);
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		public void DoSearch(int? forumId, string searchString)
		{
			// A null forumId keeps the current one. For example, with forumId 2, DoSearch(null,
			// "tax") searches forum 2, while forumId 0 searches all forums.
			if (forumId != null)
			{
				this.forumId = forumId.Value;
			}

			ForumMessageList messageList;

			if (this.forumId <= 0)
			{
				ResetPrivateVariables();
				messageList = ForumMessageList.GetForumMessageList(searchString);
			}
			else
			{
				// ResetPrivateVariables clears forumId too, so it is saved and restored to keep
				// the search scoped. Exceptions propagate from this overload, unlike
				// DoSearch(string).
				int currentForumId = this.forumId;
				ResetPrivateVariables();
				this.forumId = currentForumId;
				messageList = ForumMessageList.GetForumMessageList(this.forumId, searchString);
			}

			this.searchString = searchString;

			InitListing(messageList);
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Search);
		}

		/// <summary>
		/// Wired to CellDoubleClick. It reads the selected row rather than e.RowIndex; MultiSelect
		/// is off, so at most one row is selected.
		/// </summary>
		private void ctrlThreadsTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (ctrlThreadsTable.SelectedRows.Count > 0)
			{
				ForumMessageListObject currentObj = (ForumMessageListObject)ctrlThreadsTable.SelectedRows[0].DataBoundItem;
				(ParentForm as FmForum).ViewThread(currentObj.ForumMessageId);
			}
		}

		private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Column 0 is the hidden TypeImage column. Message types other than the three below
			// leave e.Value unchanged.
			if (e.ColumnIndex == 0)
			{
				DataGridView currentDgv = sender as DataGridView;

				ForumMessageListObject currentObj = currentDgv.Rows[e.RowIndex].DataBoundItem as ForumMessageListObject;
				if (currentObj == null) { return; }

				switch (currentObj.Type)
				{
					case (int)EnumForumMessageType.MessageTypes.Question:
						{
							e.Value = Resources.Icon_Help_16;
							break;
						}
					case (int)EnumForumMessageType.MessageTypes.Tip:
						{
							e.Value = Resources.Icon_Info_16;
							break;
						}
					case (int)EnumForumMessageType.MessageTypes.Answered:
						{
							e.Value = Resources.Icon_Info_16;
							break;
						}
				}
			}
		}

		private void InitListing(ForumMessageList list)
		{
			// Wraps the list in a sorted view by subject, then clears the binding source before
			// assigning, so the grid drops the previous list first.
			InPlaceSortedBindingList<ForumMessageListObject> sortedList = new InPlaceSortedBindingList<ForumMessageListObject>(list);
			sortedList.ApplySort("Subject", ListSortDirection.Ascending);
			forumMessageListObjectBindingSource.DataSource = null;
			forumMessageListObjectBindingSource.DataSource = sortedList;
		}

		private void ctrlSearchTextbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter runs the search with the text currently in the box.
			if (e.KeyChar == (char)Keys.Enter)
			{
				DoSearch(ctrlSearchTextbox.Text);
			}
		}
	}
}
