using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Subscribes controls to the SavedWithNewObject event of a form that can create a new
	/// record, and unsubscribes each one when it is disposed, so the form does not keep closed
	/// controls alive.
	/// </summary>
	public class SavedWithNewObjectHandlerManager
	{
		private readonly ISavedWithNewObject _Saver;
		private readonly Dictionary<Control, SavedWithNewObjectHandler> _Handlers = new Dictionary<Control, SavedWithNewObjectHandler>();

		public SavedWithNewObjectHandlerManager(ISavedWithNewObject saver)
		{
			_Saver = saver;
		}

		/// <summary>
		/// A control subscribes one handler at a time; a new one replaces the earlier one.
		/// </summary>
		public void AddHandler(Control c, SavedWithNewObjectHandler handler)
		{
			SavedWithNewObjectHandler old;
			if (_Handlers.TryGetValue(c, out old))
			{
				_Saver.SavedWithNewObject -= old;
			}
			else
			{
				c.Disposed += Control_Disposed;
			}
			_Handlers[c] = handler;
			_Saver.SavedWithNewObject += handler;
		}

		private void Control_Disposed(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			SavedWithNewObjectHandler handler;
			if (_Handlers.TryGetValue(c, out handler))
			{
				_Saver.SavedWithNewObject -= handler;
				_Handlers.Remove(c);
			}
		}
	}
}
