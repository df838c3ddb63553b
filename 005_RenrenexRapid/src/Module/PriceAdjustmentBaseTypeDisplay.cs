/*
 * Wraps a PriceAdjustmentBaseType and exposes it with its display text. DisplayText calls the
 * wrapped value's GetDisplayText on every read, so it reflects Value as it stands at that moment.
 */
using System;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// An up-level type to use in the ComboPriceAdjustmentType enum.
    /// </summary>
    [Serializable]
    public class PriceAdjustmentBaseTypeDisplay
    {
        #region fields
        PriceAdjustmentBaseType _Value;
        #endregion

        #region constructor
        public PriceAdjustmentBaseTypeDisplay(PriceAdjustmentBaseType value)
        {
            _Value = value;
        }
        #endregion

        #region properties

        public PriceAdjustmentBaseType Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
        public string DisplayText
        {
            get
            {
                return _Value.GetDisplayText();
            }
        }
        #endregion
    } //PriceAdjustmentBaseTypeDisplay
} //namespace Renrenex.Rapid.Module
