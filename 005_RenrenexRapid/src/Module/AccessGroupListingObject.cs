/*
 * A serializable subclass that adds no members of its own. Its three constructors take an
 * AccessGroup, nothing, or a NullableDataReader row, and each passes its argument unchanged to
 * GenAccessGroupListingObject.
 */
using System;

using Csla;
using System.Reflection;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class AccessGroupListingObject: GenAccessGroupListingObject
    {

        #region Public Properties
        #endregion
        #region Constructors
        public AccessGroupListingObject( AccessGroup o )
            : base( o ) {
        }
        public AccessGroupListingObject()
            : base() {
        }

        internal AccessGroupListingObject( NullableDataReader dr )
            : base( dr ) {
        }
        #endregion

        #region Customized Methods

        #endregion

    } // class
}
