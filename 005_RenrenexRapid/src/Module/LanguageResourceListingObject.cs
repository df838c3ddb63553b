using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class LanguageResourceListingObject : GenLanguageResourceListingObject
    {
        /// <summary>
        /// Use this constructor for populating a list from the server
        /// </summary>
        public LanguageResourceListingObject(LanguageResource o)
       : base(o)
        {
        }

        /// <summary>
        /// Use this constructor when creating the object from the 
        /// client application - or populating the list box
        /// </summary>
        public LanguageResourceListingObject()
            : base()
        {
        }

        // Creates the object from the database
        internal LanguageResourceListingObject(NullableDataReader dr)
            : base(dr)
        { }

        /// <summary>
        /// Whitespace-only text counts as no value, so a custom value of spaces does not hide the
        /// default.
        /// </summary>
        public Boolean HasCustomValue()
        {
            return (CustomValue != null) && CustomValue.Trim().Length > 0;
        }

        public Boolean HasDefaultValue()
        {
            return (DefaultValue != null) && DefaultValue.Trim().Length > 0;
        }

        /// <summary>
        /// A custom value wins over the default value. Returns null when neither has non-blank
        /// text. The returned string is not trimmed.
        /// </summary>
        public string GetResourceValue()
        {
            if (this.HasCustomValue())
            {
                return this.CustomValue;                
            }
            else if (this.HasDefaultValue())
            {
                return this.DefaultValue;
            }
            else
            {
                return null;
            }               
        }
    }
}
