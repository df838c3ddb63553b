/*
 * Ties a browse button, a clear button and a picture box to one file attachment picture for
 * whatever object the host form currently shows. LoadPicture resets the state and, when given an
 * id, fetches the attachment on a thread-pool thread. The result is marshalled back to the host
 * control's UI thread and applied only if the user has not picked a picture in the meantime and
 * the form still shows the same object. Both buttons lead to PictureSelectedByUser, which copies
 * the browse button's bytes into Picture and raises OnPictureSelectedByUser. PictureIsInitialized
 * is the shared flag that tells a late background load whether it has been overtaken.
 */
using System;
using Renrenex.Rapid.Base.Properties;
using System.Threading;
using Renrenex.Rapid.Module;
using System.IO;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    public class PictureManager
    {
        #region fields

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private CtrlUploadFileBttn bttnBrowse;
        private CtrlStyledButton bttnClear;
        private CtrlStyledPictureBox ctrlPictureBox;
        private FileAttachment _Picture;  
        /// <summary>
        /// Becomes true once Picture reflects either a finished load or a user choice;
        /// UpdateUIPictureFinished drops any result that arrives while this is already true.
        /// </summary>
        private bool _PictureIsInitialized = false; 
        private IGetCurrentObject _GetCurrentObject;
        private Control _HostControl;
        private EnumFileAttachmentType.Enums _FileAttachmentType;
        #endregion

        public PictureManager(CtrlUploadFileBttn bttnBrowse, CtrlStyledButton bttnClear, CtrlStyledPictureBox ctrlPictureBox, IGetCurrentObject control, Control hostControl, EnumFileAttachmentType.Enums fileAttachmentType)
        {
            this.bttnBrowse = bttnBrowse;
            this.bttnClear = bttnClear;
            this.ctrlPictureBox = ctrlPictureBox;
            this.GetCurrentObject = control;
            this.HostControl = hostControl;
            this.FileAttachmentType = fileAttachmentType;           
            // The browse button is handed the same picture box that this class refreshes, so both
            // work on one display.
            bttnBrowse.PicBox = ctrlPictureBox;
            // Both handlers end in PictureSelectedByUser, so browsing and clearing update Picture
            // the same way.
            this.bttnBrowse.PictureSelected += new EventHandler(bttnBrowse_PictureSelected);
            this.bttnClear.Click+=new EventHandler(bttnClear_Click);      
        }    

        #region properties & events

        public FileAttachment Picture
        {
            get
            {
                return _Picture;
            }
            set
            {
                _Picture = value;
            }
        }

        public bool PictureIsInitialized
        {
            get { return _PictureIsInitialized; }
            set { _PictureIsInitialized = value; }
        }

        public IGetCurrentObject GetCurrentObject
        {
            get
            {
                return _GetCurrentObject;
            }
            set
            {
                _GetCurrentObject = value;
            }
        }

        public Control HostControl
        {
            get
            {
                return _HostControl;
            }
            set
            {
                _HostControl = value;
            }
        }

        public EnumFileAttachmentType.Enums FileAttachmentType
        {
            get
            {
                return _FileAttachmentType;
            }
            set
            {
                _FileAttachmentType = value;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// loadingFor identifies the object the load is for; it is compared with
        /// GetCurrentObject.CurrentObject when the result comes back, so a result for an object no
        /// longer shown is discarded.
        /// </summary>
        public void LoadPicture(int? fileAttachmentId, object loadingFor)
        {
            // Resetting the flag first lets the coming background result be accepted; a user
            // selection made after this sets it again and wins over the load.
            PictureIsInitialized = false;
            Picture = null;

            // With no id there is nothing to fetch, so the empty image is shown at once on the
            // calling thread and the state counts as initialized.
            if (!fileAttachmentId.HasValue)
            {
                PictureIsInitialized = true;
                _Picture = null;
                ctrlPictureBox.RefreshNullableImage(true);
                return;
            }

            // The fetch runs off the UI thread; the struct carries both arguments because the
            // callback takes a single object.
            ThreadPool.QueueUserWorkItem(this.LoadPictureThread, new LoadPictureStruct(fileAttachmentId, loadingFor));            
        }

        private void bttnClear_Click(object sender, EventArgs e)
        {
            // The empty byte array given to the browse button ends up as Picture.Data, which
            // RefreshPictureDisplay treats as no picture.
            ctrlPictureBox.Image = Resources.BlankPlaceHolder;
            bttnBrowse.FieldToUpload = new byte[0];
            PictureSelectedByUser();
        }

        private void bttnBrowse_PictureSelected(object sender, EventArgs e)
        {
            PictureSelectedByUser();
        }

        #endregion

        /// <summary>
        /// This method makes sure that the picture will be saved even 
        /// if the user decides not to select another picture to browse.
        /// </summary>
        private void PictureSelectedByUser()
        {
            // Set before anything else so that a load still running for this object will ignore
            // its result.
            _PictureIsInitialized = true;
            if (_Picture == null)
            {
                // When nothing was loaded, a new attachment is created so the user's choice has
                // somewhere to be kept.
                _Picture = FileAttachment.NewFileAttachment();
            }
            _Picture.FileAttachmentType = (int)_FileAttachmentType;
            _Picture.FileName = "";
            _Picture.Data = bttnBrowse.FieldToUpload;
            if (OnPictureSelectedByUser != null)
                OnPictureSelectedByUser();
        }

        #region multithreading
        /// <summary>
        /// Packs the id and the target object into the single state argument that
        /// ThreadPool.QueueUserWorkItem passes on.
        /// </summary>
        private struct LoadPictureStruct
        {
            public int? FileAttachmentId;
            public object LoadFor;
            public LoadPictureStruct(int? fid, object loadFor)
            {
                this.FileAttachmentId = fid;
                this.LoadFor = loadFor;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; it must not touch controls and hands its result to
        /// UpdateUIPictureFinished, which switches to the UI thread.
        /// </summary>
        private void LoadPictureThread(Object argsO)
        {
            LoadPictureStruct args = (LoadPictureStruct)argsO;
            int? fid = args.FileAttachmentId;
            FileAttachment f = null;
            if (fid.HasValue)
            {
                try
                {
                    f = FileAttachment.GetFileAttachment(fid.Value);
                }
                catch (Exception ex)
                {
                    // On a failed fetch the error is only logged: the flag stays false and the
                    // picture box keeps whatever it already showed.
                    log.Error(ex);
                    return;
                }
            }
            UpdateUIPictureFinished(f, args.LoadFor);
        }

        private delegate void UpdateUIPictureDelegate(FileAttachment f, object loadedFor);

        private void UpdateUIPictureFinished(FileAttachment f, object loadedFor)
        {
            // A host closed while the fetch ran is skipped, because invoking onto a disposed
            // control would fail.
            if (HostControl.IsDisposed) return;
            // On the worker thread the method queues itself on the host's UI thread with the same
            // arguments and returns; the second call then passes this check.
            if (HostControl.InvokeRequired)
            {
                HostControl.BeginInvoke(new UpdateUIPictureDelegate(this.UpdateUIPictureFinished), new object[] { f, loadedFor });
                return;
            }
            // Example: the user moves from record A to record B before A's fetch finishes; B's
            // LoadPicture has reset the flag, so only the comparison of A against the current
            // object B discards the stale result.
            if (_PictureIsInitialized || loadedFor != GetCurrentObject.CurrentObject) return;

            _PictureIsInitialized = true;
            if (f == null)
            {
                _Picture = null;
            }
            else
            {
                _Picture = f;
            }
            RefreshPictureDisplay();
        }
        #endregion


        #region event
        /// <summary>
        /// Raised after every browse or clear, once Picture already holds the new data.
        /// </summary>
        public event BaseUserControl.EmptyDelegate OnPictureSelectedByUser;
        #endregion

        public void RefreshPictureDisplay()
        {
            // A missing attachment, missing or empty data, or data equal to a new four-byte array
            // all show the empty image and clear the upload field.
            if (_Picture == null || _Picture.Data == null || _Picture.Data.Length == 0 || Util.ArrayEquals(_Picture.Data, new byte[4]))
            {
                bttnBrowse.FieldToUpload = new byte[0];
                ctrlPictureBox.RefreshNullableImage(true);
                return;
            }
            try
            {
                // Keeps the browse button's upload field matching the data on display.
                bttnBrowse.FieldToUpload = _Picture.Data;
                // Decoding throws for bytes that are not a readable image; the catch falls back to
                // the empty image.
                ctrlPictureBox.Image = System.Drawing.Image.FromStream(new MemoryStream(_Picture.Data));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                bttnBrowse.FieldToUpload = new byte[0];
                ctrlPictureBox.RefreshNullableImage(true);
            }
        }



    }
}
