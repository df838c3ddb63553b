// Stand-in for the OfficePickers library (colour pickers): a combo box that shows its colour and
// lets the user choose another in a colour dialog when dropped down; data binding reads and writes
// its Color.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
	public class ComboBoxColorPicker : ComboBox
	{
		private Color _Color = Color.Black;

		public event EventHandler ColorChanged;

		public ComboBoxColorPicker()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		public Color Color
		{
			get { return _Color; }
			set
			{
				if (_Color == value)
					return;
				_Color = value;
				Invalidate();
				if (ColorChanged != null)
					ColorChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			BeginInvoke(new MethodInvoker(delegate
			{
				DroppedDown = false;
				using (ColorDialog dialog = new ColorDialog())
				{
					dialog.Color = Color;
					if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
						Color = dialog.Color;
				}
			}));
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			using (Brush brush = new SolidBrush(Color))
				e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(Color))
				e.Graphics.FillRectangle(brush, 3, 3, Width - SystemInformation.VerticalScrollBarWidth - 6, Height - 6);
		}
	}
}
