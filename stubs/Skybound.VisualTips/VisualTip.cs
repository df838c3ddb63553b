// Stand-in for the Skybound.VisualTips library (balloon tips shown over controls): the tip
// content, the shadow and display option values, and the office-style colours the forms set.
using System;
using System.Drawing;

namespace Skybound.VisualTips
{
	/// <summary>
	/// What one tip shows: a bold title, an image beside the text, the text and a footer line.
	/// </summary>
	public class VisualTip
	{
		private string _Text = "";
		private string _Title = "";
		private string _FooterText = "";
		private string _DisabledMessage = "";

		public VisualTip()
		{
		}

		public VisualTip(string text)
		{
			Text = text;
		}

		public string Text
		{
			get { return _Text; }
			set { _Text = value ?? ""; }
		}

		public string Title
		{
			get { return _Title; }
			set { _Title = value ?? ""; }
		}

		public string FooterText
		{
			get { return _FooterText; }
			set { _FooterText = value ?? ""; }
		}

		/// <summary>
		/// Shown in place of Text while the control the tip belongs to is disabled.
		/// </summary>
		public string DisabledMessage
		{
			get { return _DisabledMessage; }
			set { _DisabledMessage = value ?? ""; }
		}

		public Font Font { get; set; }

		public Image Image { get; set; }
	}

	/// <summary>
	/// The shadow drawn under the tip window; every value but Never gives the window a drop shadow.
	/// </summary>
	public enum VisualTipShadow
	{
		Never,
		Always,
		Soft,
		Office,
		Translucent,
		Small,
		ExtraSmall,
		DropShadow,
		Drop,
		System,
		SystemDefault,
		Default,
		Enabled,
		SouthEast,
		Style4,
		Fading,
		MacOS,
		Material,
		Smooth,
		Sunken,
		Ambient,
		Offset,
		Panel,
		Flat,
		Basic
	}

	public enum VisualTipDisplayOptions
	{
		WhenMouseEnters
	}
}

namespace Skybound.VisualTips.Rendering
{
	/// <summary>
	/// Colours of the tip window: a vertical gradient from BackColor to BackColorGradient inside a
	/// one-pixel border.
	/// </summary>
	public class VisualTipOfficeRenderer
	{
		public VisualTipOfficeRenderer()
		{
			BackColor = Color.White;
			BackColorGradient = Color.FromArgb(201, 217, 239);
			BorderColor = Color.FromArgb(118, 118, 118);
		}

		public Color BackColor { get; set; }

		public Color BackColorGradient { get; set; }

		public Color BorderColor { get; set; }
	}
}
