/*
 * Defines the 29 report kinds, numbered 0 to 28, and every lookup the program does on one: its
 * category, which edition may run it, which access rights the signed-in principal needs, and its
 * descriptive text and report-info object. The shared inputs are three category lists, two edition
 * lists and the current session, and the edition and access checks read them. FreeList,
 * RegularList and List turn the enum into EnumDisplay arrays, building each on first read and
 * caching it in a static field. GetReportInfo and GetLongDescription map a value to its handler
 * and text through switches that must be kept in step with the enum by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
  #region EnumReports
  // This class EnumReports is the backing list helper of EnReportTypeEnum
  // It has the following custom implementations / changes:
  //  - added FreeList, RegularList, GetReportInfo(), and HasEditionRights()
  //
  public static class EnumReports
  {
    #region Enumeration Constants
    /// <summary>
    /// Indicates the List of Enumerated Values
    /// </summary>
    public enum Enum
    {
      #region Sales Reports
      /// <summary>
      /// The integer values are used directly elsewhere: GetLongDescription switches on the raw
      /// numbers, and the FreeList and RegularList builders compare them with EnumDisplay.Value, so
      /// renumbering a member means changing those too. Each member must also sit in exactly one of
      /// SalesList, PurchasingList or InventoryList. A value in none of them gets no
      /// category-specific check in HasAccessRights.
      /// </summary>
      [Description("Sales by Product Summary")]
      SalesByProductSummary = 0,

      [Description("Sales by Product Details")]
      SalesByProductDetails = 1,

      [Description("Sales Order Profit Report")]
      SalesOrderProfitReport = 2,

      [Description("Sales Order Operational Report")]
      SalesOrderOperationalReport = 3,

      [Description("Customer Payment Details")]
      SalesOrderPaymentReport = 4,

      [Description("Customer Payment Summary")]
      CustomerPaymentReport = 5,

      [Description("Back Order Report")]
      BackOrder = 6,

      [Description("Customer Order History")]
      CustomerOrderHistory = 7,

      [Description("Sales Tax Report")]
      SalesTax = 8,

      [Description("Sales Representative Report")]
      SalesRep = 9,

      [Description("Product Customer Report")]
      ProductCustomerReport = 10,

      [Description("Sales Order Summary")]
      SalesOrderSummary = 11,

      [Description("Customer List")]
      CustomerList = 12,
      #endregion

      #region Purchasing Reports
      [Description("Vendor Product List")]
      VendorProductList = 13,

      [Description("Purchase Order Status")]
      POStatus = 14,

      [Description("Purchase Order Summary")]
      POSummary = 15,

      [Description("Purchasing Tax Report")]
      PurchasingTax = 16,

      [Description("Purchase Order Details")]
      PODetails = 17,

      [Description("Product Cost Report")]
      ProductCost = 18,

      [Description("Vendor List")]
      VendorList = 19,
      #endregion

      #region Inventory Reports
      [Description("Inventory Summary")]
      InventorySummary = 20,

      [Description("Inventory Details Report")]
      InventoryReport = 21,

      [Description("Inventory Movement Summary")]
      InventoryMovement = 22,

      [Description("Inventory Movement Details")]
      InventoryHistory = 23,

      [Description("Inventory by Location")]
      InventoryByLocation = 24,

      [Description("Estimated Inventory Duration")]
      InventoryDuration = 25,

      [Description("Product Price List")]
      PriceList = 26,

      [Description("Stock Reordering Report")]
      Reorder = 27,

      [Description("Count Sheet Report")]
      CountSheets = 28
      #endregion

    }
    #endregion

    #region LIST of Enumerated Values
    /// <summary>
    /// Category lists: IsSalesReport, IsPurchasingReport and IsInventoryReport test membership
    /// here, and HasAccessRights picks the right it demands from whichever list matches first.
    /// Sales covers values 0 to 12.
    /// </summary>
    private static List<EnumReports.Enum> SalesList = new List<EnumReports.Enum>()
    {
      EnumReports.Enum.SalesByProductSummary,
      EnumReports.Enum.SalesByProductDetails,
      EnumReports.Enum.SalesOrderProfitReport,
      EnumReports.Enum.SalesOrderOperationalReport,
      EnumReports.Enum.SalesOrderPaymentReport,
      EnumReports.Enum.CustomerPaymentReport,
      EnumReports.Enum.BackOrder,
      EnumReports.Enum.CustomerOrderHistory,
      EnumReports.Enum.SalesTax,
      EnumReports.Enum.SalesRep,
      EnumReports.Enum.ProductCustomerReport,
      EnumReports.Enum.SalesOrderSummary,
      EnumReports.Enum.CustomerList
    };

    /// <summary>
    /// Purchasing covers values 13 to 19, and each of them needs PUR_Vendor_View in
    /// HasAccessRights.
    /// </summary>
    private static List<EnumReports.Enum> PurchasingList = new List<EnumReports.Enum>()
    {
      EnumReports.Enum.VendorProductList,
      EnumReports.Enum.POStatus,
      EnumReports.Enum.POSummary,
      EnumReports.Enum.PurchasingTax,
      EnumReports.Enum.PODetails,
      EnumReports.Enum.ProductCost,
      EnumReports.Enum.VendorList
    };

    /// <summary>
    /// Inventory covers values 20 to 28, including PriceList and Reorder, although GetReportInfo
    /// places those under its sales and purchasing regions. For access checks the list decides, not
    /// the switch.
    /// </summary>
    private static List<EnumReports.Enum> InventoryList = new List<EnumReports.Enum>()
    {
      EnumReports.Enum.InventorySummary,
      EnumReports.Enum.InventoryReport,
      EnumReports.Enum.InventoryMovement,
      EnumReports.Enum.InventoryHistory,
      EnumReports.Enum.InventoryByLocation,
      EnumReports.Enum.InventoryDuration,
      EnumReports.Enum.PriceList,
      EnumReports.Enum.Reorder,
      EnumReports.Enum.CountSheets
    };

    /// <summary>
    /// Lists the extension methods
    /// </summary>
    #region EnumReports extension methods
    public static bool IsSalesReport(this EnumReports.Enum report)
    {
      return SalesList.Contains(report);
    }
    public static bool IsPurchasingReport(this EnumReports.Enum report)
    {
      return PurchasingList.Contains(report);
    }
    public static bool IsInventoryReport(this EnumReports.Enum report)
    {
      return InventoryList.Contains(report);
    }
    #endregion

    /// <summary>
    /// Reports withheld from the Free edition but open to Regular and Premium, read by
    /// IsRegularOrPremium and FreeList. It holds 11 entries drawn from all three categories, e.g.
    /// Reorder (27) and SalesTax (8).
    /// </summary>
    private static List<EnumReports.Enum> RegularAndPremiumList = new List<EnumReports.Enum>()
    {
      EnumReports.Enum.Reorder,
      EnumReports.Enum.VendorProductList,
      EnumReports.Enum.POStatus,
      EnumReports.Enum.POSummary,
      EnumReports.Enum.PODetails,
      EnumReports.Enum.PurchasingTax,
      EnumReports.Enum.SalesByProductDetails,
      EnumReports.Enum.SalesOrderOperationalReport,
      EnumReports.Enum.SalesTax,
      EnumReports.Enum.InventoryByLocation,
      EnumReports.Enum.InventoryMovement
    };

    /// <summary>
    /// Reports only Premium may run: HasEditionRights denies these to Regular, and RegularList
    /// leaves them out.
    /// </summary>
    private static List<EnumReports.Enum> PremiumOnlyList = new List<EnumReports.Enum>()
    {
      EnumReports.Enum.BackOrder,
      EnumReports.Enum.SalesRep,
      EnumReports.Enum.InventoryHistory,
      EnumReports.Enum.InventoryDuration,
      EnumReports.Enum.CountSheets
    };

    public static bool IsPremiumOnly(this EnumReports.Enum report)
    {
      return PremiumOnlyList.Contains(report);
    }

    /// <summary>
    /// True for every report Free may not run: the union of both edition lists. So a premium-only
    /// report such as BackOrder (6) counts too, even though it is not in RegularAndPremiumList.
    /// </summary>
    public static bool IsRegularOrPremium(this EnumReports.Enum report)
    {
      return (RegularAndPremiumList.Contains(report) || IsPremiumOnly(report));
    }

    public static bool HasEditionRights(this EnumReports.Enum report)
    {
      // Premium gets everything, and Regular loses only PremiumOnlyList. The last branch gives
      // Free only reports in neither list and grants every report to any other edition value.
      // Example: SalesRep (9) is premium-only, so Regular gets false, and Free gets false through
      // IsRegularOrPremium. CustomerList (12) is in neither list and passes for every edition.
      if (CurrentSession.EditionCurrent == EnumEdition.Enums.Premium)
        return true;
      else if (CurrentSession.EditionCurrent == EnumEdition.Enums.Regular)
        return !IsPremiumOnly(report);
      else
        return (CurrentSession.EditionCurrent != EnumEdition.Enums.Free || !IsRegularOrPremium(report));
    }

    /// <summary>
    /// [2013.08.22] Also checks access based on which reports the user has access to
    /// [2013.09.16] Also need to check if the user has access to the relevant parameter data
    /// </summary>
    public static bool HasAccessRights(this EnumReports.Enum report)
    {
      // The general report-view right gates all reports first; without it, no category check runs.
      if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.RPT_Reports_View))
        return false;

      // After the general gate, the extra right depends on the category, so the user can also read
      // the data behind the report: customers for sales, vendors for purchasing, products for
      // inventory. A value in no list, which with the current lists only a cast outside 0 to 28
      // can give, passes once the general gate holds.
      if (IsSalesReport(report))
        return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_Customer_View);
      else if (IsPurchasingReport(report))
        return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PUR_Vendor_View);
      else if (IsInventoryReport(report))
      {
        // Two inventory reports need a second right as well as product view: CountSheets needs
        // count-sheet view and InventoryDuration needs sales-order view. Both rights must hold, so
        // a user with product view but no count-sheet view is refused CountSheets.
        if (report == EnumReports.Enum.CountSheets)
          return (CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_Product_View) &&
                  CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CountSheet_View));
        else
        if (report == Rapid.Base.EnumReports.Enum.InventoryDuration)
          return (CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_Product_View) &&
                  CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_SalesOrder_View));
        else
          return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_Product_View);
      }
      else
        return true;
    }

    #region FreeList
    /// <summary>
    /// Cache for FreeList; null means not yet built. Once set it is never cleared, so every caller
    /// receives the same array instance.
    /// </summary>
    private static EnumDisplay[] freeList = null;
    /// <summary>
    /// Indicates the list of enum display possible values.
    /// </summary>
    public static EnumDisplay[] FreeList
    {
      get
      {
        // Built once: start from the full display list, collect the entries whose Value matches a
        // RegularAndPremiumList member, then remove them. Matches are gathered into removeList
        // first because removing from enumList inside its own foreach would throw. Example:
        // SalesByProductDetails (1) is in RegularAndPremiumList, so its entry is dropped.
        if (freeList == null)
        {
          List<EnumDisplay> enumList = new List<EnumDisplay>(EnumDisplay.GetEnumDisplayList(typeof(EnumReports.Enum)));

          // get premium list
          // remove elements in premium list from full list
          List<EnumDisplay> removeList = new List<EnumDisplay>();
          foreach (EnumReports.Enum value in RegularAndPremiumList)
          {
            foreach (EnumDisplay enumDisplay in enumList)
            {
              if (enumDisplay.Value == ((int)value))
              {
                // found the report to remove
                removeList.Add(enumDisplay);
                // Stops at the first matching entry, so each listed value removes at most one
                // display entry.
                break;
              }
            }
          }

          foreach (EnumDisplay removeDisplay in removeList)
            enumList.Remove(removeDisplay);

          freeList = enumList.ToArray();
        }

        return freeList;
      }
    }
    #endregion

    #region RegularList
    /// <summary>
    /// Cache for RegularList, filled on its first read and kept from then on.
    /// </summary>
    private static EnumDisplay[] regularList = null;
    /// <summary>
    /// Indicates the list of enum display possible values.
    /// </summary>
    public static EnumDisplay[] RegularList
    {
      get
      {
        // Same construction as FreeList, but it subtracts PremiumOnlyList instead. The entries for
        // the five premium-only reports, such as CountSheets (28), are dropped and the
        // Regular-and-Premium ones stay.
        if (regularList == null)
        {
          List<EnumDisplay> enumList = new List<EnumDisplay>(EnumDisplay.GetEnumDisplayList(typeof(EnumReports.Enum)));

          // get premium list
          // remove elements in premium list from full list
          List<EnumDisplay> removeList = new List<EnumDisplay>();
          foreach (EnumReports.Enum value in PremiumOnlyList)
          {
            foreach (EnumDisplay enumDisplay in enumList)
            {
              if (enumDisplay.Value == ((int)value))
              {
                // found the report to remove
                removeList.Add(enumDisplay);
                break;
              }
            }
          }

          foreach (EnumDisplay removeDisplay in removeList)
            enumList.Remove(removeDisplay);
          
          regularList = enumList.ToArray();
        }

        return regularList;
      }
    }
    #endregion

    #region List
    private static EnumDisplay[] list = null;
    /// <summary>
    /// Indicates the list of enum display possible values.
    /// </summary>
    public static EnumDisplay[] List
    {
      get
      {
        // Full, unfiltered display list, fetched from EnumDisplay on first read and reused.
        // GetEnumDisplay and GetEnumDisplayFromName both search it.
        if (list == null)
          list = EnumDisplay.GetEnumDisplayList(typeof(EnumReports.Enum));

        return list;
      }
    }
    #endregion

    #region GetReportInfo(Enum v)
    /// <summary>
    /// Maps a report value to the object that runs it. Most cases return the type's shared
    /// Instance, but SalesRep, Reorder, InventorySummary and InventoryReport construct a new object
    /// on each call, so state on those is not shared between callers. Each of the 29 members has a
    /// case, so null comes back only for a value outside 0 to 28.
    /// </summary>
    public static IReportInfo GetReportInfo(EnumReports.Enum v)
    {
      switch (v)
      {
        #region Sales Reports
        case Enum.SalesByProductSummary:
          return Module.ReportSalesByProductSummaryInfo.Instance;

        case Enum.SalesByProductDetails:
          return Module.ReportSalesByProductInfo.Instance;

        case Enum.SalesOrderProfitReport:
          return Module.ReportSalesOrderProfitInfo.Instance;

        case Enum.SalesOrderOperationalReport:
          return Module.ReportSalesOrderOperationInfo.Instance;

        case Enum.SalesOrderPaymentReport:
          return Module.ReportSalesOrderPaymentInfo.Instance;

        case Enum.CustomerPaymentReport:
          return Module.ReportCustomerPaymentInfo.Instance;

        case Enum.PriceList:
          return Module.ReportPriceListInfo.Instance;

        case Enum.BackOrder:
          return Module.ReportBackOrderInfo.Instance;

        case Enum.CustomerOrderHistory:
          return Module.ReportCustomerOrderHistoryInfo.Instance;

        case Enum.SalesTax:
          return Module.ReportSalesTaxInfo.Instance;

        case Enum.SalesRep:
          return new Module.ReportSalesRepReportInfo();

        case Enum.ProductCustomerReport:
          return Module.ReportProductCustomerReportInfo.Instance;

        case Enum.SalesOrderSummary:
          return Module.ReportSalesOrderSummaryInfo.Instance;

        case Enum.CustomerList:
          return Module.ReportCustomerListInfo.Instance;
        #endregion

        #region Purchasing Reports
        case Enum.Reorder:
          return new Module.ReportReorderInfo();

        case Enum.VendorProductList:
          return Module.ReportVendorProductListInfo.Instance;

        case Enum.POStatus:
          return Module.ReportPOStatusInfo.Instance;

        case Enum.POSummary:
          return Module.ReportPOSummaryInfo.Instance;

        case Enum.PurchasingTax:
          return Module.ReportPurchasingTaxInfo.Instance;

        case Enum.PODetails:
          return Module.ReportPurchaseOrderDetailsInfo.Instance;

        case Enum.ProductCost:
          return Module.ReportProductCostInfo.Instance;

        case Enum.VendorList:
          return Module.ReportVendorListInfo.Instance;
        #endregion

        #region Inventory Reports
        case Enum.InventorySummary:
          return new Module.ReportInventorySummaryInfo();

        case Enum.InventoryReport:
          return new Module.ReportInventoryInfo();

        case Enum.InventoryMovement:
          return Module.ReportInventoryMovementInfo.Instance;

        case Enum.InventoryHistory:
          return Module.ReportInventoryHistoryInfo.Instance;

        case Enum.InventoryByLocation:
          return Module.ReportInventoryByLocationInfo.Instance;

        case Enum.InventoryDuration:
          return Module.ReportInventoryDurationInfo.Instance;

        case Enum.CountSheets:
          return Module.ReportCountSheetsInfo.Instance;
        #endregion
      }
      return null;
    }
    #endregion

    #region GetLongDescription (int v)
    /// <summary>
    /// Takes the raw integer, so callers pass (int)report, and the cases use the same numbers as
    /// the enum. Example: 25 returns the InventoryDuration text. Any other number, including a
    /// negative one, yields an empty string rather than null.
    /// </summary>
    public static string GetLongDescription(int v)
    {
      switch (v)
      {
        case 0:
          return "A list of products showing a summary of how much has been sold and purchased.";
        case 1:
          return "A report which breaks down the products and sales orders to show you how well a product has been selling.";
        case 2:
          return "List of Sales Orders with the profit of each sales order.";
        case 3:
          return "List of Sales Orders with their statuses and requested ship dates.";
        case 4:
          return "List of Sales Orders by Customers with payment information.";
        case 5:
          return "List of customers with their accounts receivable information.";
        case 26:
          return "List of products along with their prices.";
        case 6:
          return "Shows a summary of the outstanding items that a customer has ordered.";
        case 7:
          return "Shows a history of the items that a customer has ordered in the past.";
        case 8:
          return "Shows the total amount of Sales Tax that you have collected from customers.";
        case 9:
          return "Shows you the Sales Orders that each sales representative was responsible for";
        case 10:
          return "Shows you all the customers that have ordered a product.";
        case 11:
          return "Shows a summary of financial information for a number of sales orders.";
        case 12:
          return "A list of your customers and their contact information.";
        case 27:
          return "Shows total quantities of stock available along with reordering information.";
        case 13:
          return "List of products with their related info from Vendor.";
        case 14:
          return "Shows the Purchase Orders from vendors for different products.";
        case 15:
          return "Shows a summary of a number of Purchase Orders.";
        case 16:
          return "Shows the total amount of Sales Tax that you have paid to vendors.";
        case 17:
          return "Shows you the items you've purchased from vendors.";
        case 18:
          return "Shows you the costs at which you purchased products and average cost";
        case 19:
          return "A list of your vendors and their contact information.";
        case 20:
          return "The total quantities of product inventory levels.";
        case 21:
          return "List of inventory filtered by Location, Category, or Product.";
        case 22:
          return "Shows the amount of stock that has moved in and out of each location over time.";
        case 23:
          return "Shows a full log of how the inventory has been moved around.";
        case 24:
          return "Shows the total amount of each product in a location (adding up over sublocations)";
        case 25:
          return "Estimates how long your current inventory stock will last based on how fast each product has been selling recently.";
        case 28:
          return "Shows you how much inventory has gone missing according to your count sheets, e.g. due to loss, damage, or theft.";
        default:
          return "";
      }
    }
    #endregion
    #endregion

    #region GetEnumDisplay(value) Method
    /// <summary>
    /// Gets the enum string based on the value (int).
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The string name of the enum given the value.</returns>
    public static string GetEnumDisplay(object value)
    {
      // Resolves against the full List, not an edition-filtered one, so premium-only reports still
      // get their display string.
      return EnumDisplay.GetEnumDisplayString(List, value);
    }
    #endregion

    public static EnumDisplay GetEnumDisplayFromName(string name)
    {
      // Linear search by exact, case-sensitive Name comparison. The first match wins, and null
      // comes back when none matches.
      foreach (EnumDisplay d in List)
        if (d.Name == name)
          return d;
      return null;
    }
  }
  #endregion
}
