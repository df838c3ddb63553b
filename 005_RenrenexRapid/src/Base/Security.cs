/*
 * Groups permission codes by area and classifies them. Each AccessRights value is a four-digit
 * code whose leading digit gives the area, and IsEditRight reads the last digit.
 */
namespace Renrenex.Rapid.Base
{
	public class Security
	{
		/// <summary>
		/// Returns true when the code ends in 1: SALES_Customer_Edit is 1021, and 1021 % 10 = 1
		/// gives true, while 1020 gives false. Backup and Export codes are checked first and always
		/// yield false, so SETG_Backup_Edit (4061) is not an edit right.
		/// </summary>
		public static bool IsEditRight(AccessRights right)
		{
			if ((right == AccessRights.SETG_Backup_Edit) || (right == AccessRights.SETG_Backup_View))
				return false;
			if ((right == AccessRights.SETG_Export_Edit) || (right == AccessRights.SETG_Export_View))
				return false;
			return (((int)right % 10) == 1);
		}

		public enum AccessRights
		{
			//Sales (10XX)
			SALES_SalesOrder_View = 1010,
			SALES_SalesOrder_Edit = 1011,
			SALES_Customer_View = 1020,
			SALES_Customer_Edit = 1021,
			
			//Purchasing (20XX)
			PUR_PurchaseOrder_View = 2010,
			PUR_PurchaseOrder_Edit = 2011,
			PUR_Vendor_View = 2020,
			PUR_Vendor_Edit = 2021,
			
			//Inventory (30XX)
			INV_ReorderStock_Edit = 3011,
			INV_CountSheet_View = 3020,
			INV_CountSheet_Edit = 3021,
			INV_TransferStock_Edit = 3031,
			INV_AdjustStock_Edit = 3041,
			INV_CurrentStock_View = 3050,

			INV_History_View = 3060,

			INV_Product_View = 3070,
			INV_Product_Edit = 3071,
			INV_CostInfo_View = 3080,
			INV_CostInfo_Edit = 3081,
			INV_ProductCategory_View = 3090,
			INV_ProductCategory_Edit = 3091,

			INV_WorkOrder_View = 3100,
			INV_WorkOrder_Edit = 3101,

			//Settings (40XX)
			SETG_Company_View = 4010,
			SETG_Company_Edit = 4011,
			SETG_Import_View = 4040,
			SETG_Import_Edit = 4041,
			SETG_Export_View = 4050,
			SETG_Export_Edit = 4051,
			SETG_Backup_View = 4060,
			SETG_Backup_Edit = 4061,
			SETG_RestoreReset_Edit = 4081,
			SETG_Customization_View = 4070,
			SETG_Customization_Edit = 4071,

			//Reports (50XX)
			RPT_Reports_View = 5010,
			RPT_CustomizeReports_Edit = 5021,
		}
	}
}
