/*
 * Replaces each finished product's bill of materials with the imported rows. Records are grouped
 * by FinishedProdId. For each group, the product is loaded, its BOM list is cleared, and one line
 * is added for each record whose ComponentProdId is zero or more. The product is then saved and
 * counted as one update.
 */
using System.Linq;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[System.Serializable]
	public class ImpExpCmdImportBom : GenImpExpCmdImportBom
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static void ImportBom(ImpExpManager.IImportResult result, ImpExpImportDataBom[] records, ImpExpMappingBom mapping)
		{
			Product p;
			foreach(var finishedItemGroup in records.GroupBy(x => x.FinishedProdId))
			{
				p = Product.GetProduct(finishedItemGroup.Key);

				// Clearing first means that a group whose records all have negative component ids
				// leaves the product with an empty BOM.
				p.ProductBomList.Clear();
				foreach(var component in finishedItemGroup.Where(x => x.ComponentProdId >= 0))
				{
					var bomItem = p.ProductBomList.AddNew();
					bomItem.ProdId = p.ProdId;
					bomItem.ChildProdId = component.ComponentProdId;
					// The quantity is built with the component's id, not the finished product's.
					bomItem.QuantityStruct = QuantityUomStruct.CreateStandardUom(component.ComponentProdId, component.ComponentQuantity);
				}
				p = p.Save();
				++result.NumUpdated;
			}
		}
	}
}
