using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using Csla;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The logged-in user's recently opened reports, shown in the Reports menu, newest first.
	/// The list is loaded on first use and reloaded when another user logs in. Saving a report
	/// that is already in the list (same report type and saved settings) only moves it to the top;
	/// at most MaxRecentReports entries are kept, the oldest being deleted.
	/// Subscribers are held weakly and are called on the thread that saved, which for the menu is
	/// the UI thread.
	/// </summary>
	public class UserMenuItemsReportsCache
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public const int MaxRecentReports = 5;

		private static readonly object _instanceLock = new object();
		private static UserMenuItemsReportsCache _instance;

		public static UserMenuItemsReportsCache Instance
		{
			get
			{
				lock (_instanceLock)
				{
					if (_instance == null)
					{
						_instance = new UserMenuItemsReportsCache();
					}
					return _instance;
				}
			}
		}

		private readonly object _listLock = new object();
		private readonly Renrenex.Rapid.Base.WeakEvent<EventArgs> _cacheUpdatedEvent = new Renrenex.Rapid.Base.WeakEvent<EventArgs>();
		private UserMenuItemsReportsEditableList _list;
		private int _listUserId;

		private UserMenuItemsReportsCache()
		{
		}

		public void WeakSubscribe(EventHandler handler)
		{
			_cacheUpdatedEvent.AddHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
			_cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called with _listLock held. A failed load is logged and leaves an empty list, so the
		/// menu still builds.
		/// </summary>
		private UserMenuItemsReportsEditableList CurrentList
		{
			get
			{
				int userId = Renrenex.Rapid.Base.CurrentSession.LoggedInUserId;
				if (_list == null || _listUserId != userId)
				{
					try
					{
						_list = UserMenuItemsReportsEditableList.LoadFromUser(userId);
					}
					catch (Exception ex)
					{
						log.Error("Error loading the recent reports", ex);
						_list = UserMenuItemsReportsEditableList.NewUserMenuItemsReportsEditableList();
					}
					_listUserId = userId;
				}
				return _list;
			}
		}

		/// <summary>
		/// The recent reports, newest first, at most MaxRecentReports. The returned list is a copy.
		/// </summary>
		public IList<UserMenuItemsReports> GetUserMenuItemsReports()
		{
			lock (_listLock)
			{
				List<UserMenuItemsReports> result = new List<UserMenuItemsReports>(CurrentList);
				result.Sort(CompareNewestFirst);
				if (result.Count > MaxRecentReports)
				{
					result.RemoveRange(MaxRecentReports, result.Count - MaxRecentReports);
				}
				return result;
			}
		}

		/// <summary>
		/// Records that a report was opened. Failures are logged only: the recent list is a
		/// convenience and must not stop the report from opening.
		/// </summary>
		public void SaveUserMenuItemsReports(UserMenuItemsReports report)
		{
			if (report == null)
			{
				return;
			}
			bool saved = false;
			lock (_listLock)
			{
				try
				{
					UserMenuItemsReportsEditableList list = CurrentList;
					UserMenuItemsReports existing = null;
					foreach (UserMenuItemsReports r in list)
					{
						if (string.Equals(r.ReportType, report.ReportType)
							&& r.SavedReportSettingsId == report.SavedReportSettingsId)
						{
							existing = r;
							break;
						}
					}
					if (existing != null)
					{
						existing.ReportName = report.ReportName;
						existing.LastGeneratedDttm = report.LastGeneratedDttm;
					}
					else
					{
						list.Add(report);
					}

					// Drop the oldest entries beyond the limit.
					List<UserMenuItemsReports> ordered = new List<UserMenuItemsReports>(list);
					ordered.Sort(CompareNewestFirst);
					for (int i = MaxRecentReports; i < ordered.Count; i++)
					{
						list.Remove(ordered[i]);
					}

					_list = list.Save();
					saved = true;
				}
				catch (Exception ex)
				{
					log.Error("Error saving the recent reports", ex);
					// Reload next time so the cache matches the database again.
					_list = null;
				}
			}
			if (saved)
			{
				RaiseUpdateEvent();
			}
		}

		private static int CompareNewestFirst(UserMenuItemsReports a, UserMenuItemsReports b)
		{
			return b.LastGeneratedDttm.CompareTo(a.LastGeneratedDttm);
		}
	}
}
