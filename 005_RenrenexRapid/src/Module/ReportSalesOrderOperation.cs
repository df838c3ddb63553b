/*
 * Holds one row of the sales order operation report and the list of those rows. A row is created
 * from a data reader through the internal factory and the base constructor. Three read-only
 * properties turn raw fields into display text: a status word, and the billing and shipping
 * addresses each as a multi-line string. GetFromStoredProcedure collects 18 filters covering order
 * status, three date ranges, sales order fields, payment, customer and location. It runs them as a
 * command through the CSLA data portal and returns the list the command brings back.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Serializable so rows can be moved across the data portal as part of the list.
	/// </summary>
	[Serializable()]
	public class ReportSalesOrderOperation : GenReportSalesOrderOperation
	{

		/// <summary>
		/// Static, created on the first read of SecurityInstance and then reused by every caller in
		/// the process.
		/// </summary>
		protected static ReportSalesOrderOperation securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportSalesOrderOperation SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesOrderOperation();
				}
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static ReportSalesOrderOperation NewReportSalesOrderOperation()
		{
			return new ReportSalesOrderOperation();
		}

		internal static ReportSalesOrderOperation GetReportSalesOrderOperation(NullableDataReader dr)
		{
			return new ReportSalesOrderOperation(dr);
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		protected ReportSalesOrderOperation()
		{
		}

		protected ReportSalesOrderOperation(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		/// <summary>
		/// Get the order status in string word
		/// </summary>
		public string StrOrderStatus
		{
			// Converted on every read, so the text follows EnumSalesOrderStatus's display mapping
			// for the current OrderStatus value.
			get { return EnumSalesOrderStatus.GetEnumDisplay(OrderStatus); }
		}

		/// <summary>
		/// Get the customer billing address as a multi-line string
		/// </summary>
		public string BillingAddress
		{
			get
			{
				// The eight billing fields must go to AddressStruct in this order, with Country
				// before PostalCode, as the shipping version below also does. StringUtil produces
				// the formatted lines, and string.Join places "\n" between them on every platform.
				// An empty result gives an empty string.
				return string.Join("\n",
					StringUtil.GetFormattedAddress(
						new AddressStruct(BillingAddress1, BillingAddress2, BillingCity, BillingState, 
							BillingCountry, BillingPostalCode, BillingAddressRemarks, BillingAddressType)
						)
					);
			}
		}

		/// <summary>
		/// Get the customer shipping address as a multi-line string
		/// </summary>
		public string ShippingAddress
		{
			get
			{
				// Mirrors BillingAddress field for field using the shipping columns. Any change to
				// argument order or separator should be made in both properties so the two
				// addresses render alike.
				return string.Join("\n",
					StringUtil.GetFormattedAddress(
						new AddressStruct(ShippingAddress1, ShippingAddress2, ShippingCity, ShippingState,
							ShippingCountry, ShippingPostalCode, ShippingAddressRemarks, ShippingAddressType)
						)
					);
			}
		}

		// NOTES: properties are defined in the base
	}

	[Serializable()]
	public class ReportSalesOrderOperationList : GenReportSalesOrderOperationList
	{
		#region Factory Methods

		internal static ReportSalesOrderOperationList NewReportSalesOrderOperationList()
		{
			return new ReportSalesOrderOperationList();
		}

		internal static ReportSalesOrderOperationList GetReportSalesOrderOperationList(NullableDataReader dr)
		{
			ReportSalesOrderOperationList list = new ReportSalesOrderOperationList();
			// The list starts empty and is populated by Fetch from the reader before being
			// returned.
			list.Fetch(dr);
			return list;
		}

		public ReportSalesOrderOperationList()
		{	/* Use factory methods and do not use direct creation.*/	}

		#endregion

		// REMINDER: System.Nullable<> is only allowed with value types like bool?, int? or SmartDate?
		public static ReportSalesOrderOperationList GetFromStoredProcedure(
			byte[] OrderStatus, 
			SmartDate? CombinedDateFrom, 
			SmartDate? CombinedDateTo, 
			SmartDate? OrderDateFrom, 
			SmartDate? OrderDateTo, 
			SmartDate? RequestedShipDateFrom, 
			SmartDate? RequestedShipDateTo, 
			String SoCustom1, 
			String SoCustom2, 
			String SoCustom3, 
			int? SoLocationId, 
			int? SoPaymentTermsId, 
			String PaymentMethod, 
			int? SoCustomerId, 
			String City, 
			String State, 
			String PostalCode, 
			String Country)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(
				OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, 
				SoCustom2, SoCustom3, SoLocationId, SoPaymentTermsId, PaymentMethod, SoCustomerId, City, State, PostalCode, Country);
			// After execution the data portal may hand back a new command object, so cmd is
			// replaced to read the list that execution produced.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return cmd.list;
		}

		/// <summary>
		/// Uses new to hide the base list's nested command of the same name, and passes all 18
		/// parameters to the base positionally. City, State, PostalCode and Country are all
		/// strings, so swapping any two still compiles but sends each value to the other's slot.
		/// </summary>
		[Serializable()]
		public new class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(
				byte[] OrderStatus, 
				SmartDate? CombinedDateFrom, 
				SmartDate? CombinedDateTo, 
				SmartDate? OrderDateFrom, 
				SmartDate? OrderDateTo, 
				SmartDate? RequestedShipDateFrom, 
				SmartDate? RequestedShipDateTo, 
				String SoCustom1, 
				String SoCustom2, 
				String SoCustom3, 
				int? SoLocationId, 
				int? SoPaymentTermsId, 
				String PaymentMethod, 
				int? SoCustomerId, 
				String City, 
				String State, 
				String PostalCode, 
				String Country) : base(
					OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, 
					SoCustom2, SoCustom3, SoLocationId, SoPaymentTermsId, PaymentMethod, SoCustomerId, City, State, PostalCode, Country)
			{
			}
		}
	}

}
