/*
 * Offers the item-type choices for filtering: the three single types plus a combined option. init
 * builds the labelled choices together with a map from each choice to the item-type values it
 * covers. FilterItemTypeForFilters matches an item against a chosen filter without using that map.
 * GetItemTypes hands out the map's entries.
 */
#region References
using System;
using System.Collections.Generic;
#endregion

namespace Renrenex.Rapid.Module
{
  public class EnumItemTypeForFilters
  {
    #region Enums

    public enum Enums
    {
      StockedProduct = 1,
      UnstockedProduct = 2,
      Service = 3,
      /// <summary>
      /// Value 4 has no counterpart in EnumItemType; it stands for StockedProduct and
      /// UnstockedProduct together.
      /// </summary>
      StockedAndUnstockedProducts = 4
    }

    #endregion Enums

    #region Fields

    private static EnumItemTypeForFilters[] list;
    private string _displayText;
    private int _value;

    #endregion Fields

    private static void init()
    {
      // Fills both the display list and the toItemType map, so the map only exists once List or
      // GetItemTypes has been used.
      list = new EnumItemTypeForFilters[4];
      list[0] = new EnumItemTypeForFilters("Stockable", (int)Enums.StockedProduct);
      list[1] = new EnumItemTypeForFilters("Non-Stocked", (int)Enums.UnstockedProduct);
      list[2] = new EnumItemTypeForFilters("Service", (int)Enums.Service);
      list[3] = new EnumItemTypeForFilters("Stockable and Non-Stockable", (int)Enums.StockedAndUnstockedProducts);

      #region Populate toItemType
      toItemType = new Dictionary<int, int[]>();
      toItemType[1] = new int[]
      { (int)EnumItemType.Enums.StockedProduct
      };
      toItemType[2] = new int[]
      { (int)EnumItemType.Enums.UnstockedProduct
      };
      toItemType[3] = new int[]
      { (int)EnumItemType.Enums.Service
      };
      toItemType[4] = new int[]
      { (int)EnumItemType.Enums.StockedProduct
      , (int)EnumItemType.Enums.UnstockedProduct
      };
      #endregion Populate toItemType
    }

    /// <summary>
    /// Takes an <paramref name="itemTypeValue"/> and compares it against <paramref name="itemTypeCriteria"/>
    /// <para>This method is intended to be passed into a filter comparer function.</para>
    /// </summary>
    public static bool FilterItemTypeForFilters(Object itemTypeValue, Object itemTypeCriteria)
    {
      // A null or zero criteria means no filter was chosen, so every item passes.
      if (itemTypeCriteria == null)
        return true;
      if ((int)itemTypeCriteria == 0)
        return true;

      var filterType = (EnumItemTypeForFilters.Enums)itemTypeCriteria;
      var itemType = (EnumItemType.Enums)itemTypeValue;
      // The combined choice accepts item types 1 and 2: criteria 4 with item type 2 returns true,
      // and with item type 3 returns false.
      if (filterType == EnumItemTypeForFilters.Enums.StockedAndUnstockedProducts) {
        if ((itemType == EnumItemType.Enums.StockedProduct) || (itemType == EnumItemType.Enums.UnstockedProduct)) {
          return true;
        } else {
          return false;
        }
      } else {
        // For choices 1 to 3 the filter values equal the item-type values, so criteria 3 matches
        // only Service (3).
        return ((int)filterType).Equals((int)itemType);
      }
    }

    #region toItemType
    private static Dictionary<int, int[]> toItemType;
    /// <summary>
    /// GetItemTypes(4) returns {1, 2}. A null value, or one with no entry such as 7, returns a new
    /// empty array. Otherwise the array stored in the map itself is returned, not a copy.
    /// </summary>
    public static int[] GetItemTypes(int? value)
    {
      if (list == null)
        init();
      // Checking the key first means an unknown value gives an empty result instead of a
      // KeyNotFoundException.
      if ((value == null) || !toItemType.ContainsKey(value.Value)) {
        return new int[] { };
      } else {
        return toItemType[value.Value];
      }
    }
    #endregion toItemType

    #region Properties

    public static EnumItemTypeForFilters[] List
    {
      get
      {
        // This makes the same null test on list as GetItemTypes, so the map is built whenever the
        // list is.
        if (list == null)
          init();

        return list;
      }
    }

    public string DisplayText
    {
      get { return _displayText; }
      set { _displayText = value; }
    }

    public int Value
    {
      get { return _value; }
      set { _value = value; }
    }
    #endregion Properties

    public EnumItemTypeForFilters()
    {
    }

    private EnumItemTypeForFilters(string displayText, int value)
    {
      DisplayText = displayText;
      Value = value;
    }
  }
} // end Renrenex.Module
