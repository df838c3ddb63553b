using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The kinds of data the import and export wizards handle. The other names are older names of
	/// the same kinds. The values are remembered between runs.
	/// </summary>
	public class ImpExpEnumEntitiesType
	{
		public enum Enums
		{
			[Description("Customers")]
			Customer = 1,
			[Description("Vendors")]
			Vendor = 2,
			[Description("Products")]
			Product = 3,
			[Description("Inventory")]
			Inventory = 4,
			[Description("Sales Orders")]
			SalesOrder = 5,
			[Description("Purchase Orders")]
			PurchaseOrder = 6,
			[Description("Language")]
			Language = 7,
			[Description("Bill of Materials")]
			Bom = 8,

			Client = Customer,
			Vendors = Vendor,
			Suppliers = Vendor,
			Item = Product,
			Items = Product,
			Products = Product,
			InventoryQty = Inventory,
			Products_Stock = Inventory,
			SOEntryItemized = SalesOrder,
			POEntryItemized = PurchaseOrder,
			PutIn = PurchaseOrder,
			LanguageCache = Language,
			Serialization = Language,
			BOM = Bom,
			MaterialFormula = Bom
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

		/// <summary>
		/// Importing needs the import right and the right to edit the kind of data imported.
		/// </summary>
		public static bool HasImportAccessRights(Enums entity)
		{
			return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SETG_Import_Edit)
				&& CurrentSession.AppPrincipal.HasAccess(GetEditRight(entity));
		}

		/// <summary>
		/// Exporting needs the export right and the right to view the kind of data exported.
		/// </summary>
		public static bool HasExportAccessRights(Enums entity)
		{
			return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SETG_Export_Edit)
				&& CurrentSession.AppPrincipal.HasAccess(GetViewRight(entity));
		}

		/// <summary>
		/// Bills of materials belong to manufacturing, which only the Premium edition has; every
		/// edition may move the other kinds of data.
		/// </summary>
		public static bool HasEditionRights(Enums entity)
		{
			if (entity == Enums.Bom)
			{
				return CurrentSession.EditionCurrent == EnumEdition.Enums.Premium;
			}
			return true;
		}

		private static Security.AccessRights GetEditRight(Enums entity)
		{
			switch (entity)
			{
				case Enums.Customer:
					return Security.AccessRights.SALES_Customer_Edit;
				case Enums.Vendor:
					return Security.AccessRights.PUR_Vendor_Edit;
				case Enums.Inventory:
					return Security.AccessRights.INV_AdjustStock_Edit;
				case Enums.SalesOrder:
					return Security.AccessRights.SALES_SalesOrder_Edit;
				case Enums.PurchaseOrder:
					return Security.AccessRights.PUR_PurchaseOrder_Edit;
				case Enums.Language:
					return Security.AccessRights.SETG_Customization_Edit;
				default:
					return Security.AccessRights.INV_Product_Edit;
			}
		}

		private static Security.AccessRights GetViewRight(Enums entity)
		{
			switch (entity)
			{
				case Enums.Customer:
					return Security.AccessRights.SALES_Customer_View;
				case Enums.Vendor:
					return Security.AccessRights.PUR_Vendor_View;
				case Enums.Inventory:
					return Security.AccessRights.INV_CurrentStock_View;
				case Enums.SalesOrder:
					return Security.AccessRights.SALES_SalesOrder_View;
				case Enums.PurchaseOrder:
					return Security.AccessRights.PUR_PurchaseOrder_View;
				case Enums.Language:
					return Security.AccessRights.SETG_Customization_View;
				default:
					return Security.AccessRights.INV_Product_View;
			}
		}
	}
}
