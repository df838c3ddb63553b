using System;
using System.Data;
using System.Data.SqlClient;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Cached, read-only copy of a forum message header (no body text). Identity is
	/// ForumMessageId alone, so MergeLists matches an updated row to its cached copy.
	/// </summary>
	[Serializable]
    public class ForumMessageCacheObject : Csla.ReadOnlyBase<ForumMessageCacheObject>, Renrenex.Rapid.Base.IDisplayObject {
    #region "Fields"
        protected int _ForumMessageId;
        protected int _ForumId;
        protected int? _ParentMessageId;
        protected int _Type;
        protected string _Subject = string.Empty;
        protected int _LastModUserId;
        protected Csla.SmartDate _LastModDttm;
        protected Csla.SmartDate _CreatedDttm;
    #endregion

        #region "Properties"
        public int ForumMessageId {
            get { return _ForumMessageId; }
            set { _ForumMessageId = value; }
        }
        public int ForumId {
            get { return _ForumId; }
            set { _ForumId = value; }
        }
        public int? ParentMessageId {
            get { return _ParentMessageId; }
            set { _ParentMessageId = value; }
        }
        public int Type {
            get { return _Type; }
            set { _Type = value; }
        }
        public string Subject {
            get { return _Subject; }
            set { _Subject = value; }
        }
        public int LastModUserId {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }
        public Csla.SmartDate LastModDttm {
            get { return _LastModDttm; }
            set { _LastModDttm = value; }
        }
        public Csla.SmartDate CreatedDttm {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        #endregion


        protected override object GetIdValue()
        {
            return _ForumMessageId;
        }
        public override int GetHashCode() {
            return _ForumMessageId;
        }

        public override bool Equals(object obj) {
            ForumMessageCacheObject p = obj as ForumMessageCacheObject;
            if (p == null) {
                return false;
            }
            return _ForumMessageId == p._ForumMessageId;
        }
        public bool Equals(ForumMessageCacheObject p)
        {
            if (p == null)
            {
                return false;
            }
            return _ForumMessageId == p._ForumMessageId;
        }

        #region "Factory Methods"
	    public ForumMessageCacheObject()
        {
		}

        public static ForumMessageCacheObject GetForumMessageCacheObject(ForumMessage o) {
            return new ForumMessageCacheObject {
                _ForumMessageId = o.ForumMessageId, _ForumId = o.ForumId, _ParentMessageId = o.ParentMessageId,
                _Type = o.Type, _Subject = o.Subject, _LastModUserId = o.LastModUserId,
                _LastModDttm = o.LastModDttm, _CreatedDttm = o.CreatedDttm
            };
        }
	    internal ForumMessageCacheObject(Base.NullableDataReader dr)
        {
			_ForumMessageId = dr.GetInt32("ForumMessageId");
			_ForumId = dr.GetInt32("ForumId");
			_ParentMessageId = dr.GetNullableInt32("ParentMessageId");
			_Type = dr.GetInt32("Type");
			_Subject = dr.GetString("Subject");
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = dr.GetSmartDate("LastModDttm");
			_CreatedDttm = dr.GetSmartDate("CreatedDttm");
		}
		#endregion

        string Renrenex.Rapid.Base.IDisplayObject.Name
        {
            get { return Subject; }
        }
        public override string ToString() {
            return Subject;
        }

        int Renrenex.Rapid.Base.IDisplayObject.IdObject
        {
            get { return ForumMessageId;}
        }
    }
}
