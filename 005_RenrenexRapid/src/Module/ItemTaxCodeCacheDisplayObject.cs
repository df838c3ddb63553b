/*
 * Pairs a tax code id with its display text for combo box lists. The id-only constructor leaves
 * the text empty, which gives the placeholder entry with id 0 a blank label.
 */
using Renrenex.Rapid.Base;

//http://www.openwinforms.net/archive/index.php/t-3630.html

namespace Renrenex.Rapid.Module
    {
    public struct ItemTaxCodeCacheDisplayObject : IDisplayObject
        {
        private int id;
        private string name;
        public int Id
            {
            get { return id; }
            set { id = value; }
            }
        public int IdObject
            {
            get { return id; }
            }
        public string Name
            {
            get { return name; }
            set { name = value; }
            }

        public ItemTaxCodeCacheDisplayObject(int id, string name)
            {
            this.id = id;
            this.name = name;
            }

        public ItemTaxCodeCacheDisplayObject(int id)
            {
            this.id = id;
            name = "";
            }

        /// <summary>
        /// Equal only to a boxed value of exactly this struct type with the same id. The name is
        /// ignored, so id 5 named "A" equals id 5 named "B", and GetHashCode follows the same id.
        /// </summary>
        public override bool Equals(object obj)
            {
            if (obj == null)
                return false;
            if (!obj.GetType().Equals(typeof(ItemTaxCodeCacheDisplayObject)))
                return false;
            return (id.Equals(((ItemTaxCodeCacheDisplayObject)obj).id));		// compare on id
            }

        public override int GetHashCode()
            {
            return id.GetHashCode();
            }
        }
    }
