using System;
using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	public partial class GenCurrentQtyAdjustmentLine
	{
		#region Criteria

		/// <summary>
		/// Create a new criteria class for the business class.
		/// </summary>
		[Serializable()]
		protected new class Criteria : CriteriaBase
		{
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

			/// <summary>
			/// Criteria carries only the id; the base class is given the line type.
			/// </summary>
			public Criteria(int id)
				: base(typeof(CurrentQtyAdjustmentLine))
			{
                _id = id;
			}
		}
		#endregion
	}
}
