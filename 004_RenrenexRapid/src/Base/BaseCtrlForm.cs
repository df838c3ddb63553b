using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;
using Renrenex.Rapid.Module;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Reflection;


namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Description for BaseCtrlForm.
	/// </summary>
	public class BaseCtrlForm : BaseUserControl
	{
		protected ReportDocument prtGenericDoc = null;

		// static version
		public static bool PreparePrintedDocument(Form parentForm, ReportDocument rpt, PrtGenericDocBO bo) {
			// Returns false after logging and showing a message if preparing the report throws.
			// The exception's Source picks the message: errors from RptControllers.dll point the
			// user at paper size.
			try {
				PrintManipulatorLauncher.PrepareReport(rpt, bo);
			} catch ( Exception ex ) {
				log.Error(ex);
				if ( ex.Source == "RptControllers.dll" ) {
					ShowErrorMessage(parentForm,LanguageHelper.GetResource("Error generating document.  Try changing your default printer settings to use a larger paper size."));
				} else {
					ShowErrorMessage(parentForm,LanguageHelper.GetResource("Error generating document.  Please check the inFlow log file."));
				}
				return false;
			}
			return true;
		}
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
		private static void ShowErrorMessage(Form parentForm, string msg) {
			// Forms with a status bar show the error there instead of in a popup.
			if (parentForm is IFormWithStatusBar) {
				((IFormWithStatusBar)parentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.ERROR, msg);
			} else {
				DlgPopupDialog.ShowDialog(parentForm, msg);
			}
		}

		/// <summary>
		/// Walks down the chain of active controls and commits pending edits on the first one that
		/// can push them to its data binding. Only that control is committed. Exceptions are
		/// logged, not thrown.
		/// </summary>
		public static void EndEditToDatabinding( ContainerControl mainControl ) {
			try {
				Control ctrl = mainControl.ActiveControl;
				while (ctrl != null){
					// A cell editing control is committed through its owning grid, not through the
					// editor itself.
					if ( ctrl is IDataGridViewEditingControl && (ctrl as IDataGridViewEditingControl).EditingControlDataGridView is RenrenexDataGridView ) {
						((ctrl as IDataGridViewEditingControl).EditingControlDataGridView as RenrenexDataGridView).EndEditToDataBinding(mainControl);
						break;
					} else if ( ctrl is IEndEditToDataBinding ) {
						((IEndEditToDataBinding)ctrl).EndEditToDataBinding(mainControl);
						break;
					} else {
						// we loop through the containers until we either find an active control or
						// get to the real control that has the edits, or there are no more active controls
						if ( ctrl is IContainerControl )
							ctrl = ((IContainerControl)ctrl).ActiveControl;
						else
							ctrl = null;
					}
				}
			} catch ( Exception ex ) {
				log.Error("Error while trying to commit edits to databinding", ex);
			}

		}

		protected void PrintActiveControls( IContainerControl mainControl) {
			Control ctrl = mainControl.ActiveControl;
			while (ctrl != null){
				System.Console.WriteLine(ctrl.Name);
				if ( ctrl is IContainerControl )
					ctrl = ((IContainerControl)ctrl).ActiveControl;
				else
					ctrl = null;
			}
		}

		protected void EndEditToDatabinding()
		{
			EndEditToDatabinding(this);
		}

		public bool ConfigureGenericDoc()
		{


			// make sure that the document is refreshed
			if (this.ParentForm != null)
				((IFormWithStatusBar)this.ParentForm).StartProgressBar(LanguageHelper.GetResource("Loading Document ..."));

			// Above, a non-null parent form must implement IFormWithStatusBar. That cast sits
			// outside this try, so a failure there is not caught here.
			try
			{
				prtGenericDoc = new ReportDocument();

				string fn = "";


				// The template file follows the company's PrintTemplateId. Any other id leaves no
				// file name set.
				switch (CompanyPreferences.Instance.PrintTemplateId)
				{
					case (short)EnumPrintTemplate.Enums.MODERN:
						
						fn = InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocModern.rpt";
						break;
					case (short)EnumPrintTemplate.Enums.CLASSIC:
						fn = InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocClassic.rpt";
						break;
					case (short)EnumPrintTemplate.Enums.CLEAN:
						fn = InFlowConstants.InstalledDirectory + @"Reports\PrtGenericDocClean.rpt";
						break;
				}
				prtGenericDoc.Load(fn);
			

			}
			catch (Exception ex)
			{

				log.Error(ex.Message, ex);
				// The error is reported on the root window's status bar, not the parent form's.
				FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.ERROR, "Error loading document.");

				DlgPopupDialogWithLink.ShowDialog(this.ParentForm, PopupDialogType.Error, "&OK", "", "", "Error loading document.", false, "View troubleshooting suggestions (online)", new EventHandler(
				                     	delegate {
							                                             	try
							                                             	{
							                                             		// Failures to open the link are swallowed, so the
							                                             		// error dialog itself never throws.
							                                             		Process.Start(UIConstants.PrintTroubleshootingURL);
							                                             	}
							                                             	catch (Exception)
							                                             	{
							                                             	}
				                     	}));
				return false;
			}
			// On success, prtGenericDoc holds the loaded template.
			return true;
			
		}

		/// <summary>
		/// Opens the document in the print preview, or prints or exports it from a preview that is
		/// not shown, then reports it done on the status bar and in the usage statistics.
		/// </summary>
		protected void OutputPrintedDocument(EnumPrintTask action, string documentName, string fileName, PrtGenericDocBO genericDoc, UsageTracker.Module module, UsageTracker.Entity entity)
		{
			if (!PreparePrintedDocument(this.ParentForm, prtGenericDoc, genericDoc))
				return;
			bool export = action == EnumPrintTask.Export;
			FmBasePrintPreview preview = new FmBasePrintPreview();
			if (action == EnumPrintTask.Preview)
				preview.Show();
			preview.LoadDocument(prtGenericDoc, fileName);
			if (export)
				preview.SaveDoc();
			else if (action == EnumPrintTask.Print)
				preview.PrintDoc();
			if (this.ParentForm != null)
				((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Confirmed, LanguageHelper.GetMessage(export ? MessageTemplate.FinishExportingDocument : MessageTemplate.FinishPrintingDocument, documentName, ""));
			UsageTracker.Instance.QueueUpPerformedAction(module, entity, export ? UsageTracker.Action.Export : UsageTracker.Action.Print, documentName);
		}

		/// <summary>
		/// Under Mono a grid's new-line row, while the form replaces or fills the list under it,
		/// moves the binding to the row it had, adds blank lines or fails on a shorter list, so the
		/// grids offer none meanwhile. They are given one back, not the value read before, as Mono
		/// reports none while a grid's list takes no new lines.
		/// </summary>
		protected internal static void WithoutNewRows(MethodInvoker change, params RenrenexDataGridView[] tables)
		{
			foreach (RenrenexDataGridView table in tables)
				table.AllowUserToAddRows = false;
			try
			{
				change();
			}
			finally
			{
				foreach (RenrenexDataGridView table in tables)
					table.AllowUserToAddRows = true;
			}
		}
		
	}
}
