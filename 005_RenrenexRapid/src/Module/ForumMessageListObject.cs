/*
 * Represents one forum message row for a list, together with a reply count used only for display.
 * It is a child business object: it is loaded from a data reader, and its parent drives Insert,
 * Update and DeleteSelf rather than saving it directly. Every property read or write first asks
 * CanReadProperty or CanWriteProperty and throws SecurityException if that is refused. Setters
 * mark the object dirty only when the value really changes. The data methods call the
 * UI_ForumMessage_* stored procedures and copy the server-generated id, timestamp and dates back
 * into the fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ForumMessageListObject : RenrenexBusinessBase<ForumMessageListObject>
	{
		#region Business Properties and Methods

		protected int _ForumMessageId;
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _ForumId;
		/// <summary>
		/// A null value means the message has no parent. It is sent to the database as DBNull.
		/// </summary>
		protected int? _ParentMessageId;
		protected int _Type;
		protected string _Subject = string.Empty;
		protected string _Message = string.Empty;
		protected SmartDate _CreatedDttm;

		// These aren't captured in the SP, but rather are just stored here for easier usage to the consuming UI.
		protected int _NumOfPosts;
		/// <summary>
		/// Fetch does not load this field, and Insert and Update do not send it, so it exists only
		/// in memory.
		/// </summary>
		protected bool _EmailTechSupport;

		/// <summary>
		/// Derived from NumOfPosts, so the NumOfPosts read check still applies. For example, 5
		/// posts give 4 follow-ups, and a NumOfPosts of 0 gives -1.
		/// </summary>
		public int NumFollowUps
		{
			get
			{
				return this.NumOfPosts - 1;
			}
		}
		
		/// <summary>
		/// Marked as the key and identity column for data-bound designers. There is no setter; only
		/// Fetch and Insert assign the value.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int ForumMessageId
		{
			get
			{
				// The exception text is the literal string "Resources.PropertyGetNotAllowed"
				// followed by the property name, for example "Resources.PropertyGetNotAllowed
				// (ForumMessageId)". It is not a resource lookup. The other getters follow the
				// same pattern.
				if (!(CanReadProperty("ForumMessageId")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ForumMessageId"));
				return _ForumMessageId;
			}
		}

		public virtual byte[] Timestamp
		{
			get
			{
				if (!(CanReadProperty("Timestamp")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
				return _Timestamp;
			}
		}

		public virtual int LastModUserId
		{
			get
			{
				if (!(CanReadProperty("LastModUserId")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId"));
				return _LastModUserId;
			}
			set
			{
				if (CanWriteProperty("LastModUserId"))
				{
					// Assigning the value the field already holds does nothing, so IsDirty stays
					// unchanged. Only a real change reaches PropertyHasChanged.
					if (!(_LastModUserId == value))
					{
						_LastModUserId = value;
						PropertyHasChanged("LastModUserId");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId"));
			}
		}

		public virtual SmartDate LastModDttm
		{
			get
			{
				if (!(CanReadProperty("LastModDttm")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm"));
				return _LastModDttm;
			}
			set
			{
				if (CanWriteProperty("LastModDttm"))
				{
					if (!(_LastModDttm == value))
					{
						_LastModDttm = value;
						PropertyHasChanged("LastModDttm");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm"));
			}
		}

		public virtual int ForumId
		{
			get
			{
				if (!(CanReadProperty("ForumId")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ForumId"));
				return _ForumId;
			}
			set
			{
				if (CanWriteProperty("ForumId"))
				{
					if (!(_ForumId == value))
					{
						_ForumId = value;
						PropertyHasChanged("ForumId");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ForumId"));
			}
		}

		public virtual string ForumName
		{
			get
			{
				// Reads through the ForumId getter, so a refused ForumId read also blocks this
				// lookup.
				return NameValueListFactory.ForumName(this.ForumId);
			}
		}

		public virtual int? ParentMessageId
		{
			get
			{
				if (!(CanReadProperty("ParentMessageId")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ParentMessageId"));
				return _ParentMessageId;
			}
			set
			{
				if (CanWriteProperty("ParentMessageId"))
				{
					// The default comparer treats two nulls as equal and null as unequal to any
					// number. Setting null twice therefore marks the object dirty only once.
					if (!(System.Collections.Generic.EqualityComparer<int?>.Default.Equals(_ParentMessageId, value)))
					{
						_ParentMessageId = value;
						PropertyHasChanged("ParentMessageId");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ParentMessageId"));
			}
		}

		public virtual int Type
		{
			get
			{
				if (!(CanReadProperty("Type")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Type"));
				return _Type;
			}
			set
			{
				if (CanWriteProperty("Type"))
				{
					if (!(_Type == value))
					{
						_Type = value;
						PropertyHasChanged("Type");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Type"));
			}
		}

		public virtual string Subject
		{
			get
			{
				if (!(CanReadProperty("Subject")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Subject"));
				return _Subject;
			}
			set
			{
				if (CanWriteProperty("Subject"))
				{
					// A null value is turned into an empty string, so _Subject is never null.
					// Setting null while Subject is already empty counts as no change.
					value = value ?? string.Empty;
					if (!(_Subject == value))
					{
						_Subject = value;
						PropertyHasChanged("Subject");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Subject"));
			}
		}

		public virtual string Message
		{
			get
			{
				if (!(CanReadProperty("Message")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Message"));
				return _Message;
			}
			set
			{
				if (CanWriteProperty("Message"))
				{
					// The same null-to-empty rule keeps _Message non-null.
					value = value ?? string.Empty;
					if (!(_Message == value))
					{
						_Message = value;
						PropertyHasChanged("Message");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Message"));
			}
		}

		public virtual SmartDate CreatedDttm
		{
			get
			{
				if (!(CanReadProperty("CreatedDttm")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CreatedDttm"));
				return _CreatedDttm;
			}
			set
			{
				if (CanWriteProperty("CreatedDttm"))
				{
					if (!(_CreatedDttm == value))
					{
						_CreatedDttm = value;
						PropertyHasChanged("CreatedDttm");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CreatedDttm"));
			}
		}

		public virtual int NumOfPosts
		{
			get
			{
				if (!(CanReadProperty("NumOfPosts")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "NumOfPosts"));
				return _NumOfPosts;
			}
			set
			{
				if (CanWriteProperty("NumOfPosts"))
				{
					if (!(_NumOfPosts == value))
					{
						_NumOfPosts = value;
						PropertyHasChanged("NumOfPosts");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "NumOfPosts"));
			}
		}

		public virtual bool EmailTechSupport
		{
			get
			{
				if (!(CanReadProperty("EmailTechSupport")))
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "EmailTechSupport"));
				return _EmailTechSupport;
			}
			set
			{
				if (CanWriteProperty("EmailTechSupport"))
				{
					if (!(_EmailTechSupport == value))
					{
						_EmailTechSupport = value;
						PropertyHasChanged("EmailTechSupport");
					}
				}
				else
					throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "EmailTechSupport"));
			}
		}

		protected override object GetIdValue()
		{
			// The identity CSLA uses for this object. It is 0 until Fetch or Insert assigns a real
			// id.
			return _ForumMessageId;
		}
		
		/// <summary>
		/// Hook for subclasses. DataPortal_Create calls it after the rules have been checked.
		/// </summary>
		protected virtual void DoSetDefaultValues()
		{
		}
		
		protected override void AddBusinessRules()
		{
			// A Subject longer than 200 characters makes the object invalid instead of throwing an
			// exception.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Subject", 200));
		
			// Custom rules from subclasses are added after the built-in length rule.
			DoAddCustomBusinessRules();
		}
		
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		protected override void AddAuthorizationRules()
		{
		}
		
		internal static ForumMessageListObject NewForumMessageListObject()
		{
			return new ForumMessageListObject();
		}
		
		internal static ForumMessageListObject GetForumMessageListObject(NullableDataReader dr)
		{
			return new ForumMessageListObject(dr);
		}
		
		#endregion
		
		#region Business Methods - Constructors, Factory
		
		public ForumMessageListObject()
		{
			// The default ForumId is the key of the first entry in the forum list. This needs at
			// least one entry with a non-null key.
			_ForumId = NameValueListFactory.Forum(false)[0].Key.Value;

			// As a child, the object is saved through its parent and cannot be saved on its own.
			MarkAsChild();
		}
		
		public ForumMessageListObject(NullableDataReader dr)
		{
			// The default assigned here is overwritten by the ForumId column when Fetch runs.
			_ForumId = NameValueListFactory.Forum(false)[0].Key.Value;

			MarkAsChild();
			
			Fetch(dr);
		}
		
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		
		protected override void DataPortal_Create()
		{
			// Rules are checked before DoSetDefaultValues runs. Defaults that are written straight
			// to fields are not validated by this call.
			ValidationRules.CheckRules();
			DoSetDefaultValues();
		}

		#endregion

		#region Data Access

		private void Fetch(NullableDataReader dr)
		{
			// Value properties
			_ForumMessageId = dr.GetInt32("ForumMessageId");
			// Copies at most 8 bytes into the existing _Timestamp array, starting at offset 0.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			// A null column is handled according to the field's current EmptyIsMin setting.
			_LastModDttm = dr.GetSmartDate("LastModDttm", _LastModDttm.EmptyIsMin);
			_ForumId = dr.GetInt32("ForumId");
			_ParentMessageId = dr.GetNullableInt32("ParentMessageId");
			_Type = dr.GetInt32("Type");
			_Subject = dr.GetString("Subject");
			_Message = dr.GetString("Message");
			_CreatedDttm = dr.GetSmartDate("CreatedDttm", _CreatedDttm.EmptyIsMin);
			// NumOfPosts comes from the list query and is never written back to the database.
			_NumOfPosts = dr.GetInt32("NumOfPosts");

			// Marks the object as existing and clean, so the next save goes through Update instead
			// of Insert.
			MarkOld();
		}

		internal void Insert(object parent)
		{
			try 
			{
				// The logged-in user is recorded locally before the call, so the field holds that
				// value even if the insert fails.
				_LastModUserId = CurrentSession.LoggedInUserId;
				DataPortal_InsertBody();
			}
			catch (Exception ex) {
				// Show Server Error Status
				if (ex is ServerReturnedException) 
				{
					throw ex;
				}
				else if (ex is SqlException) 
				{
					// SQL errors are converted by the parser returned from
					// DataPortal_GetSqlErrorParser. Any other exception is wrapped in a
					// ServerReturnedException, so the caller only ever sees those two kinds.
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				}
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected void DataPortal_InsertBody()
		{
			using (var mgr = ConnectionManager.GetManager()) {
				SqlConnection connection = mgr.Connection;
				using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand()) {
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "UI_ForumMessage_Create";
					// The logged-in user is sent directly, not _LastModUserId.
					command.Parameters.AddWithValue("@LastModUserId", CurrentSession.LoggedInUserId);
					command.Parameters.AddWithValue("@ForumId", _ForumId);
					// A null ParentMessageId is sent as DBNull.Value; a top level message
					// has no parent.
					command.Parameters.AddWithValue("@ParentMessageId", (object)_ParentMessageId ?? DBNull.Value);
					command.Parameters.AddWithValue("@Type", _Type);
					command.Parameters.AddWithValue("@Subject", _Subject);
					command.Parameters.AddWithValue("@Message", _Message);
					// The id, timestamp and modification time are produced by the stored procedure
					// and read back after ExecuteNonQuery.
					command.Parameters.Add(new SqlParameter("@newId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
					command.Parameters.Add(new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp)).Direction = System.Data.ParameterDirection.Output;
					command.Parameters.Add(new SqlParameter("@newLastModDttm", System.Data.SqlDbType.DateTime)).Direction = System.Data.ParameterDirection.Output;
					command.ExecuteNonQuery();
					_ForumMessageId = (int)command.Parameters["@newId"].Value;
					_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
					_LastModDttm = new SmartDate((DateTime)command.Parameters["@newLastModDttm"].Value);
					// The new row is created and last modified at the same moment, so both dates
					// take @newLastModDttm.
					_CreatedDttm = new SmartDate((DateTime)command.Parameters["@newLastModDttm"].Value);
				}
			}
		}

		/// <summary>
		/// Uses the same error translation as Insert, but does not assign _LastModUserId before the
		/// call.
		/// </summary>
		internal void Update(object parent)
		{
			try {
				DataPortal_UpdateBody();
			}
			catch (Exception ex) {
				// Show Server Error Status
				if (ex is ServerReturnedException) 
				{
					throw ex;
				}
				else if (ex is SqlException) 
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				}
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected void DataPortal_UpdateBody()
		{
			using (var mgr = ConnectionManager.GetManager()) {
				SqlConnection connection = mgr.Connection;
				// A clean object skips the stored procedure call, although a connection manager is
				// still obtained.
				if (IsDirty) {
					using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand()) {
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "UI_ForumMessage_Update";
						command.Parameters.AddWithValue("@ForumMessageId", _ForumMessageId);
						// The timestamp sent is the one from the last Fetch, Insert or Update. The
						// procedure returns a new one in @newTimestamp.
						command.Parameters.AddWithValue("@Timestamp", _Timestamp);
						command.Parameters.AddWithValue("@LastModUserId", CurrentSession.LoggedInUserId);
						command.Parameters.AddWithValue("@ForumId", _ForumId);
						command.Parameters.AddWithValue("@ParentMessageId", (object)_ParentMessageId ?? DBNull.Value);
						command.Parameters.AddWithValue("@Type", _Type);
						command.Parameters.AddWithValue("@Subject", _Subject);
						command.Parameters.AddWithValue("@Message", _Message);
						command.Parameters.Add(new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp)).Direction = System.Data.ParameterDirection.Output;
						command.Parameters.Add(new SqlParameter("@newLastModDttm", System.Data.SqlDbType.DateTime)).Direction = System.Data.ParameterDirection.Output;
						command.ExecuteNonQuery();
						_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
						_LastModDttm = new SmartDate((DateTime)command.Parameters["@newLastModDttm"].Value);
						// Set only after the procedure succeeds. This is a direct field write, so
						// it does not call PropertyHasChanged.
						_LastModUserId = CurrentSession.LoggedInUserId;
					}
				}
			}
		}

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ForumMessageListObject));
		
		internal void DeleteSelf()
		{
			// Unlike Insert and Update, this passes exceptions up without translating them.
			DataPortal_Delete();
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete()
		{
			using (var mgr = ConnectionManager.GetManager()) {
				SqlConnection connection = mgr.Connection;
				using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand()) {
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "UI_ForumMessage_Delete";
					command.Parameters.AddWithValue("@ForumMessageId", _ForumMessageId);
					command.ExecuteNonQuery();
				}
			}

			// After the delete, the object is marked new again, so a later save through the parent
			// would insert it as a new row.
			this.MarkNew();
		}
		#endregion

	}
}
