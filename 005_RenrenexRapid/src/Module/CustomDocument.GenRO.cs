   /*
    * Holds a read-only summary of one custom document. The summary is filled from a cache query
    * row or copied from an editable CustomDocument. Equality and hash code depend only on
    * CustomDocumentId, so the cache list merge and dictionary treat two objects with the same id
    * as the same entry. It can also create a local copy of the attached file in a subfolder of the
    * user's application data folder. The copy is downloaded once and reused while that file
    * exists.
    */
   using System;
   using System.Globalization;
   using System.IO;
   using System.Text;
   using System.Data.SqlClient;
   using Csla;
   using Renrenex.Rapid.Base;
   using Csla.Data;
   
   
   namespace Renrenex.Rapid.Module
   {
   
   	#region CustomDocumentCacheObject
   	/// <summary>
   	/// ReadOnly object representing CustomDocumentCacheObject
   	/// </summary>
   	/// <remarks>
   	/// This class is an item of <see cref="CustomDocumentCacheList"/> collection.
   	/// </remarks>
   	[Serializable()]
   	public class CustomDocumentCacheObject : ReadOnlyBase<CustomDocumentCacheObject>, IDisplayObject
   	{
   		#region Business Methods
   
   		protected int _CustomDocumentId;
   		protected int _FileAttachmentId;
   		/// <summary>
   		/// Starts as empty so the name and file-name properties are not null on a new object.
   		/// </summary>
   		protected string _DocumentName = String.Empty;
   		protected string _FileName = String.Empty;
   		/// <summary>
   		/// Nullable because a document may have no picture. The other ids are plain ints.
   		/// </summary>
   		protected Int32? _PictureFileAttachmentId;
   		protected int _CustomDocumentType;
   
   		public int CustomDocumentId
   		{
   			get { return _CustomDocumentId; }
   			set { _CustomDocumentId = value; }
   		}
   		
   		public int FileAttachmentId
   		{
   			get { return _FileAttachmentId; }
   			set { _FileAttachmentId = value; }
   		}
   		
   		public int? PictureFileAttachmentId
   		{
   			get { return _PictureFileAttachmentId; }
   			set { _PictureFileAttachmentId = value; }
   		}
   		
   		public string DocumentName
   		{
   			get { return _DocumentName; }
   			set { _DocumentName = value; }
   		}
   		
   		public string FileName
   		{
   			get { return _FileName; }
   			set { _FileName = value; }
   		}
   		
   		public int CustomDocumentType
   		{
   			get { return _CustomDocumentType; }
   			set { _CustomDocumentType = value; }
   		}
   
   
   		#endregion
   
   		protected override object GetIdValue()
   		{
   			return _CustomDocumentId;
   		}
   
   
        public override int GetHashCode()
        {
            // Uses the id itself as the hash, which matches Equals.
            return _CustomDocumentId;
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;

            CustomDocumentCacheObject p = obj as CustomDocumentCacheObject;
            // The cast to object forces a null check by reference.
            if ((object)p == null)
                return false;

            // Return true if the fields match:
            return (this._CustomDocumentId == p._CustomDocumentId);
        }

        public bool Equals(CustomDocumentCacheObject p)
        {
            // If parameter is null return false:
            if ((object)p == null)
                return false;

            // Return true if the fields match:
            return (this._CustomDocumentId == p._CustomDocumentId);
        }

   		public CustomDocumentCacheObject()
   		{}
   
        public static CustomDocumentCacheObject GetCustomDocumentCacheObject(CustomDocument o)
        {
            // Copies the editable document's current values. Pending attachments that have not
            // been saved are not included.
            return new CustomDocumentCacheObject()
                {
                    _CustomDocumentId = o.CustomDocumentId,
                    _FileAttachmentId = o.FileAttachmentId,
                    _PictureFileAttachmentId = o.PictureFileAttachmentId,
                    _DocumentName = o.DocumentName,
                    _FileName = o.FileName,
                    _CustomDocumentType = o.CustomDocumentType
                };
        }

   		#region Data Access
   
   		internal CustomDocumentCacheObject(NullableDataReader dr)
   		{
   			this._CustomDocumentId = dr.GetInt32("CustomDocumentId");
   			this._FileAttachmentId = dr.GetInt32("FileAttachmentId");
   			// Read as nullable so a database NULL stays null instead of 0.
   			this._PictureFileAttachmentId = dr.GetNullableInt32("PictureFileAttachmentId");
   			this._DocumentName = dr.GetString("DocumentName");
   			this._FileName = dr.GetString("FileName");
   			this._CustomDocumentType = dr.GetInt32("CustomDocumentType");
   		}
   
   		#endregion
   
        string IDisplayObject.Name
        {
            get { return this.DocumentName; }
        }

        public override string ToString()
        {
            return DocumentName;
        }

        int IDisplayObject.IdObject
        {
            get { return this.CustomDocumentId; }
        }



        public string GetLocalFilename()
        {
            // Returns null when no file is attached, because an id of 0 or less has nothing to
            // download.
            if (this.FileAttachmentId <= 0)
                return null;

            var intendedFilename = IntendedFilename();
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\inFlow Inventory";
            var localfile = Path.Combine(folder, intendedFilename);

            // A file already at this path is returned as it is, without checking whether the
            // attachment has changed.
            if (File.Exists(localfile))
                return localfile;
            
            var fileData = FileAttachment.GetFileAttachment(FileAttachmentId);
            // FileMode.Create overwrites any partial file left at this path.
            using(var fileWriter = new BinaryWriter( new FileStream( localfile , FileMode.Create)))
                fileWriter.Write(fileData.Data);

            return localfile;
        }

        /// <summary>
        /// The name comes from the attachment's RandomGuid, so two documents with the same FileName
        /// do not overwrite each other.
        /// </summary>
        private string IntendedFilename()
        {
            const string defaultExtension = ".doc";

            // Example: "Report.DOCX " gives ".docx". "notes.pdf" gives ".pdf", which is replaced
            // by ".doc".
            var extension = Path.GetExtension(this.FileName).Trim().ToLowerInvariant();

            if (extension != ".doc" && extension != ".docx")
                extension = defaultExtension;

            // Only the attachment header is fetched here. The file data is loaded only when no
            // local copy exists.
            var fileAttach = FileAttachment.GetFileAttachmentHeader(this.FileAttachmentId);

            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", fileAttach.RandomGuid.ToString(), extension);
        }
   	}
   	#endregion
   }
