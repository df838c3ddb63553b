using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Conversion rates are cubic centimetres per unit, with cm³ as the base of 1.0. For example, 1
    /// ft³ = 28316.8466 cm³.
    /// </summary>
    public static class EnumVolumeType
    {
        /// <summary>
        /// Defines the type of shape being used in conjunction with a volume.  Only metric and imperial rectangular prisms are valid.
        /// </summary>
        public enum Enums
        {
            /// <summary>
            /// Cubic Centimeters
            /// </summary>
            [Description("Metric (Cubic Centimeters, cm³)")]
            [UnitOfMeasure("cm³", 1.0)] 
            CubicCentimeters = 1,
            
            /// <summary>
            /// Cubic Meters
            /// </summary>
            [Description("Metric (Cubic Meters, m³)")]
            [UnitOfMeasure("m³", 1000000.0)]
            CubicMeters = 2,

            /// <summary>
            /// Cubic Inches
            /// </summary>
            [Description("Imperial (Cubic Inches, in³)")]
            [UnitOfMeasure("in³", 16.387064)]
            CubicInches = 3,

            /// <summary>
            /// Cubic Feet
            /// </summary>
            [Description("Imperial (Cubic Feet, ft³)")]
            [UnitOfMeasure("ft³", 28316.8466)]
            CubicFeet = 4,
        }

        /// <summary>
        /// Readonly List of Types and their Display names.
        /// </summary>
        public static EnumDisplay[] List { get { return _List; } }

        /// <summary>
        /// Built once, when the type is first used.
        /// </summary>
        private static readonly EnumDisplay[] _List = EnumDisplay.GetEnumDisplayList(typeof(Enums));

        /// <summary>
        /// Retrieves the display name of the enum.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEnumDisplay(this Enums value)
        {
            return EnumDisplay.GetEnumDisplayString(_List, value);
        }

        /// <summary>
        /// Retrieves the units of measurement appropriate for the type.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetUomDisplay(this Enums value)
        {
            UnitOfMeasureAttribute[] attributes = (UnitOfMeasureAttribute[])
                value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(UnitOfMeasureAttribute), false);
            // A member without a UnitOfMeasure attribute shows an empty unit.
            if (attributes.Length > 0)
            {
                return attributes[0].UomDisplay;
            }
            else
            {
                return string.Empty;
            }
        }

        private static double GetConversionRate(this Enums value)
        {
            UnitOfMeasureAttribute[] attributes = (UnitOfMeasureAttribute[])
                value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(UnitOfMeasureAttribute), false);
            if (attributes.Length > 0)
            {
                return attributes[0].ConversionRate;
            }
            else
            {
                // A member without a rate converts as if it were the base unit, cm³.
                return 1.0;
            }
        }

        /// <summary>
        /// Performs an conversion of measurement between two different types and the references the values.
        /// </summary>
        /// <param name="currentType">The type is the value is from.</param>
        /// <param name="targetType">The type for the value to be converted to.</param>
        /// <param name="value">The value being converted.</param>
        /// <returns></returns>
        public static double Convert(Enums currentType, Enums targetType, double value)
        {
            // Converts through cm³. Example: 2 m³ to ft³ is 2 × 1000000 / 28316.8466 ≈ 70.63.
            // Converting to the same type returns the value, up to rounding.
            return (value * GetConversionRate(currentType)) / GetConversionRate(targetType);
        }

        /// <summary>
        /// Retrieves the associated length type specific to the volume type.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EnumLengthType.Enums GetAssociatedLength(this Enums value)
        {
            // Pairs each volume with the length unit it is the cube of. Any other value throws.
            switch (value)
            {
                case Enums.CubicCentimeters:
                    return EnumLengthType.Enums.Centimeters;
                case Enums.CubicFeet:
                    return EnumLengthType.Enums.Feet;
                case Enums.CubicInches:
                    return EnumLengthType.Enums.Inches;
                case Enums.CubicMeters:
                    return EnumLengthType.Enums.Meters;
                default:
                    throw new ArgumentException("Invalid Volume Type");
            }
        }
    }
}
