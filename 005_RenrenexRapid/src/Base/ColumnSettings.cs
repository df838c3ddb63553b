/*
 * Serializable display settings for one grid column: its number, whether it is shown, and its fill
 * weight. Clone copies all three fields into a new instance; they are value types, so the copy
 * shares nothing with the source.
 */
using System;

namespace Renrenex.Rapid.Base
{
	[Serializable()]
	public class ColumnSettings : ICloneable
	{
		public const float MinFillWeight = 1;
		
		int _ColumnNumber;
		
		public int ColumnNumber
		{
			get { return _ColumnNumber; }
			set { _ColumnNumber = value; }
		}
		
		bool _IsShown;
		
		public bool IsShown
		{
			get { return _IsShown; }
			set { _IsShown = value; }
		}
		
		double _FillWeight;
		
		public double FillWeight
		{
			get { return _FillWeight; }
			set { _FillWeight = value; }
		}
		

		/// <summary>
		/// Used by Clone, which creates an empty instance and then sets the private fields through
		/// an object initializer.
		/// </summary>
		public ColumnSettings()
		{
		}
		
		public ColumnSettings(int columnNumber, bool isShown, double fillWeight)
		{
			_ColumnNumber = columnNumber;
			_IsShown = isShown;
			_FillWeight = fillWeight;
		}
		
		#region ICloneable Members

		public object Clone()
		{
			return new ColumnSettings() { _ColumnNumber = _ColumnNumber, _IsShown = _IsShown, _FillWeight = _FillWeight};
		}
		#endregion
	}
}
