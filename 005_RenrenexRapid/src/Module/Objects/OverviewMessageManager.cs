using System;
using System.Reflection;
using System.Threading;
using log4net;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Keeps the news messages shown on the Overview page. After login the messages published
	/// since the last download are fetched from the web service on a pool thread, so a slow or
	/// missing connection never delays the login; WSProxy already turns a failure into an empty
	/// result. MessagesUpdated is raised on that pool thread when new messages arrive.
	/// </summary>
	public class OverviewMessageManager : IInitializeClass
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private static readonly object _instanceLock = new object();
		private static OverviewMessageManager _instance;

		public static OverviewMessageManager Instance
		{
			get
			{
				lock (_instanceLock)
				{
					if (_instance == null)
					{
						_instance = new OverviewMessageManager();
					}
					return _instance;
				}
			}
		}

		private readonly object _messagesLock = new object();
		private OverviewMessage[] _Messages = new OverviewMessage[0];
		private DateTime _LastSynchDttm = DateTime.MinValue;
		private int _fetching;

		public event EventHandler MessagesUpdated;

		private OverviewMessageManager()
		{
		}

		/// <summary>
		/// The messages downloaded so far; never null.
		/// </summary>
		public OverviewMessage[] Messages
		{
			get
			{
				lock (_messagesLock)
				{
					return (OverviewMessage[])_Messages.Clone();
				}
			}
		}

		public DateTime LastSynchDttm
		{
			get
			{
				lock (_messagesLock)
				{
					return _LastSynchDttm;
				}
			}
		}

		public void InitAtStartupBeforeLogin()
		{
		}

		public void InitAfterLogin()
		{
			RefreshMessagesAsync();
		}

		/// <summary>
		/// Starts a download unless one is already running.
		/// </summary>
		public void RefreshMessagesAsync()
		{
			if (Interlocked.CompareExchange(ref _fetching, 1, 0) != 0)
			{
				return;
			}
			ThreadPool.QueueUserWorkItem(FetchMessages);
		}

		private void FetchMessages(object state)
		{
			try
			{
				DateTime since = LastSynchDttm;
				DateTime started = DateTime.Now;
				OverviewMessage[] received = WSProxy.GetOverviewMessages(since, false);
				if (received == null || received.Length == 0)
				{
					return;
				}
				lock (_messagesLock)
				{
					OverviewMessage[] combined = new OverviewMessage[_Messages.Length + received.Length];
					received.CopyTo(combined, 0);
					_Messages.CopyTo(combined, received.Length);
					_Messages = combined;
					_LastSynchDttm = started;
				}
				EventHandler handler = MessagesUpdated;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				log.Error("Error downloading the overview messages", ex);
			}
			finally
			{
				Interlocked.Exchange(ref _fetching, 0);
			}
		}
	}
}
