using System;
using System.Data;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class ForumMessageList : BusinessListBase<ForumMessageList, ForumMessageListObject> {

    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ForumMessageListObject));

    /// <summary>
    /// Eight bytes matches the size of a SQL timestamp; until a thread fetch fills it, it stays all
    /// zero.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    /// <summary>
    /// Return the latest timestamp from the message list fetch, for use when saving
    /// If no message list fetch is done, the timestamp returned will cause
    /// messages to be inserted regardless of the database's timestamp value.
    /// </summary>
    public virtual byte[] Timestamp {
      get { return _Timestamp; }
    }

    #region Factory Methods

    public static bool CanAddObject() {
      return true;
    }

    public static bool CanGetObject() {
      return true;
    }

    public static bool CanEditObject() {
      return true;
    }

    public static bool CanDeleteObject() {
      return true;
    }

    public static ForumMessageList GetForumMessageListEmpty() {
      return new ForumMessageList();
    }

    public static ForumMessageList GetForumMessageListWithOneNewMessage() {
      var result = new ForumMessageList();
      result.AddNew();
      return result;
    }

    public static ForumMessageList GetForumMessageListForForum(int forumId) {
      // The meaning of the id depends on the fetch type given with it.
      return DataPortal.Fetch<ForumMessageList>(new Criteria(forumId, FetchTypes.FetchForum));
    }

    public static ForumMessageList GetForumMessageListForThread(int threadMessageId) {
      return DataPortal.Fetch<ForumMessageList>(new Criteria(threadMessageId, FetchTypes.FetchThread));
    }

    public static ForumMessageList GetForumMessageList(string searchText) {
      return DataPortal.Fetch<ForumMessageList>(new Criteria(searchText));
    }

    public static ForumMessageList GetForumMessageList(int forumId, string searchText) {
      return DataPortal.Fetch<ForumMessageList>(new Criteria(forumId, searchText));
    }

    public static ForumMessageList GetForumMessageListLatestPosts() {
      return DataPortal.Fetch<ForumMessageList>(new Criteria());
    }

    /// <summary>
    /// Private so outside callers go through the variant that never throws.
    /// </summary>
    private static ForumMessageList GetForumMessageListLatestPosts(int forumId) {
      return DataPortal.Fetch<ForumMessageList>(new Criteria(forumId, FetchTypes.LatestPosts));
    }
    /// <summary>
    /// Used for loading the latest Help Center forum posts, viewable when forum is empty.
    /// </summary>
    public static ForumMessageList GetForumMessageListLatestPostsOrEmpty(int forumId) {
      ForumMessageList result = null;
      // Any failure is logged and swallowed, so this always returns a list, empty at worst.
      try {
        result = GetForumMessageListLatestPosts(forumId);
      } catch (Exception x) {
        log.Error("Error loading latest Help Center posts", x);
      }
      if (result == null) {
        result = GetForumMessageListEmpty();
      }
      return result;
    }
    #endregion // Factory Methods

    #region Synchronous Save
    /// <summary>
    /// Reads each message's EmailTechSupport value, then saves the list.
    /// </summary>
    public override ForumMessageList Save() {
      // Why this is here:	I want to get this list's timestamp later,
      // so load the list so we have the new TS
      foreach (ForumMessageListObject obj in this) {
        // Reading each message's EmailTechSupport before saving is needed so the list's timestamp
        // can be read afterwards.
        bool email = obj.EmailTechSupport;
      }

      return base.Save();
    }
    #endregion

    #region Data Access

    #region Criteria
    /// <summary>
    /// Standard class for passing criteria in various kinds of fetches.
    /// </summary>
    /// <remarks>The one parameter of constructor is thisId
    /// whose kind may depend on the fetch type we use.</remarks>
    [Serializable]
    protected class Criteria {
      private FetchTypes _fetchType;
      public FetchTypes FetchType { get { return _fetchType; } }

      private int myVar;
      public int MyProperty {
        get { return myVar; }
        set { myVar = value; }
      }

      private int? _forumId;
      ///<summary>Id of the forum to fetch with fetch type FetchForum and LatestPosts, OR to limit searches to with search types</summary>
      public int? ForumId { get { return _forumId; } set { _forumId = value; } }

      private int? _threadMessageId;
      ///<summary>For FetchThread type, set this to the root thread message Id, such that all replies to this post are fetched</summary>
      public int? ThreadMessageId { get { return _threadMessageId; } set { _threadMessageId = value; } }

      private string _searchText;
      ///<summary>For a Search* fetch type, set this with the text</summary>
      public string SearchText { get { return _searchText; } set { _searchText = value; } }

      public Criteria() {
        _fetchType = FetchTypes.LatestPosts;
      }

      /// <summary>
      /// FetchForum and LatestPosts use the id as a forum id, FetchThread as the root message id;
      /// any other type is rejected.
      /// </summary>
      public Criteria(int id, FetchTypes type) {
        switch (type) {
          case FetchTypes.FetchForum: 
            ForumId = id;
            break;
          case FetchTypes.FetchThread: 
            ThreadMessageId = id;
            break;
          case FetchTypes.LatestPosts: 
            ForumId = id;
            break;
          default:
            ApplicationFlowException.ThrowNewApplicationFlowException("Unrecognized type");
            break;
        }
        // The fetch type is set last, after the id has been placed in the matching property.
        _fetchType = type;
      }

      public Criteria(string searchText) {
        _searchText = searchText;
        _fetchType = FetchTypes.SearchAllForum;
      }

      public Criteria(int forumId, string searchText) {
        ForumId = forumId;
        SearchText = searchText;
        _fetchType = FetchTypes.SearchForum;
      }
    }
    #endregion
    #region Types of Fetches
    protected enum FetchTypes {
      FetchForum,
      FetchThread,
      SearchForum,
      SearchAllForum,
      LatestPosts
    }
    #endregion
    private ForumMessageList() { }

    private void DataPortal_FetchBody(Criteria criteria) {
      // List change events are held back while rows are added and restored after the fetch.
      RaiseListChangedEvents = false;
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection myConnection = cm.Connection;
        using (SqlCommand cmd = myConnection.CreateCommand()) {
          cmd.CommandType = CommandType.StoredProcedure;
          SqlParameter spNewTS = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
          spNewTS.Direction = ParameterDirection.Output;
          switch (criteria.FetchType) {
            case FetchTypes.LatestPosts:
              cmd.CommandText = "_UI_ForumMessage_GetLatestPosts";
              // The number of posts comes from Constants.ForumNumLatestPosts; the forum id is
              // passed only when one is given, so the latest posts may span all forums.
              cmd.Parameters.Add(new SqlParameter("@numLatestPosts", Constants.ForumNumLatestPosts));
              if (criteria.ForumId.HasValue) {
                cmd.Parameters.Add(new SqlParameter("@ForumId", criteria.ForumId));
              }
              break;
            case FetchTypes.FetchForum:
              cmd.CommandText = "_UI_ForumMessage_GetForumThreads";
              cmd.Parameters.Add(new SqlParameter("@ForumId", criteria.ForumId));
              break;
            case FetchTypes.FetchThread:
              cmd.CommandText = "_UI_ForumMessage_GetThread";
              cmd.Parameters.Add(new SqlParameter("@ParentMessageId", criteria.ThreadMessageId));
              // Only the thread fetch asks for a new timestamp; the other fetches leave the stored
              // one unchanged.
              cmd.Parameters.Add(spNewTS);
              break;
            case FetchTypes.SearchForum:
              cmd.CommandText = "_UI_ForumMessage_SearchForum";
              cmd.Parameters.Add(new SqlParameter("@SearchText", criteria.SearchText));
              cmd.Parameters.Add(new SqlParameter("@ForumId", criteria.ForumId));
              break;
            case FetchTypes.SearchAllForum:
              cmd.CommandText = "_UI_ForumMessage_SearchForums";
              cmd.Parameters.Add(new SqlParameter("@SearchText", criteria.SearchText));
              break;
          }
          using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader())) {
            while (dr.Read()) {
              this.Add(ForumMessageListObject.GetForumMessageListObject(dr));
            }
          }
          if (criteria.FetchType == FetchTypes.FetchThread) {
            // Read after the reader is disposed because output parameters are filled only once the
            // result set is fully consumed.
            _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
          }
        }
      }
      RaiseListChangedEvents = true;
    }
    
    /// <summary>
    /// Server errors pass through unchanged, SQL errors are turned into readable messages by the
    /// parser, and anything else is wrapped so the client always gets a ServerReturnedException.
    /// </summary>
    private void DataPortal_Fetch(Criteria criteria) {
      try {
        DataPortal_FetchBody(criteria);
      } catch (Exception x) {
        if (x is ServerReturnedException) {
          throw;
        } else if (x is SqlException) {
          throw DataPortal_GetSqlErrorParser().ParseSqlException((SqlException)x);
        } else {
          throw new ServerReturnedException(x.Message, x);
        }
      }
    }

    /// <summary>
    /// This exists so that derived classes can provide a SqlErrorParser instance
    /// that has custom error messages compared to the base class.
    /// Override this method in the derived class to provide custom SqlErrorParser.
    /// </summary>
    /// <returns>Public instance of SqlErrorParser</returns>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }

    protected override void DataPortal_Update() {
      RaiseListChangedEvents = false;
      // Deletions run first, and the deleted list is cleared so a repeated save does not delete
      // them again.
      foreach (ForumMessageListObject deletedMessage in DeletedList) {
        deletedMessage.DeleteSelf();
      }
      DeletedList.Clear();
      // Each item gets the list passed in, so inserts and updates can use the list's timestamp.
      foreach (ForumMessageListObject item in this) {
        if (item.IsNew) {
          item.Insert(this);
        } else {
          item.Update(this);
        }
      }
      RaiseListChangedEvents = true;
    }
    #endregion
  }
}
