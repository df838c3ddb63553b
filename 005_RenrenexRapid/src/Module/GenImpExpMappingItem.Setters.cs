using System.Collections.Generic;
using Csla;
#if ENABLE_SILVERLIGHT
#else
using System.Data.SqlClient;
#endif

using log4net;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Item field mappings from import file to system fields.
    /// </summary>
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        #region decimal fields

        /// <summary>
        /// Sets AverageCost field.
        /// </summary>
        protected virtual void SetAverageCost(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.AverageCost = value;
            }
        }

        /// <summary>
        /// Sets LastPurchaseCost field.
        /// </summary>
        protected virtual void SetLastPurchaseCost(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.LastPurchaseCost = value;
            }
        }

        /// <summary>
        /// Sets ProductLength field.
        /// </summary>
        protected virtual void SetProductLength(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ProductLength = value;
            }
        }

        /// <summary>
        /// Sets ProductWidth field.
        /// </summary>
        protected virtual void SetProductWidth(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ProductWidth = value;
            }
        }

        /// <summary>
        /// Sets ProductHeight field.
        /// </summary>
        protected virtual void SetProductHeight(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ProductHeight = value;
            }
        }

        /// <summary>
        /// Sets ProductWeight field.
        /// </summary>
        protected virtual void SetProductWeight(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ProductWeight = value;
            }
        }

        #endregion
        #region string fields

        /// <summary>
        /// Sets Uom field.
        /// </summary>
        protected virtual void SetUom(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Uom = rawData;
        }

        /// <summary>
        /// Sets SoUomName field.
        /// </summary>
        protected virtual void SetSoUomName(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.SoUomName = rawData;
        }

        /// <summary>
        /// Sets SoUomRatio field.
        /// </summary>
        protected virtual void SetSoUomRatio(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.SoUomRatio = value;
            }
        }

        /// <summary>
        /// Sets SoUomRatioStd field.
        /// </summary>
        protected virtual void SetSoUomRatioStd(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.SoUomRatioStd = value;
            }
        }

        /// <summary>
        /// Sets PoUomName field.
        /// </summary>
        protected virtual void SetPoUomName(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.PoUomName = rawData;
        }

        /// <summary>
        /// Sets PoUomRatio field.
        /// </summary>
        protected virtual void SetPoUomRatio(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.PoUomRatio = value;
            }
        }

        /// <summary>
        /// Sets PoUomRatioStd field.
        /// </summary>
        protected virtual void SetPoUomRatioStd(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.PoUomRatioStd = value;
            }
        }

        /// <summary>
        /// Sets Remarks field.
        /// </summary>
        protected virtual void SetRemarks(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Remarks = rawData;
        }

        #endregion
        #region other value fields

        /// <summary>
        /// Sets ReorderPoint field.
        /// </summary>
        protected virtual void SetReorderPoint(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ReorderPoint = value;
            }
        }

        /// <summary>
        /// Sets ReorderQuantity field.
        /// </summary>
        protected virtual void SetReorderQuantity(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.ReorderQuantity = value;
            }
        }

        #endregion
        #region Custom fields

        /// <summary>
        /// Sets Custom1 field.
        /// </summary>
        protected virtual void SetCustom1(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom1 = rawData;
        }

        /// <summary>
        /// Sets Custom2 field.
        /// </summary>
        protected virtual void SetCustom2(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom2 = rawData;
        }

        /// <summary>
        /// Sets Custom3 field.
        /// </summary>
        protected virtual void SetCustom3(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom3 = rawData;
        }

        /// <summary>
        /// Sets Custom4 field.
        /// </summary>
        protected virtual void SetCustom4(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom4 = rawData;
        }

        /// <summary>
        /// Sets Custom5 field.
        /// </summary>
        protected virtual void SetCustom5(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom5 = rawData;
        }

        /// <summary>
        /// Sets Custom6 field.
        /// </summary>
        protected virtual void SetCustom6(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom6 = rawData;
        }

        /// <summary>
        /// Sets Custom7 field.
        /// </summary>
        protected virtual void SetCustom7(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom7 = rawData;
        }

        /// <summary>
        /// Sets Custom8 field.
        /// </summary>
        protected virtual void SetCustom8(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom8 = rawData;
        }

        /// <summary>
        /// Sets Custom9 field.
        /// </summary>
        protected virtual void SetCustom9(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom9 = rawData;
        }

        /// <summary>
        /// Sets Custom10 field.
        /// </summary>
        protected virtual void SetCustom10(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Custom10 = rawData;
        }

        #endregion
        #region other string fields

        /// <summary>
        /// Sets PicturePath field.
        /// </summary>
        protected virtual void SetPicturePath(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.PicturePath = rawData;
        }

        #endregion
        #region boolean fields

        /// <summary>
        /// Sets IsActive field.
        /// </summary>
        protected virtual void SetIsActive(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            bool value = false;
            if (bool.TryParse(rawData, out value))
            {
                newEntity.IsActive = value;
            }
        }

        #endregion

        /// <summary>
        /// Gets candidate currencies to be used when parsing currency string.
        /// </summary>
        protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataItem newEntity, ImpExpImportDataItem oldEntity)
        {
            return new int[0];
        }

        /// <summary>
        /// Allows derived class to update mapping info for master data, after a row is finished.
        /// </summary>
        protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataItem> entityList)
        {
        }
    }
}
