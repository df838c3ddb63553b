/*
 * Lets the user pick one of three print templates and shows a sample document preview styled with
 * that template's options. Both OnLoad and a click on a sidebar thumbnail go through
 * ChangeTemplate, which shows the matching option control, writes the template id into
 * CompanyPreferences and calls ConfigureAndRefreshDoc. That method clones a cached report and
 * starts a GenerateReportThread on a new thread, which fills and styles the clone. The worker then
 * hands the result to ConfigureAndRefreshDocPostProcess, which moves back onto the UI thread
 * before touching controls. ActiveThread always holds the newest request, so superseded workers
 * and callbacks drop their results.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using CrystalDecisions.CrystalReports.Engine;
using log4net;

//------------------------------------------------------------------------------
namespace Renrenex.Rapid.Module
//------------------------------------------------------------------------------
{
	public partial class CtrlPrintSettingTemplates : BaseUserControl, ISecuredControl
	{

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region Constructor

		/// <summary>
		/// ChangeTemplate writes PrintTemplateId here without a null check, so this must be
		/// assigned before the control loads or a thumbnail is clicked.
		/// </summary>
		CompanyPreferences _CompanyPreferences;

		public CompanyPreferences CompanyPreferences
		{
			get { return _CompanyPreferences; }
			set { _CompanyPreferences = value; }
		}

		

		public CtrlPrintSettingTemplates()
		{
			InitializeComponent();

			// The three option controls are shared Instance objects; each gets this host, is moved
			// into the emptied option panel, and stays hidden until ChangeTemplate shows one.
			CtrlTemplateOptionModern.Instance.InitOptions(this);
			CtrlTemplateOptionClassic.Instance.InitOptions(this);
			CtrlTemplateOptionClean.Instance.InitOptions(this);

			ctrlOptionPanel.Controls.Clear();

			ctrlOptionPanel.Controls.Add(CtrlTemplateOptionModern.Instance);
			ctrlOptionPanel.Controls.Add(CtrlTemplateOptionClassic.Instance);
			ctrlOptionPanel.Controls.Add(CtrlTemplateOptionClean.Instance);

			CtrlTemplateOptionModern.Instance.Visible = false;
			CtrlTemplateOptionClassic.Instance.Visible = false;
			CtrlTemplateOptionClean.Instance.Visible = false;

		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The stored template id picks the first template, and ChangeTemplate writes the same
			// id back into CompanyPreferences.
			DocTemplateOptionsCacheObject templateOptions = DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions();

			ChangeTemplate((EnumPrintTemplate.Enums)templateOptions.TemplateId);

		
			// Security is applied after the first template is shown, so the enable state covers
			// the option control just made visible.
			SecurityManager.Instance.RegisterSecuredControls(this);
			this.RefreshUIFromSecurityRights();

			UILanguage.RegisterAndUpdateAll(this);
		}


		/// <summary>
		/// Returns a clone of the cached report, so each preview styles its own copy and the cached
		/// one stays as loaded; an unknown id falls back to Modern.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument GetReportDocument(EnumPrintTemplate.Enums templateId)
		{
			switch (templateId)
			{
				case EnumPrintTemplate.Enums.Modern:
					return (ReportDocument) PrtCommonDocModern.Clone();
				case EnumPrintTemplate.Enums.Classic:
					return (ReportDocument) PrtCommonDocClassic.Clone();
				case EnumPrintTemplate.Enums.Clean:
					return (ReportDocument) PrtCommonDocClean.Clone();
				
				default:
					return (ReportDocument)PrtCommonDocModern.Clone();
			}	


		}
		#region Events

		private void ctrlMozPanel_ItemClick(object sender, Pabo.MozBar.MozItemClickEventArgs e)
		{
			// A click on the item that is already selected returns early, so no preview is
			// rebuilt.
			foreach (Pabo.MozBar.MozItem item in ctrlMozPanel.Items)
			{
				if (item == e.MozItem && item.IsSelected())
				{
					return;
				}
			}
			// The item's position maps to a template in designer order: 0 Modern, 1 Classic, 2
			// Clean. If the item is not found, n stays -1, no case matches and nothing happens.
			int n = -1;
			for (int i = 0; i < ctrlMozPanel.Items.Count; i++)
			{
				if (ctrlMozPanel.Items[i] == e.MozItem)
				{
					n = i;
					break;
				}
			}
			switch (n)
			{
				case 0:
					ChangeTemplate(EnumPrintTemplate.Enums.Modern);
					break;
				case 1:
					ChangeTemplate(EnumPrintTemplate.Enums.Classic);
					break;
				case 2:
					ChangeTemplate(EnumPrintTemplate.Enums.Clean);
					break;
			}
		}

		public void SaveCurrentOptions()
		{
			// Before any template has been chosen there is no option control to save from, so
			// nothing is saved.
			if (currentOption == null)
				return;
			currentOption.SaveCurrentOption();

		}

		ICtrlTemplateOption currentOption;
		#endregion

		#region Public Methods

		
		#endregion

		#region Private Methods

		

		/// <summary>
		/// Hides all three option controls, then shows only the chosen one and selects the
		/// thumbnail at the same index. The wait cursor is restored on return while the preview is
		/// still being built on the worker thread.
		/// </summary>
		private void ChangeTemplate(EnumPrintTemplate.Enums enums)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			this.SuspendLayout();


			CtrlTemplateOptionModern.Instance.Visible = false;
			CtrlTemplateOptionClassic.Instance.Visible = false;
			CtrlTemplateOptionClean.Instance.Visible = false;
			switch (enums)
			{
				
				// Unknown template ids fall back to the Modern options.
				default:
				// default is placed with Modern so that any unrecognised id takes the Modern
				// branch.
				case EnumPrintTemplate.Enums.Modern:
					currentOption = CtrlTemplateOptionModern.Instance;
					ctrlMozPanel.SelectItem(0);
					break;
				case EnumPrintTemplate.Enums.Classic:
					currentOption = CtrlTemplateOptionClassic.Instance;
					ctrlMozPanel.SelectItem(1);
					break;
				case EnumPrintTemplate.Enums.Clean:
					currentOption = CtrlTemplateOptionClean.Instance;
					ctrlMozPanel.SelectItem(2);
					break;
			}
			currentOption.Visible = true;
			currentOption.SetButtonsPrePreview();
			this.ConfigureAndRefreshDoc(currentOption.Options);
			_CompanyPreferences.PrintTemplateId = (int)enums;

			this.ResumeLayout(false);
			Cursor.Current = currentCursor;

		}


		/// <summary>
		/// The viewer is hidden and the wait icon runs until the post-process callback ends.
		/// ActiveThread is set before the thread starts, so the worker's checks compare against it.
		/// Example: clicking Classic and then Clean quickly makes the Clean worker active; the
		/// Classic worker stops at its next check and only Clean is shown.
		/// </summary>
		public void ConfigureAndRefreshDoc(DocTemplateOptions options)
		{
			ctrlReportViewer1.CrystalReportViewer.Visible = false;
			ctrlReportViewer1.RefreshToolbar();
			ctrlReportViewer1.WaitIconStart();
			GenerateReportThread thread = new GenerateReportThread(options,GetReportDocument((EnumPrintTemplate.Enums)options.TemplateId),this);
			ActiveThread = thread;
			Thread t = new Thread(new ThreadStart(thread.Start));
			t.Start();
		}

		/// <summary>
		/// Loads the report file from the Reports folder under the install directory on first use
		/// and keeps it in a static field for every later clone.
		/// </summary>
		private static CrystalDecisions.CrystalReports.Engine.ReportDocument PrtCommonDocModern
		{
			
			get
			{
			if (_PrtModernDoc == null)
			{
				_PrtModernDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					_PrtModernDoc.Load(InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocModern.rpt");
			}
			return _PrtModernDoc;
			}
		}

		private static CrystalDecisions.CrystalReports.Engine.ReportDocument PrtCommonDocClassic
		{
			get
			{
				if (_PrtClassicDoc == null)
				{
					_PrtClassicDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					_PrtClassicDoc.Load(InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocClassic.rpt");
				}
				return _PrtClassicDoc;
			}
		}

		private static CrystalDecisions.CrystalReports.Engine.ReportDocument PrtCommonDocClean
		{

			get
			{
				if (_PrtCleanDoc == null)
				{
					_PrtCleanDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					_PrtCleanDoc.Load(InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocClean.rpt");
				}
				return _PrtCleanDoc;
			}

		}
		private static ReportDocument _PrtModernDoc;
		private static ReportDocument _PrtClassicDoc;
		private static  ReportDocument _PrtCleanDoc;

		#endregion

		public class GenerateReportThread
		{
			private DocTemplateOptions _Options;
			private CrystalDecisions.CrystalReports.Engine.ReportDocument _Rpt;
			private CtrlPrintSettingTemplates _Host;

			public GenerateReportThread(DocTemplateOptions options, CrystalDecisions.CrystalReports.Engine.ReportDocument rpt,CtrlPrintSettingTemplates host)
			{
				_Options = options;
				_Rpt = rpt;
				_Host = host;
			}

			public ReportDocument Rpt
			{
				get { return _Rpt; }
				set { _Rpt = value; }
			}

			/// <summary>
			/// Builds a sample business object, loads it into the report, then applies colours and
			/// fonts from options. After each long step it checks ActiveThread and quits if a newer
			/// request has replaced it.
			/// </summary>
			public void Start()
			{
				PrintManipulator printManip = PrintManipulatorLauncher.GetManipulator((EnumPrintTemplate.Enums)_Options.TemplateId);
				PrtGenericDocBO sampleBO = PrtGenericDocBO.GetSalesSampleBO(printManip);
				PrintManipulatorLauncher.I18NLabels(sampleBO);

				if (_Host.ActiveThread != this) return;

				try
				{
					
					printManip.LoadDataAndTidyReport(_Rpt, sampleBO);
					if (_Host.ActiveThread != this) return;
				
					DocTemplateOptionsCacheObject cache = DocTemplateOptionsCacheObject.GetNewCacheOptions(_Options);
					
					printManip.ChangeColours(_Rpt, sampleBO,  true, cache);
					printManip.ChangeFonts(_Rpt,true,cache);
				}
				catch (Exception ex)
				{
					// A failed build leaves Rpt null, which the post-process reports to the user
					// with an error dialog.
					CtrlPrintSettingTemplates.log.Error(ex);
					_Rpt = null;
				}

				if (_Host.ActiveThread != this) return;
				_Host.ConfigureAndRefreshDocPostProcess(this);
			}
			
		}

		public GenerateReportThread ActiveThread
		{
			get
			{
				// Read on worker threads and written on the UI thread, so every access takes the
				// same lock.
				lock (this)
				{
					return _ActiveThread;
				}
			}
			set
			{
				lock (this)
				{
					_ActiveThread = value;
				}
			}
		}
		GenerateReportThread _ActiveThread;

		delegate void ConfigureAndRefreshDocPostProcessThreadDelegate(GenerateReportThread thread);

		internal void ConfigureAndRefreshDocPostProcess(GenerateReportThread thread)
		{
			// When called from the worker, it queues itself on the UI thread with BeginInvoke and
			// returns at once, so the worker never waits for the UI.
			if (this.InvokeRequired)
			{
				ConfigureAndRefreshDocPostProcessThreadDelegate d = new ConfigureAndRefreshDocPostProcessThreadDelegate(this.ConfigureAndRefreshDocPostProcess);
				this.BeginInvoke(d, new object[]{thread});
				return;
			}
			// The control may have been disposed, or a newer preview may have started, while the
			// call was queued; in either case the result is dropped.
			if (this.IsDisposed) return;
			if (this.ActiveThread != thread) return;

			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			if (thread.Rpt == null)
			{
				DlgPopupDialog.ShowDialog(base.ParentForm, "Error generating preview.  Try changing your default printer settings to use a larger paper size.");
			}
			else
			{
				LanguageHelper.Instance.UpdateReportText(thread.Rpt, false);
				ctrlReportViewer1.ReportDoc = thread.Rpt;
				ctrlReportViewer1.PrintFileName = "PrintSample";

			}
			

			// Whether or not the build succeeded, the viewer is shown again, the wait icon stops
			// and the option control is told the preview has finished.
			ctrlReportViewer1.CrystalReportViewer.Visible = true;

			ctrlReportViewer1.WaitIconEnd();
			currentOption.SetButtonsPostPreview();
			Cursor.Current = currentCursor;
		}



		#region ISecuredControl Members

		public void RefreshUIFromSecurityRights()
		{
			// The whole control is enabled or disabled together, based on the customization edit right.
			this.SetEnableControls(CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit));
		}

		private void SetEnableControls(bool enable)
		{
			UIHelper.SetEnableControls(enable, this, new Control[0], new Control[0]);

		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// The components container holds the tooltip provider and the image list made in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}

	
}
