/*
 * Holds one row of the purchasing tax report and the list of those rows. A row is built from a
 * data reader by its internal factory, which passes the reader on to the base constructor. The
 * list comes from GetFromStoredProcedure: it packs all 23 filter values into a command, runs the
 * command through the CSLA data portal and returns the list that comes back. Two read-only
 * properties add display text to a row: the tax scheme stacked above its two tax names, and a
 * currency code looked up from the row's currency id.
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
	/// Marked serializable so CSLA can copy rows across the data portal inside the list that
	/// carries them.
	/// </summary>
	[Serializable()]
	public class ReportPurchasingTax : GenReportPurchasingTax
	{

		/// <summary>
		/// One static field shared by every caller in the process. It stays null until
		/// SecurityInstance is first read, and the same object is returned from then on.
		/// </summary>
		protected static ReportPurchasingTax securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportPurchasingTax SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportPurchasingTax();
				}
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static ReportPurchasingTax NewReportPurchasingTax()
		{
			return new ReportPurchasingTax();
		}

		internal static ReportPurchasingTax GetReportPurchasingTax(NullableDataReader dr)
		{
			return new ReportPurchasingTax(dr);
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		protected ReportPurchasingTax()
		{
		}

		protected ReportPurchasingTax(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		public string TaxingSchemeWithNames
		{
			// C# concatenation treats a null name as empty text. For example, scheme "Sales",
			// Tax1Name "GST" and a null Tax2Name give "Sales", newline, "GST", newline.
			// Environment.NewLine is "\r\n" on Windows and "\n" elsewhere, so the separator
			// depends on the host platform.
			get { return TaxingSchemeName + Environment.NewLine + Tax1Name + Environment.NewLine + Tax2Name; }
		}


		/// <summary>
		/// Used to get currency code in portrait template
		/// </summary>
		public string StrCurrencyCode
		{
			get
			{
				// Looked up on every read rather than stored, so the value reflects whatever the
				// cache manager holds for CurrencyId when the template renders.
				return CurrencyCacheListManager.Instance.GetCurrencyCode(CurrencyId);
			}
		}

		// NOTES: properties are defined in the base
	}

	[Serializable()]
	public class ReportPurchasingTaxList : GenReportPurchasingTaxList
	{
		#region Factory Methods

		internal static ReportPurchasingTaxList NewReportPurchasingTaxList()
		{
			return new ReportPurchasingTaxList();
		}

		internal static ReportPurchasingTaxList GetReportPurchasingTaxList(NullableDataReader dr)
		{
			ReportPurchasingTaxList list = new ReportPurchasingTaxList();
			// The new list starts empty and receives the reader's data through Fetch before it is
			// returned.
			list.Fetch(dr);
			return list;
		}

		public ReportPurchasingTaxList()
		{	/* Use factory methods and do not use direct creation.*/	}

		#endregion

		// REMINDER: System.Nullable<> is only allowed with value types like bool?, int? or SmartDate?
		public static ReportPurchasingTaxList GetFromStoredProcedure(
			byte[] PoStatus, 
			SmartDate? PoDateFrom, 
			SmartDate? PoDateTo, 
			SmartDate? PoDatePaidFrom, 
			SmartDate? PoDatePaidTo, 
			String PoCustom1, 
			String PoCustom2, 
			String PoCustom3, 
			int? PoLocationId, 
			int? PoVendorId, 
			int? PoPaymentTermsId, 
			int? PoOrderTaxCodeId, 
			int? PoCurrencyId, 
			String VendorCustom1, 
			String VendorCustom2, 
			String VendorCustom3, 
			String VendorCustom4, 
			String VendorCustom5, 
			String VendorCustom6, 
			String VendorCustom7, 
			String VendorCustom8, 
			String VendorCustom9, 
			String VendorCustom10)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(
				PoStatus, PoDateFrom, PoDateTo, PoDatePaidFrom, PoDatePaidTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, 
				PoPaymentTermsId, PoOrderTaxCodeId, PoCurrencyId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, 
				VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10);
			// The data portal can run the command elsewhere and return a different object. cmd
			// must therefore be replaced with the returned instance, or reading list could miss
			// what the execution produced.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return cmd.list;
		}

		/// <summary>
		/// The new modifier hides the base list's nested command of the same name. The constructor
		/// passes all 23 values to the base by position. Because many of them are strings, swapping
		/// two, such as VendorCustom1 and VendorCustom2, still compiles but moves each value into
		/// the other's slot.
		/// </summary>
		[Serializable()]
		public new class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(
				byte[] PoStatus, 
				SmartDate? PoDateFrom, 
				SmartDate? PoDateTo, 
				SmartDate? PoDatePaidFrom, 
				SmartDate? PoDatePaidTo, 
				String PoCustom1, 
				String PoCustom2, 
				String PoCustom3, 
				int? PoLocationId, 
				int? PoVendorId, 
				int? PoPaymentTermsId, 
				int? PoOrderTaxCodeId, 
				int? PoCurrencyId, 
				String VendorCustom1, 
				String VendorCustom2, 
				String VendorCustom3, 
				String VendorCustom4, 
				String VendorCustom5, 
				String VendorCustom6, 
				String VendorCustom7, 
				String VendorCustom8, 
				String VendorCustom9, 
				String VendorCustom10) : base(
					PoStatus, PoDateFrom, PoDateTo, PoDatePaidFrom, PoDatePaidTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, 
					PoPaymentTermsId, PoOrderTaxCodeId, PoCurrencyId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, 
					VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10)
			{
			}
		}
	}

}
