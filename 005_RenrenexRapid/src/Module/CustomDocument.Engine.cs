/*
 * Handles the editable custom document's security checks, file-attachment handling and cleanup.
 * The factory methods check permissions on a shared instance and then call the data portal. After
 * create, fetch and save, the current FileAttachmentId is recorded in OldFileAttachmentId. When
 * saving on the server, the pending DocumentData and UpdatePicture attachments are saved first and
 * their ids copied onto the document. After the save, the old attachment is deleted if it was
 * replaced. Deleting a document also deletes both of its attachments.
 */
using System;
using System.IO;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using System.Security;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{ 
    #region CustomDocument
    [Serializable()]
    public class CustomDocument
        : GenCustomDocument
    {
        /// <summary>
        /// Created on first use by SecurityInstance. Only used to ask the permission methods, never
        /// saved.
        /// </summary>
        protected static CustomDocument securityInstance = null;

        public static CustomDocument SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new CustomDocument();
                return securityInstance;
            }
        }

        #region Object Editing Methods
        public static CustomDocument NewCustomDocument()
        {
            if (!SecurityInstance.CanAddObject())
                throw new SecurityException("User not authorized to add CustomDocument");

            // MarkClean means a new document whose fields have not been edited is not reported as
            // dirty.
            var item = DataPortal.Create<CustomDocument>();
            item.MarkClean();
            return item;
        }

        public static CustomDocument GetCustomDocument(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new SecurityException("User not authorized to view a resource");

            return DataPortal.Fetch<CustomDocument>(new GenCustomDocument.Criteria(id));
        }
        #endregion

        #region Constructor

        protected CustomDocument()
        {
            /* empty constructor */
        }
        #endregion

        #region State Snapshot
        /// <summary>
        /// The FileAttachmentId as it was at the last create, fetch or save.
        /// UpdateAttachmentsAfterSave compares it with the current id to decide whether an
        /// attachment was replaced.
        /// </summary>
        private int _OldFileAttachmentId;
        public int OldFileAttachmentId
        {
            get { return _OldFileAttachmentId; }
            set { _OldFileAttachmentId = value; }
        }

        internal override void DoAfterSave()
        {
            base.DoAfterSave();
            // Snapshots again so the next save compares against the id that was just stored.
            TakeStateSnapshot();
        }

        private void TakeStateSnapshot()
        {
            _OldFileAttachmentId = FileAttachmentId;
        }
        #endregion

        #region DocumentData
        /// <summary>
        /// The pending main attachment. When it is non-null, UpdateAttachmentsBeforeSave saves it
        /// before the document and takes its id.
        /// </summary>
        private FileAttachment _DocumentData;
        public virtual FileAttachment DocumentData
        {
            get { return _DocumentData; }
            set
            {
                if (_DocumentData != value)
                {
                    _DocumentData = value;
                    PropertyHasChanged("DocumentData");
                }
            }
        }
        #endregion
        #region UpdatePicture

        /// <summary>
        /// The pending picture attachment. It is cleared once saved, so the next save does not save
        /// it again.
        /// </summary>
        private FileAttachment _UpdatePicture;

        public FileAttachment UpdatePicture
        {
            get
            {
                return _UpdatePicture;
            }
            set
            {
                if (!ReferenceEquals(_UpdatePicture, value))
                {
                    _UpdatePicture = value;
                    PropertyHasChanged("UpdatePicture");
                }
            }
        }
        #endregion

        protected override void DoBeforeSaveServer(SqlConnection cn)
        {
            // Attachments are saved first so their new ids are set on the document before it is
            // stored.
            UpdateAttachmentsBeforeSave(cn);
            UpdatePictureBeforeSave(cn);
        }
        protected override void DoAfterSaveServer(SqlConnection cn)
        {
            UpdateAttachmentsAfterSave(cn);
        }
        protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
        {
            if (_DocumentData == null) return;
            // The saved copy replaces the field so its id is current. DocumentData itself is kept
            // after saving.
            DocumentData = DocumentData.Save();
            FileAttachmentId = DocumentData.FileAttachmentId;
        }

        private void UpdatePictureBeforeSave(SqlConnection cn)
        {
            if (UpdatePicture == null) return;

            UpdatePicture = UpdatePicture.Save();
            PictureFileAttachmentId = UpdatePicture.FileAttachmentId;
            UpdatePicture = null;
        }

        protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
        {
            // Example: the snapshot is 5 and a new DocumentData was saved as 9, so attachment 5 is
            // deleted. A snapshot of 0, as after creating a document, deletes nothing.
            if (OldFileAttachmentId > 0 && OldFileAttachmentId != FileAttachmentId)
            {
                try { GenFileAttachment.DeleteFileAttachment(OldFileAttachmentId); }
                catch (Exception ex) { log.Error(ex); }
            }
            // Reset so a second call before the next snapshot cannot delete the same attachment
            // again.
            OldFileAttachmentId = 0;
        }


        #region DataPortal partial methods
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            base.DataPortal_Create();
            TakeStateSnapshot();
        }
        protected override void DataPortal_FetchBody(GenCustomDocument.Criteria criteria)
        {
            base.DataPortal_FetchBody(criteria);
            TakeStateSnapshot();
        }

        protected override void DataPortal_DeleteBody(GenCustomDocument.Criteria criteria, SqlConnection cn)
        {
            // Loaded before the base delete because the attachment ids are needed once the row is
            // gone. GetCustomDocument also requires the view permission.
            var customDocument = GetCustomDocument(criteria.Id);

            base.DataPortal_DeleteBody(criteria, cn);

            // The picture id is nullable, so .Value is read only after Util.IsValidId accepts it.
            if (Util.IsValidId(customDocument.PictureFileAttachmentId))
                GenFileAttachment.DeleteFileAttachment(customDocument.PictureFileAttachmentId.Value);

            if (Util.IsValidId(customDocument.FileAttachmentId))
                GenFileAttachment.DeleteFileAttachment(customDocument.FileAttachmentId);
        }

        #endregion
    }
    #endregion
}
