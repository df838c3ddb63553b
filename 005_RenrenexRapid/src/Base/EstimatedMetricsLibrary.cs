/*
 * Estimates the total weight and volume of item lines and formats them in the units each user has
 * chosen. The chosen weight and volume units are kept as per-user attributes, fall back to the
 * company's units, and raise a static event when they change. EstimateMetrics skips invalid and
 * service items and converts each line's weight as it goes. Volume is summed as length × width ×
 * height × quantity in the company's length unit and converted once at the end. Missing data sets
 * a warning flag instead of failing the estimate.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    [Serializable]
    public class EstimatedMetrics : IEstimatedMetricsProvider
    {
        public double TotalWeight { get; set; }
        public double TotalVolume { get; set; }
        public List<string> EstimatedWeightByContainerDisplay { get; set; }
        public List<string> EstimatedVolumeByContainerDisplay { get; set; }
        public bool EstimatedWeightWarning { get; set; }
        public bool EstimatedVolumeWarning { get; set; }
        /// <summary>
        /// Formats to two decimals, so 12.5 shows as "12.50" followed by the unit. The unit label
        /// is read when the property is read, while TotalWeight was converted when the estimate was
        /// made.
        /// </summary>
        public string EstimatedWeightDisplay
        {
            get
            {
                return string.Format("{0:0.00} {1}", TotalWeight, EnumWeightType.GetUomDisplay(EstimatedMetricsLibrary.EstimatedWeightType));
            }
        }
        public string EstimatedVolumeDisplay
        {
            get
            {
                return string.Format("{0:0.00} {1}", TotalVolume, EnumVolumeType.GetUomDisplay(EstimatedMetricsLibrary.EstimatedVolumeType));
            }
        }
    }
    public class EstimatedMetricsLibrary
    {
        private const string USER_ATTRIBUTE_ESTIMATED_VOLUME_TYPE = "estimatedmetricslibrary.estimatedvolumetype";
        private const string USER_ATTRIBUTE_ESTIMATED_WEIGHT_TYPE = "estimatedmetricslibrary.estimatedweighttype";

        public static WeakEvent<EventArgs> EstimatedMetricsTypeChanged = new WeakEvent<EventArgs>();
        public static EnumWeightType.Enums EstimatedWeightType
        {
            get
            {
                return UserAttributeStore.Instance.GetEnumWithDefault(USER_ATTRIBUTE_ESTIMATED_WEIGHT_TYPE, (EnumWeightType.Enums)CompanyPreferences.Instance.WeightUomType);
            }
            set
            {
                // Comparing with the current value avoids a stored write and an event when nothing
                // changed; the event is invoked synchronously with a null sender.
                if (EstimatedWeightType != value)
                {
                    UserAttributeStore.Instance.SetEnum(USER_ATTRIBUTE_ESTIMATED_WEIGHT_TYPE, value);
                    EstimatedMetricsTypeChanged.Invoke(null, EventArgs.Empty);
                }
            }
        }
        public static EnumVolumeType.Enums EstimatedVolumeType
        {
            get
            {
                return UserAttributeStore.Instance.GetEnumWithDefault(USER_ATTRIBUTE_ESTIMATED_VOLUME_TYPE, EnumLengthType.GetAssociatedVolumeType((EnumLengthType.Enums)CompanyPreferences.Instance.LengthUomType));
            }
            set
            {
                if (EstimatedVolumeType != value)
                {
                    UserAttributeStore.Instance.SetEnum(USER_ATTRIBUTE_ESTIMATED_VOLUME_TYPE, value);
                    EstimatedMetricsTypeChanged.Invoke(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Expects the cube of the company's length unit. For millimetres the value is first
        /// divided by 1000, so 2,000,000 becomes 2,000 before it is converted from the associated
        /// volume type to the user's volume type.
        /// </summary>
        public static double ConvertCubicLengthToVolume(double volume)
        {
            var lengthEnum = (EnumLengthType.Enums)CompanyPreferences.Instance.LengthUomType;
            var volumeEnum = EnumLengthType.GetAssociatedVolumeType(lengthEnum);
            if (lengthEnum == EnumLengthType.Enums.Millimeters)
            {
                volume = volume / 1000.0;
            }
            return EnumVolumeType.Convert(volumeEnum, EstimatedVolumeType, volume);
        }

        public static EstimatedMetrics EstimateMetrics(IEnumerable<IObjectWithItemAndQuantity> items)
        {
            bool weightWarning = false;
            bool volumeWarning = false;

            double totalWeight = 0;
            double volume = 0;
            foreach (IObjectWithItemAndQuantity i in items.Where(x => x.IsValidItem() && !x.IsService()))
            {
                var product = ItemCacheListManager.Instance.Cache.CacheLookup[i.ProdId];
                if (product.ProductWeight != null)
                {
                    totalWeight += EstimatedMetricsLibrary.ConvertCompanyWeightToDisplayWeight(product.ProductWeight.Value, i.Quantity);
                }
                else
                {
                    // A line without weight still lets the other lines be summed; the flag only
                    // marks the total as incomplete.
                    weightWarning = true;
                }

                if (product.ProductLength != null && product.ProductWidth != null && product.ProductHeight != null)
                {
                    // All three dimensions are checked above, so the product is not null. For
                    // example, 10 × 20 × 5 with quantity 3 adds 3000.
                    volume += Convert.ToDouble((product.ProductLength * product.ProductWidth * product.ProductHeight) * i.Quantity);
                }
                else
                {
                    volumeWarning = true;
                }
            }
            // Conversion happens once, on the summed raw volume, instead of per line.
            var itemVolume = EstimatedMetricsLibrary.ConvertCubicLengthToVolume(volume);
            return new EstimatedMetrics { EstimatedVolumeWarning = volumeWarning, EstimatedWeightWarning = weightWarning, TotalVolume = itemVolume, TotalWeight = totalWeight };
        }

        /// <summary>
        /// Multiplies in decimal in the company's weight unit before converting to double and the
        /// user's unit, so a weight of 2.5 with quantity 4 becomes 10 before conversion.
        /// </summary>
        public static double ConvertCompanyWeightToDisplayWeight(decimal weight, decimal quantity)
        {
            double totalWeight = Convert.ToDouble(weight * quantity);
            totalWeight = EnumWeightType.Convert((EnumWeightType.Enums)CompanyPreferences.Instance.WeightUomType, EstimatedMetricsLibrary.EstimatedWeightType, totalWeight);
            return totalWeight;
        }
    }
}
