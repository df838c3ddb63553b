/*
 * Attribute that carries a single isDefault flag. Applying it without arguments sets the flag to
 * true, overriding the field's false initializer.
 */
using System;

namespace Renrenex.Rapid.Base
{
    public class ManipulatorAttribute : Attribute
    {
        public bool isDefault = false;

        public ManipulatorAttribute()
        {
            this.isDefault = true;
        }

        public ManipulatorAttribute(bool isDefault)
        {
            this.isDefault = isDefault;
        }
    }
}
