using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Ties a row of combo boxes to one reference table, one box per field of an entry (for
	/// instance country, state and city). When a box opens, its choices are the table values for
	/// its field that agree with what the other boxes hold; when a box is left with every field
	/// filled, a combination the table does not know yet is added to it.
	/// Set ReferenceTableSize, Table and Controls (in field order), then call Initialize once.
	/// </summary>
	public class ReferenceTableCoordinator
	{
		private int _ReferenceTableSize;
		private IReferenceTable _Table;
		private List<CtrlReferenceTable> _Controls = new List<CtrlReferenceTable>();

		public int ReferenceTableSize
		{
			get { return _ReferenceTableSize; }
			set { _ReferenceTableSize = value; }
		}

		public IReferenceTable Table
		{
			get { return _Table; }
			set { _Table = value; }
		}

		public List<CtrlReferenceTable> Controls
		{
			get { return _Controls; }
			set { _Controls = value ?? new List<CtrlReferenceTable>(); }
		}

		public void Initialize()
		{
			foreach (CtrlReferenceTable ctrl in _Controls)
			{
				if (ctrl == null)
				{
					continue;
				}
				ctrl.DropDown += Control_DropDown;
				ctrl.Validated += Control_Validated;
			}
		}

		/// <summary>
		/// The current text of each box by field position; blank boxes give null.
		/// </summary>
		private string[] GetCurrentEntry()
		{
			string[] entry = new string[_ReferenceTableSize];
			for (int i = 0; i < _ReferenceTableSize && i < _Controls.Count; i++)
			{
				CtrlReferenceTable ctrl = _Controls[i];
				if (ctrl != null && !string.IsNullOrEmpty(ctrl.Text))
				{
					entry[i] = ctrl.Text;
				}
			}
			return entry;
		}

		private void Control_DropDown(object sender, EventArgs e)
		{
			CtrlReferenceTable ctrl = sender as CtrlReferenceTable;
			int position = _Controls.IndexOf(ctrl);
			if (_Table == null || position < 0 || position >= _ReferenceTableSize)
			{
				return;
			}
			string[] entry = GetCurrentEntry();
			// The box's own field must not filter its own choices.
			entry[position] = null;
			List<string> choices = _Table.GetFilter(position, entry);

			string text = ctrl.Text;
			ctrl.BeginUpdate();
			try
			{
				ctrl.Items.Clear();
				foreach (string choice in choices)
				{
					ctrl.Items.Add(choice);
				}
			}
			finally
			{
				ctrl.EndUpdate();
			}
			ctrl.Text = text;
		}

		private void Control_Validated(object sender, EventArgs e)
		{
			if (_Table == null)
			{
				return;
			}
			string[] entry = GetCurrentEntry();
			foreach (string field in entry)
			{
				if (field == null)
				{
					return;
				}
			}
			// Adds the combination when it is new.
			_Table.CheckEntry(entry);
		}
	}
}
