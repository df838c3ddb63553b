using System;
using System.Threading;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A lock statement that gives up: Lock waits at most ten seconds for the monitor of o and
	/// throws TimeoutException instead of waiting for ever. Use it as
	/// using (TimedLock.Lock(o)) { ... }.
	/// </summary>
	public struct TimedLock : IDisposable
	{
		private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(10);

		private object _Target;

		private TimedLock(object target)
		{
			_Target = target;
		}

		public static TimedLock Lock(object o)
		{
			if (!Monitor.TryEnter(o, DefaultTimeout))
				throw new TimeoutException("Timeout waiting for lock");
			return new TimedLock(o);
		}

		public void Dispose()
		{
			if (_Target != null)
			{
				Monitor.Exit(_Target);
				_Target = null;
			}
		}
	}
}
