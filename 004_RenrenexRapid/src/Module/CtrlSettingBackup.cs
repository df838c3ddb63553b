/*
 * Builds the backup settings page: it edits auto-backup preferences through a binding source and
 * lists existing backups, each with a restore link. Whenever the list is refreshed, the panel is
 * cleared and a loading label is shown. A thread-pool item then fetches the backups and hands them
 * back to the UI thread with BeginInvoke, where one row of controls is built per backup. Clicking
 * a restore link asks for confirmation, hides the parent form, shows progress on the root window,
 * and restarts the app on success. Whether the controls are enabled depends on the current
 * principal's backup edit right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
	public class CtrlSettingBackup : BaseUserControl, ISecuredControl
	{
		#region Variables and Constructor

        /// <summary>
        /// Stays null until the CompanyPreferences property is set. The browse handler reads it
        /// without a check, so the property must be set before that button can be used; the
        /// directory link does check for null.
        /// </summary>
        private CompanyPreferences _CompanyPreferences;
        private System.ComponentModel.IContainer components;
        private CtrlCustomPanel ctrlCustomPanel2;
        private TooltipBase visualTipProvider1;
        public System.Windows.Forms.BindingSource companyPreferencesBindingSource;
        internal System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CtrlStyledTextBox ctrlStyledTextBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private CtrlStyledTextBox ctrlStyledTextBox1;
        private CtrlCustomPanel ctrlCustomPanel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bound to AutoBackupDirectory, as lnkSaveDirectory is. OnLoad shows only one of the two.
        /// </summary>
        private CtrlStyledTextBox ctrlSaveDirectory;
        private System.Windows.Forms.Label lblSaveDirectory;
        private CtrlStyledButton ctrlBrowseSaveDirectory;
        private System.Windows.Forms.FolderBrowserDialog backupFolderDialog;
        private CtrlStyledButton ctrlBttnBackupNow;
        /// <summary>
        /// Reused for three states: "Loading..." while fetching, "No backups." when the list is
        /// empty, and hidden otherwise. Controls.Clear removes it, so each refresh adds it back.
        /// </summary>
        private System.Windows.Forms.Label lblLoadingNoBackup;
        private CtrlLinkLabel lnkSaveDirectory;
		
		public CtrlSettingBackup()
		{
			// This call is required by the Windows Form Designer.
            InitializeComponent();
            // The handle is created here so that InvokeRequired is true on the worker thread and
            // BeginInvoke has a window to post to, even before the control is shown.
            if (!DesignMode)
            {
                CreateHandle();
                // OnVisibleChanged loads the list again, so two fetches can overlap. Each
                // post-process clears the panel first, so the later result replaces the earlier
                // one instead of adding to it.
                PopulateBackupList();
            }
		}

		#endregion

		#region Event Handling

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            SecurityManager.Instance.RegisterSecuredControls(this);
            RefreshUIFromSecurityRights();

            // Always false here, so the clickable directory link is shown and the editable text
            // box and Browse button stay hidden.
            bool mac = false;
            lnkSaveDirectory.Visible = !mac;
            ctrlSaveDirectory.Visible = mac;
            ctrlBrowseSaveDirectory.Visible = mac;

            UILanguage.RegisterAndUpdateAll(this);
		}

        public void RefreshUIFromSecurityRights()
        {
            // Part of ISecuredControl; OnLoad calls it once after registering with the
            // SecurityManager.
            bool enableControls = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Backup_Edit);
            SetEnableControls(enableControls);
        }

        private void SetEnableControls(bool enable)
        {
            UIHelper.SetEnableControls(enable, this, new Control[0], new Control[0]);
        }


		#endregion

        #region Minor Functions


        /// <summary>
        /// Matches PopulateBackupListPostProcess so that method can be passed to BeginInvoke with
        /// the list as its single argument.
        /// </summary>
        public delegate void PopulateBackupListPostProcessDelegate(List<CmdGetAutoBackupList.AutoBackupInfo> backups);
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                PopulateBackupList();
            }
        }

        private void PopulateBackupList()
        {
            ctrlCustomPanel3.Controls.Clear(); //clear!
            lblLoadingNoBackup.Text = LanguageHelper.GetResource("Loading...");
            lblLoadingNoBackup.Visible = true;
            ctrlCustomPanel3.Controls.Add(lblLoadingNoBackup);
            // The work item ignores its state argument.
            ThreadPool.QueueUserWorkItem(PopulateBackupListinBkgd);
        }

        private void PopulateBackupListinBkgd(object ignored)
        {
            // Runs on a pool thread, so nothing before the marshalling below may touch controls.
            List<CmdGetAutoBackupList.AutoBackupInfo> backups = CmdGetAutoBackupList.GetAutoBackupList();
            // BeginInvoke does not wait, so the worker finishes as soon as the UI update is
            // queued.
            if (this.InvokeRequired)
                this.BeginInvoke(new PopulateBackupListPostProcessDelegate(PopulateBackupListPostProcess), new object[] { backups });
            else
                PopulateBackupListPostProcess(backups);
        }

        private void PopulateBackupListPostProcess(List<CmdGetAutoBackupList.AutoBackupInfo> backups)
        {
            ctrlCustomPanel3.Controls.Clear();
            ctrlCustomPanel3.Controls.Add(lblLoadingNoBackup);
            // Build the label out of it
            for (int i = 0; i < backups.Count; i++)
            {
                // Walks the list from its end. With three backups [A, B, C], C goes in row 0 at
                // y=9, B at y=39 and A at y=69.
                CmdGetAutoBackupList.AutoBackupInfo backup = backups[backups.Count - 1 - i];

                // The label to indicate what the date of it is.
                Label label = new Label();
                label.AutoSize = true;
                label.Font = new System.Drawing.Font("Arial", 9F);
                label.ForeColor = Color.FromArgb(90, 90, 90);
                // Rows are 30 px apart starting at y=9, the same spot as the loading label. That
                // label overlaps row 0, but it is hidden whenever any backup exists.
                label.Location = new System.Drawing.Point(3, i * 30 + 9);
                label.Name = "lblBackup" + i;
                label.TabStop = false;
                label.Text = LanguageHelper.GetMessage("inFlow Backup on {0}", null, StringUtil.GetFormattedDateAndTime(backup.FileDate));
                ctrlCustomPanel3.Controls.Add(label);

                // This label is for the LinkedLabel.
                LinkLabel linkLabel = new LinkLabel();
                linkLabel.ActiveLinkColor = Color.FromArgb(90, 90, 90);
                linkLabel.AutoSize = true;
                linkLabel.DisabledLinkColor = Color.FromArgb(90, 90, 90);
                linkLabel.Font = new System.Drawing.Font("Arial", 9F);
                linkLabel.ForeColor = Color.FromArgb(90, 90, 90);
                linkLabel.LinkColor = Color.FromArgb(90, 90, 90);
                linkLabel.Location = new System.Drawing.Point(250, i * 30 + 9);
                linkLabel.Name = "lnkBackup" + i;
                // Starting at 200 keeps the restore links in row order and after the page's lower
                // tab indices.
                linkLabel.TabIndex = 200 + i;
                linkLabel.TabStop = true;
                // The click handler reads the backup record back from Tag to find the file to
                // restore.
                linkLabel.Tag = backup;
                linkLabel.Text = LanguageHelper.GetResource("Restore to this backup");
                linkLabel.VisitedLinkColor = Color.FromArgb(90, 90, 90);
                linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkBackup_LinkClicked);
                ctrlCustomPanel3.Controls.Add(linkLabel);
            }
            // The loading label was put back in the panel above, so an empty list just changes
            // its text.
            if (backups.Count <= 0)
            {
                lblLoadingNoBackup.Text = LanguageHelper.GetResource("No backups.");
                lblLoadingNoBackup.Visible = true;
            }
            else
            {
                lblLoadingNoBackup.Visible = false;
            }
        }
        

        /// <summary>
        /// The order matters: confirm, check for other users, hide the form, show progress,
        /// restore, then either restart or bring the form back with an error. Each cancel or failed
        /// check returns before anything is hidden.
        /// </summary>
        private void lnkBackup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Prompt the user in musch more words of what the hell does restoring data from backup means.
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, UIString_DialogStrings.Warning_RestoreBackup) == PopupDialogResult.Cancel)
                return; 

            // If have other users other than the admin..
            try
            {
                // If this check throws, the exception is reported and the restore is abandoned.
                int count = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (count > 0)
                    if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the database restore?") == PopupDialogResult.Cancel)
                    return; 
            }
            catch(Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return; 
            }


            // This line hides the current running form so that no fuzz will occur.
            ParentForm.Hide();

            // Activate the rootwindow instance.  Even though it is sort of "hidden" in the back,
            // if I don't activate it, the form will be too obscure when it is flashing to display
            // the progress bar.
            FmNewRootWindow.Instance.Activate();

            // Show the progress bar.
            FmNewRootWindow.Instance.StartProgressBar("Restoring data from backup file...");
            FmNewRootWindow.Instance.Refresh(); //needs this otherwise the progress bar won't show


            LinkLabel lnkLabel = (LinkLabel)sender;
            CmdGetAutoBackupList.AutoBackupInfo backup = (CmdGetAutoBackupList.AutoBackupInfo)lnkLabel.Tag;
            // Runs on the UI thread, which is why the explicit Refresh calls around it are the
            // only chance to paint the progress text.
            bool success = CmdRestoreToAutoBackup.RestoreToAutoBackup(backup.FileName);

            if (success)
            {
                FmNewRootWindow.Instance.StartProgressBar("Finished restoring data.  Restarting the software now...");
                FmNewRootWindow.Instance.Hide();
                FmNewRootWindow.Instance.Refresh();
                FmNewRootWindow.Instance.RestartApp(); 
            }
            else
            {
                // The parent form is shown again first so the error dialog has a visible owner;
                // the root window's progress bar then ends in error status with the same text.
                ParentForm.Show();
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Failed to restore data.  Check that the file selected is accessible.");
                FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Failed to restore data.  Check that the file selected is accessible.");
            }
            
        }

        private void ctrlBrowseSaveDirectory_Click(object sender, EventArgs e)
        {
            // Preselects the current directory when one is set; otherwise the dialog keeps its
            // default.
            if (!string.IsNullOrEmpty(_CompanyPreferences.AutoBackupDirectory))
                backupFolderDialog.SelectedPath = _CompanyPreferences.AutoBackupDirectory;
            DialogResult r = backupFolderDialog.ShowDialog();
            // Both OK and Yes count as acceptance.
            if (r == DialogResult.OK || r == DialogResult.Yes)
            {
                string path = backupFolderDialog.SelectedPath;
                // A path that does not exist leaves the preference unchanged.
                if (!Directory.Exists(path))
                {
                    DlgPopupDialog.ShowDialog(this.ParentForm, "Directory doesn't exists.");
                    return;                   
                }
                // Writes to the preferences object directly, not through the bound text box.
                _CompanyPreferences.AutoBackupDirectory = path;
            }            
        }

        /// <summary>
        /// The backup runs on the UI thread. The button is disabled and relabelled meanwhile, and
        /// the list reload afterwards is queued to the background as usual.
        /// </summary>
        private void ctrlBttnBackupNow_Click(object sender, EventArgs e)
        {
            ctrlBttnBackupNow.Text = LanguageHelper.GetResource("Working...");
            ctrlBttnBackupNow.Enabled = false;
            CmdAutoBackupNOW.AutoBackupNOW();
            PopulateBackupList();
            ctrlBttnBackupNow.Text = LanguageHelper.GetResource("Backup Now");
            ctrlBttnBackupNow.Enabled = true;
        }

        private void lnkSaveDirectory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_CompanyPreferences != null)
            {
                // Process.Start with a folder path opens it in the shell's file browser.
                Process.Start(_CompanyPreferences.AutoBackupDirectory);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter points the binding source at the new object. ResetBindings(false) makes the
        /// bound controls re-read their values; false means the property schema is unchanged.
        /// </summary>
        public CompanyPreferences CompanyPreferences
		{
            get { return _CompanyPreferences; }
			set
			{
                _CompanyPreferences = value;
                this.companyPreferencesBindingSource.DataSource = _CompanyPreferences;
                this.companyPreferencesBindingSource.ResetBindings(false);
			}
		}

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the binding source, error provider and tip provider, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds ctrlStyledTextBox1 to AutoBackupEveryXDays, ctrlStyledTextBox2 to
        /// AutoBackupKeepUpToXDays, and both directory controls to AutoBackupDirectory. The error
        /// provider shows errors from the same binding source. The link's literal Text is replaced
        /// once binding supplies a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSettingBackup));
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel2 = new CtrlCustomPanel();
            this.ctrlBttnBackupNow = new CtrlStyledButton();
            this.ctrlBrowseSaveDirectory = new CtrlStyledButton();
            this.ctrlSaveDirectory = new CtrlStyledTextBox();
            this.companyPreferencesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblSaveDirectory = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel3 = new CtrlCustomPanel();
            this.lblLoadingNoBackup = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox2 = new CtrlStyledTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox1 = new CtrlStyledTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.backupFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.lnkSaveDirectory = new CtrlLinkLabel();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).BeginInit();
            this.ctrlCustomPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Controls.Add(this.lnkSaveDirectory);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlBttnBackupNow);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlBrowseSaveDirectory);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlSaveDirectory);
            this.ctrlCustomPanel2.Controls.Add(this.lblSaveDirectory);
            this.ctrlCustomPanel2.Controls.Add(this.label6);
            this.ctrlCustomPanel2.Controls.Add(this.label5);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCustomPanel3);
            this.ctrlCustomPanel2.Controls.Add(this.label3);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox2);
            this.ctrlCustomPanel2.Controls.Add(this.label4);
            this.ctrlCustomPanel2.Controls.Add(this.label2);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox1);
            this.ctrlCustomPanel2.Controls.Add(this.label1);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(1, 1);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(442, 437);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip1);
            // 
            // ctrlBttnBackupNow
            // 
            this.ctrlBttnBackupNow.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.ctrlBttnBackupNow.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.ctrlBttnBackupNow.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlBttnBackupNow.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlBttnBackupNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlBttnBackupNow.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlBttnBackupNow.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlBttnBackupNow.Location = new System.Drawing.Point(26, 204);
            this.ctrlBttnBackupNow.Name = "ctrlBttnBackupNow";
            this.ctrlBttnBackupNow.OverriddenSize = new System.Drawing.Size(150, 21);
            this.ctrlBttnBackupNow.Size = new System.Drawing.Size(150, 21);
            this.ctrlBttnBackupNow.TabIndex = 4;
            this.ctrlBttnBackupNow.Text = "Backup Now";
            this.ctrlBttnBackupNow.UseVisualStyleBackColor = true;
            visualTip2.Text = "Save a backup now to the auto backup directory.";
            this.visualTipProvider1.SetVisualTip(this.ctrlBttnBackupNow, visualTip2);
            this.ctrlBttnBackupNow.Click += new System.EventHandler(this.ctrlBttnBackupNow_Click);
            // 
            // ctrlBrowseSaveDirectory
            // 
            this.ctrlBrowseSaveDirectory.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.ctrlBrowseSaveDirectory.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.ctrlBrowseSaveDirectory.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlBrowseSaveDirectory.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlBrowseSaveDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlBrowseSaveDirectory.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlBrowseSaveDirectory.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlBrowseSaveDirectory.Location = new System.Drawing.Point(350, 115);
            this.ctrlBrowseSaveDirectory.Name = "ctrlBrowseSaveDirectory";
            this.ctrlBrowseSaveDirectory.OverriddenSize = new System.Drawing.Size(75, 21);
            this.ctrlBrowseSaveDirectory.Size = new System.Drawing.Size(75, 21);
            this.ctrlBrowseSaveDirectory.TabIndex = 3;
            this.ctrlBrowseSaveDirectory.Text = "Browse";
            this.ctrlBrowseSaveDirectory.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.ctrlBrowseSaveDirectory, visualTip3);
            this.ctrlBrowseSaveDirectory.Click += new System.EventHandler(this.ctrlBrowseSaveDirectory_Click);
            // 
            // ctrlSaveDirectory
            // 
            this.ctrlSaveDirectory.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSaveDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSaveDirectory.ConvertEnterToTab = true;
            this.ctrlSaveDirectory.ConvertEnterToTabForDialogs = false;
            this.ctrlSaveDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "AutoBackupDirectory", true));
            this.ctrlSaveDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctrlSaveDirectory.Location = new System.Drawing.Point(112, 115);
            this.ctrlSaveDirectory.Name = "ctrlSaveDirectory";
            this.ctrlSaveDirectory.Size = new System.Drawing.Size(232, 20);
            this.ctrlSaveDirectory.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlSaveDirectory, visualTip4);
            // 
            // companyPreferencesBindingSource
            // 
            this.companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);
            // 
            // lblSaveDirectory
            // 
            this.lblSaveDirectory.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveDirectory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveDirectory.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblSaveDirectory.Location = new System.Drawing.Point(23, 116);
            this.lblSaveDirectory.Name = "lblSaveDirectory";
            this.lblSaveDirectory.Size = new System.Drawing.Size(90, 15);
            this.lblSaveDirectory.TabIndex = 219;
            this.lblSaveDirectory.Text = "Save directory";
            visualTip5.Text = "The directory in Windows that you want your backup files to save to.";
            this.visualTipProvider1.SetVisualTip(this.lblSaveDirectory, visualTip5);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label6.Location = new System.Drawing.Point(20, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(390, 22);
            this.label6.TabIndex = 218;
            this.label6.Text = "Current Backups";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip6);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label5.Location = new System.Drawing.Point(20, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(390, 22);
            this.label5.TabIndex = 217;
            this.label5.Text = "Auto Backup Settings";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip7);
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.AutoScroll = true;
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel3.Controls.Add(this.lblLoadingNoBackup);
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(24, 239);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(401, 182);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel3, visualTip8);
            // 
            // lblLoadingNoBackup
            // 
            this.lblLoadingNoBackup.AutoSize = true;
            this.lblLoadingNoBackup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadingNoBackup.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblLoadingNoBackup.Location = new System.Drawing.Point(3, 9);
            this.lblLoadingNoBackup.Name = "lblLoadingNoBackup";
            this.lblLoadingNoBackup.Size = new System.Drawing.Size(58, 15);
            this.lblLoadingNoBackup.TabIndex = 0;
            this.lblLoadingNoBackup.Text = "Loading..";
            this.visualTipProvider1.SetVisualTip(this.lblLoadingNoBackup, visualTip9);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label3.Location = new System.Drawing.Point(185, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 15);
            this.label3.TabIndex = 212;
            this.label3.Text = "days.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip10);
            // 
            // ctrlStyledTextBox2
            // 
            this.ctrlStyledTextBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox2.ConvertEnterToTab = true;
            this.ctrlStyledTextBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "AutoBackupKeepUpToXDays", true));
            this.ctrlStyledTextBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctrlStyledTextBox2.Location = new System.Drawing.Point(149, 81);
            this.ctrlStyledTextBox2.Name = "ctrlStyledTextBox2";
            this.ctrlStyledTextBox2.Size = new System.Drawing.Size(26, 20);
            this.ctrlStyledTextBox2.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox2, visualTip11);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label4.Location = new System.Drawing.Point(23, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 15);
            this.label4.TabIndex = 210;
            this.label4.Text = "Keep backups up to";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip12);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label2.Location = new System.Drawing.Point(154, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "days.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip13);
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox1.ConvertEnterToTab = true;
            this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "AutoBackupEveryXDays", true));
            this.ctrlStyledTextBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(116, 51);
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(26, 20);
            this.ctrlStyledTextBox1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox1, visualTip14);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label1.Location = new System.Drawing.Point(23, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 207;
            this.label1.Text = "Backup every";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip15);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.companyPreferencesBindingSource;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(209, 209, 209);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
            // 
            // lnkSaveDirectory
            // 
            this.lnkSaveDirectory.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lnkSaveDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "AutoBackupDirectory", true));
            this.lnkSaveDirectory.DisabledLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lnkSaveDirectory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSaveDirectory.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lnkSaveDirectory.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lnkSaveDirectory.Location = new System.Drawing.Point(113, 108);
            this.lnkSaveDirectory.Name = "lnkSaveDirectory";
            this.lnkSaveDirectory.Size = new System.Drawing.Size(312, 31);
            this.lnkSaveDirectory.TabIndex = 220;
            this.lnkSaveDirectory.TabStop = true;
            this.lnkSaveDirectory.Text = "C:\\Documents and Settings\\All Users\\Application Data\\inFlow Inventory\\Backup";
            this.lnkSaveDirectory.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.lnkSaveDirectory, visualTip16);
            this.lnkSaveDirectory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveDirectory_LinkClicked);
            // 
            // CtrlSettingBackup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlCustomPanel2);
            this.Name = "CtrlSettingBackup";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(444, 439);
            this.visualTipProvider1.SetVisualTip(this, visualTip17);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).EndInit();
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region ISecuredControl Members

        /// <summary>
        /// Explicit interface member that forwards to Control.IsDisposed.
        /// </summary>
        bool ISecuredControl.IsDisposed
        {
            get { return this.IsDisposed; }
        }

        #endregion
    }
}
