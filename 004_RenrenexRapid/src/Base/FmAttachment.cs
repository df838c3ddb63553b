/*
 * Runs a modal attachment editor: it lists a parent object's file attachments as rows of links,
 * lets the user open, save a copy of, delete or add files, and returns the edited list through the
 * parent's UpdateAttachments. The constructor fills the shared fList either from a previously
 * saved UpdateAttachments list or by fetching headers for each IAttachmentListObject in the given
 * collection. Each row's four controls share one LinkTag, which links them to their
 * FileAttachment. Every add or remove rebuilds row order, positions and tab order in
 * UpdateFileListUI. Full file data is fetched only when a row is opened or saved. Save hands fList
 * to the parent; Cancel restores the list the form started from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.IO;

namespace Renrenex.Rapid.Base
{
    public class FmAttachment : FormWithFormClicked
    {
        /// <summary>
        /// Vertical distance in pixels between consecutive attachment rows.
        /// </summary>
        private const int ATTACH_HEIGHT = 50;
        /// <summary>
        /// Y offset of the first row inside the panel.
        /// </summary>
        private const int LINK_START_Y = 10;
        private const int NUM_LNK_HEIGHT_THRESHOLD = 3;
        /// <summary>
        /// Placeholder text for a row whose header is not yet applied; CompareDeleteLinks sorts
        /// such rows first.
        /// </summary>
        private const String LOADING = "Loading...";
        /// <summary>
        /// Name infix for rows created through AddAttachmentToList, followed by the running
        /// listTotal number.
        /// </summary>
        private const String NEW_FILE_LNK_PREFIX = "XXX";
        /// <summary>
        /// Name infix for rows of existing attachments, followed by the attachment id;
        /// UpdateUIAttachmentFinished finds the row by the literal "lnkDeleteYYY" plus id, so the
        /// two must stay in step.
        /// </summary>
        private const String OLD_FILE_LNK_PREFIX = "YYY";

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True when the user lacks the access right or the session is read-only; it hides Delete
        /// links and disables Add and Save.
        /// </summary>
        private bool isReadOnly;
        private IObjectWithAttachment parentObject;
        private Object currentList;
        /// <summary>
        /// Counter used only to make names of new rows unique; it starts at the size of the
        /// incoming collection, so with 3 existing items the first added file becomes row XXX4.
        /// </summary>
        private int listTotal;
        /// <summary>
        /// The list passed in through UpdateAttachments, given back on Cancel; it stays null when
        /// the form was filled from the object's collection.
        /// </summary>
        private List<FileAttachment> orginalList;

        private System.ComponentModel.IContainer components;
        private Label label4;
        private PictureBox pictureBox1;
        private CtrlStyledButton bttnSave;
        private CtrlStyledButton bttnCancel;
        private Label lblStatus;
        private CtrlStyledButton bttnBrowse1;
        private SaveFileDialog saveFileDialog1;
        private Label lblNone;
        private OpenFileDialog openFileDialog1;
        private CtrlCustomPanel ctrlCustomPanel4;

        /// <summary>
        /// Working list of attachments that Save hands to the parent object.
        /// </summary>
        private List<FileAttachment> fList = new List<FileAttachment>();
        
        /// <summary>
        /// Builds only the designer controls; no parent object, list or access rights are set.
        /// </summary>
        private FmAttachment()
        {
            this.SuspendLayout();

            InitializeComponent();
            
            this.ResumeLayout(false);
        }

        public FmAttachment(IObjectWithAttachment parentObject, ICollection list, ModuleTheme theme, Security.AccessRights right)
        {
            this.SuspendLayout();

            InitializeComponent();
            // InitUI must follow InitializeComponent, since it styles label4 and lblNone created
            // there.
            InitUI(theme);

            // Computed before any rows are added, because UpdateFileUI reads isReadOnly to decide
            // whether each Delete link is visible.
            this.isReadOnly = !CurrentSession.AppPrincipal.HasAccess(right)
                             || CurrentSession.Instance.IsReadOnly;
            this.parentObject = parentObject;

            //If updateAttachments is set, then simply load pre-existing list. Eg. previously unsaved state.
            if (parentObject.UpdateAttachments != null)
            {
                // A pending list takes priority; the list argument is then ignored.
                PopulateListFromAttachments(parentObject.UpdateAttachments);
            }
            else
            {
                PopulateListFromObject(list);
            }

            this.bttnBrowse1.Enabled = !isReadOnly;
            // Loads finish synchronously in PopulateListFromObject, so PendingLoads is back at
            // zero here unless a header row failed.
            bttnSave.Enabled = GetEnableSaveBttn();
            UILanguage.RegisterAndUpdateAll(this);

            this.ResumeLayout(false);
        }

        private void InitUI(ModuleTheme theme)
        {
            this.label4.ForeColor = theme.LabelTitleColor;
            this.lblNone.Visible = true;
        }

        private int _PendingLoads = 0;
        /// <summary>
        /// Count of existing attachments still being added; Save stays disabled and "None." hidden
        /// while it is above zero.
        /// </summary>
        public int PendingLoads
        {
            get
            {
                return _PendingLoads;
            }
            set
            {
                _PendingLoads = value;
            }
        }

        private void PopulateListFromObject(ICollection list)
        {
            // Fresh list, so this path starts with no entries carried over.
            fList = new List<FileAttachment>();

            this.listTotal = list.Count;
            foreach (Object item in list)
            {
                if (item is IAttachmentListObject)
                {
                    // Incremented before AddAttachment, which decrements it in
                    // UpdateUIAttachmentFinished once the row is filled.
                    PendingLoads++;
                    AddAttachment((IAttachmentListObject)item);
                }
            }

            currentList = list;
        }

        /// <summary>
        /// The parameter shadows the field; each item is added to the field fList, while the
        /// original list object is kept for Cancel.
        /// </summary>
        private void PopulateListFromAttachments(List<FileAttachment> fList)
        {
            orginalList = fList;

            foreach (FileAttachment item in fList)
            {
                // Every item, old or new, gets an XXX-named row here; UpdateFileUI still shows
                // upload details for items whose IsNew is false.
                AddAttachmentToList(item);
            }
        }

        private void AddAttachmentToList(String fileName, byte[] data)
        {
            // Wraps a file read from disk as a new attachment marked LocalAccess.
            FileAttachment newF = FileAttachment.NewFileAttachment();
            newF.FileName = fileName;
            newF.Data = data;
            newF.FileAttachmentType = (int)FileAttachment.FileAttachmentTypes.LocalAccess;

            AddAttachmentToList(newF);
        }

        private void AddAttachmentToList(FileAttachment newF)
        {
            // Added to fList before the row is built, so UpdateFileListUI sees a non-empty list
            // and hides "None.".
            fList.Add(newF);

            listTotal++;
            // Pre-increment of listTotal keeps row names unique; with listTotal at 0 the first
            // file gets the suffix XXX1.
            LinkTag newTag = AddAttachmentLinkUI(NEW_FILE_LNK_PREFIX + (listTotal), newF.FileName, newF);
            this.UpdateFileUI(newTag);
        }

        /// <summary>
        /// Writes a row's texts from its FileAttachment: name on the doc link, Delete shown only
        /// for a present file when editable, and a status line of upload date and user for stored
        /// files or "(New)" for new ones.
        /// </summary>
        private void UpdateFileUI(LinkTag tag)
        {
            LinkLabel lnkDelete = tag.LnkDelete;
            LinkLabel lnkSaveAs = tag.LnkSaveAs;
            LinkLabel lnkDoc = tag.LnkDoc;
            Label lblMod = tag.LblMod;
            FileAttachment file = tag.File;

            lnkDoc.Text = file == null ? "" : file.FileName;
            lnkDelete.Visible = file != null && !isReadOnly;

            if (file == null)
            {
                lblMod.Text = "";
            }
            else if (!file.IsNew)
            {
                lblMod.Text = "Uploaded on " + StringUtil.GetFormattedDate(file.LastModDttm)
                                  + " by " + UserCacheListManager.Instance.GetUserName(file.LastModUserId);
            }
            else
            {
                lblMod.Text = "(New)";
            }
        }

        /// <summary>
        /// Fetches only the header of a stored attachment, builds its row, and completes it at
        /// once; the full data is loaded later by EnsureDataIsLoaded.
        /// </summary>
        private void AddAttachment(IAttachmentListObject attachment)
        {
            FileAttachment tempF = FileAttachment.GetFileAttachmentHeader(attachment.FileAttachmentId);

            // The row is briefly titled "Loading..."; the UpdateFileListUI pass inside
            // AddAttachmentLinkUI sorts it first under that text, then replaces the text with the
            // file name, and the next pass in UpdateUIAttachmentFinished re-sorts by real name.
            AddAttachmentLinkUI(OLD_FILE_LNK_PREFIX + attachment.FileAttachmentId.ToString(), LOADING, tempF);
            UpdateUIAttachmentFinished(tempF);
        }

        /// <summary>
        /// Creates the four controls of one row, ties them to a shared LinkTag, adds them to the
        /// panel and relayouts every row; the returned tag lets callers refresh the row.
        /// </summary>
        private LinkTag AddAttachmentLinkUI(String linkNameSuffix, String lnkDocText, FileAttachment file)
        {
            this.SuspendLayout();
            LinkLabel lnkDoc = new LinkLabel();
            LinkLabel lnkSaveAs = new LinkLabel();
            LinkLabel lnkDelete = new LinkLabel();
            Label lblMod = new Label();

            //Name
            lnkDoc.Location = new System.Drawing.Point(15, 0);
            lnkDoc.Name = "lnkDoc" + linkNameSuffix;
            lnkDoc.Text = lnkDocText;
            ConfigureLink(lnkDoc);
            lnkDoc.AutoSize = false;
            lnkDoc.Width = 180;
            lnkDoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDoc_LinkClicked);

            //SaveAs
            lnkSaveAs.Location = new System.Drawing.Point(200, 0);
            lnkSaveAs.Name = "lnkSaveAs" + linkNameSuffix;
            lnkSaveAs.Text = "Save As..";
            ConfigureLink(lnkSaveAs);
            lnkSaveAs.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSaveAs_LinkClicked);

            //Delete
            lnkDelete.Location = new System.Drawing.Point(270, 0);
            lnkDelete.Name = "lnkDelete" + linkNameSuffix;
            lnkDelete.Text = "Delete";
            // Kept hidden until UpdateFileUI confirms a file exists and the form is editable.
            lnkDelete.Visible = false;
            ConfigureLink(lnkDelete);
            lnkDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDelete_LinkClicked);

            //Mod
            lblMod.AutoSize = true;
            // Only the X position matters; UpdateFileListUI resets Y for every row.
            lblMod.Location = new System.Drawing.Point(40, 35);
            lblMod.Name = "lblMod" + linkNameSuffix;
            lblMod.Font = new System.Drawing.Font("Arial", 8.2F);
            lblMod.ForeColor = System.Drawing.Color.FromArgb(166, 166, 166);
            lblMod.Text = "";

            LinkTag tag = new LinkTag(lnkDoc, lnkSaveAs, lblMod, lnkDelete, file);

            // All four controls carry the same tag so any click handler can reach the whole row
            // and its file.
            lnkDoc.Tag = tag;
            lnkSaveAs.Tag = tag;
            lnkDelete.Tag = tag;
            lblMod.Tag = tag;

            this.ctrlCustomPanel4.Controls.Add(lnkDelete);
            this.ctrlCustomPanel4.Controls.Add(lnkSaveAs);
            this.ctrlCustomPanel4.Controls.Add(lnkDoc);
            this.ctrlCustomPanel4.Controls.Add(lblMod);

            this.UpdateFileListUI();
            this.ResumeLayout(false);

            return tag;
        }

        /// <summary>
        /// Finds rows through their Delete links, since each row has exactly one; lblNone and other
        /// panel controls are skipped by the name check.
        /// </summary>
        private void UpdateFileListUI()
        {
            List<LinkLabel> linkList = new List<LinkLabel>();
            foreach (Control c in this.ctrlCustomPanel4.Controls)
            {
                if (c.Name.StartsWith("lnkDelete"))
                {
                    linkList.Add((LinkLabel)c);
                }
            }

            // Sorting fixes both visual order and tab order.
            linkList.Sort(CompareDeleteLinks);

            int tabOrder = 0;
            for (int i = 0; i < linkList.Count; i++)
            {
                LinkLabel lnkDelete = linkList[i];
                LinkTag tag = linkList[i].Tag as LinkTag;

                LinkLabel lnkSaveAs = tag.LnkSaveAs;
                LinkLabel lnkDoc = tag.LnkDoc;
                Label lblMod = tag.LblMod;

                this.UpdateFileUI(tag);

                // Row i sits at 10 + 50 * i, so the third row (i = 2) is at 110 and its status
                // label at 131.
                UIHelper.MoveControlY(lnkDelete, LINK_START_Y + ATTACH_HEIGHT * i);
                UIHelper.MoveControlY(lnkSaveAs, LINK_START_Y + ATTACH_HEIGHT * i);
                UIHelper.MoveControlY(lnkDoc, LINK_START_Y + ATTACH_HEIGHT * i);
                UIHelper.MoveControlY(lblMod, LINK_START_Y + ATTACH_HEIGHT * i + 21);

                // Each row takes three tab stops; with two rows the buttons then get 6, 7 and 8.
                lnkDoc.TabIndex = tabOrder++;
                lnkSaveAs.TabIndex = tabOrder++;
                lnkDelete.TabIndex = tabOrder++;
            }

            this.bttnBrowse1.TabIndex = tabOrder++;
            this.bttnSave.TabIndex = tabOrder++;
            this.bttnCancel.TabIndex = tabOrder++;

            // "None." shows only when no attachments exist and none are still pending.
            this.lblNone.Visible = fList.Count == 0 && PendingLoads == 0;
        }

        //Used by the linklabels to determine tab-order. Using simple alphabetical by name.
        public static int CompareDeleteLinks (LinkLabel d1, LinkLabel d2)
        {
            if (d1 == null)
            {
                if (d2 == null)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (d2 == null)
                {
                    return 1;
                }
            }

            LinkLabel lnkDoc1 = ((LinkTag)d1.Tag).LnkDoc;
            LinkLabel lnkDoc2 = ((LinkTag)d2.Tag).LnkDoc;

            if (lnkDoc1.Text == lnkDoc2.Text)
            {
                return 0;
            }

            if (lnkDoc1.Text == LOADING)
            {
                return -1;
            }

            if (lnkDoc2.Text == LOADING)
            {
                return 1;
            }

            return lnkDoc1.Text.CompareTo(lnkDoc2.Text);
        }

        //Helper for AddAttachment.
        private void UpdateUIAttachmentFinished(FileAttachment f)
        {
            // The header object is added to fList; EnsureDataIsLoaded may later swap it for the
            // full record.
            fList.Add(f);

            LinkTag tag = this.ctrlCustomPanel4.Controls["lnkDeleteYYY" + f.FileAttachmentId.ToString()].Tag as LinkTag;
            tag.File = f;
            
            UpdateFileListUI();

            // Decremented after relayout, then the Save button is re-evaluated with the new count.
            PendingLoads--;

            bttnSave.Enabled = GetEnableSaveBttn();
        }

        private bool GetEnableSaveBttn()
        {
            return !isReadOnly && IsLoadingFinished();
        }

        private bool IsLoadingFinished()
        {
            return PendingLoads <= 0;
        }
        
        private void lnkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel lbl = (LinkLabel)sender;
            Remove(lbl.Tag as LinkTag);
        }

        /// <summary>
        /// Drops the row's file from fList and its four controls from the panel, then relayouts the
        /// rest so rows close up.
        /// </summary>
        private void Remove(LinkTag tag)
        {
            LinkLabel lnkDelete = tag.LnkDelete;
            LinkLabel lnkSaveAs = tag.LnkSaveAs;
            LinkLabel lnkDoc = tag.LnkDoc;
            Label lblMod = tag.LblMod;
            FileAttachment file = tag.File;

            fList.Remove(file);

            this.SuspendLayout();
            this.ctrlCustomPanel4.Controls.Remove(lnkDelete);
            this.ctrlCustomPanel4.Controls.Remove(lnkSaveAs);
            this.ctrlCustomPanel4.Controls.Remove(lnkDoc);
            this.ctrlCustomPanel4.Controls.Remove(lblMod);
            this.UpdateFileListUI();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Swaps a header-only record for the fully loaded one in both fList and the row's tag,
        /// keeping the two in step; the same instance is a no-op.
        /// </summary>
        private void ReplaceWithFullFileAttachment(LinkTag tag, FileAttachment newF)
        {
            if (tag.File == newF)
            {
                return;
            }

            fList.Remove(tag.File);
            fList.Add(newF);
            tag.File = newF;
            UpdateFileListUI();
        }

        private void lnkSaveAs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkTag tag = ((LinkLabel)sender).Tag as LinkTag;

            // Stops when the row has no file or its data cannot be loaded.
            if (!EnsureDataIsLoaded(tag))
            {
                return;
            }

            FileAttachment file = tag.File;
            
            saveFileDialog1.FileName = file.FileName;
            DialogResult returnVal = saveFileDialog1.ShowDialog();

            // Only OK or Yes write the file; any other result leaves the method without action.
            switch (returnVal)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    string path = saveFileDialog1.FileName;
                
                    try
                    {
                        byte[] data = file.Data;
                        // A null Data would throw here and fall to the catch below, which only
                        // logs.
                        if (data.Length <= 0)
                        {
                            log.Info("Failed to save attachment file because we cannot get the file in binary format.");
                            break;
                        }

                        FilesHelper.WriteFile(path, data);
                        // The write is checked afterwards by existence and non-zero size; failures
                        // are logged, not shown to the user.
                        if (!File.Exists(path) || (new FileInfo(path)).Length <= 0)
                        {
                            log.Info("Failed to save attachment file at path : " + path);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Failed to save attachment file at path : " + path, ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when the row's file already holds full data or was fetched successfully;
        /// new files not yet fully loaded, missing records and fetch errors return false, the last
        /// also reported through StandardExceptionHandler.
        /// </summary>
        private bool EnsureDataIsLoaded(LinkTag tag)
        {
            FileAttachment f = tag.File;

            //Documents with no data errorneously added earlier w/ error. So the File will be null.
            if (f == null)
            {
                return false;
            }
            
            if (!f.LoadFullData)
            {
                if (f.IsNew)
                {
                    return false;
                }

                try
                {
                    // A successful fetch replaces the header in fList, so the saved list later
                    // carries the full record.
                    FileAttachment fa = FileAttachment.GetFileAttachment(f.FileAttachmentId);
                    if (fa == null)
                    {
                        return false;
                    }
                    ReplaceWithFullFileAttachment(tag, fa);
                    f = fa;
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens an attachment by writing its data to the temp folder under its bare file name and
        /// starting a process on that path.
        /// </summary>
        private void lnkDoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkTag tag = ((LinkLabel)sender).Tag as LinkTag;

            if (!EnsureDataIsLoaded(tag))
            {
                return;
            }

            FileAttachment file = tag.File;
            String tempDir = Path.GetTempPath();
            String path = tempDir;

            try
            {
                // GetFileName strips any directory parts, so a stored name like "..\\a.txt"
                // becomes "a.txt".
                path = Path.Combine(tempDir, Path.GetFileName(file.FileName ?? ""));
                String fullTempDir = Path.GetFullPath(tempDir);
                String fullPath = Path.GetFullPath(path);
                // Keeps the write inside the temp folder; a null or empty name combines to the
                // temp folder itself, whose full path length is not greater, so it is rejected.
                if (!fullPath.StartsWith(fullTempDir, StringComparison.OrdinalIgnoreCase)
                    || fullPath.Length <= fullTempDir.Length)
                {
                    log.Info("Failed to save attachment file because the file name is not valid : " + file.FileName);
                    return;
                }
                path = fullPath;

                byte[] data = file.Data;
                if (data.Length <= 0)
                {
                    log.Info("Failed to save attachment file because we cannot get the file in binary format.");
                    return;
                }

                FilesHelper.WriteFile(path, data);
                if (!File.Exists(path) || (new FileInfo(path)).Length <= 0)
                {
                    log.Info("Failed to save attachment file at path : " + path);
                    return;
                }

                // Disposing the Process object releases its handle; the started program keeps
                // running.
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo.FileName = path;
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to save attachment file at path : " + path, ex);
            }
        }

        //Format Link
        private void ConfigureLink(LinkLabel link)
        {
            link.ActiveLinkColor = Color.FromArgb(90, 90, 90);
            link.AutoSize = true;
            link.DisabledLinkColor = Color.FromArgb(90, 90, 90);
            link.ForeColor = Color.FromArgb(90, 90, 90);
            link.LinkColor = Color.FromArgb(90, 90, 90);
            link.Font = new Font("Arial", 9.0F);
            link.TabIndex = 1;
            link.TabStop = true;
            link.VisitedLinkColor = Color.FromArgb(90, 90, 90);
            link.AutoEllipsis = true;
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            // Re-checks the condition so a click cannot commit while loads are pending or the form
            // is read-only.
            if (!GetEnableSaveBttn())
            {
                return;
            }

            bttnSave.Enabled = !isReadOnly && IsLoadingFinished();
            // Hands the live fList object to the parent, so a later open of the form reloads these
            // entries instead of the stored collection.
            parentObject.UpdateAttachments = fList;
            this.Close();
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            // Restores the starting list; when the form was filled from the collection this is
            // null, so the next open reads the collection again.
            parentObject.UpdateAttachments = orginalList;
            this.Close();
        }

        /// <summary>
        /// Reads a chosen file into memory and adds it as a new row, disabling Add and showing the
        /// status label meanwhile.
        /// </summary>
        private void bttnBrowse1_Click(object sender, EventArgs e)
        {
            DialogResult returnVal = openFileDialog1.ShowDialog();

            switch (returnVal)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    //Handle open
                    bttnBrowse1.Enabled = false;
                    lblStatus.Visible = true;
                    // Refresh paints the status change before the blocking file read starts.
                    this.Refresh();

                    string path = openFileDialog1.FileName;

                    try
                    {
                        // Missing or zero-length files are refused; every exit path re-enables Add
                        // and hides the status label.
                        if (!File.Exists(path) || (new FileInfo(path)).Length <= 0)
                        {
                            log.Info("Cannot open attachment file.  File doesn't exist.  Path: " + path);
                            bttnBrowse1.Enabled = true;
                            lblStatus.Visible = false;
                            this.Refresh();
                            break;
                        }

                        byte[] data = File.ReadAllBytes(path);
                        if (data.Length <= 0)
                        {
                            log.Info("Cannot open attachment file.  Cannot read the file into binary format.  Path: " + path);
                            bttnBrowse1.Enabled = true;
                            lblStatus.Visible = false;
                            this.Refresh();
                            break;
                        }

                        // Only the bare file name is kept for the attachment, not the folder.
                        AddAttachmentToList(Path.GetFileName(path), data);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Failed to open attachment file to path : " + path, ex);
                        bttnBrowse1.Enabled = true;
                        lblStatus.Visible = false;
                        this.Refresh();
                        break;
                    }

                    bttnBrowse1.Enabled = true;
                    lblStatus.Visible = false;
                    this.Refresh();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: lblNone lives inside the scrolling panel that later holds the rows, and
        /// Save and Cancel are the form's Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmAttachment));
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblNone = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bttnBrowse1 = new CtrlStyledButton();
            this.bttnSave = new CtrlStyledButton();
            this.bttnCancel = new CtrlStyledButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ctrlCustomPanel4 = new CtrlCustomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label4.Location = new System.Drawing.Point(67, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 25);
            this.label4.TabIndex = 1;
            this.label4.Text = "Attachments";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_References;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(29, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblNone
            // 
            this.lblNone.AutoSize = true;
            this.lblNone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNone.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblNone.Location = new System.Drawing.Point(14, 15);
            this.lblNone.Name = "lblNone";
            this.lblNone.Size = new System.Drawing.Size(40, 15);
            this.lblNone.TabIndex = 7;
            this.lblNone.Text = "None.";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblStatus.Location = new System.Drawing.Point(108, 318);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(72, 14);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Reading file...";
            this.lblStatus.Visible = false;
            // 
            // bttnBrowse1
            // 
            this.bttnBrowse1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bttnBrowse1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnBrowse1.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnBrowse1.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnBrowse1.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnBrowse1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnBrowse1.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnBrowse1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnBrowse1.Location = new System.Drawing.Point(29, 315);
            this.bttnBrowse1.Name = "bttnBrowse1";
            this.bttnBrowse1.OverriddenSize = new System.Drawing.Size(75, 21);
            this.bttnBrowse1.Size = new System.Drawing.Size(75, 21);
            this.bttnBrowse1.TabIndex = 0;
            this.bttnBrowse1.Text = "&Add New";
            this.bttnBrowse1.UseVisualStyleBackColor = true;
            this.bttnBrowse1.Click += new System.EventHandler(this.bttnBrowse1_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSave.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnSave.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnSave.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSave.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSave.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnSave.Location = new System.Drawing.Point(204, 315);
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.OverriddenSize = new System.Drawing.Size(80, 21);
            this.bttnSave.Size = new System.Drawing.Size(80, 21);
            this.bttnSave.TabIndex = 0;
            this.bttnSave.Text = "&Save";
            this.bttnSave.UseVisualStyleBackColor = true;
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new System.Drawing.Point(290, 315);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(80, 21);
            this.bttnCancel.Size = new System.Drawing.Size(80, 21);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCustomPanel4.AutoScroll = true;
            this.ctrlCustomPanel4.AutoScrollMinSize = new System.Drawing.Size(320, 249);
            this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel4.Controls.Add(this.lblNone);
            this.ctrlCustomPanel4.Location = new System.Drawing.Point(29, 60);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new System.Drawing.Size(341, 249);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 8;
            // 
            // FmAttachment
            // 
            this.AcceptButton = this.bttnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(392, 358);
            this.Controls.Add(this.ctrlCustomPanel4);
            this.Controls.Add(this.bttnBrowse1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bttnSave);
            this.Controls.Add(this.bttnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmAttachment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ctrlCustomPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One row's state: its doc, Save As and Delete links, status label and attachment; the
        /// File may be a header, a fully loaded record or null.
        /// </summary>
        private class LinkTag
        {
            public LinkLabel LnkDoc
            {
                get
                {
                    return _LnkDoc;
                }
                set
                {
                    _LnkDoc = value;
                }
            }

            public LinkLabel LnkSaveAs
            {
                get
                {
                    return _LnkSaveAs;
                }
                set
                {
                    _LnkSaveAs = value;
                }
            }

            public Label LblMod
            {
                get
                {
                    return _LblMod;
                }
                set
                {
                    _LblMod = value;
                }
            }

            public LinkLabel LnkDelete
            {
                get
                {
                    return _LnkDelete;
                }
                set
                {
                    _LnkDelete = value;
                }
            }

            /// <summary>
            /// Replaced by ReplaceWithFullFileAttachment once the full data is fetched.
            /// </summary>
            public FileAttachment File
            {
                get
                {
                    return _File;
                }
                set
                {
                    _File = value;
                }
            }

            public LinkTag(LinkLabel lnkDoc, LinkLabel lnkSaveAs, Label lblMod, LinkLabel lnkDelete, FileAttachment file)
            {
                _LnkDoc = lnkDoc;
                _LnkSaveAs = lnkSaveAs;
                _LblMod = lblMod;
                _LnkDelete = lnkDelete;
                _File = file;
            }

            private LinkLabel _LnkDoc;
            private LinkLabel _LnkSaveAs;
            private Label _LblMod;
            private LinkLabel _LnkDelete;
            private FileAttachment _File;
        }
    }
}
