/*
 * Defines the three item types with description labels: stockable, non-stocked and service. A
 * display list for them is built once on first use. GetEnumDisplay resolves a value through it,
 * and EnumItemTypeForFilters maps its filter choices onto these same values 1 to 3.
 */
using System;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class EnumItemType
	{
    #region Enums

    public enum Enums
    {
      [Description("Stockable")]
      StockedProduct = 1,

      [Description("Non-Stocked")]
      UnstockedProduct = 2,

      [Description("Service")]
      Service = 3
    }

    #endregion Enums

    #region Properties

    private static EnumDisplay[] list;

    public static EnumDisplay[] List
    {
      get
      {
        if (list == null)
          list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
        return list;
      }
    }
    #endregion Properties

    public static string GetEnumDisplay(Object value)
    {
      return EnumDisplay.GetEnumDisplayString(List, value);
    }
	}
} // end Renrenex.Module
