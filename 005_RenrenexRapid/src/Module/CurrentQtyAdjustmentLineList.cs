using System;
using System.Linq;

using Csla;
using Csla.Core;
using Csla.Validation;
using System.Security;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CurrentQtyAdjustmentLineList Summary
    ///		No description yet.
    /// </summary>
    /// <remarks>
    /// <br/>
    /// - <b> Specified by the System Designers. You MUST NOT CHANGE ANYTHING HERE. </b>
    /// <br/>
    /// </remarks>
    [Serializable()]
    public class CurrentQtyAdjustmentLineList : GenCurrentQtyAdjustmentLineList
    {
        #region Business Rules
        /// <summary>
        /// The parent reference is not serialized and not part of undo, so after deserialization it
        /// is null until the setter is called again.
        /// </summary>
        [NotUndoable()]
        [NonSerialized()]
        private CurrentQtyAdjustment _ParentCurrentQtyAdjustment;
        #endregion

        #region Factory Methods
        /// <summary>
        /// Factory method. Creates a new Renrenex.Rapid.Module.CurrentQtyAdjustmentLineList object.
        /// </summary>
        /// <returns>A reference to the created Renrenex.Rapid.Module.CurrentQtyAdjustmentLineList object.</returns>
        internal static CurrentQtyAdjustmentLineList NewCurrentQtyAdjustmentLineList()
        {
            return new CurrentQtyAdjustmentLineList();
        }

        /// <summary>
        /// Factory method. Loads a Renrenex.Rapid.Module.CurrentQtyAdjustmentLineList object, based on given parameters.
        /// </summary>
        /// <param name="dr">The DataReader object.</param>
        /// <returns>A reference to the fetched Renrenex.Rapid.Module.CurrentQtyAdjustmentLineList object.</returns>
        internal static CurrentQtyAdjustmentLineList GetCurrentQtyAdjustmentLineList(NullableDataReader dr)
        {
            CurrentQtyAdjustmentLineList obj = new CurrentQtyAdjustmentLineList();
            obj.Fetch(dr);
            return obj;
        }
        #endregion

        public CurrentQtyAdjustment ParentCurrentQtyAdjustment
        {
            get { return _ParentCurrentQtyAdjustment; }
            internal set { _ParentCurrentQtyAdjustment = value; }
        }

        /// <summary>
        /// Creates an empty list. The NewCurrentQtyAdjustmentLineList or GetCurrentQtyAdjustmentLineList factory methods can be used as well.
        /// </summary>
        public CurrentQtyAdjustmentLineList()
        {
        }

        public bool HasDuplicateEntries()
        {
            // Lines are grouped by the location id and sublocation pair; any group holding more
            // than one line counts as a duplicate. Whether differences in letter case or trailing
            // spaces matter depends on how LocationStruct defines equality.
            return this.GroupBy(l => new LocationStruct(l.LocationId, l.Sublocation)).Any(g => g.Count() > 1);
        }
    }
}
