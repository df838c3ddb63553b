/*
 * Runs the first page of the import wizard. The user picks a data type and a file, can save a
 * database backup, and the page can then parse the file. The constructor brings back the last data
 * type and that type's last file from RegistryHelper. While BrowseManuallySet is false, each later
 * change of type loads the file remembered for the new type. Callers use SelectedEntity,
 * HasHeaderRow and EnableTryNext, then CanMoveToNextStep for rights, then StartParsingFile.
 * StartParsingFile saves the choices, parses through ImpExpManager on the UI thread, turns the
 * result code into label text and returns the result. SetFileName also turns on the wizard's Next
 * button once the control sits inside an FmImportWizard.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Step one of the import wizard: the user picks a data type and a file, the file is parsed,
    /// and the user can back up the database first.
    /// </summary>
    public class CtrlImportWizardStart : UserControl
    {
        #region Logging

        /// <summary>
        /// A static logger named after the declaring type, so all instances of this control share
        /// one logger.
        /// </summary>
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        /// <summary>
        /// Starts false and is set to true only in bttnBrowse_Click. Nothing in this class sets it
        /// back to false, although the public setter can.
        /// </summary>
        private bool _BrowseManuallySet;
        /// <summary>
        /// Holds the binding source, which is created with this container; Dispose releases the
        /// container.
        /// </summary>
        private IContainer components;
        private CtrlCustomPanel ctrlCustomPanel5;
        private Label lblStatusText;
        private CtrlStyledComboBox ctrlDataType;
        private CtrlStyledTextBox ctrlFileLocation;
        private Label label2;
        private Label label1;
        private Label label9;
        private Label label4;
        private CtrlStyledButton bttnBrowse;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Supplies the items for ctrlDataType. InitializeComponent makes each item show its
        /// DisplayText and give its Value as SelectedValue; the constructor then swaps in the real
        /// list.
        /// </summary>
        private BindingSource impExpEnumEntitiesTypeBindingSource;
        private CtrlStyledCheckBox ctrlHasHeaderRow;
        private Label label5;
        /// <summary>
        /// Shown only when the parse result is ErrorOpeningFile, and hidden again at the next parse
        /// with any other code.
        /// </summary>
        private Label lblErrorCannotOpenFile;
        /// <summary>
        /// Shared by the parse errors and the backup failure, so whichever runs last decides its
        /// text.
        /// </summary>
        private Label lblErrorText;
        private Label lblDataTypeDescription;
        private LinkLabel linkBackupData;
        private SaveFileDialog backupSaveFileDialog;
        private PictureBox pictureBox1;

        /// <summary>
        /// Binding the list and setting SelectedValue can both raise SelectedValueChanged, and that
        /// handler may already load a remembered file. The explicit lookup below does the same for
        /// the type that ends up selected, with any exception ignored.
        /// </summary>
        public CtrlImportWizardStart()
        {
            InitializeComponent();
            // Under Mono the combo has no BindingContext before it is parented, so it would list
            // nothing and select nothing.
            ctrlDataType.BindingContext = BindingContext;
            // The list must be bound before the remembered type is restored, because SelectedValue
            // can only match an item that is already in the list.
            impExpEnumEntitiesTypeBindingSource.DataSource = ImpExpEnumEntitiesType.List;

            // The stored value may not be a current enum member; in that case the combo keeps its
            // default item.
            int type_index = RegistryHelper.ImportLastType;
            if (Enum.IsDefined(typeof (ImpExpEnumEntitiesType.Enums), type_index))
            {
                ctrlDataType.SelectedValue = type_index;
            }

            // This runs after the type is restored, so it loads the last file remembered for that
            // type.
            string path = RegistryHelper.GetImportLastFile(SelectedEntity);
            if (!string.IsNullOrEmpty(path))
            {
                // If FileInfo rejects the stored path, for example because it has characters that
                // are not allowed in a path, the path box stays as it was.
                try
                {
                    SetFileName(path);
                }
                catch (Exception)
                {
                }
            }

            // The backup link is hidden while the session uses sample data.
            linkBackupData.Visible = !CurrentSession.IsUsingSampleData;
        }

        /// <summary>
        /// The base Load event is raised first, and only then is the whole control handed to
        /// UILanguage.RegisterAndUpdateAll.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UILanguage.RegisterAndUpdateAll(this);
        }

        /// <summary>
        /// Nothing in this class reads this property. StartParsingFile takes its own hasHeaderRow
        /// argument, so a caller has to pass this value in.
        /// </summary>
        public bool HasHeaderRow
        {
            get { return ctrlHasHeaderRow.Checked; }
        }

        /// <summary>
        /// Checked in ctrlDataType_SelectedValueChanged. While it is true, a change of type updates
        /// only the description label, and the path box keeps its text.
        /// </summary>
        public bool BrowseManuallySet
        {
            get { return _BrowseManuallySet; }
            set { _BrowseManuallySet = value; }
        }

        /// <summary>
        /// The filter is built again on every click from the type selected at that moment, so
        /// changing the type between clicks changes which extensions the dialog offers.
        /// </summary>
        private void bttnBrowse_Click(object sender, EventArgs e)
        {
            // Itemized sales and purchase orders and stock accept only .csv; every other type also
            // accepts QuickBooks .iif.
            bool isCsvOrIif = true;
            if (SelectedEntity == ImpExpEnumEntitiesType.Enums.SOEntryItemized ||
                SelectedEntity == ImpExpEnumEntitiesType.Enums.POEntryItemized ||
                SelectedEntity == ImpExpEnumEntitiesType.Enums.Products_Stock)
            {
                isCsvOrIif = false;
            }

            if (isCsvOrIif)
            {
                openFileDialog1.Filter = "CSV or Quickbooks Files (*.csv, *.iif)|*.csv;*.iif";
            }
            else
            {
                openFileDialog1.Filter = "CSV Files (*.csv)|*.csv";
            }

            // Only OK or Yes takes the file. Cancel leaves the path box and BrowseManuallySet as
            // they were.
            switch (openFileDialog1.ShowDialog())
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    SetFileName(openFileDialog1.FileName);
                    // Set after a manual pick so that changing the data type no longer replaces
                    // the chosen file with a remembered one.
                    BrowseManuallySet = true;
                    break;
            }
        }

        /// <summary>
        /// FileInfo throws on an empty or malformed path, so callers pass only non-empty paths.
        /// </summary>
        private void SetFileName(string fileName)
        {
            var fi = new System.IO.FileInfo(fileName);
            // FullName turns a relative path into a full one based on the current directory, so
            // "data.csv" is shown as a full path inside the working folder.
            ctrlFileLocation.Text = fi.FullName;

            // The header-row question is shown only for .csv and .xls. HasHeaderRow still returns
            // the checkbox state when it is hidden, and it starts checked.
            if (fi.Extension.Equals(".csv", StringComparison.CurrentCultureIgnoreCase) ||
                fi.Extension.Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                // Extension keeps its leading dot and the match ignores case, so "items.CSV" shows
                // the question here, while a ".iif" file goes to the branch that hides it.
                label5.Visible = true;
                ctrlHasHeaderRow.Visible = true;
            }
            else
            {
                label5.Visible = false;
                ctrlHasHeaderRow.Visible = false;
            }

            // ParentForm is null while the constructor runs, so a restored path does not enable
            // Next at that point.
            if (ParentForm is FmImportWizard)
            {
                ((FmImportWizard) ParentForm).bttnNext.Enabled = true;
            }
        }

        public ImpExpEnumEntitiesType.Enums SelectedEntity
        {
            // Needs a selected item; unboxing a null SelectedValue to the enum throws.
            get { return (ImpExpEnumEntitiesType.Enums) ctrlDataType.SelectedValue; }
        }

        public bool EnableTryNext
        {
            // Checks only that some text is present, not that the file exists.
            get { return ctrlFileLocation.Text != null && ctrlFileLocation.Text.Length > 0; }
        }

        /// <summary>
        /// Returns true only when both checks pass for the current SelectedEntity. It does not look
        /// at the path box or whether the file exists.
        /// </summary>
        public bool CanMoveToNextStep()
        {
            // Access rights are checked before edition rights; the first failure shows its own
            // message and blocks the step.
            if (!ImpExpEnumEntitiesType.HasImportAccessRights(SelectedEntity))
            {
                FmNewRootWindow.Instance.HandleInsufficientAccessRights();
                return false;
            }

            if (!ImpExpEnumEntitiesType.HasEditionRights(SelectedEntity))
            {
                FmNewRootWindow.Instance.HandleFeatureUnavailable();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the parser's result whatever its code, so the caller decides whether to move on.
        /// The hasHeaderRow argument is used here, not the checkbox state.
        /// </summary>
        public ImpExpManager.IImportResult StartParsingFile(bool hasHeaderRow)
        {
            // Parsing runs on the UI thread. Inputs are disabled and Refresh paints the status
            // before the call blocks.
            ctrlDataType.Enabled = false;
            ctrlFileLocation.Enabled = false;
            lblStatusText.Text = LanguageHelper.GetResource("Reading data from file, please wait...");
            lblStatusText.Visible = true;
            lblErrorText.Visible = false;
            this.Refresh();
            
            // The type and path are saved before parsing, so they are remembered even when the
            // parse fails.
            RegistryHelper.ImportLastType = (int) SelectedEntity;
            RegistryHelper.SaveImportLastFile(SelectedEntity, ctrlFileLocation.Text);
            
            // The type is read again from SelectedValue. It matches the SelectedEntity saved above
            // because the combo stays disabled until the parse returns.
            ImpExpManager.IImportResult result =
                ImpExpManager.Instance.ParseFile((ImpExpEnumEntitiesType.Enums) ctrlDataType.SelectedValue,
                                                 hasHeaderRow, ctrlFileLocation.Text);

            // This label is separate from lblErrorText. ErrorOpeningFile has no case below, so
            // lblErrorText stays hidden from the reset above.
            lblErrorCannotOpenFile.Visible = (result.ResultCode == ImpExpManager.ImportResultCode.ErrorOpeningFile);

            switch (result.ResultCode)
            {
                case ImpExpManager.ImportResultCode.SuccessForIIF:
                // Unknown columns do not count as an error here; the caller receives the result
                // code.
                case ImpExpManager.ImportResultCode.SuccessParsingCSV:
                    lblErrorText.Visible = false;
                    break;
                case ImpExpManager.ImportResultCode.FileTypeNotRecognized:
                    lblErrorText.Text =
                        LanguageHelper.GetResource("Error: File type not recognized.  Please check your import file.");
                    lblErrorText.Visible = true;
                    break;
                case ImpExpManager.ImportResultCode.ParsingError:
                case ImpExpManager.ImportResultCode.ImportingError:
                    lblErrorText.Text = LanguageHelper.GetResource("Error: inFlow had trouble understanding your import file.  Please make sure the file's data format is correct.");
                    lblErrorText.Visible = true;
                    break;
                // The error text is hidden before the popup, so this code is shown to the user
                // only through the dialog.
                case ImpExpManager.ImportResultCode.HitRecordLimit:
                    lblErrorText.Visible = false;
                    // A return of 0 opens the upgrade action; any other result just closes the
                    // prompt.
                    if ((int) DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, "Upgrade Now", "Later",
                                                        string.Format(
                                                            "The Free edition of inFlow Inventory is limited to a combined total of {0} customers and products.  To add more customers or products, please upgrade to the Standard Edition.",
                                                            100)) ==
                        0)
                    {
                        FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition);
                    }
                    break;
                case ImpExpManager.ImportResultCode.NoProperLinesFound:
                    lblErrorText.Text = LanguageHelper.GetResource("Error: inFlow couldn't find any properly formatted lines in your file.  Please check that the file is filled in correctly, matching the header.");
                    lblErrorText.Visible = true;
                    break;
            }

            // Runs after every handled result code. The inputs come back, while any error label
            // set above stays visible for the user to read.
            ctrlDataType.Enabled = true;
            ctrlFileLocation.Enabled = true;
            lblStatusText.Visible = false;

            return result;
        }

        /// <summary>
        /// Also runs when the constructor binds the list or restores SelectedValue, so the
        /// description and a remembered path can be filled in before the control is shown.
        /// </summary>
        private void ctrlDataType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any exception here is discarded, whether it comes from the cast or from a remembered
            // path that FileInfo rejects.
            try
            {
                lblDataTypeDescription.Text =
                    GetDataTypeDescription((ImpExpEnumEntitiesType.Enums) ctrlDataType.SelectedValue);
                lblDataTypeDescription.Visible = true;

                // For example, if the user has not browsed yet, switching from Products to
                // Suppliers loads the path last saved for Suppliers.
                if (!BrowseManuallySet)
                {
                    string path = RegistryHelper.GetImportLastFile(SelectedEntity);
                    // An empty remembered path keeps the previous type's file in the box, not an
                    // empty box.
                    if (!string.IsNullOrEmpty(path))
                    {
                        SetFileName(path);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The English text is the lookup key passed to LanguageHelper; types not listed return an
        /// empty string without a lookup.
        /// </summary>
        public static string GetDataTypeDescription(ImpExpEnumEntitiesType.Enums type)
        {
            // Every listed case overwrites this value, and the default case returns directly, so
            // the lookup below always gets non-empty text.
            string text = "";

            // A type with no case here leaves the description label visible but empty, because the
            // handler shows the label whatever text it gets.
            switch (type)
            {
                case ImpExpEnumEntitiesType.Enums.Client:
                    text =
                        "Import a list of customers, including their contact info, addresses, payment information, and more.";
                    break;

                case ImpExpEnumEntitiesType.Enums.Products_Stock:
                    text =
                        "Import product inventory/stock information - the quantity you have in stock of each item in each location.";
                    break;

                case ImpExpEnumEntitiesType.Enums.Products:
                    text =
                        "Import product information, including item name/code, description, price, etc., but not inventory/stock on hand.";
                    break;

                case ImpExpEnumEntitiesType.Enums.Suppliers:
                    text =
                        "Import a list of vendors, including their contact information, addresses, shipment information, and more.";
                    break;

                case ImpExpEnumEntitiesType.Enums.SOEntryItemized:
                    text =
                        "Import new sales orders, including customer information and what was ordered.";
                    break;

                case ImpExpEnumEntitiesType.Enums.POEntryItemized:
                    text =
                        "Import new purchase orders, including vendor information and what was ordered.";
                    break;

                case ImpExpEnumEntitiesType.Enums.Serialization:
                    text =
                        "Import a new language or customized text for inFlow's interface, documents, and reports.";
                    break;

                default:
                    return "";
            }

            // All listed cases reach this one lookup, so the translation key is always the exact
            // English sentence.
            return LanguageHelper.GetResource(text);
        }

        private void linkBackupData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The boolean from BackupDatabase is not used. The status and error labels it sets are
            // the only feedback.
            BackupDatabase();
        }

        /// <summary>
        /// Returns true only when the user picked a save path and CreateBackupFile reported
        /// Success. Cancelling skips the backup and leaves the labels unchanged.
        /// </summary>
        private bool BackupDatabase()
        {
            // The yyyyMMdd format gives an eight-digit date suffix, and the dialog's DefaultExt
            // appends .ifi.
            backupSaveFileDialog.FileName = "inFlow_Backup_" + DateTime.Today.ToString("yyyyMMdd");
            backupSaveFileDialog.Title = UILanguage.GetUpdatedResource(backupSaveFileDialog.Title);

            // Any result other than OK or Yes, such as Cancel, skips the backup and returns false.
            DialogResult result = backupSaveFileDialog.ShowDialog();
            switch (result)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    lblStatusText.Text = LanguageHelper.GetResource("Saving data to backup file, please wait...");
                    lblStatusText.Visible = true;
                    lblErrorText.Visible = false;
                    // The backup is synchronous, so the status is painted before it starts.
                    this.Refresh();

                    BackupRestoreReturnCode backupResult =
                        BackupRestoreHelper.CreateBackupFile(backupSaveFileDialog.FileName);
                    // Any BackupRestoreReturnCode other than Success counts as a failure and shows
                    // the same general message.
                    if (backupResult == BackupRestoreReturnCode.Success)
                    {
                        lblStatusText.Text = LanguageHelper.GetResource("Backup created");
                        lblStatusText.Visible = true;
                        lblErrorText.Visible = false;
                        return true;
                    }
                    else
                    {
                        lblStatusText.Visible = false;
                        lblErrorText.Text =
                            LanguageHelper.GetResource("Failed to backup data.  Check that the folder selected is accessible.");
                        lblErrorText.Visible = true;
                        return false;
                    }
            }

            return false;
        }

        /// <summary>
        /// components holds the binding source. The child controls in Controls are disposed by
        /// base.Dispose.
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
        /// Builds and places the controls, and connects the Browse click, the backup link and the
        /// combo's SelectedValueChanged handler. The header checkbox and its question label start
        /// hidden, with the checkbox checked. The binding source gets only a type as its DataSource
        /// here, until the constructor gives it the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkBackupData = new System.Windows.Forms.LinkLabel();
            this.lblDataTypeDescription = new System.Windows.Forms.Label();
            this.lblErrorText = new System.Windows.Forms.Label();
            this.lblErrorCannotOpenFile = new System.Windows.Forms.Label();
            this.ctrlHasHeaderRow = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.bttnBrowse = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblStatusText = new System.Windows.Forms.Label();
            this.ctrlDataType = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.impExpEnumEntitiesTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlFileLocation = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.backupSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ctrlCustomPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.impExpEnumEntitiesTypeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "CSV or Quickbooks Files (*.csv, *.iif)|*.csv;*.iif";
            this.openFileDialog1.Title = "inFlow - Importing File";
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel5.Controls.Add(this.linkBackupData);
            this.ctrlCustomPanel5.Controls.Add(this.lblDataTypeDescription);
            this.ctrlCustomPanel5.Controls.Add(this.lblErrorText);
            this.ctrlCustomPanel5.Controls.Add(this.lblErrorCannotOpenFile);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlHasHeaderRow);
            this.ctrlCustomPanel5.Controls.Add(this.label5);
            this.ctrlCustomPanel5.Controls.Add(this.bttnBrowse);
            this.ctrlCustomPanel5.Controls.Add(this.label4);
            this.ctrlCustomPanel5.Controls.Add(this.label9);
            this.ctrlCustomPanel5.Controls.Add(this.lblStatusText);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlDataType);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlFileLocation);
            this.ctrlCustomPanel5.Controls.Add(this.label2);
            this.ctrlCustomPanel5.Controls.Add(this.label1);
            this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlCustomPanel5.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new System.Drawing.Size(484, 532);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_importdata;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 393;
            this.pictureBox1.TabStop = false;
            // 
            // linkBackupData
            // 
            this.linkBackupData.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkBackupData.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkBackupData.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkBackupData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkBackupData.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkBackupData.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkBackupData.Location = new System.Drawing.Point(52, 103);
            this.linkBackupData.Name = "linkBackupData";
            this.linkBackupData.Size = new System.Drawing.Size(400, 35);
            this.linkBackupData.TabIndex = 0;
            this.linkBackupData.TabStop = true;
            this.linkBackupData.Text = "You should backup your data before importing.";
            this.linkBackupData.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkBackupData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackupData_LinkClicked);
            // 
            // lblDataTypeDescription
            // 
            this.lblDataTypeDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataTypeDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblDataTypeDescription.Location = new System.Drawing.Point(251, 173);
            this.lblDataTypeDescription.Name = "lblDataTypeDescription";
            this.lblDataTypeDescription.Size = new System.Drawing.Size(220, 62);
            this.lblDataTypeDescription.TabIndex = 219;
            this.lblDataTypeDescription.Text = "Import a list of customers, including their contact information, addresses, paym" +
    "ent information, and more.";
            // 
            // lblErrorText
            // 
            this.lblErrorText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorText.Location = new System.Drawing.Point(49, 350);
            this.lblErrorText.Name = "lblErrorText";
            this.lblErrorText.Size = new System.Drawing.Size(378, 54);
            this.lblErrorText.TabIndex = 218;
            this.lblErrorText.Text = "Error: Cannot read the file.  Please make sure the file\'s data format is correct" +
    ".";
            this.lblErrorText.Visible = false;
            // 
            // lblErrorCannotOpenFile
            // 
            this.lblErrorCannotOpenFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorCannotOpenFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorCannotOpenFile.Location = new System.Drawing.Point(121, 275);
            this.lblErrorCannotOpenFile.Name = "lblErrorCannotOpenFile";
            this.lblErrorCannotOpenFile.Size = new System.Drawing.Size(331, 33);
            this.lblErrorCannotOpenFile.TabIndex = 217;
            this.lblErrorCannotOpenFile.Text = "Error: Cannot open this file.  Try closing other programs that might use this fil" +
    "e.";
            this.lblErrorCannotOpenFile.Visible = false;
            // 
            // ctrlHasHeaderRow
            // 
            this.ctrlHasHeaderRow.AutoSize = true;
            this.ctrlHasHeaderRow.Checked = true;
            this.ctrlHasHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlHasHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlHasHeaderRow.ForeColor = System.Drawing.Color.Black;
            this.ctrlHasHeaderRow.Location = new System.Drawing.Point(345, 311);
            this.ctrlHasHeaderRow.Name = "ctrlHasHeaderRow";
            this.ctrlHasHeaderRow.Size = new System.Drawing.Size(11, 11);
            this.ctrlHasHeaderRow.TabIndex = 4;
            this.ctrlHasHeaderRow.UseVisualStyleBackColor = true;
            this.ctrlHasHeaderRow.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(49, 308);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(290, 42);
            this.label5.TabIndex = 215;
            this.label5.Text = "Does your file have column headers in the first row?";
            this.label5.Visible = false;
            // 
            // bttnBrowse
            // 
            this.bttnBrowse.AutoEllipsis = true;
            this.bttnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnBrowse.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnBrowse.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnBrowse.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnBrowse.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnBrowse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnBrowse.Location = new System.Drawing.Point(377, 237);
            this.bttnBrowse.Name = "bttnBrowse";
            this.bttnBrowse.OverriddenSize = new System.Drawing.Size(75, 21);
            this.bttnBrowse.Size = new System.Drawing.Size(75, 21);
            this.bttnBrowse.TabIndex = 3;
            this.bttnBrowse.Text = "&Browse";
            this.bttnBrowse.UseVisualStyleBackColor = true;
            this.bttnBrowse.Click += new System.EventHandler(this.bttnBrowse_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(49, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(403, 30);
            this.label4.TabIndex = 212;
            this.label4.Text = "Please choose the type of data and the file that you want to import.";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.label9.Location = new System.Drawing.Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(402, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Import Data";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblStatusText.Location = new System.Drawing.Point(49, 404);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(378, 34);
            this.lblStatusText.TabIndex = 4;
            this.lblStatusText.Text = "Reading data from file, please wait...";
            this.lblStatusText.Visible = false;
            // 
            // ctrlDataType
            // 
            this.ctrlDataType.AutoAdjustItemHeight = false;
            this.ctrlDataType.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDataType.ConvertEnterToTabForDialogs = false;
            this.ctrlDataType.DataSource = this.impExpEnumEntitiesTypeBindingSource;
            this.ctrlDataType.DisplayMember = "DisplayText";
            this.ctrlDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlDataType.FormattingEnabled = true;
            this.ctrlDataType.Location = new System.Drawing.Point(132, 186);
            this.ctrlDataType.Name = "ctrlDataType";
            this.ctrlDataType.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlDataType.SeparatorMargin = 1;
            this.ctrlDataType.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlDataType.SeparatorWidth = 1;
            this.ctrlDataType.Size = new System.Drawing.Size(113, 21);
            this.ctrlDataType.TabIndex = 1;
            this.ctrlDataType.ValueMember = "Value";
            this.ctrlDataType.SelectedValueChanged += new System.EventHandler(this.ctrlDataType_SelectedValueChanged);
            // 
            // impExpEnumEntitiesTypeBindingSource
            // 
            this.impExpEnumEntitiesTypeBindingSource.DataSource = typeof(ImpExpEnumEntitiesType);
            // 
            // ctrlFileLocation
            // 
            this.ctrlFileLocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlFileLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlFileLocation.ConvertEnterToTab = true;
            this.ctrlFileLocation.ConvertEnterToTabForDialogs = false;
            this.ctrlFileLocation.Location = new System.Drawing.Point(132, 238);
            this.ctrlFileLocation.Name = "ctrlFileLocation";
            this.ctrlFileLocation.Size = new System.Drawing.Size(239, 20);
            this.ctrlFileLocation.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(49, 242);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "File Location";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(49, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Type";
            // 
            // backupSaveFileDialog
            // 
            this.backupSaveFileDialog.DefaultExt = "ifi";
            this.backupSaveFileDialog.Filter = "inFlow Backup Files (*.ifi)|*.ifi";
            this.backupSaveFileDialog.Title = "inFlow - Saving Backup File";
            // 
            // CtrlImportWizardStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel5);
            this.Name = "CtrlImportWizardStart";
            this.Size = new System.Drawing.Size(484, 532);
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlCustomPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.impExpEnumEntitiesTypeBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
