// Stand-in for the Pabo.MozBar library (a sidebar of picture buttons): the pane that stacks its
// items from the top, keeps one of them selected and raises ItemClick and ItemSelected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.MozBar
{
	public delegate void MozItemEventHandler(object sender, MozItemEventArgs e);

	public delegate void MozItemClickEventHandler(object sender, MozItemClickEventArgs e);

	public class MozItemEventArgs : EventArgs
	{
		public MozItemEventArgs(MozItem mozItem)
		{
			MozItem = mozItem;
		}

		public MozItem MozItem { get; private set; }
	}

	public class MozItemClickEventArgs : EventArgs
	{
		public MozItemClickEventArgs(MozItem mozItem)
		{
			MozItem = mozItem;
		}

		public MozItem MozItem { get; private set; }
	}

	/// <summary>
	/// Item colours for each state: normal, focus (mouse over) and selected.
	/// </summary>
	public class MozItemColors
	{
		public MozItemColors()
		{
			Background = Color.White;
			Border = Color.Transparent;
			Divider = Color.Transparent;
			Text = Color.Black;
			FocusBackground = Color.FromArgb(230, 230, 230);
			FocusBorder = Color.Gray;
			FocusText = Color.Black;
			SelectedBackground = Color.Gainsboro;
			SelectedBorder = Color.Gray;
			SelectedText = Color.Black;
		}

		public Color Background { get; set; }
		public Color Border { get; set; }
		public Color Divider { get; set; }
		public Color Text { get; set; }
		public Color FocusBackground { get; set; }
		public Color FocusBorder { get; set; }
		public Color FocusText { get; set; }
		public Color SelectedBackground { get; set; }
		public Color SelectedBorder { get; set; }
		public Color SelectedText { get; set; }
	}

	public class MozItemBorderStyles
	{
		public MozItemBorderStyles()
		{
			Focus = ButtonBorderStyle.Solid;
			Selected = ButtonBorderStyle.Solid;
		}

		public ButtonBorderStyle Focus { get; set; }
		public ButtonBorderStyle Selected { get; set; }
	}

	/// <summary>
	/// The pane's items in display order; adding or removing one adds or removes the control.
	/// </summary>
	public class MozItemCollection : IEnumerable<MozItem>
	{
		private readonly MozPane _Owner;
		private readonly List<MozItem> _Items = new List<MozItem>();

		internal MozItemCollection(MozPane owner)
		{
			_Owner = owner;
		}

		public int Count
		{
			get { return _Items.Count; }
		}

		public MozItem this[int index]
		{
			get { return _Items[index]; }
		}

		public void Add(MozItem item)
		{
			_Items.Add(item);
			_Owner.Controls.Add(item);
			_Owner.ArrangeItems();
		}

		public void AddRange(MozItem[] items)
		{
			foreach (MozItem item in items)
				Add(item);
		}

		public bool Contains(MozItem item)
		{
			return _Items.Contains(item);
		}

		public void Clear()
		{
			foreach (MozItem item in _Items)
				_Owner.Controls.Remove(item);
			_Items.Clear();
			_Owner.ClearSelection();
		}

		public IEnumerator<MozItem> GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _Items.GetEnumerator();
		}
	}

	public class MozPane : ScrollableControl, ISupportInitialize
	{
		private const int ItemGap = 2;

		private readonly MozItemCollection _Items;
		private readonly MozItemColors _ItemColors = new MozItemColors();
		private readonly MozItemBorderStyles _ItemBorderStyles = new MozItemBorderStyles();
		private MozItem _SelectedItem;
		private bool _Initializing;

		public event MozItemEventHandler ItemSelected;
		public event MozItemClickEventHandler ItemClick;

		public MozPane()
		{
			_Items = new MozItemCollection(this);
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			AutoScroll = true;
			BorderColor = Color.Gray;
			BorderStyle = ButtonBorderStyle.Solid;
		}

		public MozItemCollection Items
		{
			get { return _Items; }
		}

		/// <summary>
		/// The images that the items' Normal, Focus and Selected indexes point into.
		/// </summary>
		public ImageList ImageList { get; set; }

		public MozItemColors ItemColors
		{
			get { return _ItemColors; }
		}

		public MozItemBorderStyles ItemBorderStyles
		{
			get { return _ItemBorderStyles; }
		}

		public Color BorderColor { get; set; }

		public ButtonBorderStyle BorderStyle { get; set; }

		internal MozItem SelectedItem
		{
			get { return _SelectedItem; }
		}

		public void SelectItem(int index)
		{
			SelectItem(_Items[index]);
		}

		public void BeginInit()
		{
			_Initializing = true;
		}

		public void EndInit()
		{
			_Initializing = false;
			ArrangeItems();
		}

		internal void SelectItem(MozItem item)
		{
			if (item == _SelectedItem || !_Items.Contains(item))
				return;
			MozItem old = _SelectedItem;
			_SelectedItem = item;
			if (old != null)
				old.Invalidate();
			item.Invalidate();
			if (ItemSelected != null)
				ItemSelected(this, new MozItemEventArgs(item));
		}

		internal void ClearSelection()
		{
			_SelectedItem = null;
		}

		/// <summary>
		/// A click is reported before the clicked item becomes the selected one.
		/// </summary>
		internal void OnItemClicked(MozItem item)
		{
			if (ItemClick != null)
				ItemClick(this, new MozItemClickEventArgs(item));
			SelectItem(item);
		}

		/// <summary>
		/// Items are always stacked vertically, at the pane's full width less the 2-pixel gaps. The
		/// MozBar library's pane can also lay items out horizontally, which this stub cannot.
		/// </summary>
		internal void ArrangeItems()
		{
			if (_Initializing)
				return;
			int y = ItemGap + AutoScrollPosition.Y;
			int width = Math.Max(0, ClientSize.Width - 2 * ItemGap);
			foreach (MozItem item in _Items)
			{
				item.SetBounds(ItemGap, y, width, item.Height);
				y += item.Height + ItemGap;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ArrangeItems();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyle != ButtonBorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderStyle);
		}
	}
}
