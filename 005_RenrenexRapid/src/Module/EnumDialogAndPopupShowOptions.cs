/*
 * Pairs each of the three dialog and popup show options (always, first time only, never) with
 * display text, so a list control can show DisplayText and keep the integer Value. The enum
 * supplies the numbers, init wraps each one in an instance through the private constructor, and
 * the List getter builds that array on first read and hands back the same array after that.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Dialog and pop up show options.
    /// </summary>
    public  class EnumDialogAndPopupShowOptions
    {
        #region Enums 
        /// <summary>
        /// Enum values.
        /// </summary>
        public enum Enums
        {
            /// <summary>
            /// Numbering starts at 1, so an unset int of 0 matches none of these options.
            /// </summary>
            Always = 1,
            FirstTimeOnly = 2,
            Never = 3
        }
        #endregion Enums 
        #region Custom Init Function 
        /// <summary>
        /// Stays null until List is first read, then holds the one array that every caller shares.
        /// </summary>
        private static EnumDialogAndPopupShowOptions[] list;
        private static void init()
        {
            // The length must match the number of entries filled below; a new enum member needs
            // both a larger array and its own entry.
            list = new EnumDialogAndPopupShowOptions[3];
            list[0] = new EnumDialogAndPopupShowOptions("Always"
                , (int)Enums.Always);
            list[1] = new EnumDialogAndPopupShowOptions("First Time Only"
                , (int)Enums.FirstTimeOnly);
            list[2] = new EnumDialogAndPopupShowOptions("Never"
                , (int)Enums.Never);
        }
        #endregion Custom Init Function 
        #region InstanceControls 
        /// <summary>
        /// Returns the list of instances.
        /// </summary>
        public static EnumDialogAndPopupShowOptions[] List
        {
            get
            {
                // The array is built on first access only; later reads skip init.
                if (list == null)
                {
                    init();
                }
                // The shared array itself is returned, so changing an element or its DisplayText
                // or Value changes it for every later reader.
                return list;
            }
        }
        private string _displayText;
        private int _value;
        /// <summary>
        /// Displayed text.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return _displayText;
            }
            set
            {
                _displayText = value;
            }
        }
        /// <summary> 
        /// Value.  
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public EnumDialogAndPopupShowOptions()
        {
            //blank constructor.
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="displayText">
        /// <displayText/>
        /// </param>
        /// <param name="value">
        /// <value/>
        /// </param>
        private EnumDialogAndPopupShowOptions(string displayText, int value)
        {
            // Fields are set through the properties rather than directly.
            DisplayText = displayText;
            Value = value;
        }
        #endregion InstanceControls 
    }
}
