using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Import mapping for stock levels. Items and locations are given by name; unknown ones are
	/// created once all rows are read.
	/// </summary>
	public class ImpExpMappingInventory : GenImpExpMappingInventory
	{
		/// <summary>
		/// How an imported quantity is applied at its location.
		/// </summary>
		public enum InventoryImportMethod
		{
			/// <summary>
			/// The imported quantity becomes the quantity on hand.
			/// </summary>
			ReplaceQuantity = 0
		}

		private InventoryImportMethod _ImportMethod = InventoryImportMethod.ReplaceQuantity;
		public InventoryImportMethod ImportMethod
		{
			get { return _ImportMethod; }
			set { _ImportMethod = value; }
		}

		/// <summary>
		/// Keyed case-insensitively, so "Widget" and "WIDGET" resolve to a single record.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataInventory>> rawItems = new Dictionary<string, List<ImpExpImportDataInventory>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataInventory>> rawLocation = new Dictionary<string, List<ImpExpImportDataInventory>>(StringComparer.InvariantCultureIgnoreCase);

		private static void AddRaw(Dictionary<string, List<ImpExpImportDataInventory>> raw, ImpExpImportDataInventory newEntity, string rawData)
		{
			string rawCode = (rawData ?? "").Trim();
			if (rawCode == string.Empty)
				return;
			if (!raw.ContainsKey(rawCode))
				raw.Add(rawCode, new List<ImpExpImportDataInventory>());
			raw[rawCode].Add(newEntity);
		}

		protected override string GetDefaultHeading(string propertyName)
		{
			switch (propertyName)
			{
				case "ProdId":
					return "Item";
				default:
					return base.GetDefaultHeading(propertyName);
			}
		}

		protected override void SetProdId(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
			AddRaw(rawItems, newEntity, rawData);
		}

		protected override void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
			AddRaw(rawLocation, newEntity, rawData);
		}

		protected override void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataInventory> entityList)
		{
			ImpExpHelper.ImportItemInventory(ref rawItems);
			ImpExpHelper.ImportLocationInventory(ref rawLocation);
		}
	}
}
