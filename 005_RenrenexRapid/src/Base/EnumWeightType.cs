#region References
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
#endregion

namespace Renrenex.Rapid.Base {
  /// <summary>
  /// Conversion rates are grams per unit, e.g. kg is 1000 and lbs 453.59237.
  /// </summary>
  public static class EnumWeightType {
    #region Enums
    /// <summary>
    /// These values explicitly correlate to values within the
    /// WeightType table of the database. Therefore, 
    /// <para>WARNING: YOU MUST UPDATE THE WEIGHT TYPE TABLE IF YOU UPDATE THIS INTER-VALUE</para>
    /// <para>WARNING: VALUES CANNOT BE UPDATED ONCE THEY ARE USED FOR SAVING IN DATABASE</para>
    /// </summary>
    public enum Enums {
      /// <summary>
      /// Metric
      /// </summary>
      [Description("Metric (g)")]
      [UnitOfMeasureAttribute("g", 1d)]
      Grams = 1,

      /// <summary>
      /// Metric
      /// </summary>
      [Description("Metric (kg)")]
      [UnitOfMeasureAttribute("kg", 1000d)]
      Kilograms = 2,

      /// <summary>
      /// Imperial
      /// </summary>
      [Description("Imperial (lbs)")]
      [UnitOfMeasureAttribute("lbs", 453.59237d)]
      Pounds = 3,

      /// <summary>
      /// Imperial
      /// </summary>
      [Description("Imperial (oz)")]
      [UnitOfMeasureAttribute("oz", 28.349523125d)]
      Ounces = 4
    }
    #endregion Enums

    #region Properties
    /// <summary>
    /// Readonly list for UI display (picklist)
    /// </summary>
    public static EnumDisplay[] List {
      get { return _List; }
    }
    /// <summary>
    /// Unlike the length list this one is not re-sorted, so it keeps the order GetEnumDisplayList
    /// produces.
    /// </summary>
    private static readonly EnumDisplay[] _List = EnumDisplay.GetEnumDisplayList(typeof(Enums));


    #region EnumExtensions
    public static string GetEnumDisplay(this Enums value) {
      return EnumDisplay.GetEnumDisplayString(_List, value);
    }
    public static string GetUomDisplay(this Enums value) {
      UnitOfMeasureAttribute[] at = (UnitOfMeasureAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(UnitOfMeasureAttribute), false);
      return (at.Length > 0) ? at[0].UomDisplay : string.Empty;
    }
    #endregion EnumExtensions

    #endregion Properties

    #region Methods

    /// <summary>
    /// A member without a UnitOfMeasure attribute converts at rate 1, that is as grams.
    /// </summary>
    private static double GetConversionRate(this Enums value) {
      UnitOfMeasureAttribute[] at = (UnitOfMeasureAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(UnitOfMeasureAttribute), false);
      return (at.Length > 0) ? at[0].ConversionRate : 1;
    }

    /// <summary>
    /// Converts from one unit of measure into another
    /// </summary>
    /// <param name="currentType">current unit of measure</param>
    /// <param name="targetType">target unit of measure</param>
    /// <param name="value">amount of the current unit of measure</param>
    /// <returns>amount in the target unit of measure</returns>
    public static double Convert(Enums currentType, Enums targetType, double value) {
      // Goes through grams: 2 lbs to kg is 2 × 453.59237 / 1000 = 0.90718474.
      return value * currentType.GetConversionRate() / targetType.GetConversionRate();
    }
    #endregion Methods

  }
} // namespace Renrenex.Rapid.Base
