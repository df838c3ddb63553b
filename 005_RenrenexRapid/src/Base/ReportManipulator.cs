/*
 * Adjusts a Crystal Reports document at run time so that its fixed set of fifteen generic column
 * slots shows only the user's chosen columns. InitializeReportFields first binds the slot objects.
 * These are Column1 to Column15, their labels, and three running-total fields for each slot. The
 * visible entries of Columns are then mapped in order onto the first slots through an index map
 * that is built lazily. The Runtime* methods resize and place headings and fields across the page
 * width, align totals under their headings, and suppress unused slots. They also apply colours,
 * fonts, currency parameters, captions and subreport data from company preferences and the current
 * edition. The alignment methods copy each heading's current position, so they give matching
 * results only after the widths have been set.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
  public partial class ReportManipulator
  {
    public const int FieldHeadingHeight = 259;
    public const int FieldHeadingTop = 1800;
    public const int FieldHeight = 238;
    public const int FieldTop = 0;
    public const int DetailsSectionHeight = 280;
    public const int BufferSpace = 50;
    public const int LeftMarginSpace = 0;
    public const int RightMarginSpace = 0;
    public const int LeftMarginSize = 540;
    public const int RightMarginSize = 540;
    public const int TopMarginSize = 540;
    public const int BottomMarginSize = 540;

    /// <summary>
    /// Number of generic column slots the template is expected to hold; it sizes every per-slot
    /// array and bounds the slot loops.
    /// </summary>
    public const int MAX_NUM_COLUMNS = 15;
    /// <summary>
    /// Matches a bare slot name and captures its number, e.g. "Column12" captures "12"; the Numeric
    /// pattern likewise captures "7" from "Column7Numeric".
    /// </summary>
    public const string COLUMN_NAME_REGEX = @"^Column([0-9]+)$";
    public const string COLUMN_NAME_NUMERIC_REGEX = @"^Column([0-9]+)Numeric$";


    /// <summary>
    /// Per-slot arrays where index i holds the objects for Column(i+1); they are filled by
    /// InitializeGenericReportFields and stay null until then.
    /// </summary>
    private String[] _GenericFieldNames;
    private FieldObject[] _GenericFieldObjects;
    private FieldHeadingObject[] _GenericLabelFields;
    /// <summary>
    /// Each list holds its slot's three running-total fields in level order 2, 1, 0.
    /// </summary>
    private List<FieldObject>[] _GenericRunningTotalFields;
  
    /// <summary>
    /// Source of column order and visibility; the displayed-slot map is built from it on first use.
    /// </summary>
    private IEnumerable<ReportParamColumn> columns;

    /// <summary>
    /// Static, so one placeholder image is shared by every instance.
    /// </summary>
    private static byte[] _PlaceHolderImageByte;
    private int? _LogoOriginalHeight;
    private int? _LogoOriginalWidth;
    private int? _HeaderDataOriginalLeft;

    /// <summary>
    /// Leaves the slot arrays unset, so InitializeReportFields must run before any Runtime* method
    /// that reads them.
    /// </summary>
    public ReportManipulator(IEnumerable<ReportParamColumn> columns)
    {
      this.columns = columns;
    }

    /// <summary>
    /// Binds the slot objects of the given report immediately, so the Runtime* methods can be
    /// called right away.
    /// </summary>
    public ReportManipulator(IEnumerable<ReportParamColumn> columns, ReportDocument report)
    {
      this.columns = columns;
      InitializeReportFields(report);
    }

    public String[] GenericFieldNames
    {
      get { return _GenericFieldNames; }
      set { _GenericFieldNames = value; }
    }

    public FieldObject[] GenericFieldObjects
    {
      get { return _GenericFieldObjects; }
      set { _GenericFieldObjects = value; }
    }

    public FieldHeadingObject[] GenericLabelFields
    {
      get { return _GenericLabelFields; }
      set { _GenericLabelFields = value; }
    }

    public List<FieldObject>[] GenericRunningTotalFields
    {
      get { return _GenericRunningTotalFields; }
      set { _GenericRunningTotalFields = value; }
    }

    /// <summary>
    /// Assigning a new sequence does not rebuild the displayed-slot map once that map has been
    /// built.
    /// </summary>
    public IEnumerable<ReportParamColumn> Columns
    {
      get { return columns; }
      set { columns = value; }
    }

    public Color StandardTextColour
    {
      get 
      {
        // The free edition always uses the system default colours instead of the company
        // preference.
        if (CurrentSession.EditionCurrent == EnumEdition.Free)
          return CompanyPreferences.PrintSystemDefaultFont2Color;
        return CompanyPreferences.Instance.PrintDefaultFont2Color;
      }
    }

    public Color LighterTextColour
    {
      get 
      {
        if (CurrentSession.EditionCurrent == EnumEdition.Free)
          return CompanyPreferences.PrintSystemDefaultFont1Color;
        return CompanyPreferences.Instance.PrintDefaultFont1Color;
      }
    }


    /// <summary>
    /// Example: a default size of 8 gives a 12-point bold heading font; in the free edition the
    /// family and size both come from the system defaults before the increase.
    /// </summary>
    public Font FieldHeadingFont
    {
      get
      {
        string fontFamily = CompanyPreferences.Instance.PrintDefaultFontFamily;
        float fontSize = (float)CompanyPreferences.Instance.PrintDefaultFontSize;

        if (CurrentSession.EditionCurrent == EnumEdition.Free)
        {
          fontFamily = CompanyPreferences.PrintSystemDefaultFontFamily;
        }

        if (CurrentSession.EditionCurrent == EnumEdition.Free)
        {
          fontSize = (float)CompanyPreferences.PrintSystemDefaultFontSize;
        }

        // Add 4 to go from standard text-size to header text-size
        fontSize += 4;
        return new Font(fontFamily, fontSize, FontStyle.Bold);
      }
    }

    /// <summary>
    /// Chooses family and size the same way as FieldHeadingFont, but without the size increase or
    /// the bold style.
    /// </summary>
    public Font FieldFont
    {
      get
      {
        string fontFamily = CompanyPreferences.Instance.PrintDefaultFontFamily;
        float fontSize = (float)CompanyPreferences.Instance.PrintDefaultFontSize;

        if (CurrentSession.EditionCurrent == EnumEdition.Free)
        {
          fontFamily = CompanyPreferences.PrintSystemDefaultFontFamily;
        }

        if (CurrentSession.EditionCurrent == EnumEdition.Free)
        {
          fontSize = (float)CompanyPreferences.PrintSystemDefaultFontSize;
        }

        return new Font(fontFamily, fontSize);
      }
    }

 


    /// <summary>
    /// Replaces any previous slot arrays, so calling it again rebinds the manipulator to another
    /// report.
    /// </summary>
    public void InitializeReportFields(ReportDocument report)
    {
      InitializeGenericReportFields(report);
    }

    /// <summary>
    /// Picks up the MAX_NUM_COLUMNS generic column slots of the report: slot i shows data field
    /// Column(i+1) under its label, with one running total of Column(i+1)Numeric in each of the
    /// sub group, main group and report footers (named like the weighted averages WA21, WA11, WA01).
    /// </summary>
    private void InitializeGenericReportFields(ReportDocument report)
    {
      // Fresh arrays are created on each call; each slot is then looked up by name, and a report
      // object of a different type fails its cast here.
      _GenericFieldNames = new String[MAX_NUM_COLUMNS];
      _GenericFieldObjects = new FieldObject[MAX_NUM_COLUMNS];
      _GenericLabelFields = new FieldHeadingObject[MAX_NUM_COLUMNS];
      _GenericRunningTotalFields = new List<FieldObject>[MAX_NUM_COLUMNS];
      for (int i = 0; i < MAX_NUM_COLUMNS; i++)
      {
        string name = "Column" + (i + 1);
        _GenericFieldNames[i] = name;
        _GenericFieldObjects[i] = (FieldObject)report.ReportDefinition.ReportObjects[name];
        _GenericLabelFields[i] = (FieldHeadingObject)report.ReportDefinition.ReportObjects[name + "Label"];
        _GenericRunningTotalFields[i] = new List<FieldObject>();
        // Running-total names are built as name + "Numeric" + level + "1"; for example, slot 2
        // gets Column3Numeric21, Column3Numeric11 and Column3Numeric01.
        foreach (int level in new int[] { 2, 1, 0 })
        {
          _GenericRunningTotalFields[i].Add((FieldObject)report.ReportDefinition.ReportObjects[name + "Numeric" + level + "1"]);
        }
      }
    }

    /// <summary>
    /// Returns null when the named section lookup throws, so callers must handle a template without
    /// that section.
    /// </summary>
    private Section GetLabelSection(ReportDocument report)
    {
      try
      {
        return report.ReportDefinition.Sections["PageHeaderLabelSection"];
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Returns the first section of kind Detail in section order, or null if the report has none.
    /// </summary>
    private Section GetDetailSection(ReportDocument report)
    {
      foreach (Section section in report.ReportDefinition.Sections)
        if (section.Kind == AreaSectionKind.Detail)
          return section;

      return null;
    }
    #region Helpers

    /// <summary>
    /// Cache mapping a column Value to its displayed slot index, filled once by the property below.
    /// </summary>
    private Dictionary<int, int> _AvailableToDisplayedMap;
    private Dictionary<int, int> AvailableToDisplayedMap
    {
      get
      {
        // Built on first access and reused afterwards; shown columns get consecutive indexes in
        // Columns order. Example: Values 3 (shown), 5 (hidden) and 8 (shown) give {3:0, 8:1}, so
        // column 8 uses slot 1, which holds the Column2 objects.
        if (_AvailableToDisplayedMap == null)
        {
          _AvailableToDisplayedMap = new Dictionary<int, int>();
          int counter = 0;
          foreach (ReportParamColumn col in Columns)
          {
            if (col.IsShown)
            {
              // A repeated Value overwrites its earlier entry while the counter still advances, so
              // the map then holds fewer entries than there are shown columns.
              _AvailableToDisplayedMap[col.Value] = counter++;
            }
          }
        }
        return _AvailableToDisplayedMap;
      }
    }

    /// <summary>
    /// Counts map entries; this count decides which slots RuntimeHideExtraColumns suppresses.
    /// </summary>
    private int NumberOfColumnsShown
    {
      get
      {
        return AvailableToDisplayedMap.Count;
      }
    }

    /// <summary>
    /// Maps the displayed (zero-based) index from the list of available 
    /// columns, to a (zero-based) index of a corresponding column being 
    /// shown. If the supplied column is not shown, returns
    /// <code>null</code>.
    /// </summary>
    /// <param name="col">Column from list of available columns.</param>
    /// <returns>The index or <code>null</code> if 
    /// the supplied column is hidden.</returns>
    private Int32? MapAvailableToDisplayed(ReportParamColumn col)
    {
      // A hidden column returns null without consulting the map.
      if (!col.IsShown) return null;
      return MapAvailableToDisplayed(col.Value);
    }

    /// <summary>
    /// Looks up by column Value rather than by position in Columns; an unknown Value gives null.
    /// </summary>
    private Int32? MapAvailableToDisplayed(int col)
    {
      if (AvailableToDisplayedMap.ContainsKey(col))
      {
        return AvailableToDisplayedMap[col];
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Returns null for hidden columns, otherwise the label in the column's displayed slot.
    /// </summary>
    private FieldHeadingObject GetLabel(ReportParamColumn c)
    {
      Int32? index = MapAvailableToDisplayed(c);
      if (!index.HasValue) return null;
      return GenericLabelFields[index.Value];
    }

    /// <summary>
    /// Any exception, including an index beyond MAX_NUM_COLUMNS or unbound arrays, is swallowed and
    /// yields null.
    /// </summary>
    private FieldHeadingObject GetLabel(Int32? v)
    {
      try
      {
        if (!v.HasValue) return null;
        return GenericLabelFields[v.Value];
      }
      catch {}
      return null;
    }

    /// <summary>
    /// Hidden columns map to null and fall through to the overload's null return.
    /// </summary>
    private FieldObject GetField(ReportParamColumn c)
    {
      Int32? index = MapAvailableToDisplayed(c);
      return GetField(index);
    }

    /// <summary>
    /// Follows the same null-on-any-failure rule as GetLabel(Int32?).
    /// </summary>
    private FieldObject GetField(Int32? v)
    {
      try
      {
        if (!v.HasValue) return null;
        return GenericFieldObjects[v.Value];
      }
      catch{}
      return null;
    }

    /// <summary>
    /// Returns the stored list itself, so callers that change it change the manipulator's state.
    /// </summary>
    private List<FieldObject> GetRunningTotalFields(ReportParamColumn c)
    {
      Int32? index = MapAvailableToDisplayed(c);
      if (!index.HasValue) return null;
      return GenericRunningTotalFields[index.Value];
    }

    #endregion

    #region RunTimes

    /// <summary>
    /// Lays out shown columns left to right, starting from the leftmost shown heading.
    /// Non-expanding columns keep ReportFieldWidth, while expanding ones share the remaining page
    /// content width in proportion to their widths, with BufferSpace between neighbours. When
    /// hasRows is false, only headings get new widths; fields are still moved.
    /// </summary>
    public void RuntimeShowHideColumnsWidthFromXml(ReportDocument report, bool hasRows)
    {
      // Starts at minus one gap so that n columns add n-1 gaps; fixed column widths are added to
      // this total as well.
      int bufferWidth = -BufferSpace;
      int totalOriginalWidth = 0;

      int totalReportWidth = report.PrintOptions.PageContentWidth;
      // Stays at Int32.MaxValue when no column is shown; the ratio is then skipped and the second
      // loop moves nothing.
      int firstHeaderColumnLeft = System.Int32.MaxValue;

      ((LineObject)report.ReportDefinition.ReportObjects["LineAfterPageHeader"]).Right = totalReportWidth;

      RuntimePageNofM(report);

      RuntimeShowHidePrintedDate(report, true);

      // Calculate original width for selected columns that can be expanded
      foreach (ReportParamColumn col in Columns)
      {
        // Only the presence of a label counts here, while the second loop also requires the field.
        FieldHeadingObject fho = GetLabel(col);
        if (fho != null)
        {
          if (fho.Left < firstHeaderColumnLeft)
          {
            firstHeaderColumnLeft = fho.Left;
          }
          bufferWidth += BufferSpace;
          if (col.CanExpand)
          {
            totalOriginalWidth += col.ReportFieldWidth;
          }
          else
          {
            bufferWidth += col.ReportFieldWidth;
          }
        }
      }

      // Compute the ratio of newwidth to originalwidth
      double ratio = 0.0;
      if (totalOriginalWidth != 0)
      {
        // Example: content width 10800, first left 0, and shown columns A (expand, 2000), B
        // (fixed, 1500) and C (expand, 3000). Then bufferWidth = -50+150+1500 = 1600, the original
        // width is 5000 and ratio = 9200/5000 = 1.84. A gets 3680 and C gets 5520, and
        // 3680+50+1500+50+5520 fills 10800 exactly.
        ratio = (double)(totalReportWidth - firstHeaderColumnLeft - bufferWidth) / totalOriginalWidth;
        // A zero or negative ratio means the fixed columns and gaps already use up the width, so
        // layout stops with an exception before any column is moved.
        if (ratio <= 0.0)
        {
          throw new ReportPageNotWideEnoughException();
        }
      }

      int left = firstHeaderColumnLeft;

      foreach (ReportParamColumn col in Columns)
      {
        FieldHeadingObject heading = GetLabel(col);
        FieldObject option = GetField(col);

        if (heading != null && option != null)
        {
          // Alignment is set only for right-aligned columns; the others keep the template's
          // alignment.
          if (col.RightAlign)
          {
            option.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
            heading.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
          }

          heading.Left = left;
          option.Left = left;

          if (col.CanExpand)
          {
            // Each width is rounded separately, so the last column can end a few units short of or
            // past the page edge.
            int newWidth = (int)Math.Round(col.ReportFieldWidth * ratio);
            heading.Width = newWidth;
            if (hasRows)
              option.Width = newWidth;
          }
          else
          {
            int newWidth = col.ReportFieldWidth;
            heading.Width = newWidth;
            if (hasRows)
              option.Width = newWidth;
          }

          // Advances by the heading width, which matches the field width when hasRows is true.
          left += heading.Width;
          left += BufferSpace;
        }
      }
    }

    /// <summary>
    /// Sets the text colour, or the line colour for lines; the first matching type wins, and a null
    /// or other object is left unchanged.
    /// </summary>
    private void SetReportObjectColour(ReportDocument report, Color c, ReportObject ro)
    {
      if (ro is FieldObject)
      {
        FieldObject fo = (FieldObject)ro;
        fo.Color = c;
        return;
      }
      if (ro is FieldHeadingObject)
      {
        FieldHeadingObject fho = (FieldHeadingObject)ro;
        fho.Color = c;
        return;
      }
      if (ro is TextObject)
      {
        TextObject to = (TextObject)ro;
        to.Color = c;
        return;
      }
      if (ro is LineObject)
      {
        LineObject lo = (LineObject)ro;
        lo.LineColor = c;
      }
    }

    /// <summary>
    /// Looks the name up in the main report only, not in subreports.
    /// </summary>
    private void SetReportObjectColour(ReportDocument report, Color c, string s)
    {
      ReportObject ro = report.ReportDefinition.ReportObjects[s];
      SetReportObjectColour(report, c, ro);
    }

    private void SetReportObjectColour(ReportDocument report, Color c, string[] objects)
    {
      foreach (string s in objects)
      {
        SetReportObjectColour(report, c, s);
      }
    }

    /// <summary>
    /// Applies preference colours, or system defaults in the free edition, to named objects and
    /// slot objects. It then passes a faded accent colour into RowColor1..3. Finally it sets border
    /// and line colours and swaps the font family of every main-report text object while keeping
    /// its size and style.
    /// </summary>
    public void RuntimeUpdateReportColours(ReportDocument report)
    {
      Color darker = CompanyPreferences.Instance.PrintDefaultFont1Color;
      Color lighter = CompanyPreferences.Instance.PrintDefaultFont2Color;
      Color accent = CompanyPreferences.Instance.PrintSalesColor;

      if (CurrentSession.EditionCurrent == EnumEdition.Free)
      {
        // In the free edition, use system default colours
        darker = CompanyPreferences.PrintSystemDefaultFont1Color;
        lighter = CompanyPreferences.PrintSystemDefaultFont2Color;
        accent = CompanyPreferences.PrintSystemDefaultFontSalesColor;
      }

      // Set colours for objects that have the darker text colour
      // Set colours for fields
      string[] darkText = new string[] { "TotalPageCount1",
                                         "PageNumber1",
                                         "PageSlash",
                                         "Page1",
                                         "LineAfterPageHeader" };

      SetReportObjectColour(report, darker, darkText);


      foreach (FieldHeadingObject fho in GenericLabelFields)
      {
        SetReportObjectColour(report, darker, fho);
      }

      // Set colour for footer

      SetReportObjectColour(report, darker, 
        report.Subreports["PageFooterText.rpt"].ReportDefinition.ReportObjects["PrintPerPageFooter1"] as FieldObject);

      // Both footer objects are looked up inside their subreports; an object that is not a
      // FieldObject becomes null through the as-cast and is left uncoloured.
      SetReportObjectColour(report, darker, 
        report.Subreports["ReportFooterText.rpt"].ReportDefinition.ReportObjects["EndofReportFooter1"] as FieldObject);

      // Set colours for objects that have the lighter text colour

      // Set colours for fields
      string[] lightText = new string[] { "PrintDate1", "WA21", "WA11", "WA01" };

      SetReportObjectColour(report, lighter, lightText);
      
      // GenericFieldObjects and the running-total lists must already be bound by
      // InitializeReportFields, or these loops throw on null.
      foreach (FieldObject f in GenericFieldObjects)
      {
        SetReportObjectColour(report, lighter, f);
      }
      
      foreach (List<FieldObject> foList in GenericRunningTotalFields)
      {
        foreach (FieldObject fo in foList)
        {
          SetReportObjectColour(report, lighter, fo);
        }
      }

      // Set colours for accent colour
      string[] accentText = new string[] { "ReportTitle2",
                                           "ReportComments1",
                                           "PrintDateAsOf",
                                           "GroupNameMainGroup1",
                                           "Group1HeaderExtra11",
                                           "Group1HeaderExtra21",
                                           "Group2HeaderExtra11",
                                           "Group2HeaderExtra21",
                                           "GroupNameSubGroup1" };


      SetReportObjectColour(report, accent, accentText);

      // Set colours for the accent colour fader

      Color fader = ColorScheme.GetFadedColour(accent);
      // Each channel is passed as a byte; e.g. a fader of (230, 240, 250) sets RowColor1=230,
      // RowColor2=240 and RowColor3=250.
      report.SetParameterValue("RowColor1", fader.R);
      report.SetParameterValue("RowColor2", fader.G);
      report.SetParameterValue("RowColor3", fader.B);

      // Set colours for lines, and other drawings
      // Set custom fonts for fields


      // Set colours for drawings that have darker text colour
      Color borderColor = CompanyPreferences.Instance.PrintDefaultFont1Color;
      if (CurrentSession.EditionCurrent == EnumEdition.Free)
      {
        // In the free edition, use system default colours
        borderColor = CompanyPreferences.PrintSystemDefaultFont1Color;
      }

      // Set custom fonts for data
      String currentFontFamily = CompanyPreferences.Instance.PrintDefaultFontFamily;
      if (CurrentSession.EditionCurrent == EnumEdition.Free)
      {
        // In the free edition, use system default font
        currentFontFamily = CompanyPreferences.PrintSystemDefaultFontFamily;
      }

      // Runs last, so every line in the main report ends up with borderColor, including
      // LineAfterPageHeader coloured above; subreport objects are not visited.
      foreach (ReportObject ro in report.ReportDefinition.ReportObjects)
      {
        if (ro is LineObject)
        {
          LineObject l = ro as LineObject;
          l.LineColor = borderColor;
          continue;
        }

        if (ro is FieldObject)
        {
          FieldObject f = ro as FieldObject;
          f.Border.BorderColor = borderColor;
          // Keeps each object's own size and style and replaces only the family.
          f.ApplyFont(new Font(currentFontFamily, f.Font.Size, f.Font.Style));
          continue;
        }

        if (ro is FieldHeadingObject)
        {
          FieldHeadingObject f = ro as FieldHeadingObject;
          f.Border.BorderColor = borderColor;
          f.ApplyFont(new Font(currentFontFamily, f.Font.Size, f.Font.Style));
          continue;
        }

        if (ro is TextObject)
        {
          TextObject f = ro as TextObject;
          f.Border.BorderColor = borderColor;
          f.ApplyFont(new Font(currentFontFamily, f.Font.Size, f.Font.Style));
        }
      }

    }

    /// <summary>
    /// Shifts the four page-number objects by one shared offset so that TotalPageCount1's right
    /// edge meets the page content width, keeping their spacing. Example: with a width of 10800 and
    /// the count at Left 9000 and Width 600, correctRight is 10200 and the offset is 1200, so each
    /// object moves right by 1200.
    /// </summary>
    private void RuntimePageNofM(ReportDocument report)
    {
      // Ensure right hand side elements "Page/Sum/Num" are all in
      // correct position
      ReportObject tpcount = report.ReportDefinition.ReportObjects["TotalPageCount1"];
      ReportObject pslash = report.ReportDefinition.ReportObjects["PageSlash"];
      ReportObject pnumber = report.ReportDefinition.ReportObjects["PageNumber1"];
      // The Page1 text is replaced below by its lowercased resource text each time this runs, so a
      // later call looks up the already translated text.
      TextObject pword = report.ReportDefinition.ReportObjects["Page1"] as TextObject;

      //Ensure that "Page" is resource-translated
      pword.Text = LanguageHelper.GetResource(pword.Text).ToLower();

      int correctRight = report.PrintOptions.PageContentWidth - tpcount.Width;
      int offset = correctRight - tpcount.Left;

      pword.Left = pword.Left + offset;
      pnumber.Left = pnumber.Left + offset;
      pslash.Left = pslash.Left + offset;
      tpcount.Left = tpcount.Left + offset;
    }


    /// <summary>
    ///   Hide display columns without data
    /// </summary>
    /// <param name="report"></param>
    public void RuntimeHideExtraColumns(ReportDocument report)
    {
      // Suppresses every slot from the shown count upward; e.g. 4 shown columns suppress slots 4
      // to 14, which are the Column5 to Column15 objects with their labels and running totals.
      for (int i = NumberOfColumnsShown; i < MAX_NUM_COLUMNS; i++)
      {
        GenericFieldObjects[i].ObjectFormat.EnableSuppress = true;
        GenericLabelFields[i].ObjectFormat.EnableSuppress = true;
        foreach (FieldObject fo in GenericRunningTotalFields[i])
        {
          fo.ObjectFormat.EnableSuppress = true;
        }
      }
    }


    /// <summary>
    /// Hides the running total fields for all rows of the specified column, to
    /// suppress running total, etc.
    /// </summary>
    /// <param name="report">The report.</param>
    /// <param name="reportColumnNumber">The real column number, according to
    /// the DataSet, not the report columns.</param>
    public void RuntimeHideRunningTotalFields(ReportDocument report, int reportColumnNumber)
    {
      // reportColumnNumber is a column Value key; hidden or unknown columns leave the report
      // untouched.
      Int32? displayedIndex = MapAvailableToDisplayed(reportColumnNumber);
      if (!displayedIndex.HasValue) return;
      foreach (FieldObject fo in GenericRunningTotalFields[displayedIndex.Value])
      {
        fo.ObjectFormat.EnableSuppress = true;
      }
    }

    /// <summary>
    /// Aligns all the running total fields with their 
    /// corresponding header objects.
    /// </summary>
    /// <param name="report">The report.</param>
    public void RuntimeAlignRunningTotalFields(ReportDocument report)
    {
      // Each running total copies its heading's Left and Width, so call this after the widths are
      // set; a TotalType of 0 suppresses all three fields of that column.
      foreach (ReportParamColumn col in Columns)
      {
        if (col.IsShown)
        {
          FieldHeadingObject fho = GetLabel(col);
          foreach (FieldObject runningTotalField in GetRunningTotalFields(col))
          {
            // Totals of right-aligned columns are aligned right, and all others left.
            RuntimeAlignFieldObject(report, runningTotalField, fho, col.TotalType, !col.IsShown, 
              col.RightAlign ? TextAlignment.Right : TextAlignment.Left);
          }
        }
      }
    }

    /// <summary>
    /// Aligns a specific field to its header.
    /// </summary>
    /// <param name="report"></param>
    /// <param name="reportColumnNumber"></param>
    /// <param name="headerObject"></param>
    public void RuntimeAlignHeaderObject(ReportDocument report, int reportColumnNumber, FieldObject headerObject, TextAlignment textAlignment)
    {
      // A column with no displayed slot has the object suppressed rather than left at its template
      // place.
      Int32? displ = MapAvailableToDisplayed(reportColumnNumber);
      if (!displ.HasValue) 
      { 
        headerObject.ObjectFormat.EnableSuppress = true; 
        return; 
      }

      FieldHeadingObject fho = GetLabel(displ);
      if (fho != null)
      {
        // Passes totalType 2, so the object is aligned and shown without the running-total number
        // formatting.
        RuntimeAlignFieldObject(report, headerObject, fho, 2, false, textAlignment);
      }
    }

    /// <summary>
    /// All three weighted-average fields follow the same column and are right-aligned under its
    /// heading.
    /// </summary>
    public void RuntimeAlignWeightedAverageTotals(ReportDocument report, int reportColumnNumber)
    {
      RuntimeAlignHeaderObject(report, reportColumnNumber, 
        report.ReportDefinition.ReportObjects["WA21"] as FieldObject, TextAlignment.Right);
      RuntimeAlignHeaderObject(report, reportColumnNumber, 
        report.ReportDefinition.ReportObjects["WA11"] as FieldObject, TextAlignment.Right);
      RuntimeAlignHeaderObject(report, reportColumnNumber, 
        report.ReportDefinition.ReportObjects["WA01"] as FieldObject, TextAlignment.Right);
    }

    /// <summary>
    /// Hides toBeAligned when there is no visible target, totalType is 0 or forceHide is set;
    /// otherwise it shows the object at the target's Left and Width.
    /// </summary>
    public void RuntimeAlignFieldObject(ReportDocument report, ReportObject toBeAligned, ReportObject alignTo, 
      int totalType, bool forceHide, TextAlignment textAlignment)
    {
      if (alignTo == null || alignTo.ObjectFormat.EnableSuppress || totalType == 0 || forceHide)
      {
        toBeAligned.ObjectFormat.EnableSuppress = true;
        return;
      }

      // Number format and alignment are applied only to field objects; other kinds are only
      // positioned.
      if (toBeAligned.Kind == ReportObjectKind.FieldObject)
      {
        // totalType 1 removes the currency symbol and raises decimals to at least 2; e.g. 0
        // becomes 2 while 4 stays 4.
        if (totalType == 1)
        {
          // running total need to be forced to have 2 decimal places
          NumericFieldFormat nff = (((FieldObject)toBeAligned).FieldFormat.NumericFormat);
          nff.CurrencySymbolFormat = CurrencySymbolFormat.NoSymbol;
          if (nff.DecimalPlaces < 2)
            nff.DecimalPlaces = 2;
        }

        // We may hv to align the correct alignment (Left, Right, Center)
        Alignment field_TextAlignment = new Alignment();
        // An alignment value outside the three cases keeps the default-constructed Alignment.
        switch (textAlignment)
        {
          case TextAlignment.Left:
            field_TextAlignment = Alignment.LeftAlign;
            break;

          case TextAlignment.Center:
            field_TextAlignment = Alignment.HorizontalCenterAlign;
            break;

          case TextAlignment.Right:
            field_TextAlignment = Alignment.RightAlign;
            break;
        }
        toBeAligned.ObjectFormat.HorizontalAlignment = field_TextAlignment;
      }

      // Unsuppresses the object explicitly, undoing any earlier hide of the same object.
      toBeAligned.ObjectFormat.EnableSuppress = false;
      toBeAligned.Left = alignTo.Left;
      toBeAligned.Width = alignTo.Width;
    }

    public void RuntimeSetSummaryInfo(ReportDocument report, string reportTitle, string reportDescription)
    {
      report.SummaryInfo.ReportTitle = reportTitle;
      report.SummaryInfo.ReportComments = reportDescription;
      // With no description, the print-date label and value move up by 240 to close the gap; each
      // such call moves them again.
      if (String.IsNullOrEmpty(reportDescription))
      {
        report.ReportDefinition.ReportObjects["PrintDateAsOf"].Top -= 240;
        report.ReportDefinition.ReportObjects["PrintDate1"].Top -= 240;
      }
    }

    /// <summary>
    /// Feeds the page and report footer subreports from the ReportCustomization instance and widens
    /// the subreport containers and their text fields to the page content width. It then hides the
    /// report footer section when its text is empty.
    /// </summary>
    public void RuntimeInitSubreports(ReportDocument report)
    {
      ReportHeaderInfoList.GetFromStoredProcedure(1);

      ReportDocument footSub = report.Subreports["PageFooterText.rpt"];
      ReportDocument reportFootSub = report.Subreports["ReportFooterText.rpt"];

      footSub.SetDataSource(new PageFooterTextObject[] { new PageFooterTextObject(Renrenex.Rapid.Module.ReportCustomization.Instance.PerPageFooter) });
      reportFootSub.SetDataSource(new Renrenex.Rapid.Module.ReportCustomization[] { Renrenex.Rapid.Module.ReportCustomization.Instance });

      // Expand the subreports so they look nice

      PrintManipulatorPrimitives.ExpandHorizontally(report.PrintOptions.PageContentWidth, report.ReportDefinition.ReportObjects["Subreport2"]);
      PrintManipulatorPrimitives.ExpandHorizontally(report.PrintOptions.PageContentWidth, reportFootSub.ReportDefinition.ReportObjects["EndofReportFooter1"]);
      PrintManipulatorPrimitives.ExpandHorizontally(report.PrintOptions.PageContentWidth, report.ReportDefinition.ReportObjects["Subreport3"]);
      PrintManipulatorPrimitives.ExpandHorizontally(report.PrintOptions.PageContentWidth, footSub.ReportDefinition.ReportObjects["PrintPerPageFooter1"]);

      ClearEmptyReportFooter(report);
    }

    public void RuntimeSetColumnLabelText(ReportDocument report)
    {
      foreach (ReportParamColumn col in Columns)
      {
        FieldHeadingObject fho = GetLabel(col);
        if (fho != null)
        {
          if (!String.IsNullOrEmpty(col.CustomFieldName))
          {
            fho.Text = col.DisplayText.ToUpper();
            continue;
          }

          fho.Text = LanguageHelper.GetResource(col.DisplayText).ToUpper();
        }

      }
    }

    protected void ClearEmptyReportFooter(ReportDocument report)
    {
      // Empty or null footer text suppresses the whole section.
      if (String.IsNullOrEmpty(Renrenex.Rapid.Module.ReportCustomization.Instance.EndofReportFooter))
      {
        try
        {
          report.ReportDefinition.Sections["ReportFooterTextSection"].SectionFormat.EnableSuppress = true;
        }
        catch (ArgumentException)
        {
          // Section already suppressed, do nothing.
        }
      }
    }

    public static byte[] PlaceHolderImageByte
    {
      get { return _PlaceHolderImageByte; }
      set { _PlaceHolderImageByte = value; }
    }

    /// <summary>
    /// Returns false while no placeholder has been set; otherwise the result rests on the two
    /// arrays' lengths.
    /// </summary>
    public static bool ImageSameAsPlaceHolder(byte[] logoByte)
    {
      if (_PlaceHolderImageByte == null) return false;
      return _PlaceHolderImageByte.Length == logoByte.Length;
    }

    /// <summary>
    /// Pushes the current currency format into six report parameters, which the report reads by
    /// these names.
    /// </summary>
    public void RuntimeSetCurrencyFormatting(ReportDocument report)
    {
      CurrencyFormatter currentFormat = CurrencyCacheListManager.Instance.GetCurrentCurrencyFormatter();

      report.SetParameterValue("CurrencySymbol", currentFormat.CurrencySymbol);
      report.SetParameterValue("CurrencyThousandsSeparator", currentFormat.ThousandsSeparator);
      report.SetParameterValue("CurrencyDecimalSeparator", currentFormat.DecimalSeparator);
      report.SetParameterValue("CurrencyDecimalPlaces", currentFormat.DecimalPlaces);
      report.SetParameterValue("CurrencyPositionType", currentFormat.CurrencyPositionType);
      report.SetParameterValue("CurrencyNegativeType", currentFormat.NegativeType);
    }

   
    protected int? LogoOriginalHeight
    {
      get { return _LogoOriginalHeight; }
      set { _LogoOriginalHeight = value; }
    }

    protected int? LogoOriginalWidth
    {
      get { return _LogoOriginalWidth; }
      set { _LogoOriginalWidth = value; }
    }

    protected int? HeaderDataOriginalLeft
    {
      get { return _HeaderDataOriginalLeft; }
      set { _HeaderDataOriginalLeft = value; }
    }

    #endregion

    /// <summary>
    /// Translates the PrintDateAsOf caption through LanguageHelper on each call, then shows or
    /// hides the caption and the value together; a missing or wrongly typed object becomes a
    /// ReportAssumptionException.
    /// </summary>
    public void RuntimeShowHidePrintedDate(ReportDocument report, bool show)
    {
      TextObject printTitle;
      FieldObject printValue;
      try
      {
        printTitle = (TextObject)report.ReportDefinition.ReportObjects["PrintDateAsOf"];
        printTitle.Text = LanguageHelper.GetResource(printTitle.Text);
      }
      catch (Exception ex)
      {
        throw new ReportAssumptionException(
          "Cannot find ReportObject named PrintDateAsOf for Print Date label", ex);
      }

      try
      {
        printValue = (FieldObject)report.ReportDefinition.ReportObjects["PrintDate1"];
      }
      catch (Exception ex)
      {
        throw new ReportAssumptionException(
          "Cannot find ReportObject named PrintDateAsOf for Print Date label", ex);
      }

      printTitle.ObjectFormat.EnableSuppress = !show;
      printValue.ObjectFormat.EnableSuppress = !show;
    }
  }
}
