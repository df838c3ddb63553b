using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Browser-style Back/Forward history for the forum window. The caller always passes the page
	/// it is leaving (possibly null, which is not recorded); DoBack and DoForward return the page
	/// to show, or null when that side of the history is empty.
	/// </summary>
	public class HelpNavigation
	{
		private readonly Stack<HelpRecord> _Back = new Stack<HelpRecord>();
		private readonly Stack<HelpRecord> _Forward = new Stack<HelpRecord>();

		public bool EnableBack
		{
			get { return _Back.Count > 0; }
		}

		public bool EnableForward
		{
			get { return _Forward.Count > 0; }
		}

		/// <summary>
		/// Records the page being left before a new page is shown. A new navigation discards the
		/// Forward history.
		/// </summary>
		public void DoNavigate(HelpRecord current)
		{
			if (current != null)
			{
				_Back.Push(current);
			}
			_Forward.Clear();
		}

		/// <summary>
		/// Returns the previous page; the current page becomes reachable through Forward.
		/// </summary>
		public HelpRecord DoBack(HelpRecord current)
		{
			if (_Back.Count == 0)
			{
				return null;
			}
			if (current != null)
			{
				_Forward.Push(current);
			}
			return _Back.Pop();
		}

		/// <summary>
		/// Returns the next page; the current page becomes reachable through Back.
		/// </summary>
		public HelpRecord DoForward(HelpRecord current)
		{
			if (_Forward.Count == 0)
			{
				return null;
			}
			if (current != null)
			{
				_Back.Push(current);
			}
			return _Forward.Pop();
		}
	}
}
