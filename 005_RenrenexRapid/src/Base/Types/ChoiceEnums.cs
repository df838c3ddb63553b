using System;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The kinds of address a customer or vendor address can be.
	/// </summary>
	public static class EnumAddressType
	{
		public enum Enums
		{
			[Description("Commercial")]
			Commercial = 1,
			[Description("Residential")]
			Residential = 2
		}

		private static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}
				return list;
			}
		}

		public static string GetEnumDisplay(object value)
		{
			return EnumDisplay.GetEnumDisplayString(List, value);
		}
	}

	/// <summary>
	/// The date ranges of searches, reports and the dashboard. DateRange works out the dates of
	/// the relative ranges from their names ("Last" + number + "Days", "Months" or "FiscalYears").
	/// None and Custom keep the dates they are given. The values are stored in saved settings.
	/// </summary>
	public class EnumDateRanges
	{
		public enum Enums
		{
			[Description("None")]
			None = 0,
			[Description("Custom")]
			Custom = 1,
			[Description("All Dates")]
			AllDates = 2,
			[Description("Last 7 Days")]
			Last7Days = 3,
			[Description("Last 14 Days")]
			Last14Days = 4,
			[Description("Last 30 Days")]
			Last30Days = 5,
			[Description("Last 60 Days")]
			Last60Days = 6,
			[Description("Last 90 Days")]
			Last90Days = 7,
			[Description("Last 2 Months")]
			Last2Months = 8,
			[Description("Last 3 Months")]
			Last3Months = 9,
			[Description("Last 4 Months")]
			Last4Months = 10,
			[Description("Last 5 Months")]
			Last5Months = 11,
			[Description("Last 6 Months")]
			Last6Months = 12,
			[Description("Last 12 Months")]
			Last12Months = 13,
			[Description("This Fiscal Year")]
			ThisFiscalYear = 14,
			[Description("Last 2 Fiscal Years")]
			Last2FiscalYears = 15,
			[Description("Last 3 Fiscal Years")]
			Last3FiscalYears = 16,
			[Description("Last 5 Fiscal Years")]
			Last5FiscalYears = 17,
			[Description("Last 6 Fiscal Years")]
			Last6FiscalYears = 18,
			[Description("Last 7 Fiscal Years")]
			Last7FiscalYears = 19,

			All = AllDates,
			CustomDates = Custom,
			CustomDateRange = Custom
		}

		private static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}
				return list;
			}
		}
	}

	/// <summary>
	/// The print templates; the values are the template ids the company preferences store.
	/// </summary>
	public class EnumPrintTemplate
	{
		public enum Enums
		{
			Modern = 1,
			Classic = 2,
			Clean = 3,

			MODERN = Modern,
			CLASSIC = Classic,
			CLEAN = Clean,
			SampleA4Portrait = Clean
		}
	}

	/// <summary>
	/// How a product's cost is worked out. Moving average applies to stocked products only.
	/// </summary>
	public class EnumCostingMethod
	{
		public enum Enums
		{
			[Description("Last Purchase")]
			LastPurchase = 1,
			[Description("Moving Average")]
			MovingAverage = 2,
			[Description("Manual")]
			Manual = 3
		}

		private static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
				}
				return list;
			}
		}

		private static EnumDisplay[] noAucList;
		/// <summary>
		/// The choices for products that are not stocked: all but moving average (average unit
		/// cost).
		/// </summary>
		public static EnumDisplay[] NoAucList
		{
			get
			{
				if (noAucList == null)
				{
					noAucList = Array.FindAll(List, x => x.Value != (int)Enums.MovingAverage);
				}
				return noAucList;
			}
		}
	}

	/// <summary>
	/// The kind of sales order a new order screen starts with. The main window keeps the value in
	/// its back/forward history (a new quote is 1, a new order 2).
	/// </summary>
	public class EnumSalesOrderType
	{
		public enum Enums
		{
			Quote = 1,
			Order = 2,
			StandAloneInvoice = 3
		}
	}

	/// <summary>
	/// How the program was installed: in its own folder with a database server on the same
	/// computer, on the computer that serves the database to others, or as a shared copy run
	/// from a network folder.
	/// </summary>
	public static class EnumInstallOption
	{
		public enum Enums
		{
			EXECUTABLE_DIRECTORY = 1,
			_1_SERVER_INSTALL = 2,
			SharedInstallation = 3
		}

		private const string REGISTRY_VALUE_INSTALL_OPTION = "InstallOption";

		/// <summary>
		/// The option the installer recorded in the machine's registry folder of the program. Without
		/// one, a copy run from a network folder is a shared installation and any other an
		/// executable-directory install.
		/// </summary>
		public static Enums GetInstallOption()
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BasicRegistryHelper.RegistryFolder))
				{
					object value = key == null ? null : key.GetValue(REGISTRY_VALUE_INSTALL_OPTION);
					if (value is int && Enum.IsDefined(typeof(Enums), (int)value))
					{
						return (Enums)(int)value;
					}
				}
			}
			catch (Exception)
			{
				// An unreadable registry is treated like a missing value.
			}

			string directory = InFlowConstants.InstalledDirectory;
			if (directory.StartsWith(@"\\"))
			{
				return Enums.SharedInstallation;
			}
			try
			{
				if (new DriveInfo(Path.GetPathRoot(directory)).DriveType == DriveType.Network)
				{
					return Enums.SharedInstallation;
				}
			}
			catch (Exception)
			{
				// A path without a drive is taken as local.
			}
			return Enums.EXECUTABLE_DIRECTORY;
		}
	}

	/// <summary>
	/// What a print button does with a document.
	/// </summary>
	public enum EnumPrintTask
	{
		Print = 1,
		Preview = 2,
		Export = 3,

		PRINT = Print,
		PRINT_PREVIEW = Preview,
		PRINT_TO_FILE = Export
	}

	/// <summary>
	/// Which customer payments the payments-due graph counts: not yet due, or past due.
	/// </summary>
	public class EnumSalesCreditPaymentStatus
	{
		public enum Enums
		{
			Current = 1,
			Overdue = 2
		}
	}

	/// <summary>
	/// How a back order is split off a sales order: by the stock on hand, or by what was picked.
	/// </summary>
	public enum BackOrderMethod
	{
		ByInventoryOnHand = 1,
		ByPicked = 2
	}

	/// <summary>
	/// Display texts of the Type of a language resource, which holds an
	/// EnumLanguageResourceModule value.
	/// </summary>
	public static class EnumLanguageResourceType
	{
		private static EnumDisplay[] list;
		public static EnumDisplay[] List
		{
			get
			{
				if (list == null)
				{
					list = EnumDisplay.GetEnumDisplayList(typeof(EnumLanguageResourceModule.Enums));
				}
				return list;
			}
		}

		public static string GetEnumDisplay(object value)
		{
			return EnumDisplay.GetEnumDisplayString(List, value);
		}
	}

	/// <summary>
	/// The letter case a text box puts typed text in.
	/// </summary>
	public enum CaseConversionModes
	{
		None = 0,
		/// <summary>
		/// The first letter of the text in capitals.
		/// </summary>
		FirstWord = 1
	}

	/// <summary>
	/// Where the currency symbol goes; the values are those stored on the currency (0 and 1 put
	/// the symbol in front of the number, 2 and 3 after it).
	/// </summary>
	public enum EnumCurrencyPositionType
	{
		IsPrefix = 0
	}

	/// <summary>
	/// How negative amounts are written; the values are those stored on the currency.
	/// </summary>
	public enum EnumCurrencyNegativeType
	{
		LeadingMinus = 1,
		TrailingMinus = 2,
		Bracketed = 3
	}

	/// <summary>
	/// The criteria of the customer list search.
	/// </summary>
	public enum CustomerSearchType
	{
		Show = 1,
		Name = 2,
		ContactName = 3,
		Phone = 4,
		Email = 5,
		Website = 6,
		Custom1 = 7,
		Custom2 = 8,
		Custom3 = 9,
		Custom4 = 10,
		Custom5 = 11,
		Custom6 = 12,
		Custom7 = 13,
		Custom8 = 14,
		Custom9 = 15,
		Custom10 = 16,
		Currency = 17,
		DiscountFrom = 18,
		DiscountTo = 19,
		Address1 = 30,
		Address2 = 31,
		City = 32,
		State = 33,
		PostalCode = 34,
		Country = 35
	}

	/// <summary>
	/// The criteria of the inventory history search.
	/// </summary>
	public enum EnumSearchCriteriaType
	{
		InventoryHistory_BatchType = 1,
		InventoryHistory_Date = 2,
		InventoryHistory_Item = 3,
		InventoryHistory_FromLocation = 4,
		InventoryHistory_ToLocation = 5,
		InventoryHistory_FromSublocation = 6,
		InventoryHistory_Sublocation = 7
	}

	/// <summary>
	/// Ids of rows every database starts with.
	/// </summary>
	public static class StandardId
	{
		public enum ItemTaxCode
		{
			Taxable = 1
		}

		public enum InventoryCategory
		{
			General = 1
		}
	}
}
