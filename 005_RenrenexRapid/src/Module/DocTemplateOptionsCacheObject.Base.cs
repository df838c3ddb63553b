/*
 * Defines a compact read-only copy of one document template options record. It holds the id,
 * template id, font settings, five colours stored as separate red, green and blue integers, and
 * four option values. Instances are built from a data reader row, from a saved
 * `DocTemplateOptions` with its id, or from options copied without the id. `Color` properties
 * combine and split the stored components. Identity, equality and hash code rest on
 * `DocTemplateOptionsId` alone, which lets the cache list match old and new versions of a record
 * when merging.
 */
using System;
using System.Text;
using System.Drawing;
using Csla.Data;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    // This is a cache version of the DocTemplateOptions object, it contains the only data
    // from the database that should be needed for the cache update. Using this read-only class
    // we can keep the memory file size down to a minimum

    [Serializable()]
    public class DocTemplateOptionsCacheObject : ReadOnlyBase<DocTemplateOptionsCacheObject>, Renrenex.Rapid.Base.IDisplayObject
    {

        // DEFINE FIELDS HERE
        protected int _DocTemplateOptionsId = 0;
        /// <summary>
        /// Copied from the options record; it plays no part in identity or equality.
        /// </summary>
        protected int _TemplateId = 0;
        protected string _FontFamily = string.Empty;
        /// <summary>
        /// Kept as a decimal so values such as the 9.25 default pass through unchanged.
        /// </summary>
        protected decimal _FontSize = 0;
        /// <summary>
        /// Each colour is three ints with no range check here. `Color.FromArgb` in the `Color`
        /// getters throws `ArgumentException` when any component lies outside 0 to 255.
        /// </summary>
        protected int _Font1ColorR = 0;
        protected int _Font1ColorG = 0;
        protected int _Font1ColorB = 0;
        protected int _Font2ColorR = 0;
        protected int _Font2ColorG = 0;
        protected int _Font2ColorB = 0;
        protected int _Base1ColorR = 0;
        protected int _Base1ColorG = 0;
        protected int _Base1ColorB = 0;
        protected int _Base2ColorR = 0;
        protected int _Base2ColorG = 0;
        protected int _Base2ColorB = 0;
        protected int _Base3ColorR = 0;
        protected int _Base3ColorG = 0;
        protected int _Base3ColorB = 0;
        /// <summary>
        /// Option slots with no meaning assigned in this class; every factory and the reader
        /// constructor copy them through as they are.
        /// </summary>
        protected bool _OptionBool1 = false;
        protected bool _OptionBool2 = false;
        protected int _OptionInt1 = 0;
        protected int _OptionInt2 = 0;

        // GETTERS AND SETTERS FOR FIELDS
        public int DocTemplateOptionsId
        {
            // This id is the sole key for identity, hashing, equality and the list's lookup
            // dictionary. It should stay fixed once the object sits in a list or dictionary.
            get { return _DocTemplateOptionsId; }
            set { _DocTemplateOptionsId = value; }
        }
        public int TemplateId
        {
            get { return _TemplateId; }
            set { _TemplateId = value; }
        }
        public string FontFamily
        {
            get { return _FontFamily; }
            set { _FontFamily = value; }
        }
        public decimal FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }
        public int Font1ColorR
        {
            get { return _Font1ColorR; }
            set { _Font1ColorR = value; }
        }
        public int Font1ColorG
        {
            get { return _Font1ColorG; }
            set { _Font1ColorG = value; }
        }
        public int Font1ColorB
        {
            get { return _Font1ColorB; }
            set { _Font1ColorB = value; }
        }
        public int Font2ColorR
        {
            get { return _Font2ColorR; }
            set { _Font2ColorR = value; }
        }
        public int Font2ColorG
        {
            get { return _Font2ColorG; }
            set { _Font2ColorG = value; }
        }
        public int Font2ColorB
        {
            get { return _Font2ColorB; }
            set { _Font2ColorB = value; }
        }
        public int Base1ColorR
        {
            get { return _Base1ColorR; }
            set { _Base1ColorR = value; }
        }
        public int Base1ColorG
        {
            get { return _Base1ColorG; }
            set { _Base1ColorG = value; }
        }
        public int Base1ColorB
        {
            get { return _Base1ColorB; }
            set { _Base1ColorB = value; }
        }
        public int Base2ColorR
        {
            get { return _Base2ColorR; }
            set { _Base2ColorR = value; }
        }
        public int Base2ColorG
        {
            get { return _Base2ColorG; }
            set { _Base2ColorG = value; }
        }
        public int Base2ColorB
        {
            get { return _Base2ColorB; }
            set { _Base2ColorB = value; }
        }
        public int Base3ColorR
        {
            get { return _Base3ColorR; }
            set { _Base3ColorR = value; }
        }
        public int Base3ColorG
        {
            get { return _Base3ColorG; }
            set { _Base3ColorG = value; }
        }
        public int Base3ColorB
        {
            get { return _Base3ColorB; }
            set { _Base3ColorB = value; }
        }
        public bool OptionBool1
        {
            get { return _OptionBool1; }
            set { _OptionBool1 = value; }
        }
        public bool OptionBool2
        {
            get { return _OptionBool2; }
            set { _OptionBool2 = value; }
        }
        public int OptionInt1
        {
            get { return _OptionInt1; }
            set { _OptionInt1 = value; }
        }
        public int OptionInt2
        {
            get { return _OptionInt2; }
            set { _OptionInt2 = value; }
        }


        // OVERRIDE IDENTIFICATION
        protected override object GetIdValue()
        {
            // CSLA uses the returned id to identify the object.
            return _DocTemplateOptionsId;
        }

        /// <summary>
        /// The hash is the id itself, matching `Equals`, so copies of the same record hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _DocTemplateOptionsId;
        }

        /// <summary>
        /// Returns false for null or any other type; otherwise only ids are compared. For example,
        /// two objects with id 7 but different fonts or colours count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            DocTemplateOptionsCacheObject p = obj as DocTemplateOptionsCacheObject;
            if ((object)p == null)
                return false;

            return (this._DocTemplateOptionsId == p._DocTemplateOptionsId);
        }
        /// <summary>
        /// Typed overload with the same rule. The cast to object makes the null test a reference
        /// check.
        /// </summary>
        public bool Equals(DocTemplateOptionsCacheObject p)
        {
            if ((object)p == null)
                return false;

            return (this._DocTemplateOptionsId == p._DocTemplateOptionsId);
        }




        #region Factory Methods

        public static DocTemplateOptionsCacheObject GetDocTemplateOptionsCacheObject(DocTemplateOptions o)
        {
            // Copies every stored field, including the id, from a saved options object. The result
            // can therefore replace the cached version of that record when merged.
            return new DocTemplateOptionsCacheObject { _DocTemplateOptionsId = o.DocTemplateOptionsId, _TemplateId = o.TemplateId, _FontFamily = o.FontFamily, _FontSize = o.FontSize, _Font1ColorR = o.Font1ColorR, _Font1ColorG = o.Font1ColorG, _Font1ColorB = o.Font1ColorB, _Font2ColorR = o.Font2ColorR, _Font2ColorG = o.Font2ColorG, _Font2ColorB = o.Font2ColorB, _Base1ColorR = o.Base1ColorR, _Base1ColorG = o.Base1ColorG, _Base1ColorB = o.Base1ColorB, _Base2ColorR = o.Base2ColorR, _Base2ColorG = o.Base2ColorG, _Base2ColorB = o.Base2ColorB, _Base3ColorR = o.Base3ColorR, _Base3ColorG = o.Base3ColorG, _Base3ColorB = o.Base3ColorB, _OptionBool1 = o.OptionBool1, _OptionBool2 = o.OptionBool2, _OptionInt1 = o.OptionInt1, _OptionInt2 = o.OptionInt2 };
        }

        /// <summary>
        /// Leaves every field at its declared default, so the id is 0 until set.
        /// </summary>
        public DocTemplateOptionsCacheObject() { }

        /// <summary>
        /// Reads each column by name from the row the reader is currently on. The stored procedures
        /// must return columns with exactly these names, and `Read` must already have advanced the
        /// reader.
        /// </summary>
        internal DocTemplateOptionsCacheObject(NullableDataReader dr)
        {
            _DocTemplateOptionsId = dr.GetInt32("DocTemplateOptionsId");
            _TemplateId = dr.GetInt32("TemplateId");
            _FontFamily = dr.GetString("FontFamily");
            _FontSize = dr.GetDecimal("FontSize");
            _Font1ColorR = dr.GetInt32("Font1ColorR");
            _Font1ColorG = dr.GetInt32("Font1ColorG");
            _Font1ColorB = dr.GetInt32("Font1ColorB");
            _Font2ColorR = dr.GetInt32("Font2ColorR");
            _Font2ColorG = dr.GetInt32("Font2ColorG");
            _Font2ColorB = dr.GetInt32("Font2ColorB");
            _Base1ColorR = dr.GetInt32("Base1ColorR");
            _Base1ColorG = dr.GetInt32("Base1ColorG");
            _Base1ColorB = dr.GetInt32("Base1ColorB");
            _Base2ColorR = dr.GetInt32("Base2ColorR");
            _Base2ColorG = dr.GetInt32("Base2ColorG");
            _Base2ColorB = dr.GetInt32("Base2ColorB");
            _Base3ColorR = dr.GetInt32("Base3ColorR");
            _Base3ColorG = dr.GetInt32("Base3ColorG");
            _Base3ColorB = dr.GetInt32("Base3ColorB");
            _OptionBool1 = dr.GetBoolean("OptionBool1");
            _OptionBool2 = dr.GetBoolean("OptionBool2");
            _OptionInt1 = dr.GetInt32("OptionInt1");
            _OptionInt2 = dr.GetInt32("OptionInt2");

        }
        #endregion


        #region IDisplayObject Members

        // Implimentation of the IDisplayObject interface
        string IDisplayObject.Name
        {
            // `Name` and `ToString` both return null, so this object offers no display text; only
            // the id is exposed for display binding.
            get { return null; }
        }
        public override string ToString()
        {
            return null;
        }
        int IDisplayObject.IdObject
        {
            // The display id is the record id.
            get { return this.DocTemplateOptionsId; }
        }

        #endregion

        /// <summary>
        /// Copies settings through the `Color` properties but never sets `DocTemplateOptionsId`,
        /// which stays 0. Because `Equals` compares ids, all such objects equal each other and any
        /// other object with id 0.
        /// </summary>
        public static DocTemplateOptionsCacheObject GetNewCacheOptions(DocTemplateOptions options)
        {
            return new DocTemplateOptionsCacheObject { Base1Color = options.Base1Color, Base2Color = options.Base2Color, Base3Color = options.Base3Color, Font1Color = options.Font1Color, Font2Color = options.Font2Color, FontFamily = options.FontFamily, FontSize = options.FontSize, OptionBool1 = options.OptionBool1, OptionBool2 = options.OptionBool2, OptionInt1 = options.OptionInt1, OptionInt2 = options.OptionInt2, TemplateId = options.TemplateId };
        }

        /// <summary>
        /// Alpha is not kept: the getter always returns an opaque colour and the setter stores only
        /// R, G and B. For example, setting `Color.FromArgb(0, 10, 20, 30)` reads back with alpha
        /// 255 and the same 10, 20, 30.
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
        /// Same mapping as `Font1Color`, applied to the `Font2Color` components.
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
        /// Same mapping, applied to the `Base1Color` components.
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

        /// <summary>
        /// Same mapping, applied to the `Base2Color` components.
        /// </summary>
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

        /// <summary>
        /// Same mapping, applied to the `Base3Color` components; `GetNewCacheOptions` fills all
        /// five colours through these setters.
        /// </summary>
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
