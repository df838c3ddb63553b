/*
 * Pairs the two email program choices (Outlook and the Windows default) with display text for list
 * controls that show DisplayText and store Value. The enum holds the numbers, init wraps each one
 * in an instance, and the List getter builds the array once on first read and returns that same
 * array every time after.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Email Program options.
    /// </summary>
    public class EnumEmailProgram
    {
        #region Enums 
        /// <summary>
        /// Enum values.
        /// </summary>
        public enum Enums
        {
            Outlook = 1,
            /// <summary>
            /// Values start at 1, so an int left at 0 names neither program.
            /// </summary>
            WindowsDefault = 2
        }
        #endregion Enums 
        #region Custom Init Function 
        /// <summary>
        /// Null until List first calls init; shared by all callers afterwards.
        /// </summary>
        private static EnumEmailProgram[] list;
        private static void init()
        {
            // The size of 2 must grow along with any new enum member and its entry below.
            list = new EnumEmailProgram[2];
            list[0] = new EnumEmailProgram("Outlook"
                , (int)Enums.Outlook);
            list[1] = new EnumEmailProgram("Windows Default"
                , (int)Enums.WindowsDefault);
        }
        #endregion Custom Init Function 
        #region InstanceControls 
        /// <summary>
        /// Returns the list of instances.
        /// </summary>
        public static EnumEmailProgram[] List
        {
            get
            {
                if (list == null)
                {
                    init();
                }
                // Callers get the shared array, not a copy, so edits to it are seen by everyone.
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
        public EnumEmailProgram()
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
        private EnumEmailProgram(string displayText, int value)
        {
            DisplayText = displayText;
            Value = value;
        }
        #endregion InstanceControls 
    }
}
