/*
 * Settings panel for the company header and the printed-document footers. Its text boxes are bound
 * through three BindingSources to the Company, CompanyPreferences and ReportCustomization objects
 * that callers assign through the matching properties. The constructor joins the country, state
 * and city pickers under one shared coordinator. OnLoad builds the logo's PictureManager, keeps it
 * in step with Company.Instance in both directions, and registers with the security, edition and
 * language managers. Whether the panel can be edited depends only on the user's print-settings
 * edit right, which is checked again on each security or edition refresh.
 */
namespace Renrenex.Rapid.Module {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Renrenex.Rapid.Base;
	using log4net;

	public class CtrlPrintSettingGeneral : BaseUserControl, ISecuredControl, IControlByEdition, IGetCurrentObject {
		protected static readonly ILog log = LogManager.GetLogger(typeof (CtrlSettingCompany));
		#region Designer Generated Code

		private Company _Company;
		public Company Company {
			[System.Diagnostics.DebuggerStepThrough()]get {
				return _Company;
			}
			// Assigning the object swaps the binding source's data; ResetBindings(false) then
			// pushes the new values into every bound control without reloading the property
			// metadata.
			set {
				_Company = value;
				companyBindingSource.DataSource = _Company;
				companyBindingSource.ResetBindings(false);
			}
		}

		private CompanyPreferences _CompanyPreferences;
		public CompanyPreferences CompanyPreferences {
			[System.Diagnostics.DebuggerStepThrough()]get {
				return _CompanyPreferences;
			}
			set {
				_CompanyPreferences = value;
				companyPreferencesBindingSource.DataSource = _CompanyPreferences;
				companyPreferencesBindingSource.ResetBindings(false);
			}
		}

		private ReportCustomization _ReportCustomization;
		public ReportCustomization ReportCustomization {
			[System.Diagnostics.DebuggerStepThrough()]get {
				return _ReportCustomization;
			}
			set {
				_ReportCustomization = value;
				reportCustomizationBindingSource.DataSource = _ReportCustomization;
				reportCustomizationBindingSource.ResetBindings(false);
			}
		}

		#endregion
		/// <summary>
		/// Shared by ctrlCountry, ctrlState and ctrlCity so the three pickers work as one unit.
		/// </summary>
		private ReferenceTableCoordinator CountryStateCityCoordinator;
		private PictureManager pictureManager;
		public CtrlPrintSettingGeneral() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			CountryStateCityCoordinator = new ReferenceTableCoordinator();
			// Set to 3 to match the three controls added below.
			CountryStateCityCoordinator.ReferenceTableSize = 3;
			CountryStateCityCoordinator.Table = CountryStateCityReferenceTable.Instance;
			CountryStateCityCoordinator.Controls = new List<CtrlReferenceTable>();
			CountryStateCityCoordinator.Controls.Add(ctrlCountry);
			CountryStateCityCoordinator.Controls.Add(ctrlState);
			CountryStateCityCoordinator.Controls.Add(ctrlCity);
			// Each control also needs a back-reference to the coordinator. Initialize is called
			// last, once the list and all three back-references are in place.
			ctrlCountry.Coordinator = CountryStateCityCoordinator;
			ctrlState.Coordinator = CountryStateCityCoordinator;
			ctrlCity.Coordinator = CountryStateCityCoordinator;
			CountryStateCityCoordinator.Initialize();
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// We need to have the logo showing - so. we need to have picturemanager ready..
			pictureManager = new PictureManager(ctrlUploadFileBttn1, ctrlClearLogoBttn, ctrlLogoPicture, this, this, EnumFileAttachmentType.Enums.CompanyLogoPicture);
			// The stored logo is shown before OnPictureSelectedByUser is hooked, so the
			// user-selection handler is attached only after the initial picture is set.
			RefreshPictureDisplay();
			pictureManager.OnPictureSelectedByUser += new EmptyDelegate(pictureManager_OnPictureSelectedByUser);
			// track company logo changes...
			Company.WeakSubscribe(CompanyLogoUpdated);
			SecurityManager.Instance.RegisterSecuredControls(this);
			EditionControlsManager.Instance.RegisterEditionControls(this);
			// Registration alone does not set the enabled state, so the current rights are applied
			// once here.
			UpdateEnableControls(); 
			UILanguage.RegisterAndUpdateAll(this);
		}

		private void CompanyLogoUpdated(Object sender, EventArgs e) {
			RefreshPictureDisplay();
		}

		/// <summary>
		/// Reads the logo from Company.Instance, not from the Company property bound to the text
		/// boxes. Marking the picture as initialized before the refresh lets the manager draw it.
		/// </summary>
		private void RefreshPictureDisplay() {
			// Let's just refresh our CompanyLogo
			pictureManager.Picture = Company.Instance.CompanyLogo;
			pictureManager.PictureIsInitialized = true;
			pictureManager.RefreshPictureDisplay();
		}

		/// <summary>
		/// Copies the data, type and file name into the existing CompanyLogo object instead of
		/// replacing it, so anything else holding that object sees the change.
		/// </summary>
		private void pictureManager_OnPictureSelectedByUser() {
			Company.Instance.CompanyLogo.Data = pictureManager.Picture.Data;
			Company.Instance.CompanyLogo.FileAttachmentType = pictureManager.Picture.FileAttachmentType;
			Company.Instance.CompanyLogo.FileName = pictureManager.Picture.FileName;
		}

		#region ISecuredControl Members
		/// <summary>
		/// Both ISecuredControl and IControlByEdition declare IsDisposed, so each gets an explicit
		/// implementation that forwards to the control's own flag.
		/// </summary>
		bool ISecuredControl.IsDisposed {
			get { return base.IsDisposed; }
		}

		public void RefreshUIFromSecurityRights() {
			UpdateEnableControls();
		}
		#endregion

		#region ControlByEdition Members
		bool IControlByEdition.IsDisposed {
			get { return base.IsDisposed; }
		}

		public void RefreshUIFromEdition() {
			UpdateEnableControls();
		}
		#endregion

		/// <summary>
		/// Security and edition refreshes both end here, so the edition does not change the result
		/// on its own; only CanEditPrintSettings decides it.
		/// </summary>
		private void UpdateEnableControls() {
			var canEdit = User.SecurityInstance.CanEditPrintSettings;
			UIHelper.SetEnableControls(canEdit, this, new Control[0], new Control[0]);
		}

		#region IGetCurrentObject Members

		/// <summary>
		/// Returns Company.Instance rather than the bound Company property.
		/// </summary>
		public object CurrentObject {
			get { return Company.Instance; }
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
		private System.Windows.Forms.Label label8;
		private Pabo.MozBar.MozItem ctrlSidebarGeneral;
		private Pabo.MozBar.MozItem ctrlSidebarTemplates;
		private Pabo.MozBar.MozItem ctrlSidebarCustom;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox8;
		private System.Windows.Forms.Label label14;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox9;
		private System.Windows.Forms.Label label15;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox6;
		private System.Windows.Forms.Label label11;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox7;
		private System.Windows.Forms.Label label12;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox4;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox5;
		private System.Windows.Forms.Label label10;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox3;
		private System.Windows.Forms.Label label7;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox2;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Public so an owner can reach it. The designer first sets DataSource to the Company type
		/// so the bindings have a schema before a real object is assigned.
		/// </summary>
		public System.Windows.Forms.BindingSource companyBindingSource;
		private System.Windows.Forms.Label label21;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox1;
		private System.Windows.Forms.Label label30;
		private Renrenex.Rapid.Base.CtrlStyledPictureBox ctrlLogoPicture;
		private Renrenex.Rapid.Base.CtrlStyledButton ctrlClearLogoBttn;
		private System.Windows.Forms.Label label3;
		private Renrenex.Rapid.Base.CtrlReferenceTable ctrlCountry;
		private System.Windows.Forms.Label label16;
		private Renrenex.Rapid.Base.CtrlReferenceTable ctrlState;
		private System.Windows.Forms.Label label4;
		private Renrenex.Rapid.Base.CtrlReferenceTable ctrlCity;
		private System.Windows.Forms.Label label5;
		private Renrenex.Rapid.Base.CtrlUploadFileBttn ctrlUploadFileBttn1;
		private System.Windows.Forms.Label label13;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox15;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox14;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox13;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox17;
		private System.Windows.Forms.Label label19;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
		private System.Windows.Forms.Label label20;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.BindingSource companyPreferencesBindingSource;
		public System.Windows.Forms.BindingSource reportCustomizationBindingSource;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The left column binds the company name, address, contact and misc-info fields to
		/// companyBindingSource. The right column binds the sales, purchasing and inventory footers
		/// to companyPreferencesBindingSource and the report footers to
		/// reportCustomizationBindingSource. ctrlUploadFileBttn1.PicBox ties the browse button to
		/// ctrlLogoPicture.
		/// </summary>
		private void InitializeComponent() {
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
			Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintSettingGeneral));
			Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.companyBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label30 = new System.Windows.Forms.Label();
			this.ctrlLogoPicture = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
			this.ctrlClearLogoBttn = new Renrenex.Rapid.Base.CtrlStyledButton();
			this.label3 = new System.Windows.Forms.Label();
			this.ctrlCountry = new Renrenex.Rapid.Base.CtrlReferenceTable();
			this.label16 = new System.Windows.Forms.Label();
			this.ctrlState = new Renrenex.Rapid.Base.CtrlReferenceTable();
			this.label4 = new System.Windows.Forms.Label();
			this.ctrlCity = new Renrenex.Rapid.Base.CtrlReferenceTable();
			this.label5 = new System.Windows.Forms.Label();
			this.ctrlUploadFileBttn1 = new Renrenex.Rapid.Base.CtrlUploadFileBttn();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox15 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.textBox14 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.textBox13 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox17 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlStyledTextBox8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.reportCustomizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label14 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.companyPreferencesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label11 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
			this.ctrlSidebarGeneral = new Pabo.MozBar.MozItem();
			this.ctrlSidebarTemplates = new Pabo.MozBar.MozItem();
			this.ctrlSidebarCustom = new Pabo.MozBar.MozItem();
			this.ctrlCustomPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.companyBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlLogoPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportCustomizationBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.DarkGray;
			this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel2.Controls.Add(this.label24);
			this.ctrlCustomPanel2.Controls.Add(this.label23);
			this.ctrlCustomPanel2.Controls.Add(this.label22);
			this.ctrlCustomPanel2.Controls.Add(this.label21);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox1);
			this.ctrlCustomPanel2.Controls.Add(this.label30);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLogoPicture);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlClearLogoBttn);
			this.ctrlCustomPanel2.Controls.Add(this.label3);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlCountry);
			this.ctrlCustomPanel2.Controls.Add(this.label16);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlState);
			this.ctrlCustomPanel2.Controls.Add(this.label4);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlCity);
			this.ctrlCustomPanel2.Controls.Add(this.label5);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlUploadFileBttn1);
			this.ctrlCustomPanel2.Controls.Add(this.label13);
			this.ctrlCustomPanel2.Controls.Add(this.textBox4);
			this.ctrlCustomPanel2.Controls.Add(this.label6);
			this.ctrlCustomPanel2.Controls.Add(this.label9);
			this.ctrlCustomPanel2.Controls.Add(this.textBox15);
			this.ctrlCustomPanel2.Controls.Add(this.textBox14);
			this.ctrlCustomPanel2.Controls.Add(this.textBox1);
			this.ctrlCustomPanel2.Controls.Add(this.textBox13);
			this.ctrlCustomPanel2.Controls.Add(this.label17);
			this.ctrlCustomPanel2.Controls.Add(this.label18);
			this.ctrlCustomPanel2.Controls.Add(this.textBox17);
			this.ctrlCustomPanel2.Controls.Add(this.label19);
			this.ctrlCustomPanel2.Controls.Add(this.textBox3);
			this.ctrlCustomPanel2.Controls.Add(this.label20);
			this.ctrlCustomPanel2.Controls.Add(this.textBox2);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox8);
			this.ctrlCustomPanel2.Controls.Add(this.label14);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox9);
			this.ctrlCustomPanel2.Controls.Add(this.label15);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox6);
			this.ctrlCustomPanel2.Controls.Add(this.label11);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox7);
			this.ctrlCustomPanel2.Controls.Add(this.label12);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox4);
			this.ctrlCustomPanel2.Controls.Add(this.label1);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox5);
			this.ctrlCustomPanel2.Controls.Add(this.label10);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox3);
			this.ctrlCustomPanel2.Controls.Add(this.label7);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox2);
			this.ctrlCustomPanel2.Controls.Add(this.label2);
			this.ctrlCustomPanel2.Controls.Add(this.label8);
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(1, 1);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(875, 657);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip1);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label24.Location = new System.Drawing.Point(439, 472);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(155, 21);
			this.label24.TabIndex = 251;
			this.label24.Text = "Reports Doc Footer";
			this.visualTipProvider1.SetVisualTip(this.label24, visualTip2);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label23.Location = new System.Drawing.Point(439, 320);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(167, 21);
			this.label23.TabIndex = 250;
			this.label23.Text = "Inventory Doc Footer";
			this.visualTipProvider1.SetVisualTip(this.label23, visualTip3);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label22.Location = new System.Drawing.Point(439, 170);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(177, 21);
			this.label22.TabIndex = 249;
			this.label22.Text = "Purchasing Doc Footer";
			this.visualTipProvider1.SetVisualTip(this.label22, visualTip4);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label21.Location = new System.Drawing.Point(439, 20);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(136, 21);
			this.label21.TabIndex = 248;
			this.label21.Text = "Sales Doc Footer";
			this.visualTipProvider1.SetVisualTip(this.label21, visualTip5);
			// 
			// ctrlStyledTextBox1
			// 
			this.ctrlStyledTextBox1.AcceptsReturn = true;
			this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox1.ConvertEnterToTab = true;
			this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "TaxNumber", true));
			this.ctrlStyledTextBox1.Location = new System.Drawing.Point(128, 352);
			this.ctrlStyledTextBox1.Multiline = true;
			this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
			this.ctrlStyledTextBox1.Size = new System.Drawing.Size(269, 44);
			this.ctrlStyledTextBox1.TabIndex = 13;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox1, visualTip6);
			// 
			// companyBindingSource
			// 
			this.companyBindingSource.DataSource = typeof(Company);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label30.Location = new System.Drawing.Point(21, 355);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(107, 15);
			this.label30.TabIndex = 247;
			this.label30.Text = "Misc. Info";
			visualTip7.Text = "This will show up on printed documents and can be used to show Tax #, VAT #, GST #, company slogan, etc.";
			this.visualTipProvider1.SetVisualTip(this.label30, visualTip7);
			// 
			// ctrlLogoPicture
			// 
			this.ctrlLogoPicture.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLogoPicture.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlLogoPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlLogoPicture.Location = new System.Drawing.Point(128, 58);
			this.ctrlLogoPicture.Name = "ctrlLogoPicture";
			this.ctrlLogoPicture.Size = new System.Drawing.Size(192, 64);
			this.ctrlLogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ctrlLogoPicture.TabIndex = 245;
			this.ctrlLogoPicture.TabStop = false;
			this.visualTipProvider1.SetVisualTip(this.ctrlLogoPicture, visualTip8);
			// 
			// ctrlClearLogoBttn
			// 
			this.ctrlClearLogoBttn.AutoEllipsis = true;
			this.ctrlClearLogoBttn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.ctrlClearLogoBttn.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			this.ctrlClearLogoBttn.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ctrlClearLogoBttn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.ctrlClearLogoBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlClearLogoBttn.Font = new System.Drawing.Font("Arial", 9F);
			this.ctrlClearLogoBttn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlClearLogoBttn.Location = new System.Drawing.Point(329, 85);
			this.ctrlClearLogoBttn.Name = "ctrlClearLogoBttn";
			this.ctrlClearLogoBttn.OverriddenSize = new System.Drawing.Size(68, 21);
			this.ctrlClearLogoBttn.Size = new System.Drawing.Size(68, 21);
			this.ctrlClearLogoBttn.TabIndex = 1;
			this.ctrlClearLogoBttn.Text = "C&lear Logo";
			this.ctrlClearLogoBttn.UseVisualStyleBackColor = true;
			this.visualTipProvider1.SetVisualTip(this.ctrlClearLogoBttn, visualTip9);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label3.Location = new System.Drawing.Point(21, 130);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 15);
			this.label3.TabIndex = 235;
			this.label3.Text = "Company Name";
			visualTip10.Text = "This is the name of your company.";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip10);
			// 
			// ctrlCountry
			// 
			this.ctrlCountry.AutoAdjustItemHeight = false;
			this.ctrlCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ctrlCountry.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCountry.ConvertEnterToTabForDialogs = false;
			this.ctrlCountry.Coordinator = null;
			this.ctrlCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Country", true));
			this.ctrlCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlCountry.Location = new System.Drawing.Point(128, 228);
			this.ctrlCountry.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
			this.ctrlCountry.Name = "ctrlCountry";
			this.ctrlCountry.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlCountry.SeparatorMargin = 1;
			this.ctrlCountry.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlCountry.SeparatorWidth = 1;
			this.ctrlCountry.Size = new System.Drawing.Size(105, 21);
			this.ctrlCountry.TabIndex = 7;
			this.visualTipProvider1.SetVisualTip(this.ctrlCountry, visualTip11);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label16.Location = new System.Drawing.Point(21, 155);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(107, 15);
			this.label16.TabIndex = 236;
			this.label16.Text = "Address";
			visualTip12.Text = "This is the address of your company.";
			this.visualTipProvider1.SetVisualTip(this.label16, visualTip12);
			// 
			// ctrlState
			// 
			this.ctrlState.AutoAdjustItemHeight = false;
			this.ctrlState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ctrlState.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlState.ConvertEnterToTabForDialogs = false;
			this.ctrlState.Coordinator = null;
			this.ctrlState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "State", true));
			this.ctrlState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlState.Location = new System.Drawing.Point(342, 203);
			this.ctrlState.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
			this.ctrlState.Name = "ctrlState";
			this.ctrlState.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlState.SeparatorMargin = 1;
			this.ctrlState.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlState.SeparatorWidth = 1;
			this.ctrlState.Size = new System.Drawing.Size(55, 21);
			this.ctrlState.TabIndex = 6;
			this.visualTipProvider1.SetVisualTip(this.ctrlState, visualTip13);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label4.Location = new System.Drawing.Point(21, 206);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 15);
			this.label4.TabIndex = 237;
			this.label4.Text = "City";
			visualTip14.Text = "The city where your company is located.";
			this.visualTipProvider1.SetVisualTip(this.label4, visualTip14);
			// 
			// ctrlCity
			// 
			this.ctrlCity.AutoAdjustItemHeight = false;
			this.ctrlCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ctrlCity.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCity.ConvertEnterToTabForDialogs = false;
			this.ctrlCity.Coordinator = null;
			this.ctrlCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "City", true));
			this.ctrlCity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlCity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlCity.Location = new System.Drawing.Point(128, 203);
			this.ctrlCity.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
			this.ctrlCity.Name = "ctrlCity";
			this.ctrlCity.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlCity.SeparatorMargin = 1;
			this.ctrlCity.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlCity.SeparatorWidth = 1;
			this.ctrlCity.Size = new System.Drawing.Size(105, 21);
			this.ctrlCity.TabIndex = 5;
			this.visualTipProvider1.SetVisualTip(this.ctrlCity, visualTip15);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label5.Location = new System.Drawing.Point(241, 206);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 15);
			this.label5.TabIndex = 238;
			this.label5.Text = "State/Province";
			visualTip16.Text = "The state, province, or territory where your company is located.";
			this.visualTipProvider1.SetVisualTip(this.label5, visualTip16);
			// 
			// ctrlUploadFileBttn1
			// 
			this.ctrlUploadFileBttn1.AutoEllipsis = true;
			this.ctrlUploadFileBttn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.ctrlUploadFileBttn1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			this.ctrlUploadFileBttn1.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ctrlUploadFileBttn1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.ctrlUploadFileBttn1.FieldToUpload = new byte[0];
			this.ctrlUploadFileBttn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlUploadFileBttn1.Font = new System.Drawing.Font("Arial", 9F);
			this.ctrlUploadFileBttn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ctrlUploadFileBttn1.Location = new System.Drawing.Point(329, 58);
			this.ctrlUploadFileBttn1.Name = "ctrlUploadFileBttn1";
			this.ctrlUploadFileBttn1.OverriddenSize = new System.Drawing.Size(68, 21);
			this.ctrlUploadFileBttn1.PicBox = this.ctrlLogoPicture;
			this.ctrlUploadFileBttn1.Size = new System.Drawing.Size(68, 21);
			this.ctrlUploadFileBttn1.TabIndex = 0;
			this.ctrlUploadFileBttn1.Text = "&Browse";
			this.ctrlUploadFileBttn1.UseVisualStyleBackColor = true;
			this.visualTipProvider1.SetVisualTip(this.ctrlUploadFileBttn1, visualTip17);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label13.Location = new System.Drawing.Point(21, 231);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(107, 15);
			this.label13.TabIndex = 239;
			this.label13.Text = "Country";
			visualTip18.Text = "The country where your company is located.";
			this.visualTipProvider1.SetVisualTip(this.label13, visualTip18);
			// 
			// textBox4
			// 
			this.textBox4.BorderColor = System.Drawing.Color.LightGray;
			this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox4.ConvertEnterToTab = true;
			this.textBox4.ConvertEnterToTabForDialogs = false;
			this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Name", true));
			this.textBox4.Location = new System.Drawing.Point(128, 127);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(269, 20);
			this.textBox4.TabIndex = 2;
			this.visualTipProvider1.SetVisualTip(this.textBox4, visualTip19);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label6.Location = new System.Drawing.Point(241, 231);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(95, 15);
			this.label6.TabIndex = 240;
			this.label6.Text = "Zip/Postal Code";
			visualTip20.Text = "The postal code or zip code used for mailing things to your company.";
			this.visualTipProvider1.SetVisualTip(this.label6, visualTip20);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label9.Location = new System.Drawing.Point(21, 62);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(107, 44);
			this.label9.TabIndex = 246;
			this.label9.Text = "Logo";
			visualTip21.Text = "This is your company logo.";
			this.visualTipProvider1.SetVisualTip(this.label9, visualTip21);
			// 
			// textBox15
			// 
			this.textBox15.BorderColor = System.Drawing.Color.LightGray;
			this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox15.ConvertEnterToTab = true;
			this.textBox15.ConvertEnterToTabForDialogs = false;
			this.textBox15.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "PostalCode", true));
			this.textBox15.Location = new System.Drawing.Point(342, 228);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(55, 20);
			this.textBox15.TabIndex = 8;
			this.visualTipProvider1.SetVisualTip(this.textBox15, visualTip22);
			// 
			// textBox14
			// 
			this.textBox14.BorderColor = System.Drawing.Color.LightGray;
			this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox14.ConvertEnterToTab = true;
			this.textBox14.ConvertEnterToTabForDialogs = false;
			this.textBox14.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Address1", true));
			this.textBox14.Location = new System.Drawing.Point(128, 152);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(269, 20);
			this.textBox14.TabIndex = 3;
			this.visualTipProvider1.SetVisualTip(this.textBox14, visualTip23);
			// 
			// textBox1
			// 
			this.textBox1.BorderColor = System.Drawing.Color.LightGray;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.ConvertEnterToTab = true;
			this.textBox1.ConvertEnterToTabForDialogs = false;
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Website", true));
			this.textBox1.Location = new System.Drawing.Point(128, 327);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(269, 20);
			this.textBox1.TabIndex = 12;
			this.visualTipProvider1.SetVisualTip(this.textBox1, visualTip24);
			// 
			// textBox13
			// 
			this.textBox13.BorderColor = System.Drawing.Color.LightGray;
			this.textBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox13.ConvertEnterToTab = true;
			this.textBox13.ConvertEnterToTabForDialogs = false;
			this.textBox13.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Address2", true));
			this.textBox13.Location = new System.Drawing.Point(128, 177);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(269, 20);
			this.textBox13.TabIndex = 4;
			this.visualTipProvider1.SetVisualTip(this.textBox13, visualTip25);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label17.Location = new System.Drawing.Point(21, 330);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(107, 15);
			this.label17.TabIndex = 244;
			this.label17.Text = "Website";
			visualTip26.Text = "This is your company website address.";
			this.visualTipProvider1.SetVisualTip(this.label17, visualTip26);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label18.Location = new System.Drawing.Point(21, 256);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(107, 15);
			this.label18.TabIndex = 241;
			this.label18.Text = "Phone";
			visualTip27.Text = "This is your company phone number.";
			this.visualTipProvider1.SetVisualTip(this.label18, visualTip27);
			// 
			// textBox17
			// 
			this.textBox17.BorderColor = System.Drawing.Color.LightGray;
			this.textBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox17.ConvertEnterToTab = true;
			this.textBox17.ConvertEnterToTabForDialogs = false;
			this.textBox17.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Email", true));
			this.textBox17.Location = new System.Drawing.Point(128, 302);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(269, 20);
			this.textBox17.TabIndex = 11;
			this.visualTipProvider1.SetVisualTip(this.textBox17, visualTip28);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label19.Location = new System.Drawing.Point(21, 281);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(107, 15);
			this.label19.TabIndex = 242;
			this.label19.Text = "Fax";
			visualTip29.Text = "This is your company fax number.";
			this.visualTipProvider1.SetVisualTip(this.label19, visualTip29);
			// 
			// textBox3
			// 
			this.textBox3.BorderColor = System.Drawing.Color.LightGray;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox3.ConvertEnterToTab = true;
			this.textBox3.ConvertEnterToTabForDialogs = false;
			this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Fax", true));
			this.textBox3.Location = new System.Drawing.Point(128, 278);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(105, 20);
			this.textBox3.TabIndex = 10;
			this.visualTipProvider1.SetVisualTip(this.textBox3, visualTip30);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label20.Location = new System.Drawing.Point(21, 305);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(107, 15);
			this.label20.TabIndex = 243;
			this.label20.Text = "Email";
			visualTip31.Text = "This is your company email address.";
			this.visualTipProvider1.SetVisualTip(this.label20, visualTip31);
			// 
			// textBox2
			// 
			this.textBox2.BorderColor = System.Drawing.Color.LightGray;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox2.ConvertEnterToTab = true;
			this.textBox2.ConvertEnterToTabForDialogs = false;
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyBindingSource, "Phone", true));
			this.textBox2.Location = new System.Drawing.Point(128, 253);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(105, 20);
			this.textBox2.TabIndex = 9;
			this.visualTipProvider1.SetVisualTip(this.textBox2, visualTip32);
			// 
			// ctrlStyledTextBox8
			// 
			this.ctrlStyledTextBox8.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox8.ConvertEnterToTab = false;
			this.ctrlStyledTextBox8.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportCustomizationBindingSource, "EndofReportFooter", true));
			this.ctrlStyledTextBox8.Location = new System.Drawing.Point(561, 545);
			this.ctrlStyledTextBox8.Multiline = true;
			this.ctrlStyledTextBox8.Name = "ctrlStyledTextBox8";
			this.ctrlStyledTextBox8.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox8.TabIndex = 21;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox8, visualTip33);
			// 
			// reportCustomizationBindingSource
			// 
			this.reportCustomizationBindingSource.DataSource = typeof(ReportCustomization);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label14.Location = new System.Drawing.Point(440, 546);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(115, 15);
			this.label14.TabIndex = 220;
			this.label14.Text = "End-of-doc Footer";
			visualTip34.Text = "Footer that appears at the end of a Report document.";
			this.visualTipProvider1.SetVisualTip(this.label14, visualTip34);
			// 
			// ctrlStyledTextBox9
			// 
			this.ctrlStyledTextBox9.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox9.ConvertEnterToTab = false;
			this.ctrlStyledTextBox9.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportCustomizationBindingSource, "PerPageFooter", true));
			this.ctrlStyledTextBox9.Location = new System.Drawing.Point(561, 508);
			this.ctrlStyledTextBox9.Multiline = true;
			this.ctrlStyledTextBox9.Name = "ctrlStyledTextBox9";
			this.ctrlStyledTextBox9.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox9.TabIndex = 20;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox9, visualTip35);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label15.Location = new System.Drawing.Point(440, 509);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(115, 15);
			this.label15.TabIndex = 219;
			this.label15.Text = "Per-page Footer";
			visualTip36.Text = "Footer that appears on every page of a Report document.";
			this.visualTipProvider1.SetVisualTip(this.label15, visualTip36);
			// 
			// ctrlStyledTextBox6
			// 
			this.ctrlStyledTextBox6.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox6.ConvertEnterToTab = false;
			this.ctrlStyledTextBox6.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintInventoryEndOfDocFooter", true));
			this.ctrlStyledTextBox6.Location = new System.Drawing.Point(561, 395);
			this.ctrlStyledTextBox6.Multiline = true;
			this.ctrlStyledTextBox6.Name = "ctrlStyledTextBox6";
			this.ctrlStyledTextBox6.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox6.TabIndex = 19;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox6, visualTip37);
			// 
			// companyPreferencesBindingSource
			// 
			this.companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label11.Location = new System.Drawing.Point(440, 396);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(115, 15);
			this.label11.TabIndex = 218;
			this.label11.Text = "End-of-doc Footer";
			visualTip38.Text = "Footer that appears at the end of an Inventory document  (ie. Count Sheet, Work Order, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label11, visualTip38);
			// 
			// ctrlStyledTextBox7
			// 
			this.ctrlStyledTextBox7.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox7.ConvertEnterToTab = false;
			this.ctrlStyledTextBox7.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintInventoryPerPageFooter", true));
			this.ctrlStyledTextBox7.Location = new System.Drawing.Point(561, 358);
			this.ctrlStyledTextBox7.Multiline = true;
			this.ctrlStyledTextBox7.Name = "ctrlStyledTextBox7";
			this.ctrlStyledTextBox7.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox7.TabIndex = 18;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox7, visualTip39);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label12.Location = new System.Drawing.Point(440, 359);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(115, 15);
			this.label12.TabIndex = 217;
			this.label12.Text = "Per-page Footer";
			visualTip40.Text = "Footer that appears on every page of an Inventory document  (ie. Count Sheet, Work Order, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label12, visualTip40);
			// 
			// ctrlStyledTextBox4
			// 
			this.ctrlStyledTextBox4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox4.ConvertEnterToTab = false;
			this.ctrlStyledTextBox4.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintPurchasingEndOfDocFooter", true));
			this.ctrlStyledTextBox4.Location = new System.Drawing.Point(561, 245);
			this.ctrlStyledTextBox4.Multiline = true;
			this.ctrlStyledTextBox4.Name = "ctrlStyledTextBox4";
			this.ctrlStyledTextBox4.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox4.TabIndex = 17;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox4, visualTip41);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label1.Location = new System.Drawing.Point(440, 246);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 15);
			this.label1.TabIndex = 216;
			this.label1.Text = "End-of-doc Footer";
			visualTip42.Text = "Footer that appears at the end of a Purchasing document  (ie. Purchase Order, Receiving Note, Purchase Invoice, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label1, visualTip42);
			// 
			// ctrlStyledTextBox5
			// 
			this.ctrlStyledTextBox5.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox5.ConvertEnterToTab = false;
			this.ctrlStyledTextBox5.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintPurchasingPerPageFooter", true));
			this.ctrlStyledTextBox5.Location = new System.Drawing.Point(561, 208);
			this.ctrlStyledTextBox5.Multiline = true;
			this.ctrlStyledTextBox5.Name = "ctrlStyledTextBox5";
			this.ctrlStyledTextBox5.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox5.TabIndex = 16;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox5, visualTip43);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label10.Location = new System.Drawing.Point(440, 209);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(115, 15);
			this.label10.TabIndex = 215;
			this.label10.Text = "Per-page Footer";
			visualTip44.Text = "Footer that appears on every page of a Purchasing document  (ie. Purchase Order, Receiving Note, Purchase Invoice, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label10, visualTip44);
			// 
			// ctrlStyledTextBox3
			// 
			this.ctrlStyledTextBox3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox3.ConvertEnterToTab = false;
			this.ctrlStyledTextBox3.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintSalesEndOfDocFooter", true));
			this.ctrlStyledTextBox3.Location = new System.Drawing.Point(561, 95);
			this.ctrlStyledTextBox3.Multiline = true;
			this.ctrlStyledTextBox3.Name = "ctrlStyledTextBox3";
			this.ctrlStyledTextBox3.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox3.TabIndex = 15;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox3, visualTip45);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label7.Location = new System.Drawing.Point(440, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(115, 15);
			this.label7.TabIndex = 214;
			this.label7.Text = "End-of-doc Footer";
			visualTip46.Text = "Footer that appears at the end of a Sales document  (ie. Sales Order, Pick List, Invoice, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label7, visualTip46);
			// 
			// ctrlStyledTextBox2
			// 
			this.ctrlStyledTextBox2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox2.ConvertEnterToTab = false;
			this.ctrlStyledTextBox2.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.companyPreferencesBindingSource, "PrintSalesPerPageFooter", true));
			this.ctrlStyledTextBox2.Location = new System.Drawing.Point(561, 58);
			this.ctrlStyledTextBox2.Multiline = true;
			this.ctrlStyledTextBox2.Name = "ctrlStyledTextBox2";
			this.ctrlStyledTextBox2.Size = new System.Drawing.Size(289, 31);
			this.ctrlStyledTextBox2.TabIndex = 14;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox2, visualTip47);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label2.Location = new System.Drawing.Point(440, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 15);
			this.label2.TabIndex = 213;
			this.label2.Text = "Per-page Footer";
			visualTip48.Text = "Footer that appears on every page of a Sales document  (ie. Sales Order, Pick List, Invoice, etc.)";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip48);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.label8.Location = new System.Drawing.Point(20, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(133, 21);
			this.label8.TabIndex = 204;
			this.label8.Text = "Common Header";
			this.visualTipProvider1.SetVisualTip(this.label8, visualTip49);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.95D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
			// 
			// ctrlSidebarGeneral
			// 
			this.ctrlSidebarGeneral.Images.Focus = -1;
			this.ctrlSidebarGeneral.Images.FocusImage = null;
			this.ctrlSidebarGeneral.Images.Normal = -1;
			this.ctrlSidebarGeneral.Images.NormalImage = null;
			this.ctrlSidebarGeneral.Images.Selected = -1;
			this.ctrlSidebarGeneral.Images.SelectedImage = null;
			this.ctrlSidebarGeneral.Location = new System.Drawing.Point(2, 2);
			this.ctrlSidebarGeneral.Name = "ctrlSidebarGeneral";
			this.ctrlSidebarGeneral.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarGeneral.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarGeneral, visualTip50);
			// 
			// ctrlSidebarTemplates
			// 
			this.ctrlSidebarTemplates.Images.Focus = 1;
			this.ctrlSidebarTemplates.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage")));
			this.ctrlSidebarTemplates.Images.Normal = 1;
			this.ctrlSidebarTemplates.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage")));
			this.ctrlSidebarTemplates.Images.Selected = 1;
			this.ctrlSidebarTemplates.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage")));
			this.ctrlSidebarTemplates.Location = new System.Drawing.Point(69, 2);
			this.ctrlSidebarTemplates.Name = "ctrlSidebarTemplates";
			this.ctrlSidebarTemplates.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarTemplates.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarTemplates, visualTip51);
			// 
			// ctrlSidebarCustom
			// 
			this.ctrlSidebarCustom.Images.Focus = 2;
			this.ctrlSidebarCustom.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage1")));
			this.ctrlSidebarCustom.Images.Normal = 2;
			this.ctrlSidebarCustom.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage1")));
			this.ctrlSidebarCustom.Images.Selected = 2;
			this.ctrlSidebarCustom.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage1")));
			this.ctrlSidebarCustom.Location = new System.Drawing.Point(154, 2);
			this.ctrlSidebarCustom.Name = "ctrlSidebarCustom";
			this.ctrlSidebarCustom.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarCustom.TabIndex = 2;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarCustom, visualTip52);
			// 
			// CtrlPrintSettingGeneral
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlCustomPanel2);
			this.Name = "CtrlPrintSettingGeneral";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(877, 659);
			this.visualTipProvider1.SetVisualTip(this, visualTip53);
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.companyBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlLogoPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportCustomizationBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
