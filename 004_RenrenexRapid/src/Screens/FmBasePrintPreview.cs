using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Shows a printed document in a report viewer, from which it can also be printed or saved;
	/// a hidden one is used to print or save a document without showing it.
	/// </summary>
	public class FmBasePrintPreview : FormWithFormClicked
	{
		private CtrlReportViewer ctrlReportViewer;

		public FmBasePrintPreview()
		{
			SuspendLayout();
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		/// <summary>
		/// Shows the document; fileName is the name it is saved under.
		/// </summary>
		public void LoadDocument(ReportDocument document, string fileName)
		{
			ctrlReportViewer.PrintFileName = fileName;
			ctrlReportViewer.ReportDoc = document;
			Text = fileName;
		}

		public void SaveDoc()
		{
			ctrlReportViewer.SaveDoc();
		}

		public void PrintDoc()
		{
			ctrlReportViewer.PrintDoc();
		}

		private void InitializeComponent()
		{
			ctrlReportViewer = new CtrlReportViewer();
			SuspendLayout();
			// 
			// ctrlReportViewer
			// 
			ctrlReportViewer.Dock = DockStyle.Fill;
			ctrlReportViewer.Name = "ctrlReportViewer";
			// 
			// FmBasePrintPreview
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			ClientSize = new Size(800, 640);
			Controls.Add(ctrlReportViewer);
			Name = "FmBasePrintPreview";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Print Preview";
			ResumeLayout(false);
		}
	}
}
