// Stand-in for the Crystal Reports viewer (a renderer that is not rebuilt here): a plain control
// that holds the report it is given and its page position. It draws no pages, so a report has one
// page, and printing does nothing.
using System;
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
	public delegate void RefreshEventHandler(object source, ViewerEventArgs e);

	public class ViewerEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A page view of the viewer; the stand-in shows none.
	/// </summary>
	public class PageView : Control
	{
	}

	public class CrystalReportViewer : Control
	{
		private const int PAGE_COUNT = 1;

		private object _ReportSource;
		private int _CurrentPage = 1;

		/// <summary>
		/// Raised when a report has been bound and its pages are ready.
		/// </summary>
		public event RefreshEventHandler ReportRefresh;

		public CrystalReportViewer()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public object ReportSource
		{
			get { return _ReportSource; }
			set
			{
				_ReportSource = value;
				_CurrentPage = 1;
				if (value != null && ReportRefresh != null)
					ReportRefresh(this, new ViewerEventArgs());
			}
		}

		public BorderStyle BorderStyle { get; set; }

		public int ActiveViewIndex { get; set; }

		public bool DisplayGroupTree { get; set; }

		public bool DisplayStatusBar { get; set; }

		public bool DisplayToolbar { get; set; }

		public bool EnableDrillDown { get; set; }

		public string SelectionFormula { get; set; }

		public string ViewTimeSelectionFormula { get; set; }

		public int GetCurrentPageNumber()
		{
			return _CurrentPage;
		}

		public void ShowFirstPage()
		{
			ShowNthPage(1);
		}

		public void ShowLastPage()
		{
			ShowNthPage(PAGE_COUNT);
		}

		public void ShowNextPage()
		{
			ShowNthPage(_CurrentPage + 1);
		}

		public void ShowPreviousPage()
		{
			ShowNthPage(_CurrentPage - 1);
		}

		/// <summary>
		/// A page number outside the report is ignored.
		/// </summary>
		public void ShowNthPage(int pageNumber)
		{
			if (pageNumber >= 1 && pageNumber <= PAGE_COUNT)
				_CurrentPage = pageNumber;
		}

		/// <summary>
		/// No pages are drawn, so there is nothing to zoom.
		/// </summary>
		public void Zoom(int zoomLevel)
		{
		}

		public void PrintReport()
		{
		}

		/// <summary>
		/// Nothing is rendered here, so there is no text to find.
		/// </summary>
		public bool SearchForText(string text)
		{
			return false;
		}
	}
}
