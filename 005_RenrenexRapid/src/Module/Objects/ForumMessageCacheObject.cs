/*
 * Keeps a read-only copy of a forum message's id and subject, built either from a live
 * ForumMessage or from a data reader row. Equals, GetHashCode and the CSLA id all use the id
 * alone, and the subject serves as both the display name and ToString.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Cached, read-only copy of a forum message's id and subject. Identity is
	/// ForumMessageId alone, so MergeLists matches an updated row to its cached copy.
	/// </summary>
	[Serializable]
    public class ForumMessageCacheObject : Csla.ReadOnlyBase<ForumMessageCacheObject>, Renrenex.Rapid.Base.IDisplayObject {
    #region "Fields"
        protected int _ForumMessageId;
        protected string _Subject = string.Empty;
    #endregion

        #region "Properties"
        public int ForumMessageId {
            get { return _ForumMessageId; }
            set { _ForumMessageId = value; }
        }
        public string Subject {
            get { return _Subject; }
            set { _Subject = value; }
        }
        #endregion


        protected override object GetIdValue()
        {
            return _ForumMessageId;
        }
        /// <summary>
        /// The id itself is the hash, matching Equals, so message 42 hashes to 42 whatever its
        /// subject.
        /// </summary>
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

        #region "Factory Methods"
	    public ForumMessageCacheObject()
        {
		}

        /// <summary>
        /// Only the two fields are copied, so later edits to the ForumMessage do not reach this
        /// object.
        /// </summary>
        public static ForumMessageCacheObject GetForumMessageCacheObject(ForumMessage o) {
            return new ForumMessageCacheObject { _ForumMessageId = o.ForumMessageId, _Subject = o.Subject };
        }
	    /// <summary>
	    /// The reader must already sit on a row that has ForumMessageId and Subject columns.
	    /// </summary>
	    internal ForumMessageCacheObject(Base.NullableDataReader dr)
        {
			_ForumMessageId = dr.GetInt32("ForumMessageId");
			_Subject = dr.GetString("Subject");
		}
		#endregion

        string Renrenex.Rapid.Base.IDisplayObject.Name
        {
            get { return Subject; }
        }
        /// <summary>
        /// List controls that call ToString show the subject, not the id.
        /// </summary>
        public override string ToString() {
            return Subject;
        }

        int Renrenex.Rapid.Base.IDisplayObject.IdObject
        {
            get { return ForumMessageId;}
        }
    }
}
