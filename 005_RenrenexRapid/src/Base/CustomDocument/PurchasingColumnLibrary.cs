/*
 * Assembles the merge columns for purchase order documents. Factory helpers wrap a FieldGetter,
 * PurchasingCurrencyFieldGetter, ProductFieldGetter or PurchasingVendorCacheGetter in a
 * MailMergeColumn, choosing whether the value comes from the order itself or from the line at the
 * given row, and how it is formatted. Top-level columns read the order, line columns use the row
 * number to pick a line, and vendor and product columns go through cache lookups by id. The
 * single-document list holds only the top-level columns, while the full list adds the line columns
 * after them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base.CustomDocument
{
	/// <summary>
	/// Builds the merge fields offered for purchase orders; SalesColumnLibrary builds those of sales
	/// orders with the same helpers. Each field pairs the name used in the document with a getter
	/// that reads a property by name through reflection, so property names must match the target
	/// type exactly.
	/// </summary>
	public class PurchasingColumnLibrary
	{


		#region Column Definition Helper Methods


		/// <summary>
		/// The one-argument overloads here and below use the property name as the field name too.
		/// </summary>
		public static MailMergeColumn TopLevelField(string propertyName)
		{
			return TopLevelField(propertyName, propertyName);
		}

		public static MailMergeColumn TopLevelField(string displayName, string propertyName)
		{
			// A FieldGetter with no getter or formatter reads the property from the passed object
			// itself and formats it with ToString, with null becoming empty.
			return new MailMergeColumn(
				displayName, 
				new MailMergeColumn.ColumnValueGetter( new FieldGetter(propertyName, null, null).GetColumnValue)
				); 
		}

		public static MailMergeColumn TopLevelCurrency(string propertyName)
		{
			return TopLevelCurrency(propertyName, propertyName);
		}

		public static MailMergeColumn TopLevelCurrency(string displayName, string propertyName)
		{
			// Currency fields go through PurchasingCurrencyFieldGetter rather than
			// FieldGetter.FormatCurrency, so the figure is shown with the order's own currency id.
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new PurchasingCurrencyFieldGetter(propertyName, null).GetColumnValue)
				); 
		}

		public static MailMergeColumn TopLevelDate(string propertyName)
		{
			return TopLevelDate(propertyName, propertyName);
		}

		public static MailMergeColumn TopLevelDate(string displayName, string propertyName)
		{
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new FieldGetter(propertyName, null, FieldGetter.FormatDate).GetColumnValue)
				);
		}

		/// <summary>
		/// Vendor cache fields ignore the row and read from the cached vendor record of the order's
		/// VendorId, so a field such as VendorCustom1 maps to that vendor's Custom1.
		/// </summary>
		public static MailMergeColumn VendorCache(string displayName, string propertyName)
		{
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new PurchasingVendorCacheGetter(propertyName).GetColumnValue));
		}


		public static MailMergeColumn OrderLineProductField(string propertyName)
		{
			return OrderLineProductField(propertyName, propertyName);
		}

		public static MailMergeColumn OrderLineProductField(string displayName, string propertyName)
		{
			// The product id comes from the order line at the row, and only a PurchaseOrderLine
			// gives an id, so any other line gives an empty field.
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new ProductFieldGetter(propertyName, GetOrderLineProdId).GetColumnValue)
				);
		}

		public static MailMergeColumn OrderLineField(string propertyName)
		{
			return OrderLineField(propertyName, propertyName);
		}

		public static MailMergeColumn OrderLineField(string displayName, string propertyName)
		{
			// Line fields read the property from the line at rowNumber; an out-of-range row or an
			// object that is not an order gives an empty field.
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new FieldGetter(propertyName, GetOrderLineObject, null).GetColumnValue)
				);
		}

		public static MailMergeColumn OrderLineCurrency(string propertyName)
		{
			return OrderLineCurrency(propertyName, propertyName);
		}

		public static MailMergeColumn OrderLineCurrency(string displayName, string propertyName)
		{
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new PurchasingCurrencyFieldGetter(propertyName, GetOrderLineObject).GetColumnValue)
				);
		}

		public static MailMergeColumn OrderLineDate(string propertyName)
		{
			return OrderLineDate(propertyName, propertyName);
		}

		public static MailMergeColumn OrderLineDate(string displayName, string propertyName)
		{
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new FieldGetter(propertyName, GetOrderLineObject, FieldGetter.FormatDate).GetColumnValue)
				);
		}

		public static MailMergeColumn AddressType(string propertyName)
		{
			return AddressType(propertyName, propertyName);
		}

		public static MailMergeColumn AddressType(string displayName, string propertyName)
		{
			// The raw address type value is turned into its display text by
			// EnumAddressType.GetEnumDisplay.
			return new MailMergeColumn(
				displayName,
				new MailMergeColumn.ColumnValueGetter(new FieldGetter(propertyName, null, FormatAddressType).GetColumnValue));
		}

		/// <summary>
		/// The column reads VendorId, and FormatVendorName turns it into a name through the vendor
		/// cache.
		/// </summary>
		public static MailMergeColumn VendorName()
		{
			return new MailMergeColumn(
				"VendorName", 
				new MailMergeColumn.ColumnValueGetter(new FieldGetter("VendorId", null, FormatVendorName).GetColumnValue));
		}

		#endregion


		#region Column Value Helper Methods
		/// <summary>
		/// rowNumber is zero-based. Anything other than a PurchaseOrder or SalesOrder, or a row
		/// outside 0 to Count-1, gives null, which the getters turn into an empty field rather than
		/// an error.
		/// </summary>
		private static object GetOrderLineObject(object bo, int rowNumber)
		{
			IList l;
			if (bo is PurchaseOrder)
			{
				l = ((PurchaseOrder)bo).PurchaseOrderLineList;
			}
			else if (bo is SalesOrder)
			{
				l = ((SalesOrder)bo).SalesOrderLineList;
			}
			else
			{
				return null;
			}

			if (rowNumber < 0 || rowNumber >= l.Count)
			{
				return null;
			}
			
			return l[rowNumber];
		}

		private static int? GetOrderLineProdId(object bo, int rowNumber)
		{
			PurchaseOrderLine line = GetOrderLineObject(bo, rowNumber) as PurchaseOrderLine;

			// Null when there is no line at that row or the line is not a PurchaseOrderLine.
			if (line == null) return null;

			return line.ProdId;
		}

		private static string FormatVendorName(object vendorId)
		{
			// An int id is looked up in the vendor cache, and any other value, including null,
			// goes through FormatBasic, so null gives an empty string.
			if (vendorId is int)
			{
				return VendorListCacheListManager.Instance.GetVendorName((int)vendorId);
			}

			return FieldGetter.FormatBasic(vendorId);
		}

		private static string FormatAddressType(object addressType)
		{
			return EnumAddressType.GetEnumDisplay(addressType);
		}
		#endregion


		#region Column Definitions


		/// <summary>
		/// The top-level fields are added before the line fields, so positions in the returned list
		/// follow that order.
		/// </summary>
		public static List<MailMergeColumn> GetColumnsPurchaseOrder()
		{
			List<MailMergeColumn> list = new List<MailMergeColumn>();

			AddTopLevelFields(list);
			AddOrderLineFields(list);

			return list;
		}

		public static List<MailMergeColumn> GetColumnsSingleDocument()
		{
			List<MailMergeColumn> list = new List<MailMergeColumn>();
			AddTopLevelFields(list);
			return list;
		}

		/// <summary>
		/// Several entries pair a field name with a different property name; for example,
		/// VendorName reads StrVendorName and PaymentBalance reads SWBalance. A property name that
		/// doesn't exist on the order's type gives an empty field instead of an error.
		/// </summary>
		private static void AddTopLevelFields(List<MailMergeColumn> l)
		{
			l.Add(TopLevelField("OrderNumber"));
			l.Add(TopLevelDate("OrderDate"));

			l.Add(TopLevelField("Tax1Name"));
			l.Add(TopLevelField("Tax2Name"));
			l.Add(TopLevelField("Tax1Rate"));
			l.Add(TopLevelField("Tax2Rate"));

			l.Add(TopLevelField("VendorName", "StrVendorName"));

			l.Add(TopLevelField("FormattedVendorAddress1", "FormattedVendorAddress1"));
			l.Add(TopLevelField("FormattedVendorAddress2", "FormattedVendorAddress2"));
			l.Add(TopLevelField("FormattedVendorAddress3", "FormattedVendorAddress3"));
			l.Add(TopLevelField("FormattedVendorAddress4", "FormattedVendorAddress4"));
			l.Add(TopLevelField("FormattedVendorAddress5", "FormattedVendorAddress5"));

			l.Add(TopLevelField("VendorAddress1"));
			l.Add(TopLevelField("VendorAddress2"));
			l.Add(TopLevelField("VendorCity"));
			l.Add(TopLevelField("VendorState"));
			l.Add(TopLevelField("VendorCountry"));
			l.Add(TopLevelField("VendorPostalCode"));
			l.Add(TopLevelField("VendorAddressRemarks"));
			l.Add(AddressType("VendorAddressType"));
			l.Add(TopLevelField("VendorOrderNumber"));

			l.Add(TopLevelField("FormattedShipToAddress1", "FormattedShipToAddress1"));
			l.Add(TopLevelField("FormattedShipToAddress2", "FormattedShipToAddress2"));
			l.Add(TopLevelField("FormattedShipToAddress3", "FormattedShipToAddress3"));
			l.Add(TopLevelField("FormattedShipToAddress4", "FormattedShipToAddress4"));
			l.Add(TopLevelField("FormattedShipToAddress5", "FormattedShipToAddress5"));

			l.Add(TopLevelField("ShipToCompanyName"));
			l.Add(TopLevelField("ShipToAddress1"));
			l.Add(TopLevelField("ShipToAddress2"));
			l.Add(TopLevelField("ShipToCity"));
			l.Add(TopLevelField("ShipToState"));
			l.Add(TopLevelField("ShipToCountry"));
			l.Add(TopLevelField("ShipToPostalCode"));
			l.Add(TopLevelField("ShipToAddressRemarks"));
			l.Add(AddressType("ShipToAddressType"));

			l.Add(TopLevelField("ContactName"));
			l.Add(TopLevelField("Phone"));
			l.Add(TopLevelField("Fax"));

			l.Add(TopLevelDate("DueDate"));
			l.Add(TopLevelDate("DatePaid"));
			l.Add(TopLevelDate("ReturnDate"));
			l.Add(TopLevelDate("RequestedShipDate", "RequestShipDate"));
			l.Add(TopLevelDate("LastReceivedDate"));

			l.Add(TopLevelField("PaymentTermsName", "StrPaymentTermsName"));
			l.Add(TopLevelField("PaymentMethod"));
			l.Add(TopLevelField("OrderTaxCodeName", "StrOrderTaxCodeName"));

			l.Add(TopLevelField("OrderRemarks"));
			l.Add(TopLevelField("ReceiveRemarks"));
			l.Add(TopLevelField("PaymentRemarks"));
			l.Add(TopLevelField("ReturnRemarks"));
			l.Add(TopLevelField("UnstockRemarks"));

			l.Add(TopLevelCurrency("OrderSubTotal"));
			// OrderFreight is read from the OrderExtra property.
			l.Add(TopLevelCurrency("OrderFreight", "OrderExtra"));
			l.Add(TopLevelCurrency("OrderTax1"));
			l.Add(TopLevelCurrency("OrderTax2"));
			l.Add(TopLevelCurrency("OrderTotal"));
			l.Add(TopLevelCurrency("AmountPaid"));
			l.Add(TopLevelCurrency("PaymentBalance", "SWBalance"));

			l.Add(TopLevelField("Carrier"));
			l.Add(TopLevelField("ContactName"));

			l.Add(TopLevelField("Currency", "StrCurrencyCode"));
			l.Add(TopLevelField("ExchangeRate"));

			l.Add(TopLevelField("TotalOrderWeight"));

			l.Add(TopLevelField("Custom1"));
			l.Add(TopLevelField("Custom2"));
			l.Add(TopLevelField("Custom3"));
			l.Add(TopLevelDate("LastReceivedDate"));

			// These ten read Custom1 to Custom10 of the cached vendor, not of the order, whose own
			// Custom1 to Custom3 are listed above.
			l.Add(VendorCache("VendorCustom1", "Custom1"));
			l.Add(VendorCache("VendorCustom2", "Custom2"));
			l.Add(VendorCache("VendorCustom3", "Custom3"));
			l.Add(VendorCache("VendorCustom4", "Custom4"));
			l.Add(VendorCache("VendorCustom5", "Custom5"));
			l.Add(VendorCache("VendorCustom6", "Custom6"));
			l.Add(VendorCache("VendorCustom7", "Custom7"));
			l.Add(VendorCache("VendorCustom8", "Custom8"));
			l.Add(VendorCache("VendorCustom9", "Custom9"));
			l.Add(VendorCache("VendorCustom10", "Custom10"));

		}

		/// <summary>
		/// Every column here depends on rowNumber; row 0 reads the first entry of the order's line
		/// list.
		/// </summary>
		private static void AddOrderLineFields(List<MailMergeColumn> l)
		{

			l.Add(OrderLineField("ItemName"));
			l.Add(OrderLineField("ItemDescription", "Description"));
			l.Add(OrderLineField("VendorItemCode"));

			// ItemQuantity reads QuantityStruct and shows whatever its ToString gives.
			l.Add(OrderLineField("ItemQuantity", "QuantityStruct"));

			l.Add(OrderLineCurrency("ItemUnitPrice", "UnitPrice"));
			l.Add(OrderLineField("ItemDiscount", "StrItemDiscount"));
			l.Add(OrderLineCurrency("ItemSubtotal", "SubTotal"));
			l.Add(OrderLineField("ItemTaxCode", "StrItemTaxCode"));
			l.Add(OrderLineField("ItemTotalWeight"));
			// From here on, the values come from the product cache entry for the line's ProdId,
			// not from the line itself.
			l.Add(OrderLineProductField("ItemBarCode", "BarCode"));

			l.Add(OrderLineProductField("ItemCustom1", "Custom1"));
			l.Add(OrderLineProductField("ItemCustom2", "Custom2"));
			l.Add(OrderLineProductField("ItemCustom3", "Custom3"));
			l.Add(OrderLineProductField("ItemCustom4", "Custom4"));
			l.Add(OrderLineProductField("ItemCustom5", "Custom5"));
			l.Add(OrderLineProductField("ItemCustom6", "Custom6"));
			l.Add(OrderLineProductField("ItemCustom7", "Custom7"));
			l.Add(OrderLineProductField("ItemCustom8", "Custom8"));
			l.Add(OrderLineProductField("ItemCustom9", "Custom9"));
			l.Add(OrderLineProductField("ItemCustom10", "Custom10"));
		}
		#endregion
	}

	/// <summary>
	/// Reads a named property from the cached vendor record of a purchase order's VendorId; the row
	/// number is not used, and any object that is not a PurchaseOrder gives an empty string.
	/// </summary>
	public class PurchasingVendorCacheGetter
	{
		private string _PropertyName;

		public PurchasingVendorCacheGetter(string propertyName)
		{
			_PropertyName = propertyName;
		}

		public string PropertyName
		{
			get { return _PropertyName; }
			set { _PropertyName = value; }
		}

		public string GetColumnValue(object poObj, int rowNumber)
		{
			PurchaseOrder po = poObj as PurchaseOrder;

			if (po == null)
			{
				return "";
			}

			var obj = VendorListCacheListManager.Instance.GetObject(po.VendorId);

			if (obj == null)
			{
				return "";
			}

			var prop = obj.GetType().GetProperty(PropertyName);

			if (prop == null)
			{
				return "";
			}

			var o = prop.GetValue(obj, null);

			if (o == null)
			{
				return "";
			}

			return o.ToString();
		}
	}

	/// <summary>
	/// Works like FieldGetter with a currency formatter, but it also needs the order that was
	/// passed in to find the currency, so it keeps the order apart from the object it reads.
	/// </summary>
	public class PurchasingCurrencyFieldGetter
	{
		public string PropertyName { get; set; }

		public GetObjectDelegate ObjectGetter { get; set; }

		public PurchasingCurrencyFieldGetter(string propertyName, GetObjectDelegate boGetter)
		{
			PropertyName = propertyName;

			ObjectGetter = (boGetter == null) ? TopLevel : boGetter;
		}

		private static object GetTopLevelObject(object bo, int rowNumber)
		{
			return bo;
		}

		public static GetObjectDelegate TopLevel
		{
			get
			{
				return GetTopLevelObject;
			}
		}

		public string GetColumnValue(object po, int rowNumber)
		{
			// po is the order as passed to the column, and bo is the object selected from it,
			// either the order itself or one of its lines.
			object bo = ObjectGetter(po, rowNumber);

			if (bo == null)
			{
				return "";
			}

			PropertyInfo prop = bo.GetType().GetProperty(PropertyName);

			if (prop == null)
			{
				return "";
			}

			object value = prop.GetValue(bo,null);

			// Values that are not decimal reach the formatter as null. The currency comes from the
			// order passed in, purchase or sales, not from the line object.
			int? currencyId = po is SalesOrder ? ((SalesOrder)po).CurrencyId : ((PurchaseOrder)po).CurrencyId;
			// For an object that is neither order type, the cast above throws;
			// MailMergeColumn.GetColumnValue catches and logs that exception and gives an empty
			// field.
			return StringUtil.GetCurrencyFigureShowForeign(currencyId, value as decimal?);
		}
	
		
	}
}
