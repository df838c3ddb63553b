/*
 * Defines the forum categories as an enum with display descriptions. The EnumDisplay list for that
 * enum is built on the first read of List and reused after that.
 */
using System.ComponentModel;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  public class EnumForums {
    public enum Enums {
      [Description("General")]
      General = 1,
      [Description("Sales")]
      Sales = 2,
      [Description("Purchasing")]
      Purchasing = 3,
      [Description("Inventory")]
      Inventory = 4,
      [Description("Reports")]
      Reports = 5
    }
    private static EnumDisplay[] list;
    public static EnumDisplay[] List {
      get {
        if(list == null) {
          list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
        }
        return list;
      }
    }
  }
}
