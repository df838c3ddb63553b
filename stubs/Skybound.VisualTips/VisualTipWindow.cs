// Stand-in for the Skybound.VisualTips library (balloon tips shown over controls): the borderless
// popup window that draws one tip.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Skybound.VisualTips.Rendering;

namespace Skybound.VisualTips
{
	/// <summary>
	/// A borderless, topmost window that shows without taking focus and lays out one tip: a bold
	/// title, an image beside the text, then a footer under a rule, each wrapped at 320 pixels
	/// inside 8-pixel margins. ShowTip stores the tip, rebuilds the handle when the drop shadow
	/// changes, measures by calling MeasureOrDraw with no Graphics, keeps the window on the
	/// screen's working area and repaints; OnPaint draws through the same method.
	/// </summary>
	internal class VisualTipWindow : Form
	{
		private const int TipMargin = 8;
		private const int MaxTextWidth = 320;
		private const int CS_DROPSHADOW = 0x20000;

		private VisualTip _Tip;
		private string _Text;
		private VisualTipOfficeRenderer _Renderer;
		private bool _DropShadow;

		public VisualTipWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (_DropShadow)
					cp.ClassStyle |= CS_DROPSHADOW;
				return cp;
			}
		}

		public void ShowTip(VisualTip tip, string text, VisualTipOfficeRenderer renderer, bool dropShadow, double opacity, Point location)
		{
			_Tip = tip;
			_Text = text;
			_Renderer = renderer;
			if (_DropShadow != dropShadow && IsHandleCreated)
			{
				_DropShadow = dropShadow;
				RecreateHandle();
			}
			_DropShadow = dropShadow;
			Opacity = opacity > 0 ? Math.Min(opacity, 1.0) : 1.0;

			Size size = MeasureOrDraw(null);
			Rectangle screen = Screen.FromPoint(location).WorkingArea;
			int x = Math.Max(screen.Left, Math.Min(location.X, screen.Right - size.Width));
			int y = location.Y;
			if (y + size.Height > screen.Bottom)
				y = Math.Max(screen.Top, location.Y - size.Height - 24);
			Bounds = new Rectangle(x, y, size.Width, size.Height);
			if (!Visible)
				Show();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_Tip == null)
				return;
			Rectangle r = ClientRectangle;
			using (LinearGradientBrush back = new LinearGradientBrush(r, _Renderer.BackColor, _Renderer.BackColorGradient, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(back, r);
			using (Pen border = new Pen(_Renderer.BorderColor))
				e.Graphics.DrawRectangle(border, 0, 0, r.Width - 1, r.Height - 1);
			MeasureOrDraw(e.Graphics);
		}

		/// <summary>
		/// Measures the tip, and draws it too when a Graphics is given; returns the window size.
		/// </summary>
		private Size MeasureOrDraw(Graphics g)
		{
			Font textFont = _Tip.Font ?? SystemFonts.DefaultFont;
			bool ownGraphics = g == null;
			if (ownGraphics)
				g = CreateGraphics();
			try
			{
				using (Font titleFont = new Font(textFont, FontStyle.Bold))
				using (Brush textBrush = new SolidBrush(SystemColors.InfoText))
				{
					int y = TipMargin;
					int width = 0;
					if (_Tip.Title.Length > 0)
					{
						Size titleSize = Size.Ceiling(g.MeasureString(_Tip.Title, titleFont, MaxTextWidth));
						if (!ownGraphics)
							g.DrawString(_Tip.Title, titleFont, textBrush, new RectangleF(TipMargin, y, titleSize.Width, titleSize.Height));
						y += titleSize.Height + 4;
						width = titleSize.Width;
					}

					int x = TipMargin;
					int imageHeight = 0;
					if (_Tip.Image != null)
					{
						if (!ownGraphics)
							g.DrawImage(_Tip.Image, TipMargin, y, _Tip.Image.Width, _Tip.Image.Height);
						x += _Tip.Image.Width + TipMargin;
						imageHeight = _Tip.Image.Height;
					}
					if (_Text.Length > 0)
					{
						Size textSize = Size.Ceiling(g.MeasureString(_Text, textFont, MaxTextWidth));
						if (!ownGraphics)
							g.DrawString(_Text, textFont, textBrush, new RectangleF(x, y, textSize.Width, textSize.Height));
						width = Math.Max(width, x - TipMargin + textSize.Width);
						y += Math.Max(imageHeight, textSize.Height) + 4;
					}
					else if (imageHeight > 0)
					{
						width = Math.Max(width, x - TipMargin * 2);
						y += imageHeight + 4;
					}

					if (_Tip.FooterText.Length > 0)
					{
						Size footerSize = Size.Ceiling(g.MeasureString(_Tip.FooterText, textFont, MaxTextWidth));
						if (!ownGraphics)
						{
							using (Pen line = new Pen(_Renderer.BorderColor))
								g.DrawLine(line, TipMargin, y, ClientSize.Width - TipMargin, y);
							g.DrawString(_Tip.FooterText, textFont, textBrush, new RectangleF(TipMargin, y + 4, footerSize.Width, footerSize.Height));
						}
						y += footerSize.Height + 8;
						width = Math.Max(width, footerSize.Width);
					}
					return new Size(width + TipMargin * 2, y + TipMargin - 4);
				}
			}
			finally
			{
				if (ownGraphics)
					g.Dispose();
			}
		}
	}
}
