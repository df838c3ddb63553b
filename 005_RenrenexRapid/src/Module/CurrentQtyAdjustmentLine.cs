using System;
using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CurrentQtyAdjustmentLine Summary
	///		No description yet.
	/// </summary>
	/// <remarks>
	/// <br/>
	/// - <b> Specified by the System Designers. You MUST NOT CHANGE ANYTHING HERE. </b>
	/// <br/>
	/// </remarks>
	[Serializable()]
	public class CurrentQtyAdjustmentLine : GenCurrentQtyAdjustmentLine, IObjectWithItem
	{
		#region Security

		// Protected static field to allow assignment of a specialized Security class

		/// <summary>
		/// Protected static instance of the business class
		/// </summary>
		protected static new CurrentQtyAdjustmentLine securityInstance = null;

		/// <summary>
		/// Static property to address a single instance of the business class
		/// </summary>
		public static new CurrentQtyAdjustmentLine SecurityInstance
		{
			get 
			{
				if (securityInstance == null)
				{
					securityInstance = new CurrentQtyAdjustmentLine();
				}
				return securityInstance;
			}
		}

		#endregion	//Security

		/// <summary>
        /// Factory method. Creates a new <see cref="CurrentQtyAdjustmentLine"/> object.
		/// </summary>
        /// <returns>A reference to the created <see cref="CurrentQtyAdjustmentLine"/> object.</returns>
        internal static CurrentQtyAdjustmentLine NewCurrentQtyAdjustmentLine()
        {
            return new CurrentQtyAdjustmentLine();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="CurrentQtyAdjustmentLine"/> object, based on given parameters.
        /// </summary>
        /// <param name="dr">The DataReader object.</param>
        /// <returns>A reference to the created <see cref="CurrentQtyAdjustmentLine"/> object.</returns>
        internal static CurrentQtyAdjustmentLine GetCurrentQtyAdjustmentLine(NullableDataReader dr)
        {
            return new CurrentQtyAdjustmentLine(dr);
        }

        #region Constructors

        /// <summary>
        /// Creates a new line. The NewCurrentQtyAdjustmentLine() factory method can be used as well.
        /// </summary>
        public CurrentQtyAdjustmentLine() : base()
		{ }

        /// <summary>
        /// Constructor is protected. Use NewCurrentQtyAdjustmentLine() or GetCurrentQtyAdjustmentLine() factory method.
        /// </summary>
        /// <param name="dr">Given database reader value.</param>
        protected CurrentQtyAdjustmentLine(NullableDataReader dr) : base(dr)
        {
        }
    
        #endregion

        #region Non generated properties

        public int ProdId
        {
            // Valid only when the line belongs to a list whose ParentCurrentQtyAdjustment has been
            // set; otherwise the cast or the property access fails.
            get { return ((CurrentQtyAdjustmentLineList)Parent).ParentCurrentQtyAdjustment.ProdId; }
        }

        public bool EnableEditing
        {
            // Lines at a special location are read-only, as decided by Location.IsSpecialLocation.
            get { return !Location.IsSpecialLocation(LocationId); }
        }

        #endregion Non generated properties
    }
}
