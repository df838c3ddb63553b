/*
 * Tests business rules and computed totals, import and export mapping, report layout, the web
 * service proxy, activation and the settings stores without a database. Each test starts pointed
 * at the unreachable server. Most tests build objects in memory and check computed values or
 * broken rules. Others call private methods and nested types through reflection to reach the step
 * under test, and tests that read a cache wrap the call in TestEnv.WithCached so it sees a fixed
 * set of rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Csla;
using Inlite.ClearImpexFramework;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 005: the business rules and the program's data, import, report, web service and licence
	/// layers.
	/// </summary>
	public class Part005Tests
	{
		public Part005Tests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void Product_RulesFlagAMissingNameAndCategory_NumericUnitsAndZeroRatios()
		{
			Product product = Product.NewProduct();
			// A new product breaks the rules on Name and CategoryId. The properties are sorted
			// because the order of broken rules is not fixed.
			Assert.Equal(new[] { "CategoryId", "Name" }, product.BrokenRulesCollection.Select(r => r.Property).OrderBy(p => p));

			product.Name = "Widget";
			product.CategoryId = 3;
			product.Uom = "12";
			product.SoUomRatio = 0;
			// Once those are set, a numeric Uom of 12 and a SoUomRatio of 0 each break a rule, and
			// a word unit with a ratio of 12 clears both.
			Assert.Equal(new[] { "SoUomRatio", "Uom" }, product.BrokenRulesCollection.Select(r => r.Property).OrderBy(p => p));

			product.Uom = "box";
			product.SoUomRatio = 12;
			Assert.True(product.IsValid);
		}

		[Fact]
		public void PurchaseOrder_LineSubTotalsAndOrderTotal_FollowQuantityPriceDiscountAndExtra()
		{
			PurchaseOrder order = PurchaseOrder.NewPurchaseOrder();
			PurchaseOrderLine line = order.PurchaseOrderLineList.AddNew();
			line.DiscountIsPercent = false;
			line.UnitPrice = 5.00m;
			line.Quantity = 10m;
			line.Discount = 0.50m;
			// The flat discount applies per unit: (5.00 − 0.50) × 10 = 45.00.
			Assert.Equal(45.00m, line.SubTotal);

			line.DiscountIsPercent = true;
			line.Discount = 20m;
			// As a percentage the discount gives 5.00 × 10 × (1 − 20/100) = 40.00.
			Assert.Equal(40.00m, line.SubTotal);

			PurchaseOrderLine second = order.PurchaseOrderLineList.AddNew();
			second.UnitPrice = 1.005m;
			second.Quantity = 3m;
			// 1.005 × 3 = 3.015, which is rounded to two places, 3.02.
			Assert.Equal(3.02m, second.SubTotal);
			order.OrderExtra = 7m;
			Assert.Equal(43.02m, order.OrderSubTotal);
			// The subtotal is 40.00 + 3.02 = 43.02, and adding the extra of 7 gives 50.02.
			Assert.Equal(50.02m, order.OrderTotal);

			order.PurchaseOrderLineList.Remove(second);
			// Removing the second line leaves 40.00 + 7 = 47.00, so the totals follow the line
			// list.
			Assert.Equal(47.00m, order.OrderTotal);
		}

		/// <summary>
		/// Line is the least item the queue needs: a key to compare and a quantity.
		/// </summary>
		private class Line : IObjectWithBasicQuantity
		{
			public string Item { get; set; }
			public decimal Quantity { get; set; }
		}

		[Fact]
		public void QuantityQueue_MergesNeighbouringLinesAndUsesQuantitiesFromTheFront()
		{
			Line[] lines =
			{
				new Line { Item = "a", Quantity = 2 }, new Line { Item = "a", Quantity = 3 },
				new Line { Item = "b", Quantity = 1 }, new Line { Item = "a", Quantity = 4 },
			};
			// The two neighbouring a lines merge into one item of 5, b stays 1, and the last a
			// stays 4 apart because b sits between them, giving 3 items.
			QuantityQueue<Line> queue = new QuantityQueue<Line>(lines, (x, y) => x.Item == y.Item);
			Assert.Equal(3, queue.Count());
			Assert.Equal(5m, queue.PeekQuantity());

			QuantityQueue<Line> other = new QuantityQueue<Line>(new[] { lines[0] }, new[] { 4m });
			// The result is the smallest of the request of 10, the queue's front of 5 and the
			// other queue's front of 4, which is 4.
			Assert.Equal(4m, QuantityQueue.GetQuantityToUse(10m, queue, other));
			// An empty queue sets no limit, so the requested 10 is returned whole.
			Assert.Equal(10m, QuantityQueue.GetQuantityToUse(10m, new QuantityQueue<Line>()));

			// Using 5 empties the merged front and returns its first line, and
			// ClearEmptyItemsAtFront then drops it so b is at the front.
			Assert.Same(lines[0], queue.UseQuantity(5m));
			queue.ClearEmptyItemsAtFront();
			Assert.Equal("b", queue.PeekObject().Item);

			// Skipping 2 takes b's 1 and 1 of the last a's 4, which leaves one item holding 3.
			queue.SkipQuantity(2m);
			Assert.Equal(1, queue.Count());
			Assert.Equal(3m, queue.PeekQuantity());
		}

		[Fact]
		public void Import_MapsEachCsvRowByItsColumnNumbers_AndIgnoresATypeThatIsNoNumber()
		{
			CSVParseResult parsed;
			using (MemoryStream csv = new MemoryStream(Encoding.UTF8.GetBytes(
				"Type,Key,Default,Custom\r\n2,Save,Save,Sichern\r\nx,Open,Open,\r\n")))
			{
				// The first CSV line is the header row, so two data rows are parsed.
				parsed = CSVParseResult.Parse(csv, true);
			}
			ImpExpManager.ImportResultCSV import = new ImpExpManager.ImportResultCSV
			{
				Entity = ImpExpEnumEntitiesType.Enums.Language,
				ParseResult = parsed,
			};
			ImpExpMappingLanguageResource mapping = new ImpExpMappingLanguageResource();
			// Header indexes count from 1: Type is column 1, Key column 2 and Custom column 4.
			// Default, column 3, is not mapped, so DefaultValue stays empty.
			mapping.TypeHeaderIndex = 1;
			mapping.ResourceKeyHeaderIndex = 2;
			mapping.CustomValueHeaderIndex = 4;

			ImpExpImportDataLanguageResource[] rows = mapping.GetDataUsingCSVMapping(import).Cast<ImpExpImportDataLanguageResource>().ToArray();

			Assert.Equal(new[] { "Save", "Open" }, rows.Select(r => r.ResourceKey));
			Assert.Equal(new[] { "Sichern", "" }, rows.Select(r => r.CustomValue));
			Assert.Equal(new[] { "", "" }, rows.Select(r => r.DefaultValue));
			// The x in the second row's Type column is not a number, so Type reads 0 and the row
			// is still imported.
			Assert.Equal(new[] { 2, 0 }, rows.Select(r => r.Type));
		}

		[Fact]
		public void Import_ARowWithNoName_IsCountedAsMissingARequiredField_WithOthersOfItsKindKnown()
		{
			ImpExpManager.ImportResultCSV customers = new ImpExpManager.ImportResultCSV();
			ImpExpManager.ImportResultCSV vendors = new ImpExpManager.ImportResultCSV();
			ImpExpManager.ImportResultCSV products = new ImpExpManager.ImportResultCSV();
			// Each import gets one row with no name, and Acme Ltd is the other customer or vendor
			// already cached, so each result counts one row missing a required field.
			TestEnv.WithCached(CustomerListCacheListManager.Instance.Cache, new object[] { new CustomerListCacheObject { CustomerId = 1, Name = "Acme Ltd" } }, () =>
				ImpExpCmdImportCustomer.ImportCustomers(customers, new[] { new ImpExpImportDataCustomer { Name = null } }, new ImpExpMappingCustomer()));
			TestEnv.WithCached(VendorListCacheListManager.Instance.Cache, new object[] { new VendorListCacheObject { VendorId = 1, Name = "Acme Ltd" } }, () =>
				ImpExpCmdImportVendor.ImportVendors(vendors, new[] { new ImpExpImportDataVendor { Name = null } }, new ImpExpMappingVendor()));
			ImpExpCmdImportItem.ImportProducts(products, new[] { new ImpExpImportDataItem { Name = null } }, new ImpExpMappingItem());

			Assert.Equal(new[] { 1, 1, 1 }, new[] { customers, vendors, products }.Select(r => r.NumMissingRequiredField));
		}

		[Fact]
		public void OrderImport_ARowWithAnotherSecondTaxRate_StartsANewOrder()
		{
			// Both rows have the same vendor or customer in column 1, but column 2, the second tax
			// rate, differs: 7 against 5.
			string[] row = { "Acme", "7" };
			string[] previous = { "Acme", "5" };
			foreach (object mapping in new object[] {
				new ImpExpMappingPurchaseOrder { VendorIdHeaderIndex = 1, Tax2RateHeaderIndex = 2 },
				new ImpExpMappingSalesOrder { CustomerIdHeaderIndex = 1, Tax2RateHeaderIndex = 2 } })
			{
				// As each imported row is checked against the order begun by the row above it.
				object same = mapping.GetType().GetMethod("UseSameAsPrevious", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(mapping, new object[] { null, row, null, previous });
				// UseSameAsPrevious must return false for both the purchase and the sales mapping,
				// so the row opens a new order, and the mapping's type name labels a failing case.
				Assert.False((bool)same, mapping.GetType().Name);
			}
		}

		[Fact]
		public void TransactionHistoryRows_EachKeepTheirOwnId()
		{
			TransactionHistoryListingObject first = new TransactionHistoryListingObject();
			TransactionHistoryListingObject second = new TransactionHistoryListingObject();

			// Two fresh rows get different IdObject values and are not equal to each other.
			Assert.NotEqual(((IDisplayObject)first).IdObject, ((IDisplayObject)second).IdObject);
			Assert.False(first.Equals(second));
		}

		[Fact]
		public void DataCalls_AreRefusedBeforeLogin_AndAFailedCallSurfacesAsServerReturnedException()
		{
			// Before any login, fetching a vendor throws SecurityException.
			Assert.Throws<SecurityException>(() => Vendor.GetVendor(1));

			// The licence check fails on the unreachable server. Its DataPortalException carries a
			// ServerReturnedException marked as unknown, whose single error repeats the inner
			// exception's message.
			DataPortalException ex = Assert.Throws<DataPortalException>(() => LicenseCheckIn.Instance.CheckForOtherUsers());
			ServerReturnedException returned = Assert.IsType<ServerReturnedException>(ex.BusinessException);
			Assert.True(returned.HasUnknownError);
			Assert.Equal(returned.InnerException.Message, returned.Errors.Single().Message);
		}

		[Fact]
		public void WebService_Offline_CallsGiveTheirFallbacks_AndActivationCallsLeaveTheFailureToTheirCallers()
		{
			// With the service unreachable, the online test returns false, the overview messages
			// come back empty and account validation returns false.
			Assert.False(WSProxy.TestWSOnline());
			Assert.Empty(WSProxy.GetOverviewMessages(DateTime.Now, false));
			Assert.False(WSProxy.ValidateinFlowAccountAsCustomer("someone@example.invalid", "pw"));

			string trialKey;
			// Requesting a trial key does not catch the WebException but lets it reach the caller.
			Assert.Throws<WebException>(() => WSProxy.V2RequestTrialKey("hardware", "someone@example.invalid", out trialKey));
		}

		[Fact]
		public void Activation_RefusesAForgedKey_AndAMalformedLicenceKeyBeforeAskingTheWebService()
		{
			EnumEdition.Enums licensed = CurrentSession.EditionLicensed;
			// The forged key embeds this machine's short hardware key between filler fields.
			string forged = "02-L-P-20200101-" + new string('A', 32) + "-" + HardwareInfo.Instance.GetShortHardwareKey() + "-" + new string('B', 64);

			Assert.Throws<InvalidActivationException>(() => ActivationManager.Instance.ActivateOffline(forged));
			// A refused activation writes no ActivationKey value and leaves the licensed edition
			// as it was.
			Assert.Null(BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("ActivationKey"));
			Assert.Equal(licensed, CurrentSession.EditionLicensed);

			// With a malformed licence key saved in the registry, online activation throws
			// InvalidActivationException.
			ActivationManager.Instance.SaveLicenseKeyInRegistry("ABC-123");
			Assert.Throws<InvalidActivationException>(() => ActivationManager.Instance.V2TryActivateOnline(null));
		}

		[Fact]
		public void ReportManipulator_SpreadsTheShownColumnsOverThePageWidth()
		{
			ReportParamColumn[] columns = new ReportCountSheetsInfo().ColumnList;
			// Only the columns with values 1, 3 and 5 are shown.
			foreach (ReportParamColumn column in columns)
				column.IsShown = column.Value == 1 || column.Value == 3 || column.Value == 5;
			// Letter paper, upright and without margins: 12240 twips to fill.
			ReportDocument report = new ReportDocument();

			new ReportManipulator(columns, report).RuntimeShowHideColumnsWidthFromXml(report, true);

			// Item (3120 wide, expands) takes what Location (1440) and Count Sheet # (1600) and the
			// two gaps leave.
			int[][] placed = Enumerable.Range(1, 3).Select(i => new[]
			{
				report.ReportDefinition.ReportObjects["Column" + i + "Label"].Left,
				report.ReportDefinition.ReportObjects["Column" + i + "Label"].Width,
				report.ReportDefinition.ReportObjects["Column" + i].Left,
			}).ToArray();
			// Item gets 12240 − 1440 − 1600 − 2 × 50 = 9100. Location starts at 9100 + 50 = 9150,
			// and Count Sheet # starts at 9150 + 1440 + 50 = 10640 and ends at 12240.
			Assert.Equal(new[] { 0, 9100, 0 }, placed[0]);
			Assert.Equal(new[] { 9150, 1440, 9150 }, placed[1]);
			Assert.Equal(new[] { 10640, 1600, 10640 }, placed[2]);

			// Margins of 4620 on each side leave 12240 − 9240 = 3000 twips, less than the 1440 +
			// 1600 + 100 that the fixed columns and gaps need, so the manipulator throws.
			report.PrintOptions.ApplyPageMargins(new PageMargins(4620, 0, 4620, 0));
			Assert.Throws<ReportPageNotWideEnoughException>(() => new ReportManipulator(columns, report).RuntimeShowHideColumnsWidthFromXml(report, true));
		}

		/// <summary>
		/// Writes a company setting as the store's background write does, on this thread.
		/// </summary>
		private class DirectAttributeStore : CompanyAttributeStore
		{
			public void Write(string attribute, string value)
			{
				// AttributeValue is a private nested type of the store, so it is created through
				// reflection with the attribute name and value and passed to the inherited
				// PersistAttribute.
				Type attributeValue = typeof(CompanyAttributeStore).GetNestedType("AttributeValue", BindingFlags.NonPublic);
				PersistAttribute(Activator.CreateInstance(attributeValue, attribute, value));
			}
		}

		[Fact]
		public void AttributeStores_AWriteThatCannotReachTheDatabase_EndsWithoutAnException()
		{
			// The writes run on pool threads, where an exception would end the program.
			new DirectAttributeStore().Write("Test.Attribute", "1");

			// The user store's write is invoked through reflection on its shared instance with its
			// own AttributeValue. The test passes as long as no exception escapes.
			Type attributeValue = typeof(UserAttributeStore).GetNestedType("AttributeValue", BindingFlags.NonPublic);
			typeof(UserAttributeStore).GetMethod("PersistAttribute", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(UserAttributeStore.Instance, new[] { Activator.CreateInstance(attributeValue, "Test.Attribute", "1") });
		}

		[Fact]
		public void MenuItemUse_AfterTheStoredUsesCouldNotBeLoaded_IsNotWrittenOverThem()
		{
			// The stored uses cannot be loaded from the unreachable database, so the list is
			// empty, and saving a use afterwards must end without an exception.
			Assert.Empty(UserMenuItemsCache.Instance.GetUserMenuItems());
			UserMenuItemsCache.Instance.SaveUserMenuItems(1, DateTime.Now);
		}

		[Fact]
		public void CurrentStock_GetsALineForTheDefaultLocationBesideTheOthers_UnlessOneMatchesIt()
		{
			CurrentQtyAdjustment adjustment = CurrentQtyAdjustment.NewCurrentQtyAdjustment();
			CurrentQtyAdjustmentLine stocked = adjustment.CurrentQtyAdjustmentLineList.AddNew();
			stocked.LocationId = 1;
			stocked.Sublocation = "A1";

			// Location 2 gets a new line. For location 1 with "a1 ", the existing A1 line matches
			// despite the letter case and the trailing space, so no third line is added.
			adjustment.EnsureIncludeLocation(2, "");
			adjustment.EnsureIncludeLocation(1, "a1 ");

			Assert.Equal(new[] { 1, 2 }, adjustment.CurrentQtyAdjustmentLineList.Select(l => l.LocationId));
		}

		[Fact]
		public void InventoryReportRows_EachBreakTheRuleOfAnOverPreciseQuantityOnce()
		{
			// The table has the columns the two report readers read. Each row holds only a
			// Quantity of 1.23456, with more decimals than the rule allows, and leaves the other
			// columns null.
			DataTable rows = new DataTable();
			foreach (string column in new[] { "ItemName", "ItemDescription", "Uom", "Location", "Sublocation" }.Concat(Enumerable.Range(1, 10).Select(i => "ProductCustom" + i)))
				rows.Columns.Add(column, typeof(string));
			rows.Columns.Add("CategoryId", typeof(int));
			rows.Columns.Add("Quantity", typeof(decimal));
			foreach (string column in new[] { "CuHUnitCost", "CuHTotalCostValue", "CuFUnitPrice", "CuFTotalSalesValue", "CuHUnitPrice", "CuHTotalSalesValue" })
				rows.Columns.Add(column, typeof(decimal));
			rows.Columns.Add("CurrencyId", typeof(int));
			for (int i = 0; i < 3; i++)
			{
				DataRow row = rows.NewRow();
				row["Quantity"] = 1.23456m;
				rows.Rows.Add(row);
			}

			// As the two reports read their rows from the stored procedures.
			foreach (Type list in new[] { typeof(ReportInventoryList), typeof(ReportInventoryByLocationList) })
			{
				// Each list's private static Get reader is called with a new reader over the same
				// table, and every row it builds must break exactly one rule.
				IEnumerable fetched = (IEnumerable)list.GetMethod("Get" + list.Name, BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(NullableDataReader) }, null)
					.Invoke(null, new object[] { new NullableDataReader(rows.CreateDataReader()) });
				Assert.Equal(new[] { 1, 1, 1 }, fetched.Cast<Csla.Core.BusinessBase>().Select(r => r.BrokenRulesCollection.Count));
			}
		}

		[Fact]
		public void OrderExport_MergesTheDiscountColumnsWhicheverComesFirst_AndOnlyWhenAllThreeAreThere()
		{
			// Currency 3 is cached with the code XYZ, which the CurrencyCode column names.
			TestEnv.WithCached(CurrencyCacheListManager.Instance.Cache, new object[] { new CurrencyCacheObject { CurrencyId = 3, Code = "XYZ" } }, () =>
			{
				string[] headers = { "ItemDiscountIsPercent", "Memo", "ItemDiscountAmount", "CurrencyCode" };
				// IsPercent comes first here, and the merged ItemDiscount takes the Amount
				// column's place after Memo. A row with True and 5 becomes the percentage figure
				// of 5.
				Assert.Equal(new[] { "Memo", "ItemDiscount", "CurrencyCode" }, ImpExpHelper.CombineItemDiscountHeaders(headers));
				Assert.Equal(new[] { "m", StringUtil.GetPercentageFigure(5m), "XYZ" },
					ImpExpHelper.CombineItemDiscountFields(headers, new[] { new[] { "True", "m", "5", "XYZ" } }).Single());

				// Without a currency column, or with another letter case, the rows keep their columns
				// and so do the headers.
				foreach (string[] other in new[] { new[] { "ItemDiscountAmount", "ItemDiscountIsPercent", "Memo" }, new[] { "ItemDiscountAmount", "itemDiscountIsPercent", "CurrencyCode" } })
				{
					// The first case has no CurrencyCode column, and the second spells
					// itemDiscountIsPercent in lower case. Both keep their headers, and their rows
					// keep all three fields.
					Assert.Equal(other, ImpExpHelper.CombineItemDiscountHeaders(other));
					Assert.Equal(3, ImpExpHelper.CombineItemDiscountFields(other, new[] { new[] { "5", "True", "m" } }).Single().Length);
				}
			});
		}
	}
}
