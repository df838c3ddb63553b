using System.Threading;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The background worker that shrinks the database. The program does not start it any more;
	/// the older main window still stops it when it closes.
	/// </summary>
	public class DatabaseShrinkWorker
	{
		private static DatabaseShrinkWorker _Instance;
		private Timer _Timer;

		public static DatabaseShrinkWorker Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new DatabaseShrinkWorker();
				return _Instance;
			}
		}

		public void StopTimer()
		{
			if (_Timer != null)
			{
				_Timer.Dispose();
				_Timer = null;
			}
		}
	}
}
