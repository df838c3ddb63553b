using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Puts the labelled fields of a settings page or wizard step on a panel, each bound to a
	/// property of the business object behind a binding source.
	/// </summary>
	internal static class SettingPageLayout
	{
		public const int LabelWidth = 150;

		public static CtrlStyledTextBox AddTextBox(Control parent, BindingSource source, string property, string label, int x, int y, int width)
		{
			AddLabel(parent, property, label, x, y);
			CtrlStyledTextBox textBox = new CtrlStyledTextBox();
			ScreenStyle.TextBox(textBox, "txt" + property, new Point(x + LabelWidth, y), width);
			textBox.DataBindings.Add(new Binding("Text", source, property, true));
			textBox.TabIndex = parent.Controls.Count;
			parent.Controls.Add(textBox);
			return textBox;
		}

		public static CheckBox AddCheckBox(Control parent, BindingSource source, string property, string text, int x, int y, int width)
		{
			CheckBox checkBox = new CheckBox();
			ScreenStyle.Option(checkBox, "chk" + property, text, new Point(x, y), new Size(width, 20));
			checkBox.DataBindings.Add(new Binding("Checked", source, property, true));
			checkBox.TabIndex = parent.Controls.Count;
			parent.Controls.Add(checkBox);
			return checkBox;
		}

		/// <summary>
		/// A drop-down list of the cached reference records; its data source is set when the page
		/// loads.
		/// </summary>
		public static ComboBox AddComboBox(Control parent, BindingSource source, string property, string label, int x, int y, int width, string displayMember, string valueMember)
		{
			AddLabel(parent, property, label, x, y);
			ComboBox comboBox = new ComboBox();
			ScreenStyle.ComboBox(comboBox, "cbo" + property, new Point(x + LabelWidth, y), width);
			comboBox.DisplayMember = displayMember;
			comboBox.ValueMember = valueMember;
			comboBox.DataBindings.Add(new Binding("SelectedValue", source, property, true) { DataSourceNullValue = null });
			comboBox.TabIndex = parent.Controls.Count;
			parent.Controls.Add(comboBox);
			return comboBox;
		}

		public static Label AddLabel(Control parent, string property, string text, int x, int y)
		{
			Label label = new Label();
			ScreenStyle.Label(label, "lbl" + property, text, new Point(x, y + 4), new Size(LabelWidth - 5, 15));
			parent.Controls.Add(label);
			return label;
		}

		public static Label AddHeading(Control parent, string name, string text, int x, int y, int width)
		{
			Label label = new Label();
			ScreenStyle.Heading(label, name, text, new Point(x, y), width);
			parent.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// The white, scrolling panel that fills a page.
		/// </summary>
		public static CtrlCustomPanel NewPagePanel()
		{
			CtrlCustomPanel panel = new CtrlCustomPanel();
			panel.AutoScroll = true;
			panel.BackColor = Color.White;
			panel.BackColor2 = Color.White;
			panel.BorderColor = Color.DarkGray;
			panel.Dock = DockStyle.Fill;
			panel.Name = "ctrlPagePanel";
			panel.Padding = new Padding(10);
			return panel;
		}
		/// <summary>
		/// The title and explanation at the top of a wizard step.
		/// </summary>
		public static void AddStepHeader(Control parent, string title, string text)
		{
			Label titleLabel = new Label();
			titleLabel.Font = new Font("Arial", 12.75f);
			titleLabel.ForeColor = Color.FromArgb(127, 127, 127);
			titleLabel.Location = new Point(15, 15);
			titleLabel.Name = "lblStepTitle";
			titleLabel.Size = new Size(450, 22);
			titleLabel.Text = title;
			parent.Controls.Add(titleLabel);

			Label textLabel = new Label();
			ScreenStyle.Label(textLabel, "lblStepText", text, new Point(15, 45), new Size(450, 50));
			parent.Controls.Add(textLabel);
		}

		/// <summary>
		/// The white panel that fills a wizard step.
		/// </summary>
		public static CtrlCustomPanel NewStepPanel()
		{
			CtrlCustomPanel panel = NewPagePanel();
			panel.Name = "ctrlStepPanel";
			return panel;
		}
	}
}
