/*
 * Holds one row of the summarized sales by product report and the list of those rows. A row is
 * created from a data reader through its internal factory and base constructor.
 * GetFromStoredProcedure builds the list from 25 filters covering sales order status, dates and
 * fields, purchase order status and fields, category, product ids, product custom fields and a
 * cost option. It places them in a command, executes that command through the CSLA data portal and
 * returns the list the command carries. Each row also offers a combined item name and description.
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
	/// Serializable so rows can be copied through the data portal along with the list.
	/// </summary>
	[Serializable()]
	public class ReportSalesByProductSummary : GenReportSalesByProductSummary
	{

		/// <summary>
		/// A lazily created static instance. The first read of SecurityInstance constructs it, and
		/// every later read in the process returns the same object.
		/// </summary>
		protected static ReportSalesByProductSummary securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportSalesByProductSummary SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesByProductSummary();
				}
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static ReportSalesByProductSummary NewReportSalesByProductSummary()
		{
			return new ReportSalesByProductSummary();
		}

		internal static ReportSalesByProductSummary GetReportSalesByProductSummary(NullableDataReader dr)
		{
			return new ReportSalesByProductSummary(dr);
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		protected ReportSalesByProductSummary()
		{
		}

		protected ReportSalesByProductSummary(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		public string ItemNameDescription
		{
			// Derived on each read from ItemName and ItemDescription through StringUtil, which
			// owns the joined format.
			get { return StringUtil.GetItemNameDescription(ItemName, ItemDescription); }
		}

		// NOTES: properties are defined in the base
	}

	[Serializable()]
	public class ReportSalesByProductSummaryList : GenReportSalesByProductSummaryList
	{
		#region Factory Methods

		internal static ReportSalesByProductSummaryList NewReportSalesByProductSummaryList()
		{
			return new ReportSalesByProductSummaryList();
		}

		internal static ReportSalesByProductSummaryList GetReportSalesByProductSummaryList(NullableDataReader dr)
		{
			ReportSalesByProductSummaryList list = new ReportSalesByProductSummaryList();
			// Fetch is given the reader to fill the new, empty list, so the factory never returns
			// a list that has not been fetched.
			list.Fetch(dr);
			return list;
		}

		public ReportSalesByProductSummaryList()
		{	/* Use factory methods and do not use direct creation.*/	}

		#endregion

		// REMINDER: System.Nullable<> is only allowed with value types like bool?, int? or SmartDate?
		public static ReportSalesByProductSummaryList GetFromStoredProcedure(
			byte[] OrderStatus, 
			SmartDate? CombinedDateFrom, 
			SmartDate? CombinedDateTo, 
			String SoCustom1, 
			String SoCustom2, 
			String SoCustom3, 
			int? SoLocationId, 
			byte[] PoStatus, 
			String PoCustom1, 
			String PoCustom2, 
			String PoCustom3, 
			int? PoLocationId, 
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
				OrderStatus, CombinedDateFrom, CombinedDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, PoStatus, 
				PoCustom1, PoCustom2, PoCustom3, PoLocationId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, 
				ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, UseCurrentCost);
			// The command returned by the data portal may differ from the one sent, so cmd is
			// reassigned before list is read.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return cmd.list;
		}

		/// <summary>
		/// Hides the base list's nested command of the same name with new, and passes its 25
		/// arguments on unchanged and in order. Three of them are byte[] (OrderStatus, PoStatus and
		/// ProdId), so mixing up OrderStatus and PoStatus would compile yet apply each status
		/// filter to the other kind of order.
		/// </summary>
		[Serializable()]
		public new class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(
				byte[] OrderStatus, 
				SmartDate? CombinedDateFrom, 
				SmartDate? CombinedDateTo, 
				String SoCustom1, 
				String SoCustom2, 
				String SoCustom3, 
				int? SoLocationId, 
				byte[] PoStatus, 
				String PoCustom1, 
				String PoCustom2, 
				String PoCustom3, 
				int? PoLocationId, 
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
					OrderStatus, CombinedDateFrom, CombinedDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, PoStatus, 
					PoCustom1, PoCustom2, PoCustom3, PoLocationId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, 
					ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, UseCurrentCost)
			{
			}
		}
	}

}
