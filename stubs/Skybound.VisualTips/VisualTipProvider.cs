// Stand-in for the Skybound.VisualTips library (balloon tips shown over controls): the extender
// component that forms place in designer code. It keeps one tip per control or tool strip item and
// shows it in a small popup window when the mouse rests on that item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Skybound.VisualTips.Rendering;

namespace Skybound.VisualTips
{
	[ProvideProperty("VisualTip", typeof(Component))]
	public class VisualTipProvider : Component, IExtenderProvider
	{
		private readonly Dictionary<object, VisualTip> _Tips = new Dictionary<object, VisualTip>();
		private readonly Timer _DelayTimer = new Timer();
		private VisualTipWindow _Window;
		private object _PendingItem;
		private DateTime _LastHidden = DateTime.MinValue;

		public VisualTipProvider()
		{
			InitialDelay = 500;
			ReshowDelay = 100;
			Opacity = 1.0;
			Renderer = new VisualTipOfficeRenderer();
			Shadow = VisualTipShadow.Soft;
			_DelayTimer.Tick += new EventHandler(DelayTimer_Tick);
		}

		public VisualTipProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Milliseconds the mouse rests on an item before its tip appears.
		/// </summary>
		public int InitialDelay { get; set; }

		/// <summary>
		/// Milliseconds before the next tip appears when the mouse moves on from a tip just shown.
		/// </summary>
		public int ReshowDelay { get; set; }

		public double Opacity { get; set; }

		public VisualTipOfficeRenderer Renderer { get; set; }

		public VisualTipShadow Shadow { get; set; }

		public bool IsTipDisplayed
		{
			get { return _Window != null && !_Window.IsDisposed && _Window.Visible; }
		}

		public bool CanExtend(object extendee)
		{
			return extendee is Control || extendee is ToolStripItem;
		}

		public VisualTip GetVisualTip(object component)
		{
			VisualTip tip;
			_Tips.TryGetValue(component, out tip);
			return tip;
		}

		/// <summary>
		/// A null tip detaches the item, so its mouse no longer brings up a tip.
		/// </summary>
		public void SetVisualTip(object component, VisualTip tip)
		{
			bool known = _Tips.ContainsKey(component);
			if (tip == null)
			{
				if (known)
				{
					_Tips.Remove(component);
					Hook(component, false);
				}
				return;
			}
			_Tips[component] = tip;
			if (!known)
				Hook(component, true);
		}

		public VisualTip[] GetVisualTips()
		{
			VisualTip[] tips = new VisualTip[_Tips.Count];
			_Tips.Values.CopyTo(tips, 0);
			return tips;
		}

		/// <summary>
		/// Shows the item's tip at once, just below the given screen rectangle.
		/// </summary>
		public void ShowTip(object component, VisualTipDisplayOptions options, Rectangle bounds)
		{
			_DelayTimer.Stop();
			Show(component, new Point(bounds.Left, bounds.Bottom));
		}

		public void HideTip()
		{
			_DelayTimer.Stop();
			_PendingItem = null;
			if (IsTipDisplayed)
			{
				_Window.Hide();
				_LastHidden = DateTime.Now;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_DelayTimer.Dispose();
				if (_Window != null)
					_Window.Dispose();
				foreach (object component in _Tips.Keys)
					Hook(component, false);
				_Tips.Clear();
			}
			base.Dispose(disposing);
		}

		private void Hook(object component, bool attach)
		{
			Control control = component as Control;
			ToolStripItem item = component as ToolStripItem;
			if (control != null)
			{
				control.MouseEnter -= new EventHandler(Item_MouseEnter);
				control.MouseLeave -= new EventHandler(Item_MouseLeave);
				control.MouseDown -= new MouseEventHandler(Item_MouseDown);
				if (attach)
				{
					control.MouseEnter += new EventHandler(Item_MouseEnter);
					control.MouseLeave += new EventHandler(Item_MouseLeave);
					control.MouseDown += new MouseEventHandler(Item_MouseDown);
				}
			}
			else if (item != null)
			{
				item.MouseEnter -= new EventHandler(Item_MouseEnter);
				item.MouseLeave -= new EventHandler(Item_MouseLeave);
				item.MouseDown -= new MouseEventHandler(Item_MouseDown);
				if (attach)
				{
					item.MouseEnter += new EventHandler(Item_MouseEnter);
					item.MouseLeave += new EventHandler(Item_MouseLeave);
					item.MouseDown += new MouseEventHandler(Item_MouseDown);
				}
			}
		}

		private void Item_MouseEnter(object sender, EventArgs e)
		{
			HideTip();
			_PendingItem = sender;
			bool reshow = (DateTime.Now - _LastHidden).TotalMilliseconds < 500;
			_DelayTimer.Interval = Math.Max(1, reshow ? ReshowDelay : InitialDelay);
			_DelayTimer.Start();
		}

		private void Item_MouseLeave(object sender, EventArgs e)
		{
			HideTip();
		}

		private void Item_MouseDown(object sender, MouseEventArgs e)
		{
			HideTip();
		}

		private void DelayTimer_Tick(object sender, EventArgs e)
		{
			_DelayTimer.Stop();
			object component = _PendingItem;
			_PendingItem = null;
			if (component != null)
				Show(component, Cursor.Position + new Size(0, 20));
		}

		private void Show(object component, Point location)
		{
			VisualTip tip = GetVisualTip(component);
			if (tip == null)
				return;
			Control control = component as Control;
			string text = tip.Text;
			if (control != null && !control.Enabled && tip.DisabledMessage.Length > 0)
				text = tip.DisabledMessage;
			if (text.Length == 0 && tip.Title.Length == 0 && tip.FooterText.Length == 0)
				return;

			if (_Window == null || _Window.IsDisposed)
				_Window = new VisualTipWindow();
			_Window.ShowTip(tip, text, Renderer ?? new VisualTipOfficeRenderer(), Shadow != VisualTipShadow.Never, Opacity, location);
		}
	}
}
