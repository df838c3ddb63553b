using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the columns that are not plain text. The language of every row is the one chosen
	/// in the wizard (ImpExpMappingLanguageResource.LanguageId), which the import command applies,
	/// and the import data has no module field, so neither column is read from the cell.
	/// </summary>
	public partial class GenImpExpMappingLanguageResource
	{
		protected virtual void SetLanguageId(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
		{
		}

		protected virtual void SetModule(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
		{
		}

		/// <summary>
		/// The resource type is written as its number; other text leaves the default.
		/// </summary>
		protected virtual void SetType(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
		{
			int type;
			if (int.TryParse(rawData, out type))
			{
				newEntity.Type = type;
			}
		}
	}
}
