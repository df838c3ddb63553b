using System;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One page of the forum window, kept in the Back/Forward history of HelpNavigation. Which
	/// fields mean anything depends on Type: ForumId for ViewForum, NewPost and
	/// SearchWithinForum; SearchString for SearchAllForum and SearchWithinForum;
	/// ThreadMessageId and ScrollValue for ViewThread.
	/// </summary>
	[Serializable]
	public class HelpRecord
	{
		public enum RecordType
		{
			ViewForum,
			ViewThread,
			NewPost,
			SearchAllForum,
			SearchWithinForum
		}

		private readonly RecordType _Type;
		private readonly int _ForumId;
		private readonly int _ThreadMessageId;
		private readonly int _ScrollValue;
		private readonly string _SearchString;

		/// <summary>
		/// A page that only needs a forum: ViewForum or NewPost.
		/// </summary>
		public HelpRecord(RecordType type, int forumId)
		{
			_Type = type;
			_ForumId = forumId;
		}

		/// <summary>
		/// A thread page, with the vertical scroll position to restore.
		/// </summary>
		public HelpRecord(int threadMessageId, int scrollValue)
		{
			_Type = RecordType.ViewThread;
			_ThreadMessageId = threadMessageId;
			_ScrollValue = scrollValue;
		}

		/// <summary>
		/// A search across all forums.
		/// </summary>
		public HelpRecord(string searchString)
		{
			_Type = RecordType.SearchAllForum;
			_SearchString = searchString;
		}

		/// <summary>
		/// A search within one forum.
		/// </summary>
		public HelpRecord(int forumId, string searchString)
		{
			_Type = RecordType.SearchWithinForum;
			_ForumId = forumId;
			_SearchString = searchString;
		}

		public RecordType Type
		{
			get { return _Type; }
		}

		public int ForumId
		{
			get { return _ForumId; }
		}

		public int ThreadMessageId
		{
			get { return _ThreadMessageId; }
		}

		public int ScrollValue
		{
			get { return _ScrollValue; }
		}

		public string SearchString
		{
			get { return _SearchString; }
		}
	}
}
