/*
 * Applies the common look to controls that dialogs build in InitializeComponent. Each method sets
 * font, colour, name, text and a fixed position or size on the control passed in, and returns
 * nothing. Dialog and Panel are used together with the same size, and the panel is then docked to
 * fill the form. Buttons, labels, links and options share TextColor, so changing it recolours all
 * of them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The colours and fonts that the program's dialogs give their buttons, labels, boxes and
	/// links, set in one place for the screens of this folder.
	/// </summary>
	internal static class ScreenStyle
	{
		public static readonly Color TextColor = Color.FromArgb(90, 90, 90);
		public static readonly Color ErrorColor = Color.FromArgb(192, 0, 0);

		public static void Panel(CtrlCustomPanel panel, Size size)
		{
			panel.BackColor = Color.White;
			panel.BackColor2 = Color.White;
			panel.BorderColor = Color.FromArgb(166, 166, 166);
			panel.BorderWidth = 2;
			// Once docked, the panel takes up the form's client area, so the size given here
			// matters only until layout runs.
			panel.Dock = DockStyle.Fill;
			panel.Location = new Point(0, 0);
			panel.Size = size;
		}

		public static void Button(CtrlStyledButton button, string name, string text, Point location)
		{
			button.AutoEllipsis = true;
			button.BackColor = Color.FromArgb(245, 245, 245);
			button.BackColor2 = Color.FromArgb(225, 225, 225);
			button.BackFillMode = LinearGradientMode.ForwardDiagonal;
			button.BorderColor = Color.FromArgb(200, 200, 200);
			button.FlatStyle = FlatStyle.Flat;
			button.Font = new Font("Arial", 9f);
			button.ForeColor = TextColor;
			button.Location = location;
			button.Name = name;
			// Every styled button gets the same 75 by 21 size whatever its text; AutoEllipsis cuts
			// off text that does not fit.
			button.OverriddenSize = new Size(75, 21);
			button.Size = new Size(75, 21);
			button.Text = text;
			button.UseVisualStyleBackColor = true;
		}

		public static void Label(Label label, string name, string text, Point location, Size size)
		{
			// A label made in code does not size itself, so long text wraps inside the given size,
			// as in the 288 by 70 advice box.
			label.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label.ForeColor = TextColor;
			label.Location = location;
			label.Name = name;
			label.Size = size;
			label.Text = text;
		}

		public static void TextBox(CtrlStyledTextBox textBox, string name, Point location, int width)
		{
			textBox.BorderColor = Color.LightGray;
			textBox.BorderStyle = BorderStyle.FixedSingle;
			textBox.Location = location;
			textBox.Name = name;
			textBox.Size = new Size(width, 20);
		}

		public static void Link(LinkLabel link, string name, string text, Point location, Size size)
		{
			// Link text stays the same grey when idle, pressed or visited, and is underlined only
			// on hover.
			link.ActiveLinkColor = TextColor;
			link.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			link.LinkBehavior = LinkBehavior.HoverUnderline;
			link.LinkColor = TextColor;
			link.Location = location;
			link.Name = name;
			link.Size = size;
			link.TabStop = true;
			link.Text = text;
			link.VisitedLinkColor = TextColor;
		}

		/// <summary>
		/// For check boxes and radio buttons.
		/// </summary>
		public static void Option(ButtonBase checkBox, string name, string text, Point location, Size size)
		{
			checkBox.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			checkBox.ForeColor = TextColor;
			checkBox.Location = location;
			checkBox.Name = name;
			checkBox.Size = size;
			checkBox.Text = text;
		}

		public static void ComboBox(ComboBox comboBox, string name, Point location, int width)
		{
			// DropDownList lets the user pick only listed items, not type one in.
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.FlatStyle = FlatStyle.Flat;
			comboBox.Font = new Font("Arial", 9f);
			comboBox.Location = location;
			comboBox.Name = name;
			comboBox.Size = new Size(width, 21);
		}

		/// <summary>
		/// A grey heading over a group of fields on a page.
		/// </summary>
		public static void Heading(Label label, string name, string text, Point location, int width)
		{
			label.Font = new Font("Arial", 11.25f);
			label.ForeColor = Color.FromArgb(140, 140, 140);
			label.Location = location;
			label.Name = name;
			label.Size = new Size(width, 20);
			label.Text = text;
		}

		/// <summary>
		/// Sets up a dialog that holds one styled panel filling it.
		/// </summary>
		public static void Dialog(Form form, string name, string text, Size clientSize)
		{
			// With no auto scaling, the fixed pixel positions used by the dialogs stay as set
			// under any font or DPI setting.
			form.AutoScaleMode = AutoScaleMode.None;
			form.BackColor = Color.White;
			form.ClientSize = clientSize;
			form.FormBorderStyle = FormBorderStyle.FixedSingle;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.Name = name;
			form.ShowInTaskbar = false;
			// CenterParent centres the dialog over the owner passed to ShowDialog.
			form.StartPosition = FormStartPosition.CenterParent;
			form.Text = text;
		}
	}
}
