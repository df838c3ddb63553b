/*
 * Runs the first page of an export wizard, where the user picks a data type and a destination CSV
 * file, then runs the export. The constructor fills the type combo and restores the last type and
 * the last file for that type from RegistryHelper. Changing the type updates the description, the
 * language dropdown's visibility and, unless Browse has set BrowseManuallySet, the remembered file
 * for the new type. CanMoveToNextStep checks rights. StartExporting locks the inputs, saves the
 * choices to the registry and passes the type and file to ImpExpManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class CtrlExportWizardStart : UserControl
	{
		public CtrlExportWizardStart()
		{
			InitializeComponent();
			// Under Mono the combo has no BindingContext before it is parented, so it would list
			// nothing and select nothing.
			ctrlDataType.BindingContext = BindingContext;

			// Replaces the designer's type placeholder with the real list, so the items exist
			// before the saved type is applied below.
			impExpEnumEntitiesTypeBindingSource.DataSource = ImpExpEnumEntitiesType.List;

			var type = RegistryHelper.ExportLastType;
			// The registry value may be any int, so only values defined in the enum are applied;
			// otherwise the combo keeps the selection the binding gave it.
			if (Enum.IsDefined(typeof(ImpExpEnumEntitiesType.Enums), type))
			{
				ctrlDataType.SelectedValue = type;
			}

			// This runs after the saved type is restored, so it loads the file remembered for that
			// type.
			string filename = RegistryHelper.GetExportLastFile(SelectedEntity);
			if (!string.IsNullOrEmpty(filename))
			{
				// The FileInfo constructor in SetFileName throws on a malformed path, which leaves
				// the box unchanged. ParentForm is null here because the control is not yet
				// parented, so Next is not enabled from the constructor.
				try
				{
					SetFileName(filename);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The language list is bound on load. The control is then registered with UILanguage so
		/// its texts are updated.
		/// </summary>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);

			languageStructBindingSource.DataSource = LanguageHelper.Instance.CurrentLanguageList;
			ctrlLanguageComboBox.Value = LanguageHelper.Instance.CurrentLanguage.LanguageId;
			UpdateLanguageDropdownVisibility();
			UILanguage.RegisterAndUpdateAll (this);
		}

		/// <summary>
		/// Needs a selected item, because a null SelectedValue makes this unboxing cast throw.
		/// </summary>
		public ImpExpEnumEntitiesType.Enums SelectedEntity
		{
			get
			{
				return (ImpExpEnumEntitiesType.Enums) ctrlDataType.SelectedValue;
			}
		}

        #region COMPONENT DESIGNER STUFF

        private System.ComponentModel.IContainer components;
		private CtrlCustomPanel ctrlCustomPanel5;
		private System.Windows.Forms.Label label3;
		private CtrlStyledTextBox ctrlFileLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label4;
		private CtrlStyledButton bttnBrowse;
		private System.Windows.Forms.BindingSource impExpEnumEntitiesTypeBindingSource;
		private SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label lblExportingFailed;
		private System.Windows.Forms.BindingSource languageStructBindingSource;
		private CtrlDropdownHostLanguage ctrlLanguageComboBox;
		private PictureBox pictureBox1;
		private Label lblDataTypeDescription;
		private CtrlStyledComboBox ctrlDataType;
		private Label label14;

		#endregion

		#region STEPS

		/// <summary>
		/// Seeds the dialog from the path already in the box, or from the type's default file when
		/// the box is empty or unparsable.
		/// </summary>
		private void bttnBrowse_Click (object sender, EventArgs e)
		{
			var file = MyFileInfo();

			if (file != null)
			{
				saveFileDialog1.FileName = file.Name;
				saveFileDialog1.InitialDirectory = file.DirectoryName;
			}
			else
			{
				saveFileDialog1.FileName = DefaultFileName();
			}

			var result = saveFileDialog1.ShowDialog();
			// Yes is accepted as well as OK; any other result leaves the path and
			// BrowseManuallySet unchanged.
			if (result != DialogResult.OK && result != DialogResult.Yes) return;

			try
			{
				file = new System.IO.FileInfo (saveFileDialog1.FileName);
				ctrlFileLocation.Text = file.FullName;
			}
			catch (Exception)
			{
				// A dialog name that FileInfo rejects is replaced by the default file for the
				// selected type.
				ctrlFileLocation.Text = DefaultFileName();
			}
			// This is set even in the fallback case, so later type changes stop replacing the
			// path.
			BrowseManuallySet = true;
		}

		private void SetFileName(string fileName)
		{
			var file = new System.IO.FileInfo(fileName);
			ctrlFileLocation.Text = file.FullName;

			// Next is enabled only when the host form is an FmImportWizard.
			if (ParentForm is FmImportWizard)
			{
				((FmImportWizard) ParentForm).bttnNext.Enabled = true;
			}
		}

		#endregion

		#region FORM LOGIC

		/// <summary>
		/// Returns null for empty text or a path FileInfo rejects. StartExporting passes this
		/// result straight to ExportData.
		/// </summary>
		private System.IO.FileInfo MyFileInfo()
		{
			System.IO.FileInfo file = null;
			try
			{
				if (!string.IsNullOrEmpty(ctrlFileLocation.Text))
				{
					file = new System.IO.FileInfo(ctrlFileLocation.Text);
				}
			}
			catch (Exception)
			{
			}

			return file;
		}

		/// <summary>
		/// Returns null for empty input, for a bare name such as "x.csv" (its directory is "") and
		/// on parse errors; "C:\data\x.csv" gives "C:\data".
		/// </summary>
		private string GetDirectoryName (string filename)
		{
			if (String.IsNullOrEmpty (filename))
				return null;

			try
			{
				var path = System.IO.Path.GetDirectoryName(filename);
				if (!String.IsNullOrEmpty (path)) return path;
			}
			catch (Exception)
			{
			}
			return null;
		}

		private string DefaultFileName()
		{
			return RegistryHelper.GetDefaultImportExportFile(SelectedEntity);
		}

		/// <summary>
		/// Access rights are checked first, then edition rights. Each failure is reported through
		/// the root window and blocks the step.
		/// </summary>
		public bool CanMoveToNextStep()
		{
			if (!ImpExpEnumEntitiesType.HasExportAccessRights(SelectedEntity))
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

		public ImpExpManager.ExportResultCode StartExporting()
		{
			ctrlDataType.Enabled = false;
			ctrlFileLocation.Enabled = false;
			label3.Visible = true;
			lblExportingFailed.Visible = false;
			// Forces a repaint so the locked inputs and wait text show before the export runs on
			// this thread.
			Refresh();

			// The type and file are saved before the export, so they are remembered even when it
			// fails.
			RegistryHelper.ExportLastType = (int) SelectedEntity;
			RegistryHelper.SaveExportLastFile(SelectedEntity, ctrlFileLocation.Text);

			var typeToExport = GetExportTypeFromUI();

			ImpExpManager.ExportResultCode resultCode = ImpExpManager.Instance.ExportData(typeToExport, MyFileInfo(), null);
			// Result codes other than Success and Failed leave the failure label hidden, as set
			// above.
			switch (resultCode)
			{
				case ImpExpManager.ExportResultCode.Success:
					lblExportingFailed.Visible = false;
					break;
				case ImpExpManager.ExportResultCode.Failed:
					lblExportingFailed.Visible = true;
					break;
			}

			ctrlDataType.Enabled = true;
			ctrlFileLocation.Enabled = true;
			label3.Visible = false;
			UpdateLanguageDropdownVisibility();
			return resultCode;
		}

		/// <summary>
		/// For LanguageCache this sets the shared LanguageHelper.ExportLanguage. It falls back to
		/// the current language when nothing is chosen or the chosen id is not in the cache.
		/// </summary>
		private ImpExpEnumEntitiesType.Enums GetExportTypeFromUI()
		{
			if (SelectedEntity == ImpExpEnumEntitiesType.Enums.LanguageCache)
			{
				if (ctrlLanguageComboBox.Value == null ||
				    LanguageCacheListManager.Instance.Cache.GetCacheObject((int) ctrlLanguageComboBox.Value) == null)
				{
					LanguageHelper.Instance.ExportLanguage = LanguageHelper.Instance.CurrentLanguage;
				}
				else
				{
					LanguageHelper.Instance.ExportLanguage =
						LanguageCacheListManager.Instance.Cache.GetCacheObject((int)ctrlLanguageComboBox.Value);
				}
			}

			return SelectedEntity;
		}

		/// <summary>
		/// dropdown will only be visible when exporting language cache data
		/// </summary>
		private void UpdateLanguageDropdownVisibility()
		{
			ctrlLanguageComboBox.Visible = SelectedEntity == ImpExpEnumEntitiesType.Enums.LanguageCache;
		}

		/// <summary>
		/// Backing field for BrowseManuallySet; it starts false.
		/// </summary>
		private bool _BrowseManuallySet;

		#endregion

		private void ctrlDataType_SelectedValueChanged (object sender, EventArgs e)
		{
			//When the type of data changes, update the description of the selected type
			try
			{
				// Any exception here is swallowed, for example from the unboxing cast when
				// SelectedValue is null during binding.
				lblDataTypeDescription.Text = GetDataTypeDescription((ImpExpEnumEntitiesType.Enums)ctrlDataType.SelectedValue);
				lblDataTypeDescription.Visible = true;
				UpdateLanguageDropdownVisibility();
				// Once Browse has set a path, switching types keeps it rather than loading that
				// type's remembered file.
				if (!BrowseManuallySet)
				{
					string filename = RegistryHelper.GetExportLastFile(SelectedEntity);
					if (!string.IsNullOrEmpty(filename))
					{
						SetFileName(filename);
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Types without a case get an empty string. Listed texts are passed through
		/// LanguageHelper.GetResource, keyed by the English text.
		/// </summary>
		public static string GetDataTypeDescription(ImpExpEnumEntitiesType.Enums type)
		{
			string description = "";
			switch (type)
			{
				case ImpExpEnumEntitiesType.Enums.Client :
					description = "Export your list of customers, including their contact info, addresses, payment information, and more.";
					break;
				case ImpExpEnumEntitiesType.Enums.InventoryQty :
					description = "Export your product inventory/stock information - the quantity you have in stock of each item in each location.";
					break;
				case ImpExpEnumEntitiesType.Enums.Item :
					description = "Export your product information, including item name/code, description, price, etc., but not inventory/stock on hand.";
					break;
				case ImpExpEnumEntitiesType.Enums.Vendor :
					description = "Export your list of vendors, including their contact information, addresses, shipment information, and more.";
					break;
				case ImpExpEnumEntitiesType.Enums.SalesOrder :
					description = "Export your sales orders, including customer information and what was ordered.";
					break;
				case ImpExpEnumEntitiesType.Enums.PurchaseOrder :
					description = "Export your purchase orders, including vendor information and what was ordered.";
					break;
				case ImpExpEnumEntitiesType.Enums.LanguageCache :
					description = "Export your customized text/labels for user interface and reports.";
					break;
				case ImpExpEnumEntitiesType.Enums.MaterialFormula :
					description = "Export your bill of materials (used for manufacturing finished products from raw materials).";
					break;
				default :
					return "";
			}
			return LanguageHelper.GetResource(description);
		}

		/// <summary>
		/// Indicates whether the "Browse" button was used to manually set the destination file (meaning the user has selected a custom
		/// location for the new file which is different from the usual import folder
		/// </summary>
		public bool BrowseManuallySet
		{
			get { return _BrowseManuallySet; }
			set { _BrowseManuallySet = value; }
		}

		/// <summary>
		/// Disposes the designer container, which holds the two binding sources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The description label's placeholder text is replaced on each selection
		/// change.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.lblDataTypeDescription = new System.Windows.Forms.Label();
			this.ctrlDataType = new Renrenex.Rapid.Base.CtrlStyledComboBox();
			this.impExpEnumEntitiesTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label14 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ctrlLanguageComboBox = new Renrenex.Rapid.Base.CtrlDropdownHostLanguage();
			this.lblExportingFailed = new System.Windows.Forms.Label();
			this.bttnBrowse = new Renrenex.Rapid.Base.CtrlStyledButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ctrlFileLocation = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.languageStructBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlCustomPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.impExpEnumEntitiesTypeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.languageStructBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.Filter = "CSV File (*.csv)|*.csv";
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.DarkGray;
			this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel5.Controls.Add(this.lblDataTypeDescription);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlDataType);
			this.ctrlCustomPanel5.Controls.Add(this.label14);
			this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLanguageComboBox);
			this.ctrlCustomPanel5.Controls.Add(this.lblExportingFailed);
			this.ctrlCustomPanel5.Controls.Add(this.bttnBrowse);
			this.ctrlCustomPanel5.Controls.Add(this.label4);
			this.ctrlCustomPanel5.Controls.Add(this.label9);
			this.ctrlCustomPanel5.Controls.Add(this.label3);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlFileLocation);
			this.ctrlCustomPanel5.Controls.Add(this.label2);
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(492, 330);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 0;
			// 
			// lblDataTypeDescription
			// 
			this.lblDataTypeDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblDataTypeDescription.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.lblDataTypeDescription.Location = new System.Drawing.Point(229, 112);
			this.lblDataTypeDescription.Name = "lblDataTypeDescription";
			this.lblDataTypeDescription.Size = new System.Drawing.Size(229, 57);
			this.lblDataTypeDescription.TabIndex = 394;
			this.lblDataTypeDescription.Text = "Import a list of customers, including their contact information, addresses, paymen" +
    "t information, and more.";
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
			this.ctrlDataType.Location = new System.Drawing.Point(102, 123);
			this.ctrlDataType.Name = "ctrlDataType";
			this.ctrlDataType.SeparatorColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.ctrlDataType.SeparatorMargin = 1;
			this.ctrlDataType.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlDataType.SeparatorWidth = 1;
			this.ctrlDataType.Size = new System.Drawing.Size(121, 21);
			this.ctrlDataType.TabIndex = 0;
			this.ctrlDataType.ValueMember = "Value";
			this.ctrlDataType.SelectedValueChanged += new System.EventHandler(this.ctrlDataType_SelectedValueChanged);
			// 
			// impExpEnumEntitiesTypeBindingSource
			// 
			this.impExpEnumEntitiesTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ImpExpEnumEntitiesType);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.label14.Location = new System.Drawing.Point(15, 127);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(86, 17);
			this.label14.TabIndex = 392;
			this.label14.Text = "Data Type";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_exportdata;
			this.pictureBox1.Location = new System.Drawing.Point(18, 18);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 391;
			this.pictureBox1.TabStop = false;
			// 
			// ctrlLanguageComboBox
			// 
			this.ctrlLanguageComboBox.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlLanguageComboBox.EditingControlDataGridView = null;
			this.ctrlLanguageComboBox.EditingControlFormattedValue = "";
			this.ctrlLanguageComboBox.EditingControlRowIndex = 0;
			this.ctrlLanguageComboBox.EditingControlValueChanged = true;
			this.ctrlLanguageComboBox.HorizontalOffset = -1;
			this.ctrlLanguageComboBox.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostLanguage.RelatedItemSource.DataGridViewDataBoundObject;
			this.ctrlLanguageComboBox.ItemSourceProperty = "Value";
			this.ctrlLanguageComboBox.Location = new System.Drawing.Point(102, 148);
			this.ctrlLanguageComboBox.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlLanguageComboBox.Name = "ctrlLanguageComboBox";
			this.ctrlLanguageComboBox.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlLanguageComboBox.ShowDropdownOnEntry = false;
			this.ctrlLanguageComboBox.Size = new System.Drawing.Size(121, 21);
			this.ctrlLanguageComboBox.TabIndex = 1;
			this.ctrlLanguageComboBox.TextColor = System.Drawing.SystemColors.WindowText;
			this.ctrlLanguageComboBox.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.ctrlLanguageComboBox.Value = "";
			this.ctrlLanguageComboBox.VerticalOffset = 0;
			// 
			// lblExportingFailed
			// 
			this.lblExportingFailed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblExportingFailed.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
			this.lblExportingFailed.Location = new System.Drawing.Point(99, 206);
			this.lblExportingFailed.Name = "lblExportingFailed";
			this.lblExportingFailed.Size = new System.Drawing.Size(375, 44);
			this.lblExportingFailed.TabIndex = 222;
			this.lblExportingFailed.Text = "Exporting failed.  Try closing other programs that might have the file opened.";
			this.lblExportingFailed.Visible = false;
			// 
			// bttnBrowse
			// 
			this.bttnBrowse.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (245)))), ((int) (((byte) (245)))), ((int) (((byte) (245)))));
			this.bttnBrowse.BackColor2 = System.Drawing.Color.FromArgb(((int) (((byte) (225)))), ((int) (((byte) (225)))), ((int) (((byte) (225)))));
			this.bttnBrowse.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.bttnBrowse.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (200)))), ((int) (((byte) (200)))), ((int) (((byte) (200)))));
			this.bttnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bttnBrowse.Font = new System.Drawing.Font("Arial", 9F);
			this.bttnBrowse.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.bttnBrowse.Location = new System.Drawing.Point(355, 182);
			this.bttnBrowse.Name = "bttnBrowse";
			this.bttnBrowse.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
			this.bttnBrowse.Size = new System.Drawing.Size(75, 21);
			this.bttnBrowse.TabIndex = 3;
			this.bttnBrowse.Text = "&Browse";
			this.bttnBrowse.UseVisualStyleBackColor = true;
			this.bttnBrowse.Click += new System.EventHandler(this.bttnBrowse_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.label4.Location = new System.Drawing.Point(15, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(443, 32);
			this.label4.TabIndex = 212;
			this.label4.Text = "Please choose the type of data that you want to export and the file location.";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (178)))), ((int) (((byte) (178)))), ((int) (((byte) (178)))));
			this.label9.Location = new System.Drawing.Point(50, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(99, 21);
			this.label9.TabIndex = 211;
			this.label9.Text = "Export Data";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.label3.Location = new System.Drawing.Point(24, 261);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(434, 43);
			this.label3.TabIndex = 4;
			this.label3.Text = "Exporting data, please wait...";
			this.label3.Visible = false;
			// 
			// ctrlFileLocation
			// 
			this.ctrlFileLocation.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlFileLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlFileLocation.ConvertEnterToTab = true;
			this.ctrlFileLocation.ConvertEnterToTabForDialogs = false;
			this.ctrlFileLocation.Location = new System.Drawing.Point(102, 183);
			this.ctrlFileLocation.Name = "ctrlFileLocation";
			this.ctrlFileLocation.Size = new System.Drawing.Size(247, 20);
			this.ctrlFileLocation.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (90)))), ((int) (((byte) (90)))));
			this.label2.Location = new System.Drawing.Point(16, 187);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "File Location";
			// 
			// languageStructBindingSource
			// 
			this.languageStructBindingSource.DataSource = typeof(LanguageCacheObject);
			// 
			// CtrlExportWizardStart
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctrlCustomPanel5);
			this.Name = "CtrlExportWizardStart";
			this.Size = new System.Drawing.Size(492, 330);
			this.ctrlCustomPanel5.ResumeLayout(false);
			this.ctrlCustomPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.impExpEnumEntitiesTypeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.languageStructBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
