// Stand-in for the Pabo.MozBar library (a sidebar of picture buttons): one button of the pane,
// drawn with its picture above its text in the colours of its state.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.MozBar
{
	public enum MozItemStyle
	{
		TextAndPicture
	}

	/// <summary>
	/// For each state an index into the pane's ImageList (-1 for none) and an image of the item's
	/// own; the item's own image is drawn when it is set.
	/// </summary>
	public class MozItemImages
	{
		public MozItemImages()
		{
			Normal = -1;
			Focus = -1;
			Selected = -1;
		}

		public int Normal { get; set; }
		public int Focus { get; set; }
		public int Selected { get; set; }
		public Image NormalImage { get; set; }
		public Image FocusImage { get; set; }
		public Image SelectedImage { get; set; }
	}

	public class MozItem : Control
	{
		private readonly MozItemImages _Images = new MozItemImages();
		private bool _MouseOver;

		public MozItem()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			BackColor = Color.Transparent;
			ItemStyle = MozItemStyle.TextAndPicture;
		}

		public MozItemImages Images
		{
			get { return _Images; }
		}

		/// <summary>
		/// Stored but never read when painting: this stub always draws the picture above the text.
		/// Its enum also lacks the Text and Picture styles that the MozBar library's MozItemStyle
		/// offers.
		/// </summary>
		public MozItemStyle ItemStyle { get; set; }

		private MozPane Pane
		{
			get { return Parent as MozPane; }
		}

		public void SelectItem()
		{
			if (Pane != null)
				Pane.SelectItem(this);
		}

		public bool IsSelected()
		{
			return Pane != null && Pane.SelectedItem == this;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_MouseOver = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_MouseOver = false;
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			if (Pane != null)
				Pane.OnItemClicked(this);
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			MozPane pane = Pane;
			MozItemColors colors = pane != null ? pane.ItemColors : new MozItemColors();
			Color back, border, text;
			ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid;
			int imageIndex;
			Image image;
			if (IsSelected())
			{
				back = colors.SelectedBackground;
				border = colors.SelectedBorder;
				text = colors.SelectedText;
				imageIndex = _Images.Selected;
				image = _Images.SelectedImage;
				if (pane != null)
					borderStyle = pane.ItemBorderStyles.Selected;
			}
			else if (_MouseOver)
			{
				back = colors.FocusBackground;
				border = colors.FocusBorder;
				text = colors.FocusText;
				imageIndex = _Images.Focus;
				image = _Images.FocusImage;
				if (pane != null)
					borderStyle = pane.ItemBorderStyles.Focus;
			}
			else
			{
				back = colors.Background;
				border = colors.Border;
				text = colors.Text;
				imageIndex = _Images.Normal;
				image = _Images.NormalImage;
			}
			if (image == null && pane != null && pane.ImageList != null && imageIndex >= 0 && imageIndex < pane.ImageList.Images.Count)
				image = pane.ImageList.Images[imageIndex];

			Rectangle r = ClientRectangle;
			if (back.A > 0)
			{
				using (Brush brush = new SolidBrush(back))
					e.Graphics.FillRectangle(brush, r);
			}
			if (border.A > 0 && borderStyle != ButtonBorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, r, border, borderStyle);

			int y = 4;
			if (image != null)
			{
				int height = Math.Min(image.Height, Math.Max(0, r.Height - 8 - (Text.Length > 0 ? Font.Height : 0)));
				int width = image.Height > 0 ? image.Width * height / image.Height : 0;
				e.Graphics.DrawImage(image, (r.Width - width) / 2, y, width, height);
				y += height + 2;
			}
			if (Text.Length > 0)
			{
				TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, y, r.Width, r.Height - y), text,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
			}
			if (colors.Divider.A > 0)
			{
				using (Pen pen = new Pen(colors.Divider))
					e.Graphics.DrawLine(pen, 0, r.Height - 1, r.Width, r.Height - 1);
			}
		}
	}
}
