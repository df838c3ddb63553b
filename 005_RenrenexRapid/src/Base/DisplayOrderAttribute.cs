using System;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// This attribute defines how things are should be sorted / ordered.
    /// </summary>
    public class DisplayOrderAttribute : Attribute
    {
        /// <summary>
        /// Defines an attribute that determines how things are sorted.
        /// </summary>
        /// <param name="displayOrder">The relative order where values are sorted against others are sorted.</param>
        public DisplayOrderAttribute(int displayOrder)
        {
            // Any int is accepted, including negatives and duplicates. Items with equal values
            // have no defined order between them.
            this.DisplayOrder = displayOrder;
        }

        /// <summary>
        /// The value that defines how items are ordered.
        /// </summary>
        public int DisplayOrder { get; private set; }
    }
}
