using System;
using System.Drawing;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The colours a shared dialog or control takes from the module it is opened from, such as
	/// the title label of the attachment, version and address windows. The ready-made themes are
	/// in ColorSchemeConstants.
	/// </summary>
	[Serializable]
	public class ModuleTheme
	{
		private Color _LabelTitleColor = Color.Empty;

		public ModuleTheme()
		{
		}

		public ModuleTheme(Color labelTitleColor)
		{
			_LabelTitleColor = labelTitleColor;
		}

		public Color LabelTitleColor
		{
			get { return _LabelTitleColor; }
			set { _LabelTitleColor = value; }
		}
	}
}
