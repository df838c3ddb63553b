/*
 * Copies one raw imported string into the matching property of a new customer import entity, with
 * one protected virtual setter per field so a subclass can override how any single field is read.
 * Every setter takes the same four arguments, but only newEntity and rawData are used here. The
 * import result and the prior entity are available to overrides and are ignored by default. Text
 * fields are assigned as given, without trimming or validation, while the active flag is parsed.
 * Two further virtual hooks return an empty currency candidate list and do nothing after each row.
 */
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Data;
using log4net;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Defines mapping implementations for the <see cref="ImpExpMappingCustomer"/> class.
    /// </summary>
    public partial class GenImpExpMappingCustomer : IImpExpMapping
    {
        protected virtual void SetShippingPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            // Assigned verbatim: a null or empty rawData overwrites whatever the entity held, and
            // oldEntity is not consulted.
            newEntity.ShippingPostalCode = rawData;
        }

        protected virtual void SetShippingAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingAddressRemarks = rawData;
        }

        protected virtual void SetCustom1(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            // The ten Custom setters behave identically, each filling its own numbered slot with
            // the raw text.
            newEntity.Custom1 = rawData;
        }

        protected virtual void SetCustom2(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom2 = rawData;
        }

        protected virtual void SetCustom3(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom3 = rawData;
        }

        protected virtual void SetCustom4(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom4 = rawData;
        }

        protected virtual void SetCustom5(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom5 = rawData;
        }

        protected virtual void SetCustom6(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom6 = rawData;
        }

        protected virtual void SetCustom7(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom7 = rawData;
        }

        protected virtual void SetCustom8(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom8 = rawData;
        }

        protected virtual void SetCustom9(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom9 = rawData;
        }

        protected virtual void SetCustom10(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Custom10 = rawData;
        }

        /// <summary>
        /// Card fields keep the raw string with no parsing of digits or date format, so any
        /// formatting in the source passes through unchanged.
        /// </summary>
        protected virtual void SetCCardNum(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.CCardNum = rawData;
        }

        protected virtual void SetCCardSecurityNum(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.CCardSecurityNum = rawData;
        }

        protected virtual void SetCCardExpDate(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.CCardExpDate = rawData;
        }

        protected virtual void SetIsActive(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
        {
            bool tmp = false;
            // bool.TryParse accepts only "true" or "false", in any case and with surrounding
            // whitespace, so "1", "yes", empty or null fail. On failure IsActive keeps its prior
            // value rather than being set to false.
            if (bool.TryParse(rawData, out tmp))
            {
                newEntity.IsActive = tmp;
            }
        }

        protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataCustomer newEntity, ImpExpImportDataCustomer oldEntity)
        {
            // Returns an empty sequence, so there are no candidate currencies unless a subclass
            // overrides this.
            return new int[0];
        }

        /// <summary>
        /// Does nothing here; it is virtual so a subclass can act on the list of entities passed
        /// in.
        /// </summary>
        protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataCustomer> entityList)
        {
        }
    }
}
