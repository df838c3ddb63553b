/*
 * Holds one row of the sales by product report and the list of those rows. Rows are built from a
 * data reader by the internal factory, and the protected constructor passes the reader to the
 * base. The list comes from GetFromStoredProcedure, which bundles 27 filters into a command and
 * runs it through the CSLA data portal. Those filters are order status, three date ranges, sales
 * order fields, category, product ids, product custom fields and a cost option. Each row adds a
 * display string joining the item name and description.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Marked serializable so rows can travel with their list through the data portal.
	/// </summary>
	[Serializable()]
	public class ReportSalesByProduct : GenReportSalesByProduct
	{

		/// <summary>
		/// Static and shared process-wide. It is null until SecurityInstance is first read, which
		/// creates it once; later reads return that same object.
		/// </summary>
		protected static ReportSalesByProduct securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportSalesByProduct SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesByProduct();
				}
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static ReportSalesByProduct NewReportSalesByProduct()
		{
			return new ReportSalesByProduct();
		}

		internal static ReportSalesByProduct GetReportSalesByProduct(NullableDataReader dr)
		{
			return new ReportSalesByProduct(dr);
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		protected ReportSalesByProduct()
		{
		}

		protected ReportSalesByProduct(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		public string ItemNameDescription
		{
			// Computed from ItemName and ItemDescription on each read, with the formatting left to
			// StringUtil.
			get { return StringUtil.GetItemNameDescription(ItemName, ItemDescription); }
		}

		// NOTES: properties are defined in the base
	}

	[Serializable()]
	public class ReportSalesByProductList : GenReportSalesByProductList
	{
		#region Factory Methods

		internal static ReportSalesByProductList NewReportSalesByProductList()
		{
			return new ReportSalesByProductList();
		}

		internal static ReportSalesByProductList GetReportSalesByProductList(NullableDataReader dr)
		{
			ReportSalesByProductList list = new ReportSalesByProductList();
			// The list is created empty, then Fetch is given the reader to populate it, and only
			// then is it returned.
			list.Fetch(dr);
			return list;
		}

		public ReportSalesByProductList()
		{	/* Use factory methods and do not use direct creation.*/	}

		#endregion

		// REMINDER: System.Nullable<> is only allowed with value types like bool?, int? or SmartDate?
		public static ReportSalesByProductList GetFromStoredProcedure(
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
			int? SoCustomerId, 
			int? SoPaymentTermsId, 
			int? SoPricingSchemeId, 
			int? CategoryId, 
			byte[] ProdId, 
			String ProductCustom1, 
			String ProductCustom2, 
			String ProductCustom3, 
			String ProductCustom4, 
			String ProductCustom5, 
			String ProductCustom6, 
			String ProductCustom7, 
			String ProductCustom8, 
			String ProductCustom9, 
			String ProductCustom10, 
			bool? UseCurrentCost)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(
				OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, 
				SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, SoPricingSchemeId, CategoryId, ProdId, ProductCustom1, ProductCustom2, 
				ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, UseCurrentCost);
			// Replaces cmd with the object the data portal returns, because a remotely executed
			// command comes back as a copy and only that copy carries the filled list.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return cmd.list;
		}

		/// <summary>
		/// new hides the base list's nested command of the same name. All 27 parameters go to the
		/// base constructor by position, three SmartDate? pairs among them. Swapping OrderDateFrom
		/// and RequestedShipDateFrom, or the two byte[] values OrderStatus and ProdId, still
		/// compiles but filters on the wrong field.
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
				int? SoCustomerId, 
				int? SoPaymentTermsId, 
				int? SoPricingSchemeId, 
				int? CategoryId, 
				byte[] ProdId, 
				String ProductCustom1, 
				String ProductCustom2, 
				String ProductCustom3, 
				String ProductCustom4, 
				String ProductCustom5, 
				String ProductCustom6, 
				String ProductCustom7, 
				String ProductCustom8, 
				String ProductCustom9, 
				String ProductCustom10, 
				bool? UseCurrentCost) : base(
					OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, 
					SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, SoPricingSchemeId, CategoryId, ProdId, ProductCustom1, ProductCustom2, 
					ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, UseCurrentCost)
			{
			}
		}
	}

}
