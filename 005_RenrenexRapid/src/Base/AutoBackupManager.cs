/*
 * Runs the automatic backup routine on a repeating thread-pool timer once the user has logged in.
 * InitAfterLogin starts the timer through the lazily created singleton. Each tick calls the backup
 * command, drops the tick if an earlier one is still running, and logs any exception instead of
 * letting it escape the timer thread.
 */
using System;
using System.Threading;

using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	public class AutoBackupManager :  IInitializeClass
	{
		#region BEGIN constructor stuff

		/// <summary>
		/// Created on the first read of Instance and kept for the life of the process.
		/// </summary>
		static AutoBackupManager _instance;

		#endregion
		
		
		#region BEGIN static properties
		
		bool _IsInitialized = false;
		
		public bool IsInitialized
		{
			get { return _IsInitialized; }
			set { _IsInitialized = value;}
		}
		
		
		#endregion
		
		
		#region BEGIN private constructor
		
		AutoBackupManager()
		{
			
		} // AutoBackupManager()
		
		#endregion
		
		
		#region BEGIN properties
		
		
		System.Threading.Timer UpdateTimer;
		
		int updateInterval = 120; // two hours
		
		
		#endregion


		#region BEGIN public singleton stuff
	
		public static AutoBackupManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new AutoBackupManager();
				}
				
				return _instance;
			}
		} // Instance
		
		
		public void StartUpdateCacheTimer() // when connection to DB server
		{
			StartUpdateCacheTimer(Constants.DefaultAutoBackupCheckIntervalMinutes);
		}
		
		/// <summary>
		/// Disposes any current timer before creating the new one, so repeated calls leave a single
		/// timer. Both due time and period equal the interval, so with 120 the first backup attempt
		/// comes 120 minutes after start, not at once.
		/// </summary>
		public void StartUpdateCacheTimer(int updateIntervalMinutes)
		{
			updateInterval = updateIntervalMinutes;
			
			StopTimer();

			UpdateTimer = new System.Threading.Timer(new TimerCallback(UpdateCacheThread), null, new TimeSpan(0, updateInterval, 0), new TimeSpan(0, updateInterval, 0));
		} // StartUpdateCacheTimer
		
		
		public void StopTimer()
		{
			if (UpdateTimer != null)
			{
				UpdateTimer.Dispose();
			}
			
			UpdateTimer = null;
		}
	

		/// <summary>
		/// Monitor.TryEnter returns false at once when another tick holds the lock, so overlapping
		/// ticks are skipped rather than queued.
		/// </summary>
		private void UpdateCacheThread(object ignoredParam)
		{
			// only run one at a time
			if (Monitor.TryEnter(this))
			{
				try
				{
					try
					{
						Renrenex.Rapid.Module.CmdTryAutoBackup.TryAutoBackup();
					}
					catch(Exception e)
					{
						// Swallow any exception and keep going and retry later
						log.Error(e);
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		
		#endregion
	
		#region Begin IInitializeClass stuff
		public void InitAtStartupBeforeLogin()
		{
		}
		
		/// <summary>
		/// Starts the timer only while IsInitialized is false; with the default interval from
		/// Constants.
		/// </summary>
		public void InitAfterLogin()
		{
			if (Instance.IsInitialized == false)
			{	
				Instance.StartUpdateCacheTimer();
			}
		}
		#endregion
	
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		}
}
