/*
 * Names the two product editions, Free and Standard, as a nested enum.
 */
using System;

namespace Renrenex.Rapid.Base
{
    public class EnumProductEdition
    {
        public enum Enum
        {
            Free, Standard
        }
    }
}
