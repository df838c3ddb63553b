/*
 * Keeps the company-wide singletons in step with the database. UpdateSingletons runs
 * CmdCompanyInit once and copies its result into each singleton, and inFlowRegistration is only
 * updated when that result is present. The refresh runs before login, while InitAfterLogin only
 * makes sure a currency is set. UpdateCache and TryUpdateCacheSync repeat the refresh and, when
 * anything changed, notify the WeakSubscribe handlers, either on a thread-pool thread or on the
 * caller's thread.
 */
using System;
using System.Threading;

using log4net;

using Csla;
using Csla.Data;
using Csla.Core;

using Renrenex.Rapid;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Encapsulates the singleton classes.
	/// </summary>
	public class SingletonCacheManager : IInitializeClass, ICacheUpdater
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[NonSerialized]
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
		private static SingletonCacheManager _instance;

		private SingletonCacheManager()
		{
		}

		public static SingletonCacheManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SingletonCacheManager();
				}

				return _instance;
			}
		}

		public void InitAtStartupBeforeLogin()
		{
			UpdateSingletons();
		}
		public void InitAfterLogin()
		{
			CheckInitializeCurrency();
		}

		private static void CheckInitializeCurrency()
		{
			// The flag is set even when saving the preferences throws, so a failed save is logged
			// but not retried on later logins. Without a region currency, the id falls back to 1.
			if (!CompanyAttributeStore.Instance.GetBoolWithDefault("initialized.currency", false))
			{
				// Had to add this in because the currency wasn't being initialized when a new install took place
				int currencyid = CurrencyCacheListManager.Instance.GetCurrencyFromRegion() ?? 1;
				CompanyPreferences cpref;

				try
				{
					// The saved copy replaces CompanyPreferences.Instance only if Save returns, so
					// a failed save leaves the current instance as it was.
					cpref = CompanyPreferences.Instance.Clone();
					cpref.CurrencyId = currencyid;
					CompanyPreferences.Instance = cpref.Save(true);
				}
				catch (Exception exc)
				{
					log.Error(exc);
				}

				CompanyAttributeStore.Instance.SetBool("initialized.currency", true);
			}
		}

		private bool UpdateSingletons()
		{
			bool changed = false;
			CmdCompanyInit cmdResult;

			cmdResult = CmdCompanyInit.Execute();

			// The |= operator evaluates every update without short-circuiting, so all the
			// singletons refresh even after one reports a change.
			changed |= Company.Instance.UpdateFromCopyAndUpdateLogo(cmdResult.Company, cmdResult.CompanyLogoId, cmdResult.LogoTimestamp);
			changed |= CompanyPreferences.Instance.UpdateFromCopy(cmdResult.CompanyPreferences);
			changed |= GlobalDefaults.Instance.UpdateFromCopy(cmdResult.GlobalDefaults);
			changed |= CustomFields.Instance.UpdateFromCopy(cmdResult.CustomFields);
			changed |= ReportCustomization.Instance.UpdateFromCopy(cmdResult.ReportCustomization);
			if (cmdResult.InFlowRegistration != null)
			{
				changed |= inFlowRegistration.Instance.UpdateFromCopy(cmdResult.InFlowRegistration);
			}

			return changed;
		}

		public bool UpdateCache()
		{
			bool changed = UpdateSingletons();

			if (changed)
			{
				AsyncRaiseUpdateEvent();
			}
			
			return changed;
		}

		public bool TryInitializeCache()
		{
			return false;
		}

		public bool TryUpdateCacheSync()
		{
			try
			{
				bool changed = UpdateSingletons();
				if (changed)
				{
					SyncRaiseUpdateEvent();
				}

				return changed;
			}
			catch (Exception exc)
			{
				log.Error(exc);
				// Any failure in the refresh is logged and reported as no change.
				return false;
			}
		}

		public void WeakSubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.AddHandler(handler);
		}

		private void AsyncRaiseUpdateEvent()
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(SyncRaiseUpdateEvent));
		}

		/// <summary>
		/// The object parameter matches WaitCallback so the thread pool can call this method.
		/// </summary>
		private void SyncRaiseUpdateEvent(object ignored = null)
		{
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}
	}
}
