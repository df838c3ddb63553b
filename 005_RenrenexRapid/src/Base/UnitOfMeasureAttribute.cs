using System;
using System.Linq;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// This attribute is used in conjunction with the UnitOfMeasure enumerated list; this attribute details the type of measurement
    /// being used and the base conversion value to millimeters.
    /// </summary>
    public class UnitOfMeasureAttribute : Attribute
    {
        /// <summary>
        /// Defines an attribute for an enum to be used for an enum, specifically to be used in Length, Area and Volume enummerations.
        /// </summary>
        /// <param name="uomDisplay">The display text used for the _enum.</param>
        /// <param name="conversionRate">The conversion from the type to mm.</param>
        public UnitOfMeasureAttribute(string uomDisplay, double conversionRate)
        {
            this.UomDisplay = uomDisplay;
            // Multiplying by this rate turns a value in this unit into the enum's base unit. The
            // volume enum uses cm³ as its base, so m³ carries 1000000. Convert divides by the
            // target's rate, so the rate must not be 0.
            this.ConversionRate = conversionRate;
        }

        /// <summary>
        /// The text for the unit of measurement.
        /// </summary>
        public string UomDisplay { get; private set; }

        /// <summary>
        /// The conversion rate for the unit of measurement.
        /// </summary>
        public double ConversionRate { get; private set; }
    }
}
