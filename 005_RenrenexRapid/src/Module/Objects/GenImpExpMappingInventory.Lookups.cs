using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the fields that name another record. The text has to be resolved to an id, which
	/// is left to ImpExpMappingInventory.
	/// </summary>
	public partial class GenImpExpMappingInventory
	{
		/// <summary>
		/// The column holds the name of an item.
		/// </summary>
		protected virtual void SetProdId(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
		}

		/// <summary>
		/// The column holds the name of a location.
		/// </summary>
		protected virtual void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
		}
	}
}
