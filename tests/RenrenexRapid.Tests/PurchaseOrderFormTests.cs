using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 004: the purchase order screen as the menu opens it, its printed documents, and the price
	/// adjustment, without a database.
	/// </summary>
	public class PurchaseOrderFormTests
	{
		public PurchaseOrderFormTests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void PurchaseOrderScreen_OpenedAsTheMenuDoes_LoadsBeforeAnOrderIsBound_ThenShowsANewOpenOrder()
		{
			// A window's events report their errors to the application, not to the caller.
			Exception error = null;
			ThreadExceptionEventHandler record = (sender, e) => error = error ?? e.Exception;
			TestEnv.Ui(() =>
			{
				Application.ThreadException += record;
				try
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						// As the menu's tab change does: the screen joins the shown window, and its
						// order form loads, before any order is bound.
						window.Show();
						CtrlPurchaseOrder screen = new CtrlPurchaseOrder();
						screen.Dock = DockStyle.Fill;
						window.Controls.Add(screen);

						screen.UpdateSearchStatus(new List<int> { 2, 3 }, false);
						screen.NewRecord();
						screen.Show(ShowPanel.PartialListingWithDetails);

						Assert.Equal("Open", TestEnv.Find<ComboBox>(screen, "ctrlOrderStatus").Text);
					}
				}
				finally
				{
					Application.ThreadException -= record;
				}
			});
			Assert.Null(error);
		}

		[Theory]
		[InlineData("Purchase Order")]
		[InlineData("Receiving Note")]
		[InlineData("Purchase Invoice")]
		[InlineData("Purchase Return")]
		public void PrintPreview_OfEachDocumentOfAnOrder_BuildsItsDataUpToTheCompanyHeaderFromTheDatabase(string document)
		{
			// The company's print template, which the database would give.
			int savedTemplate = CompanyPreferences.Instance.PrintTemplateId;
			CompanyPreferences.Instance.PrintTemplateId = (int)EnumPrintTemplate.Enums.Modern;
			try
			{
				TestEnv.Ui(() =>
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						CtrlPurchaseOrderForm detail = new CtrlPurchaseOrderForm();
						detail.Dock = DockStyle.Fill;
						window.Controls.Add(detail);
						window.Show();
						// A full-workflow order offers all four documents.
						detail.ShowRecord(PurchaseOrder.NewPurchaseOrder(true, false), true);

						ToolStripSplitButton print = (ToolStripSplitButton)TestEnv.Find<ToolStrip>(detail, "ctrlFormToolbar").Items["bttnPrint"];
						ToolStripMenuItem item = print.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == document);
						ToolStripItem preview = item.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Print Preview");

						DataPortalException ex = Assert.Throws<DataPortalException>(() => preview.PerformClick());
						Assert.Contains("ReportHeaderInfoList", ex.StackTrace);
						Assert.Contains("PrintPurchaseOrder.GetGenericDocBOFor" + document.Replace(" ", ""), ex.StackTrace);
					}
				});
			}
			finally
			{
				CompanyPreferences.Instance.PrintTemplateId = savedTemplate;
			}
		}

		[Fact]
		public void PriceAdjustment_ForAUserWithoutTheCostRight_OffersNoCostBaseAndHidesTheCostColumn()
		{
			// No one is logged in, so the session holds no rights.
			Assert.False(CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_CostInfo_View));
			TestEnv.Ui(() =>
			{
				using (FmPriceAdjustment form = new FmPriceAdjustment())
				{
					form.Show();
					ComboBox baseType = TestEnv.Find<ComboBox>(form, "cboBaseType");
					Assert.Equal(new[] { "Exactly", "Current" }, baseType.Items.Cast<PriceAdjustmentBaseTypeDisplay>().Select(t => t.DisplayText));
					Assert.Equal("Current", baseType.Text);
					Assert.False(TestEnv.Find<DataGridView>(form, "ctrlLineList").Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Cost").Visible);
				}
			});
		}
	}
}
