/*
 * Holds one printable row of a generic document as eight fixed columns, each with a header text, a
 * data text and display settings for width, alignment and visibility. The Col1 to Col8 properties
 * and the Get methods return the same values as structs or as arrays indexed 0 to 7, where slot i
 * belongs to column i+1. Every column starts with its own default settings object, so the settings
 * of one column can change without affecting the others.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Base
{
	#region PrtGenericDocBOLine
	/// <summary>
	/// Marked serializable along with ColumnDisplaySettings, so a row and its settings serialize
	/// together; the ColumnInfo struct is not a field and is only built when requested.
	/// </summary>
	[Serializable()]

	public class PrtGenericDocBOLine
	{
		
		/// <summary>
		/// Headers and data stay null until they are set, and the Get methods pass null through
		/// unchanged.
		/// </summary>
		private string _Col1Hdr;
		private string _Col1Data;
		private string _Col2Hdr;
		private string _Col2Data;
		private string _Col3Hdr;
		private string _Col3Data;
		private string _Col4Hdr;
		private string _Col4Data;
		private string _Col5Hdr;
		private string _Col5Data;
		private string _Col6Hdr;
		private string _Col6Data;
		private string _Col7Hdr;
		private string _Col7Data;
		private string _Col8Hdr;
		private string _Col8Data;
		public string Col1Hdr
		{
			get
			{
				return _Col1Hdr;
			}
			set
			{
				_Col1Hdr = value;
			}
		}
		public string Col1Data
		{
			get
			{
				return _Col1Data;
			}
			set
			{
				_Col1Data = value;
			}
		}

		/// <summary>
		/// Returns the settings object itself, so changes made through it change column 1 of this
		/// row; if null is set, null then appears in Col1 and GetColumnInfos.
		/// </summary>
		public ColumnDisplaySettings Col1Info
		{
			get
			{
				return _Col1Info;
			}
			set
			{
				_Col1Info = value;
			}
		}


		public string Col2Hdr
		{
			get
			{
				return _Col2Hdr;
			}
			set
			{
				_Col2Hdr = value;
			}
		}
		public string Col2Data
		{
			get
			{
				return _Col2Data;
			}
			set
			{
				_Col2Data = value;
			}
		}

		public ColumnDisplaySettings Col2Info
		{
			get
			{
				return _Col2Info;
			}
			set
			{
				_Col2Info = value;
			}
		}
		public string Col3Hdr
		{
			get
			{
				return _Col3Hdr;
			}
			set
			{
				_Col3Hdr = value;
			}
		}
		public string Col3Data
		{
			get
			{
				return _Col3Data;
			}
			set
			{
				_Col3Data = value;
			}
		}

		public ColumnDisplaySettings Col3Info
		{
			get
			{
				return _Col3Info;
			}
			set
			{
				_Col3Info = value;
			}
		}
		public string Col4Hdr
		{
			get
			{
				return _Col4Hdr;
			}
			set
			{
				_Col4Hdr = value;
			}
		}
		public string Col4Data
		{
			get
			{
				return _Col4Data;
			}
			set
			{
				_Col4Data = value;
			}
		}

		public ColumnDisplaySettings Col4Info
		{
			get
			{
				return _Col4Info;
			}
			set
			{
				_Col4Info = value;
			}
		}
		public string Col5Hdr
		{
			get
			{
				return _Col5Hdr;
			}
			set
			{
				_Col5Hdr = value;
			}
		}
		public string Col5Data
		{
			get
			{
				return _Col5Data;
			}
			set
			{
				_Col5Data = value;
			}
		}

		public ColumnDisplaySettings Col5Info
		{
			get
			{
				return _Col5Info;
			}
			set
			{
				_Col5Info = value;
			}
		}

		public string Col6Hdr
		{
			get
			{
				return _Col6Hdr;
			}
			set
			{
				_Col6Hdr = value;
			}
		}
		public string Col6Data
		{
			get
			{
				return _Col6Data;
			}
			set
			{
				_Col6Data = value;
			}
		}

		public ColumnDisplaySettings Col6Info
		{
			get
			{
				return _Col6Info;
			}
			set
			{
				_Col6Info = value;
			}
		}

		public string Col7Hdr
		{
			get
			{
				return _Col7Hdr;
			}
			set
			{
				_Col7Hdr = value;
			}
		}
		public string Col7Data
		{
			get
			{
				return _Col7Data;
			}
			set
			{
				_Col7Data = value;
			}
		}

		public ColumnDisplaySettings Col7Info
		{
			get
			{
				return _Col7Info;
			}
			set
			{
				_Col7Info = value;
			}
		}
		public string Col8Hdr
		{
			get
			{
				return _Col8Hdr;
			}
			set
			{
				_Col8Hdr = value;
			}
		}
		public string Col8Data
		{
			get
			{
				return _Col8Data;
			}
			set
			{
				_Col8Data = value;
			}
		}

		public ColumnDisplaySettings Col8Info
		{
			get
			{
				return _Col8Info;
			}
			set
			{
				_Col8Info = value;
			}
		}
		
		/// <summary>
		/// Snapshot of one column built on each read, so setting its Hdr or Data doesn't change the
		/// row, though Display still refers to the row's settings object.
		/// </summary>
		public struct ColumnInfo
		{
			private string _Hdr;
			private string _Data;
			private ColumnDisplaySettings _Display;
			/// <summary>
			/// ColumnIndex is one-based: Col3 gives 3, while GetColumns puts that column at array
			/// index 2.
			/// </summary>
			private int _ColumnIndex;
			
			public string Hdr
			{
				get
				{
					return _Hdr;
				}
				set
				{
					_Hdr = value;
				}
			}

			public string Data
			{
				get 
				{
					return _Data;
				}
				set
				{
					_Data = value;
				}
			}

			public ColumnDisplaySettings Display
			{
				get
				{
					return _Display;
				}
				set
				{
					_Display = value;
				}
			}

			public int ColumnIndex
			{
				get
				{
					return _ColumnIndex;
				}
				set
				{
					_ColumnIndex = value;
				}
			}

			public ColumnInfo(string hdr, string data, ColumnDisplaySettings display, int columnIndex)
			{
				_Hdr = hdr;
				_Data = data;
				_Display = display;
				_ColumnIndex = columnIndex;
			}
		}

		[Serializable()]
		public class ColumnDisplaySettings
		{
			/// <summary>
			/// A new instance means weight 100, left alignment and a visible column; since each
			/// column gets its own instance, editing one column's fields leaves the others at these
			/// defaults.
			/// </summary>
			public int RelativeWidth = 100;
			public align Align = align.left;
			public bool IsShown = true;

			/// <summary>
			/// Numbered explicitly, so left, center and right are 0, 1 and 2 when cast to int.
			/// </summary>
			public enum align
			{
				left = 0,
				center = 1,
				right = 2
			}
		}

		
		public ColumnInfo Col1
		{
			get
			{
				return new ColumnInfo(Col1Hdr, Col1Data, Col1Info, 1);
			}
		}

		public ColumnInfo Col2
		{
			get
			{
				return new ColumnInfo(Col2Hdr, Col2Data, Col2Info, 2);
			}
		}
		
		public ColumnInfo Col3
		{
			get
			{
				return new ColumnInfo(Col3Hdr, Col3Data, Col3Info, 3);
			}
		}
		
		public ColumnInfo Col4
		{
			get
			{
				return new ColumnInfo(Col4Hdr, Col4Data, Col4Info, 4);
			}
		}
		
		public ColumnInfo Col5
		{
			get
			{
				return new ColumnInfo(Col5Hdr, Col5Data, Col5Info, 5);
			}
		}
		
		public ColumnInfo Col6
		{
			get
			{
				return new ColumnInfo(Col6Hdr, Col6Data, Col6Info, 6);
			}
		}
		
		public ColumnInfo Col7
		{
			get
			{
				return new ColumnInfo(Col7Hdr, Col7Data, Col7Info, 7);
			}
		}

		public ColumnInfo Col8
		{
			get
			{
				return new ColumnInfo(Col8Hdr, Col8Data, Col8Info, 8);
			}
		}

		/// <summary>
		/// Each call builds eight new structs from the current property values; later changes to
		/// headers or data don't show in an array that was already returned.
		/// </summary>
		public ColumnInfo[] GetColumns()
		{
			return new ColumnInfo[] { Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8 };
		}

		/// <summary>
		/// Same order as GetColumns, so element 0 is Col1Hdr and element 7 is Col8Hdr.
		/// </summary>
		public string[] GetColumnHeaders()
		{
			return new string[] 
			{ 
				Col1Hdr, 
				Col2Hdr, 
				Col3Hdr, 
				Col4Hdr,
				Col5Hdr,
				Col6Hdr,
				Col7Hdr,
				Col8Hdr
			};
		}

		/// <summary>
		/// Each column gets its own instance when the row is created, so the Info getters return
		/// null only if null has been set.
		/// </summary>
		ColumnDisplaySettings _Col1Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col2Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col3Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col4Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col5Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col6Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col7Info = new ColumnDisplaySettings();
		ColumnDisplaySettings _Col8Info = new ColumnDisplaySettings();

		/// <summary>
		/// Returns the row's own settings objects, so editing an element of this array edits the
		/// row, unlike the string arrays.
		/// </summary>
		public ColumnDisplaySettings[] GetColumnInfos()
		{
			return new ColumnDisplaySettings[] 
			{ 
				Col1Info,Col2Info, Col3Info, Col4Info,
				Col5Info,Col6Info, Col7Info, Col8Info
			};
		}

		/// <summary>
		/// Element i holds the data of column i+1, and an unset column appears as null.
		/// </summary>
		public string[] GetColumnData()
		{
			return new string[] 
			{ 
				Col1Data, 
				Col2Data, 
				Col3Data, 
				Col4Data,
				Col5Data,
				Col6Data,
				Col7Data,
				Col8Data
			};
		}

	}

	#endregion
}
