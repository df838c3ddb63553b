#region References
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
#endregion

namespace Renrenex.Rapid.Base {
  /// <summary>
  /// Conversion rates are expressed relative to centimetres, e.g. inches carry 2.54 and metres 100.
  /// </summary>
  public static class EnumLengthType {
    #region Enums
    /// <summary>
    /// These values explicitly correlate to values within the
    /// LengthType table of the database. Therefore, 
    /// <para>WARNING: YOU MUST UPDATE THE LENGTH TYPE TABLE IF YOU UPDATE THIS INTER-VALUE</para>
		/// <para>WARNING: VALUES CANNOT BE UPDATED ONCE THEY ARE USED FOR SAVING IN DATABASE</para>
    /// </summary>
    public enum Enums {

      /// <summary>
      /// Metric
      /// </summary>
      [DisplayOrder(0)]
      [Description("Metric (mm)")]
      [UnitOfMeasureAttribute("mm", 1d / 10)]
      Millimeters = 5,

      /// <summary>
      /// Metric
      /// </summary>
      [DisplayOrder(1)]
      [Description("Metric (cm)")]
      [UnitOfMeasureAttribute("cm", 1)]
      Centimeters = 1,

      /// <summary>
      /// Metric
      /// </summary>
      [DisplayOrder(2)]
      [Description("Metric (m)")]
      [UnitOfMeasureAttribute("m", 100)]
      Meters = 2,

      /// <summary>
      /// Imperial
      /// </summary>
      [DisplayOrder(3)]
      [Description("Imperial (inches)")]
      [UnitOfMeasureAttribute("in", 2.54)]
      Inches = 3,

      /// <summary>
      /// Imperial
      /// </summary>
      [DisplayOrder(4)]
      [Description("Imperial (feet)")]
      [UnitOfMeasureAttribute("ft", 30.48)]
      Feet = 4
    }
    #endregion Enums

    #region Properties
    /// <summary>
    /// List that is a sorted display list
    /// </summary>
    public static EnumDisplay[] List {
      // Filled once by the static initialiser and already sorted by DisplayOrder.
      get { return _list; }
    }
    private static EnumDisplay[] _list = InitializeDisplayList();

    #endregion Properties

    #region Methods

    #region Initialize
    private static EnumDisplay[] InitializeDisplayList() {
      var returnlist = EnumDisplay.GetEnumDisplayList(typeof(Enums));
      // Sorting follows DisplayOrder, not the stored numeric value; Millimeters is 5 yet appears
      // first with order 0.
      Array.Sort(returnlist, (x, y) => {
        var cast1 = (Enums)x.Value; // enum
        var cast2 = (Enums)y.Value; // enum
        return GetDisplayOrder(cast1).CompareTo(GetDisplayOrder(cast2));
      });

      return returnlist;
    }
    #endregion Initialize

    #region EnumExtensions
    public static string GetEnumDisplay(this Enums value) {
      return EnumDisplay.GetEnumDisplayString(List, value);
    }

    public static string GetUomDisplay(this Enums value) {
      // Reads the attribute from the enum field by name; a value with no named member would make
      // GetField return null.
      UnitOfMeasureAttribute[] at = (UnitOfMeasureAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(UnitOfMeasureAttribute), false);
      return (at.Length > 0) ? at[0].UomDisplay : string.Empty;
    }

    public static EnumVolumeType.Enums GetAssociatedVolumeType(this Enums value) {
      // Boxing into a nullable lets the switch fall to default for undefined numeric values, which
      // throw.
      var cast = value as Enums?;

      switch (cast) {
        // Millimetres share cubic centimetres with centimetres.
        case (Enums.Millimeters): return EnumVolumeType.Enums.CubicCentimeters;
        case (Enums.Centimeters): return EnumVolumeType.Enums.CubicCentimeters;
        case (Enums.Feet): return EnumVolumeType.Enums.CubicFeet;
        case (Enums.Inches): return EnumVolumeType.Enums.CubicInches;
        case (Enums.Meters): return EnumVolumeType.Enums.CubicMeters;
        default:
          throw new ArgumentException("Invalid Length Type");
      }
    }


    public static int GetDisplayOrder(this Enums value) {
      DisplayOrderAttribute[] at = (DisplayOrderAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DisplayOrderAttribute), false);
      // Members without a DisplayOrder attribute sort before all others, since -1 is below 0.
      return (at.Length > 0) ? at[0].DisplayOrder : -1;
    }
    #endregion EnumExtensions
    #endregion Methods
  }
} // namespace Renrenex.Rapid.Base
