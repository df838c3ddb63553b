// Stand-in for the Crystal Reports engine (a renderer that is not rebuilt here): the shared option
// and value types that the report code sets and reads.
using System;

namespace CrystalDecisions.Shared
{
	public enum PaperOrientation
	{
		DefaultPaperOrientation,
		Portrait,
		Landscape
	}

	public enum ReportObjectKind
	{
		FieldObject,
		BoxObject,
		LineObject
	}

	public enum AreaSectionKind
	{
		ReportHeader,
		PageHeader,
		GroupHeader,
		Detail,
		GroupFooter,
		ReportFooter,
		PageFooter
	}

	public enum Alignment
	{
		LeftAlign,
		HorizontalCenterAlign,
		RightAlign
	}

	public enum LineStyle
	{
		SingleLine
	}

	public enum CurrencySymbolFormat
	{
		FixedSymbol,
		NoSymbol
	}

	public enum ExportDestinationType
	{
		NoDestination,
		DiskFile
	}

	public enum ExportFormatType
	{
		NoFormat,
		PortableDocFormat,
		Excel,
		ExcelRecord,
		WordForWindows,
		RichText
	}

	/// <summary>
	/// Page margins in twips.
	/// </summary>
	public struct PageMargins
	{
		private readonly int _LeftMargin;
		private readonly int _TopMargin;
		private readonly int _RightMargin;
		private readonly int _BottomMargin;

		public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
		{
			_LeftMargin = leftMargin;
			_TopMargin = topMargin;
			_RightMargin = rightMargin;
			_BottomMargin = bottomMargin;
		}

		public int LeftMargin
		{
			get { return _LeftMargin; }
		}

		public int TopMargin
		{
			get { return _TopMargin; }
		}

		public int RightMargin
		{
			get { return _RightMargin; }
		}

		public int BottomMargin
		{
			get { return _BottomMargin; }
		}
	}

	public class DiskFileDestinationOptions
	{
		public string DiskFileName { get; set; }
	}

	public class ExportOptions
	{
		public ExportDestinationType ExportDestinationType { get; set; }

		public ExportFormatType ExportFormatType { get; set; }

		public object DestinationOptions { get; set; }

		internal ExportOptions Copy()
		{
			return (ExportOptions)MemberwiseClone();
		}
	}

	/// <summary>
	/// A parameter of a report, with the value the code last gave it.
	/// </summary>
	public interface IParameterField
	{
		string Name { get; }

		object CurrentValue { get; }
	}

	/// <summary>
	/// The request a cached report is asked for; no caller reads anything from it.
	/// </summary>
	public class RequestContext
	{
	}
}
