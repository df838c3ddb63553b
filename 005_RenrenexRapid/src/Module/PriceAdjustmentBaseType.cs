using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Label of either a pricing scheme or enum
    /// </summary>
    [Serializable]
    public class PriceAdjustmentBaseType
    { 
        #region fields
        /// <summary>
        /// Each constructor sets exactly one of these and leaves the other null. The setters can
        /// break that rule.
        /// </summary>
        int? _PricingSchemeId;
        PriceAdjustment.EnumBasePriceType? _BasePriceTypeEnum;
        #endregion

        #region properties
        public int? PricingSchemeId
        {
            get
            {
                return _PricingSchemeId;
            }
            set
            {
                _PricingSchemeId = value;
            }
        }
        public PriceAdjustment.EnumBasePriceType? BasePriceTypeEnum
        {
            get
            {
                return _BasePriceTypeEnum;
            }
            set
            {
                _BasePriceTypeEnum = value;
            }
        }
        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            PriceAdjustmentBaseType p = obj as PriceAdjustmentBaseType;
            if (p == null) { return false; }
            // Compares both fields, matching what GetHashCode combines.
            return
                (p._PricingSchemeId == _PricingSchemeId) &&
                (p._BasePriceTypeEnum == _BasePriceTypeEnum);
        }

        public override int GetHashCode()
        {
            try
            {
                // resulting hash code appears acceptable given the limited likely
                // range and should not result in value collisions. Theoretically
                // a perfect hasher could be made using the possible limited range
                // of value, basically effectively getting a minimal perfect 
                // hash function.
                int result = 37; // agree prime number  
                if (_PricingSchemeId != null)
                {
                    // A pricing scheme ID of 2 gives 37 ^ 106 = 79.
                    result = result ^ (_PricingSchemeId * 53).Value;
                }
                if (_BasePriceTypeEnum != null)
                {
                    result ^= (_BasePriceTypeEnum.GetHashCode()) * 7;
                }
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }


        public PriceAdjustmentBaseType(int pricingSchemeId)
        {
            _PricingSchemeId = pricingSchemeId;
            _BasePriceTypeEnum = null;
        }
        public PriceAdjustmentBaseType(PriceAdjustment.EnumBasePriceType type)
        {
            _BasePriceTypeEnum = type;
            _PricingSchemeId = null;
        }


        /// <summary>
        /// Returns the pricing scheme name if a valid pricing scheme is set,
        /// otherwise the display text of the base price type
        /// </summary>
        public string GetDisplayText()
        {
            // A scheme ID counts only if Util.IsValidId accepts it; otherwise the base price type
            // text is shown, even if a scheme ID is set.
            if (Util.IsValidId(_PricingSchemeId))
            {
                return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(_PricingSchemeId);
            }
            return EnumDisplay.GetEnumDisplayString(PriceAdjustment.BasePriceTypeList, _BasePriceTypeEnum);
        }

        public bool Equals(PriceAdjustment.EnumBasePriceType type)
        {
            // Any scheme ID makes this false, even one that IsPricingScheme would reject.
            if (_PricingSchemeId != null) { return false; }
            if (_BasePriceTypeEnum == null) { return false; }
            return (_BasePriceTypeEnum.Value == type);
        }

        public bool IsPricingScheme()
        {
            return Util.IsValidId(_PricingSchemeId);
        }
        /// <summary>
        /// True only when there is no valid scheme and a base price type is set.
        /// </summary>
        public bool IsFixedType()
        {
            return (!IsPricingScheme() && _BasePriceTypeEnum != null);
        }


    } //PriceAdjustmentBaseType
} //namespace Renrenex.Rapid.Module
