using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A file stored in the database. It can be loaded whole, or as a header only (everything but
	/// the file data), which is enough to list the attachments of an object.
	/// </summary>
	[Serializable()]
	public class FileAttachment : GenFileAttachment
	{
		/// <summary>
		/// Values for FileAttachmentType.
		/// </summary>
		public enum FileAttachmentTypes
		{
			/// <summary>
			/// A file the user attached from the local disk.
			/// </summary>
			LocalAccess = (int)EnumFileAttachmentType.Enums.FileAttachment
		}

		/// <summary>
		/// The type of an item's picture.
		/// </summary>
		public const int TypeLargeImage = (int)EnumFileAttachmentType.Enums.ProductPicture;

		#region Class-Factory Methods
		protected static FileAttachment securityInstance;

		public static FileAttachment SecurityInstance
		{
			get
			{
				if (securityInstance == null) securityInstance = new FileAttachment();
				return securityInstance;
			}
		}

		public static FileAttachment NewFileAttachment()
		{
			if (!SecurityInstance.CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add FileAttachment");
			return DataPortal.Create<FileAttachment>();
		}

		public static FileAttachment GetFileAttachment(int id)
		{
			if (!SecurityInstance.CanGetObject())
				throw new System.Security.SecurityException("User not authorized to view a resource");
			return DataPortal.Fetch<FileAttachment>(new Criteria(id));
		}

		/// <summary>
		/// Loads the attachment without its data. LoadFullData is false on the result, and
		/// GetFileAttachment has to be called to read the file itself.
		/// </summary>
		public static FileAttachment GetFileAttachmentHeader(int id)
		{
			if (!SecurityInstance.CanGetObject())
				throw new System.Security.SecurityException("User not authorized to view a resource");
			return DataPortal.Fetch<FileAttachment>(new HeaderCriteria(id));
		}

		protected FileAttachment()
		{
		}
		#endregion

		private bool _LoadFullData = true;

		/// <summary>
		/// False when only the header was loaded, so Data is empty.
		/// </summary>
		public bool LoadFullData
		{
			get { return _LoadFullData; }
		}

		/// <summary>
		/// The attachment is edited in code only, so bound controls must not begin or cancel edits
		/// on it.
		/// </summary>
		public void MarkManualIEditableObject()
		{
			DisableIEditableObject = true;
		}

		/// <summary>
		/// Takes over the row version of another instance of the same attachment, so that this
		/// instance can be saved after its values were copied in by CloneFrom.
		/// </summary>
		public void CopyTimestamp(byte[] timestamp)
		{
			_Timestamp = (byte[])timestamp.Clone();
		}

		#region Data Access

		[Serializable]
		protected class HeaderCriteria : Criteria
		{
			public HeaderCriteria(int id) : base(id)
			{
			}
		}

		protected void DataPortal_Fetch(HeaderCriteria criteria)
		{
			_LoadFullData = false;
			DataPortal_Fetch((Criteria)criteria);
		}

		protected override void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			if (_LoadFullData)
			{
				base.DataPortal_FetchBody(criteria, cn);
				return;
			}

			using (var cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_FileAttachment_RetrieveHeader";
				cm.Parameters.AddWithValue("@FileAttachmentId", criteria.Id);
				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

		protected override void ReadOwnData(NullableDataReader dr)
		{
			if (_LoadFullData)
			{
				base.ReadOwnData(dr);
				return;
			}

			// The header has every column but Data.
			_FileAttachmentId = dr.GetInt32("FileAttachmentId");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
			_FileAttachmentType = dr.GetInt32("FileAttachmentType");
			_FileName = dr.GetString("FileName");
			_RandomGuid = dr.GetGuid("RandomGuid");
		}

		#endregion
	}
}
