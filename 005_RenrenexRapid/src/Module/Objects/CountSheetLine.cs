/*
 * Concrete count sheet line. Its internal factories give CountSheetLineList a way to create blank
 * lines and lines built from a reader row, and the generated base does all the work.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// A line of a count sheet.
  /// </summary>
  [Serializable()]
  public class CountSheetLine : GenCountSheetLine
  {
    #region Factory Methods

    internal static CountSheetLine NewCountSheetLine()
    {
      return new CountSheetLine();
    }

    internal static CountSheetLine GetCountSheetLine(NullableDataReader dr)
    {
      return new CountSheetLine(dr);
    }

    protected CountSheetLine()
    {
    }

    protected CountSheetLine(NullableDataReader dr) : base(dr)
    {
    }

    #endregion // Factory Methods
  }
}
