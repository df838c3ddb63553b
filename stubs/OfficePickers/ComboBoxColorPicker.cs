// Stand-in for the OfficePickers library (colour pickers): the templates' option controls only
// declare fields of this combo box and use none of its own members, so it is a plain combo box.
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
	public class ComboBoxColorPicker : ComboBox
	{
	}
}
