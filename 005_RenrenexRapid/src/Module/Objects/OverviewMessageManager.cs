using System;
using System.Reflection;
using System.Threading;
using Csla;
using log4net;
using Renrenex.Rapid.LocalWebServices;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Keeps the news messages shown on the Overview page. After login the messages published
	/// since the last stored one are fetched from the web service on a pool thread, so a slow or
	/// missing connection never delays the login; WSProxy already turns a failure into an empty
	/// result. Each received message is stored in the database, where the Overview page reads it.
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

		private int _fetching;

		private OverviewMessageManager()
		{
		}

		/// <summary>
		/// The newest server sync date of the stored messages, or DateTime.MinValue when none is
		/// stored: the download asks for the messages published since then.
		/// </summary>
		private static DateTime LastSynchDttm
		{
			get
			{
				DateTime last = DateTime.MinValue;
				foreach (inFlowMessageListCacheObject msg in inFlowMessageListCacheListManager.Instance.Cache)
				{
					if (msg.WSServerSynchDttm.Date > last)
					{
						last = msg.WSServerSynchDttm.Date;
					}
				}
				return last;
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
				StoreMessages(WSProxy.GetOverviewMessages(LastSynchDttm, false));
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

		/// <summary>
		/// Stores each received message through the message object, then refreshes the message
		/// cache that the Overview page reads.
		/// </summary>
		public void StoreMessages(OverviewMessage[] received)
		{
			if (received == null || received.Length == 0)
			{
				return;
			}
			foreach (OverviewMessage message in received)
			{
				inFlowMessage msg = inFlowMessage.NewinFlowMessage();
				msg.WSServerMessageId = message.WSServerMessageId;
				msg.WSServerSynchDttm = new SmartDate(message.WSServerSynchDttm);
				msg.MsgLanguage = message.MsgLanguage;
				msg.MsgType = message.MsgType;
				msg.MsgContent = message.MsgContent;
				msg.MsgOrder = message.MsgOrder;
				msg.MsgDttm = new SmartDate(message.MsgDttm);
				msg.ExpireDttm = new SmartDate(message.ExpireDttm);
				msg.Save();
			}
			inFlowMessageListCacheListManager.Instance.UpdateCache();
		}
	}
}
