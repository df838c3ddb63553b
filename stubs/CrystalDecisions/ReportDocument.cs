// Stand-in for the Crystal Reports engine (a renderer that is not rebuilt here). A report keeps
// what the code gives it (data source, parameter values, summary info, print and export options)
// and hands it back; its layout is built up from the sections and objects the code names (see
// ReportDefinition.cs), since the .rpt layouts are not here. Nothing is rendered: Export writes
// an empty placeholder file.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		private object _DataSource;
		private ReportDefinition _ReportDefinition = new ReportDefinition();
		private DataDefinition _DataDefinition = new DataDefinition();
		private Subreports _Subreports = new Subreports();
		private PrintOptions _PrintOptions = new PrintOptions();
		private SummaryInfo _SummaryInfo = new SummaryInfo();
		private ExportOptions _ExportOptions = new ExportOptions();

		public ReportDocument()
		{
		}

		public ReportDefinition ReportDefinition
		{
			get { return _ReportDefinition; }
		}

		public DataDefinition DataDefinition
		{
			get { return _DataDefinition; }
		}

		public Subreports Subreports
		{
			get { return _Subreports; }
		}

		public PrintOptions PrintOptions
		{
			get { return _PrintOptions; }
		}

		public SummaryInfo SummaryInfo
		{
			get { return _SummaryInfo; }
		}

		public ExportOptions ExportOptions
		{
			get { return _ExportOptions; }
		}

		/// <summary>
		/// The data last given to SetDataSource.
		/// </summary>
		public object DataSource
		{
			get { return _DataSource; }
		}

		/// <summary>
		/// Starts a fresh layout for the named report file. The file itself is not read.
		/// </summary>
		public void Load(string filename)
		{
			if (string.IsNullOrEmpty(filename))
				throw new ArgumentException("No report file name given.", "filename");
			Close();
		}

		/// <summary>
		/// Drops the layout, data and parameter values.
		/// </summary>
		public void Close()
		{
			_DataSource = null;
			_ReportDefinition = new ReportDefinition();
			_DataDefinition = new DataDefinition();
			_Subreports = new Subreports();
		}

		public void SetDataSource(object dataSource)
		{
			_DataSource = dataSource;
		}

		public void SetParameterValue(string name, object val)
		{
			_DataDefinition.ParameterFields[name].CurrentValue = val;
		}

		/// <summary>
		/// Writes an empty file to the disk file named in ExportOptions.
		/// </summary>
		public void Export()
		{
			DiskFileDestinationOptions disk = _ExportOptions.DestinationOptions as DiskFileDestinationOptions;
			if (_ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile || disk == null || string.IsNullOrEmpty(disk.DiskFileName))
				throw new InvalidOperationException("No disk file to export to.");
			File.WriteAllBytes(disk.DiskFileName, new byte[0]);
		}

		/// <summary>
		/// A copy of the same type with its own copy of the layout and options; the data source is shared.
		/// </summary>
		public object Clone()
		{
			ReportDocument copy = (ReportDocument)Activator.CreateInstance(GetType());
			copy._DataSource = _DataSource;
			copy._ReportDefinition = _ReportDefinition.Copy();
			copy._DataDefinition = _DataDefinition.Copy();
			copy._Subreports = _Subreports.Copy();
			copy._PrintOptions = _PrintOptions.Copy();
			copy._SummaryInfo = _SummaryInfo.Copy();
			copy._ExportOptions = _ExportOptions.Copy();
			return copy;
		}
	}

	/// <summary>
	/// Base of the generated typed reports, which name their embedded .rpt resource.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		public ReportClass()
		{
		}

		public virtual string ResourceName { get; set; }

		public virtual string FullResourceName { get; set; }

		public virtual bool NewGenerator { get; set; }
	}

	public class Subreports : IEnumerable
	{
		private readonly NamedList<ReportDocument> _Items = new NamedList<ReportDocument>(name => new ReportDocument());

		public ReportDocument this[string name]
		{
			get { return _Items[name]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal Subreports Copy()
		{
			Subreports copy = new Subreports();
			_Items.CopyInto(copy._Items, doc => (ReportDocument)doc.Clone());
			return copy;
		}
	}

	public class PrintOptions
	{
		// Letter paper in twips (8.5 x 11 in).
		private const int PAPER_SHORT_SIDE = 12240;
		private const int PAPER_LONG_SIDE = 15840;

		private PageMargins _PageMargins;

		public PaperOrientation PaperOrientation { get; set; }

		public PageMargins PageMargins
		{
			get { return _PageMargins; }
		}

		/// <summary>
		/// The printable width in twips: the paper width for the orientation, less the side margins.
		/// </summary>
		public int PageContentWidth
		{
			get
			{
				int paperWidth = PaperOrientation == PaperOrientation.Landscape ? PAPER_LONG_SIDE : PAPER_SHORT_SIDE;
				return paperWidth - _PageMargins.LeftMargin - _PageMargins.RightMargin;
			}
		}

		public void ApplyPageMargins(PageMargins margins)
		{
			_PageMargins = margins;
		}

		internal PrintOptions Copy()
		{
			return (PrintOptions)MemberwiseClone();
		}
	}

	public class SummaryInfo
	{
		public string ReportTitle { get; set; }

		public string ReportComments { get; set; }

		internal SummaryInfo Copy()
		{
			return (SummaryInfo)MemberwiseClone();
		}
	}

	public class DataDefinition
	{
		private readonly ParameterFieldDefinitions _ParameterFields = new ParameterFieldDefinitions();

		public ParameterFieldDefinitions ParameterFields
		{
			get { return _ParameterFields; }
		}

		internal DataDefinition Copy()
		{
			DataDefinition copy = new DataDefinition();
			_ParameterFields.CopyInto(copy._ParameterFields);
			return copy;
		}
	}

	/// <summary>
	/// The report's parameters, by position or by name; one that is not there yet is added.
	/// </summary>
	public class ParameterFieldDefinitions : IEnumerable
	{
		private readonly NamedList<ParameterFieldDefinition> _Items = new NamedList<ParameterFieldDefinition>(name => new ParameterFieldDefinition(name));

		public ParameterFieldDefinition this[int index]
		{
			get { return _Items[index]; }
		}

		public ParameterFieldDefinition this[string name]
		{
			get { return _Items[name]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal void CopyInto(ParameterFieldDefinitions copy)
		{
			_Items.CopyInto(copy._Items, p => p.Copy());
		}
	}

	public class ParameterFieldDefinition : IParameterField
	{
		private readonly string _Name;

		internal ParameterFieldDefinition(string name)
		{
			_Name = name;
		}

		public string Name
		{
			get { return _Name; }
		}

		public object CurrentValue { get; internal set; }

		internal ParameterFieldDefinition Copy()
		{
			return (ParameterFieldDefinition)MemberwiseClone();
		}
	}
}
