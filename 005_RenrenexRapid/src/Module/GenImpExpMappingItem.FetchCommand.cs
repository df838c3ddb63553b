/*
 * Stores a set of column-mapping values on a command object nested inside GenImpExpMappingItem,
 * mostly as pairs of a string header name and a nullable int header index. Each property reads and
 * writes its own underscore-prefixed field directly, so a value set by a caller is read back
 * exactly, with no validation, trimming, bounds check or change notification. Because the indexes
 * are int?, null is stored and returned as is and stays distinct from 0. The class derives from
 * RenrenexCommandBase, and no order of setting is required among these properties, since none
 * reads another.
 */
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.Timers;
using System.Security.Permissions;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        #region XXXXX Fetch All XXXXX
        public partial class CmdFetchImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// Unlike most entries here, this index has no name property beside it in this class,
            /// so setting it never updates or checks any header name.
            /// </summary>
            public int? UomHeaderIndex
            {
                // Returns the field as stored, so an unset value reads as null rather than 0.
                get { return _UomHeaderIndex; }
                set { _UomHeaderIndex = value; }
            }

            /// <summary>
            /// The name and its index are independent fields, and setting one never clears, updates
            /// or checks the other.
            /// </summary>
            public string SoUomNameHeaderName
            {
                get { return _SoUomNameHeaderName; }
                set { _SoUomNameHeaderName = value; }
            }

            /// <summary>
            /// A negative value such as -1 is kept as -1, because no range check is made on any
            /// index here.
            /// </summary>
            public int? SoUomNameHeaderIndex
            {
                get { return _SoUomNameHeaderIndex; }
                set { _SoUomNameHeaderIndex = value; }
            }

            /// <summary>
            /// Null and empty strings are stored unchanged and are not told apart by this setter.
            /// </summary>
            public string SoUomRatioHeaderName
            {
                get { return _SoUomRatioHeaderName; }
                set { _SoUomRatioHeaderName = value; }
            }

            /// <summary>
            /// Like each index here, this value is independent of the ratio name above it, so
            /// setting it to 3 leaves SoUomRatioHeaderName untouched.
            /// </summary>
            public int? SoUomRatioHeaderIndex
            {
                get { return _SoUomRatioHeaderIndex; }
                set { _SoUomRatioHeaderIndex = value; }
            }

            public string SoUomRatioStdHeaderName
            {
                get { return _SoUomRatioStdHeaderName; }
                set { _SoUomRatioStdHeaderName = value; }
            }

            /// <summary>
            /// Setting null here is a plain assignment and throws nothing.
            /// </summary>
            public int? SoUomRatioStdHeaderIndex
            {
                get { return _SoUomRatioStdHeaderIndex; }
                set { _SoUomRatioStdHeaderIndex = value; }
            }

            /// <summary>
            /// The Po group repeats the So group's layout, one name and one index for each of name,
            /// ratio and ratio standard, each backed by its own field.
            /// </summary>
            public string PoUomNameHeaderName
            {
                get { return _PoUomNameHeaderName; }
                set { _PoUomNameHeaderName = value; }
            }

            public int? PoUomNameHeaderIndex
            {
                get { return _PoUomNameHeaderIndex; }
                set { _PoUomNameHeaderIndex = value; }
            }

            public string PoUomRatioHeaderName
            {
                get { return _PoUomRatioHeaderName; }
                set { _PoUomRatioHeaderName = value; }
            }

            /// <summary>
            /// A value set here can equal another property's index, since no uniqueness check is
            /// made across the mapping.
            /// </summary>
            public int? PoUomRatioHeaderIndex
            {
                get { return _PoUomRatioHeaderIndex; }
                set { _PoUomRatioHeaderIndex = value; }
            }

            public string PoUomRatioStdHeaderName
            {
                get { return _PoUomRatioStdHeaderName; }
                set { _PoUomRatioStdHeaderName = value; }
            }

            public int? PoUomRatioStdHeaderIndex
            {
                get { return _PoUomRatioStdHeaderIndex; }
                set { _PoUomRatioStdHeaderIndex = value; }
            }

            /// <summary>
            /// The name is kept exactly as given, with case and whitespace preserved, and no
            /// comparison is made with any other header name.
            /// </summary>
            public string RemarksHeaderName
            {
                get { return _RemarksHeaderName; }
                set { _RemarksHeaderName = value; }
            }

            public int? RemarksHeaderIndex
            {
                get { return _RemarksHeaderIndex; }
                set { _RemarksHeaderIndex = value; }
            }

            public string ReorderPointHeaderName
            {
                get { return _ReorderPointHeaderName; }
                set { _ReorderPointHeaderName = value; }
            }

            /// <summary>
            /// Both reorder pairs use the same pass-through pattern, so a caller may set only the
            /// name or only the index.
            /// </summary>
            public int? ReorderPointHeaderIndex
            {
                get { return _ReorderPointHeaderIndex; }
                set { _ReorderPointHeaderIndex = value; }
            }

            public string ReorderQuantityHeaderName
            {
                get { return _ReorderQuantityHeaderName; }
                set { _ReorderQuantityHeaderName = value; }
            }

            public int? ReorderQuantityHeaderIndex
            {
                get { return _ReorderQuantityHeaderIndex; }
                set { _ReorderQuantityHeaderIndex = value; }
            }

            /// <summary>
            /// Custom1 to Custom10 are ten separate name and index pairs with identical accessors,
            /// each with its own field and none sharing state with another.
            /// </summary>
            public string Custom1HeaderName
            {
                get { return _Custom1HeaderName; }
                set { _Custom1HeaderName = value; }
            }

            public int? Custom1HeaderIndex
            {
                get { return _Custom1HeaderIndex; }
                set { _Custom1HeaderIndex = value; }
            }

            public string Custom2HeaderName
            {
                get { return _Custom2HeaderName; }
                set { _Custom2HeaderName = value; }
            }
            
            /// <summary>
            /// Assigning Custom2HeaderIndex affects only this field and leaves Custom2HeaderName as
            /// it was.
            /// </summary>
            public int? Custom2HeaderIndex
            {
                get { return _Custom2HeaderIndex; }
                set { _Custom2HeaderIndex = value; }
            }

            public string Custom3HeaderName
            {
                get { return _Custom3HeaderName; }
                set { _Custom3HeaderName = value; }
            }

            public int? Custom3HeaderIndex
            {
                get { return _Custom3HeaderIndex; }
                set { _Custom3HeaderIndex = value; }
            }

            public string Custom4HeaderName
            {
                get { return _Custom4HeaderName; }
                set { _Custom4HeaderName = value; }
            }
            
            public int? Custom4HeaderIndex
            {
                get { return _Custom4HeaderIndex; }
                set { _Custom4HeaderIndex = value; }
            }

            public string Custom5HeaderName
            {
                get { return _Custom5HeaderName; }
                set { _Custom5HeaderName = value; }
            }

            /// <summary>
            /// The setter keeps even int.MaxValue, because this property neither limits nor
            /// converts the number it receives.
            /// </summary>
            public int? Custom5HeaderIndex
            {
                get { return _Custom5HeaderIndex; }
                set { _Custom5HeaderIndex = value; }
            }

            public string Custom6HeaderName
            {
                get { return _Custom6HeaderName; }
                set { _Custom6HeaderName = value; }
            }
            
            public int? Custom6HeaderIndex
            {
                get { return _Custom6HeaderIndex; }
                set { _Custom6HeaderIndex = value; }
            }

            public string Custom7HeaderName
            {
                get { return _Custom7HeaderName; }
                set { _Custom7HeaderName = value; }
            }

            public int? Custom7HeaderIndex
            {
                get { return _Custom7HeaderIndex; }
                set { _Custom7HeaderIndex = value; }
            }

            public string Custom8HeaderName
            {
                get { return _Custom8HeaderName; }
                set { _Custom8HeaderName = value; }
            }

            public int? Custom8HeaderIndex
            {
                get { return _Custom8HeaderIndex; }
                set { _Custom8HeaderIndex = value; }
            }

            public string Custom9HeaderName
            {
                get { return _Custom9HeaderName; }
                set { _Custom9HeaderName = value; }
            }

            /// <summary>
            /// The getter performs no computation, so reading this property repeatedly returns the
            /// same value until it is set again.
            /// </summary>
            public int? Custom9HeaderIndex
            {
                get { return _Custom9HeaderIndex; }
                set { _Custom9HeaderIndex = value; }
            }

            public string Custom10HeaderName
            {
                get { return _Custom10HeaderName; }
                set { _Custom10HeaderName = value; }
            }

            public int? Custom10HeaderIndex
            {
                get { return _Custom10HeaderIndex; }
                set { _Custom10HeaderIndex = value; }
            }

            /// <summary>
            /// The value is stored verbatim and is not checked as a file-system path, so any string
            /// is accepted.
            /// </summary>
            public string PicturePathHeaderName
            {
                get { return _PicturePathHeaderName; }
                set { _PicturePathHeaderName = value; }
            }

            /// <summary>
            /// A null stays null here, with no default index substituted.
            /// </summary>
            public int? PicturePathHeaderIndex
            {
                get { return _PicturePathHeaderIndex; }
                set { _PicturePathHeaderIndex = value; }
            }

            /// <summary>
            /// The string is not parsed into a boolean, so a value such as "Y" is kept as the text
            /// "Y".
            /// </summary>
            public string IsActiveHeaderName
            {
                get { return _IsActiveHeaderName; }
                set { _IsActiveHeaderName = value; }
            }

            /// <summary>
            /// This last index keeps the same nullable pass-through rule as every other index in
            /// the class.
            /// </summary>
            public int? IsActiveHeaderIndex
            {
                get { return _IsActiveHeaderIndex; }
                set { _IsActiveHeaderIndex = value; }
            }
        }
        #endregion
    }
}
