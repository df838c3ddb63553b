// Stand-in for the Crystal Reports engine (a renderer that is not rebuilt here): the layout of a
// report. The .rpt layouts are not here, so a section or object is created, with zero position and
// size, the first time the code asks for it, and keeps what the code sets on it after that. An
// object's kind is taken from its name as the templates name them: a name ending in Box (or
// BoxHider) is a box, one starting or ending in Line is a line, and any other name is a text field,
// which serves as field, field heading and text object alike.
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDefinition
	{
		private readonly Sections _Sections = new Sections();
		private readonly ReportObjects _ReportObjects = new ReportObjects();

		public Sections Sections
		{
			get { return _Sections; }
		}

		public ReportObjects ReportObjects
		{
			get { return _ReportObjects; }
		}

		internal ReportDefinition Copy()
		{
			ReportDefinition copy = new ReportDefinition();
			_Sections.CopyInto(copy._Sections);
			_ReportObjects.CopyInto(copy._ReportObjects);
			return copy;
		}
	}

	public class Sections : IEnumerable
	{
		private readonly NamedList<Section> _Items = new NamedList<Section>(name => new Section(name));

		public Section this[int index]
		{
			get { return _Items[index]; }
		}

		public Section this[string name]
		{
			get { return _Items[name]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal void CopyInto(Sections copy)
		{
			_Items.CopyInto(copy._Items, s => s.Copy());
		}
	}

	public class Section
	{
		private readonly AreaSectionKind _Kind;
		private SectionFormat _SectionFormat = new SectionFormat();

		/// <summary>
		/// The kind is read from the name (DetailsSection, PageHeaderSection1, ...).
		/// </summary>
		internal Section(string name)
		{
			foreach (AreaSectionKind kind in Enum.GetValues(typeof(AreaSectionKind)))
			{
				if (name.IndexOf(kind.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
					_Kind = kind;
			}
		}

		public AreaSectionKind Kind
		{
			get { return _Kind; }
		}

		public int Height { get; set; }

		public SectionFormat SectionFormat
		{
			get { return _SectionFormat; }
		}

		internal Section Copy()
		{
			Section copy = (Section)MemberwiseClone();
			copy._SectionFormat = _SectionFormat.Copy();
			return copy;
		}
	}

	public class SectionFormat
	{
		public bool EnableSuppress { get; set; }

		public Color BackgroundColor { get; set; }

		internal SectionFormat Copy()
		{
			return (SectionFormat)MemberwiseClone();
		}
	}

	public class ReportObjects : IEnumerable
	{
		private static readonly Regex BoxName = new Regex(@"Box(Hider)?\d*$", RegexOptions.IgnoreCase);
		private static readonly Regex LineName = new Regex(@"^Line|Line\d*$", RegexOptions.IgnoreCase);

		private readonly NamedList<ReportObject> _Items = new NamedList<ReportObject>(Create);

		public ReportObject this[string name]
		{
			get { return _Items[name]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal void CopyInto(ReportObjects copy)
		{
			_Items.CopyInto(copy._Items, o => o.Copy());
		}

		private static ReportObject Create(string name)
		{
			if (BoxName.IsMatch(name))
				return new BoxObject();
			if (LineName.IsMatch(name))
				return new LineObject();
			return new FieldHeadingObject();
		}
	}

	public class ReportObject
	{
		private readonly ReportObjectKind _Kind;
		private ObjectFormat _ObjectFormat = new ObjectFormat();
		protected int _Left;
		protected int _Top;
		protected int _Width;
		protected int _Height;

		internal ReportObject(ReportObjectKind kind)
		{
			_Kind = kind;
		}

		public ReportObjectKind Kind
		{
			get { return _Kind; }
		}

		/// <summary>
		/// Moving an object keeps its size.
		/// </summary>
		public virtual int Left
		{
			get { return _Left; }
			set { _Left = value; }
		}

		public virtual int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public int Width
		{
			get { return _Width; }
			set { _Width = value; }
		}

		public int Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		public ObjectFormat ObjectFormat
		{
			get { return _ObjectFormat; }
		}

		internal virtual ReportObject Copy()
		{
			ReportObject copy = (ReportObject)MemberwiseClone();
			copy._ObjectFormat = _ObjectFormat.Copy();
			return copy;
		}
	}

	public class ObjectFormat
	{
		public bool EnableSuppress { get; set; }

		public Alignment HorizontalAlignment { get; set; }

		internal ObjectFormat Copy()
		{
			return (ObjectFormat)MemberwiseClone();
		}
	}

	public class TextObject : ReportObject
	{
		// The size the report templates are designed for.
		private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 9f);

		private Border _Border = new Border();
		private Font _Font = DefaultFont;
		private string _Text = "";

		// Every text object here is also a field object (see the top of this file).
		internal TextObject() : base(ReportObjectKind.FieldObject)
		{
		}

		public string Text
		{
			get { return _Text; }
			set { _Text = value; }
		}

		public Color Color { get; set; }

		public Font Font
		{
			get { return _Font; }
		}

		public Border Border
		{
			get { return _Border; }
		}

		public void ApplyFont(Font font)
		{
			_Font = font;
		}

		internal override ReportObject Copy()
		{
			TextObject copy = (TextObject)base.Copy();
			copy._Border = _Border.Copy();
			return copy;
		}
	}

	public class FieldObject : TextObject
	{
		private FieldFormat _FieldFormat = new FieldFormat();

		internal FieldObject()
		{
		}

		public FieldFormat FieldFormat
		{
			get { return _FieldFormat; }
		}

		internal override ReportObject Copy()
		{
			FieldObject copy = (FieldObject)base.Copy();
			copy._FieldFormat = _FieldFormat.Copy();
			return copy;
		}
	}

	public class FieldHeadingObject : FieldObject
	{
		internal FieldHeadingObject()
		{
		}
	}

	public class Border
	{
		public Color BorderColor { get; set; }

		internal Border Copy()
		{
			return (Border)MemberwiseClone();
		}
	}

	public class FieldFormat
	{
		private NumericFieldFormat _NumericFormat = new NumericFieldFormat();

		public NumericFieldFormat NumericFormat
		{
			get { return _NumericFormat; }
		}

		internal FieldFormat Copy()
		{
			FieldFormat copy = (FieldFormat)MemberwiseClone();
			copy._NumericFormat = _NumericFormat.Copy();
			return copy;
		}
	}

	public class NumericFieldFormat
	{
		public int DecimalPlaces { get; set; }

		public CurrencySymbolFormat CurrencySymbolFormat { get; set; }

		internal NumericFieldFormat Copy()
		{
			return (NumericFieldFormat)MemberwiseClone();
		}
	}

	/// <summary>
	/// Boxes and lines are placed by their edges: moving the left or top edge keeps the right or
	/// bottom edge where it is.
	/// </summary>
	public abstract class DrawingObject : ReportObject
	{
		internal DrawingObject(ReportObjectKind kind) : base(kind)
		{
		}

		public override int Left
		{
			get { return _Left; }
			set
			{
				_Width += _Left - value;
				_Left = value;
			}
		}

		public override int Top
		{
			get { return _Top; }
			set
			{
				_Height += _Top - value;
				_Top = value;
			}
		}

		public int Right
		{
			get { return _Left + _Width; }
			set { _Width = value - _Left; }
		}

		public int Bottom
		{
			get { return _Top + _Height; }
			set { _Height = value - _Top; }
		}

		public Color LineColor { get; set; }
	}

	public class BoxObject : DrawingObject
	{
		internal BoxObject() : base(ReportObjectKind.BoxObject)
		{
		}

		public Color FillColor { get; set; }
	}

	public class LineObject : DrawingObject
	{
		internal LineObject() : base(ReportObjectKind.LineObject)
		{
		}

		public int LineThickness { get; set; }

		public LineStyle LineStyle { get; set; }

		public bool EnableExtendToBottomOfSection { get; set; }
	}
}
