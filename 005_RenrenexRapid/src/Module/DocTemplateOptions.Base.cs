/*
 * Adds permission-checked factory methods, a reset to fixed default formatting, and `Color`
 * properties to the `GenDocTemplateOptions` base. The factories create or fetch an options object
 * through the CSLA data portal. Both first ask one shared, lazily created instance whether the
 * user may add or view. The `Color` properties read and write the base's separate red, green and
 * blue components.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

using System.Drawing;
namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DocTemplateOptions : GenDocTemplateOptions
    {
        // Get static instance of this object for security checks
        protected static DocTemplateOptions securityInstance = null;
        /// <summary>
        /// Created on first read, then reused for the permission checks in both factory methods.
        /// </summary>
        public static DocTemplateOptions SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new DocTemplateOptions();
                }
                return securityInstance;
            }
        }

        // Static factory methods

        public static DocTemplateOptions NewDocTemplateOptions()
        {
            // The check runs before the data portal call, so an unauthorized caller gets a
            // `SecurityException` and no object is created.
            if (!SecurityInstance.CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add DocTemplateOptions");
            }

            DocTemplateOptions obj = Csla.DataPortal.Create<DocTemplateOptions>();
            // `MarkClean` right after creation makes the new object start with no pending changes.
            obj.MarkClean();
            return obj;
        }


        public static DocTemplateOptions GetDocTemplateOptions(int id)
        {
            if (!SecurityInstance.CanGetObject())
            {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }

            // The id is wrapped in a `Criteria` object and handed to the data portal's fetch,
            // which returns the loaded object.
            return DataPortal.Fetch<DocTemplateOptions>(new Criteria(id));
        }


        // Constructor part, call static methods above
        protected DocTemplateOptions() : base() { }


        /// <summary>
        /// Reset the formatting options to the defaults
        /// </summary>
        public void ResetOptions()
        {
            // Overwrites only the font family, font size and the five colours; the option flags
            // and integers are left as they were.
            FontFamily = "Arial Unicode MS";
            FontSize = 9.25M;
            Font1Color = Color.FromArgb(148, 148, 148);
            Font2Color = Color.FromArgb(88, 88, 88);
            Base1Color = Color.FromArgb(255, 135, 0);
            Base2Color = Color.FromArgb(249, 187, 0);
            Base3Color = Color.FromArgb(0, 168, 252);
        }



        /// <summary>
        /// Alpha is not stored: the getter always returns an opaque colour built from the three
        /// components, and the setter drops `value.A`. For example, setting `(128, 10, 20, 30)`
        /// reads back as `(255, 10, 20, 30)`.
        /// </summary>
        public Color Font1Color
        {
            get { return Color.FromArgb(Font1ColorR, Font1ColorG, Font1ColorB); }
            set
            {
                Font1ColorR = value.R;
                Font1ColorG = value.G;
                Font1ColorB = value.B;
            }

        }

        /// <summary>
        /// Same three-component mapping as `Font1Color`, on the `Font2Color` fields.
        /// </summary>
        public Color Font2Color
        {
            get { return Color.FromArgb(Font2ColorR, Font2ColorG, Font2ColorB); }
            set
            {
                Font2ColorR = value.R;
                Font2ColorG = value.G;
                Font2ColorB = value.B;
            }

        }

        /// <summary>
        /// Same mapping on the `Base1Color` fields; the base colours are independent of the font
        /// colours.
        /// </summary>
        public Color Base1Color
        {
            get { return Color.FromArgb(Base1ColorR, Base1ColorG, Base1ColorB); }
            set
            {
                Base1ColorR = value.R;
                Base1ColorG = value.G;
                Base1ColorB = value.B;
            }

        }

        public Color Base2Color
        {
            get { return Color.FromArgb(Base2ColorR, Base2ColorG, Base2ColorB); }
            set
            {
                Base2ColorR = value.R;
                Base2ColorG = value.G;
                Base2ColorB = value.B;
            }

        }

        public Color Base3Color
        {
            get { return Color.FromArgb(Base3ColorR, Base3ColorG, Base3ColorB); }
            set
            {
                Base3ColorR = value.R;
                Base3ColorG = value.G;
                Base3ColorB = value.B;
            }

        }

    }
    
}
