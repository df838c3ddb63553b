/*
 * Builds, in a fixed order, the list of mail-merge columns a sales-order document can use.
 * GetColumns makes a new list, and AddTopLevelFields fills it with 80 order-level entries.
 * AddOrderLineFields then appends 8 line entries, but only when order lines are requested. Every
 * entry comes from a PurchasingColumnLibrary factory chosen by the field's kind: plain field,
 * date, currency amount or address type. The class keeps no state, so each call builds its result
 * from scratch.
 */
using System.Collections.Generic;

namespace Renrenex.Rapid.Base.CustomDocument
{
	/// <summary>
	/// Builds the merge fields offered for sales orders, from the order's own header, customer and
	/// line properties, with the helpers of PurchasingColumnLibrary.
	/// </summary>
	public class SalesColumnLibrary
	{
		/// <summary>
		/// Top-level fields come first, then, for order-line documents, line fields; single
		/// documents carry order-level fields only.
		/// </summary>
		public static List<MailMergeColumn> GetColumns(bool orderLines)
		{
			// A new list is made on every call, so a caller may add, remove or reorder entries
			// without affecting later calls.
			List<MailMergeColumn> list = new List<MailMergeColumn>();
			AddTopLevelFields(list);
			// Worked count: GetColumns(false) returns 80 entries. GetColumns(true) returns 88,
			// with the line fields at positions 80 to 87, after every order-level field.
			if (orderLines)
			{
				AddOrderLineFields(list);
			}
			return list;
		}

		/// <summary>
		/// The order of the Add calls is the order of the returned list. Nothing here removes
		/// duplicates, so adding a name twice yields two entries.
		/// </summary>
		private static void AddTopLevelFields(List<MailMergeColumn> l)
		{
			l.Add(PurchasingColumnLibrary.TopLevelField("OrderNumber"));
			l.Add(PurchasingColumnLibrary.TopLevelDate("OrderDate"));
			// Where a second name is passed, as with OrderStatus and StrOrderStatus, both go to
			// the same factory call. How each of the two names is used is settled inside
			// PurchasingColumnLibrary.
			l.Add(PurchasingColumnLibrary.TopLevelField("OrderStatus", "StrOrderStatus"));
			l.Add(PurchasingColumnLibrary.TopLevelField("PONumber"));
			l.Add(PurchasingColumnLibrary.TopLevelField("SalesRep"));

			l.Add(PurchasingColumnLibrary.TopLevelField("Tax1Name"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Tax2Name"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Tax1Rate"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Tax2Rate"));

			l.Add(PurchasingColumnLibrary.TopLevelField("CustomerName", "StrCustomerName"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ContactName"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Phone"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Email"));

			// Five formatted billing lines come before the separate billing parts. The shipping
			// block below repeats this layout and adds ShipToCompanyName.
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedBillingAddress1"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedBillingAddress2"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedBillingAddress3"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedBillingAddress4"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedBillingAddress5"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingAddress1"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingAddress2"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingCity"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingState"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingCountry"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingPostalCode"));
			l.Add(PurchasingColumnLibrary.TopLevelField("BillingAddressRemarks"));
			// Address types are built by their own factory, AddressType, rather than by
			// TopLevelField.
			l.Add(PurchasingColumnLibrary.AddressType("BillingAddressType"));

			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedShippingAddress1"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedShippingAddress2"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedShippingAddress3"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedShippingAddress4"));
			l.Add(PurchasingColumnLibrary.TopLevelField("FormattedShippingAddress5"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShipToCompanyName"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingAddress1"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingAddress2"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingCity"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingState"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingCountry"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingPostalCode"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingAddressRemarks"));
			l.Add(PurchasingColumnLibrary.AddressType("ShippingAddressType"));

			// Date fields use TopLevelDate. RequestedShipDate is paired with the differently
			// spelled RequestShipDate.
			l.Add(PurchasingColumnLibrary.TopLevelDate("RequestedShipDate", "RequestShipDate"));
			l.Add(PurchasingColumnLibrary.TopLevelDate("InvoicedDate"));
			l.Add(PurchasingColumnLibrary.TopLevelDate("DueDate"));
			l.Add(PurchasingColumnLibrary.TopLevelDate("DatePaid"));
			l.Add(PurchasingColumnLibrary.TopLevelDate("ReturnDate"));

			l.Add(PurchasingColumnLibrary.TopLevelField("PaymentTermsName", "StrPaymentTermsName"));
			l.Add(PurchasingColumnLibrary.TopLevelField("PaymentMethod"));
			l.Add(PurchasingColumnLibrary.TopLevelField("PricingSchemeName", "StrPricingSchemeName"));
			l.Add(PurchasingColumnLibrary.TopLevelField("OrderTaxCodeName", "StrOrderTaxCodeName"));

			l.Add(PurchasingColumnLibrary.TopLevelField("OrderRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("PickingRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("PackingRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ShippingRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("InvoiceRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ReturnRemarks"));
			l.Add(PurchasingColumnLibrary.TopLevelField("RestockRemarks"));

			// Money amounts use TopLevelCurrency, grouped as order totals, then invoice totals and
			// payment, then return figures. In both the order and the invoice group, freight is
			// paired with an Extra name.
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("OrderSubTotal"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("OrderFreight", "OrderExtra"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("OrderTax1"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("OrderTax2"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("OrderTotal"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceSubTotal"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceFreight", "InvoiceExtra"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceTax1"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceTax2"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceTotal"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("AmountPaid"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("InvoiceBalance"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("ReturnTotal"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("ReturnFee"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("ReturnRefunded"));
			l.Add(PurchasingColumnLibrary.TopLevelCurrency("ReturnCredit"));

			// Currency is built with TopLevelField and paired with StrCurrencyCode, not with
			// TopLevelCurrency like the amounts above.
			l.Add(PurchasingColumnLibrary.TopLevelField("Currency", "StrCurrencyCode"));
			l.Add(PurchasingColumnLibrary.TopLevelField("ExchangeRate"));

			l.Add(PurchasingColumnLibrary.TopLevelField("TotalOrderWeight"));

			l.Add(PurchasingColumnLibrary.TopLevelField("Custom1"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Custom2"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Custom3"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Custom4"));
			l.Add(PurchasingColumnLibrary.TopLevelField("Custom5"));
		}

		/// <summary>
		/// These fields use the row number to pick the line, and print empty for a row outside the
		/// order's lines.
		/// </summary>
		private static void AddOrderLineFields(List<MailMergeColumn> l)
		{
			// Line fields use OrderLineField or OrderLineCurrency. Most pair an Item-prefixed name
			// with a shorter second name such as Description or UnitPrice. ItemName and
			// ItemTotalWeight pass only one name.
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemName"));
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemDescription", "Description"));
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemQuantity", "QuantityStruct"));
			l.Add(PurchasingColumnLibrary.OrderLineCurrency("ItemUnitPrice", "UnitPrice"));
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemDiscount", "StrItemDiscount"));
			l.Add(PurchasingColumnLibrary.OrderLineCurrency("ItemSubtotal", "SubTotal"));
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemTaxCode", "StrItemTaxCode"));
			l.Add(PurchasingColumnLibrary.OrderLineField("ItemTotalWeight"));
		}
	}
}
