using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// An event that does not keep its subscribers alive: handlers are held through a weak
	/// reference to their target, so a screen that is closed without unsubscribing can still be
	/// collected. Handlers of collected targets are dropped when the event is next raised.
	/// </summary>
	[Serializable]
	public class WeakEvent<T> where T : EventArgs
	{
		[Serializable]
		private class Subscription
		{
			public WeakReference Target;
			public MethodInfo Method;
		}

		private readonly List<Subscription> _Subscriptions = new List<Subscription>();

		public void AddHandler(EventHandler<T> handler)
		{
			Add(handler);
		}

		/// <summary>
		/// For handlers of another delegate type with a compatible signature, such as an
		/// EventHandler on a WeakEvent of EventArgs.
		/// </summary>
		public void AddHandler<D>(D handler) where D : Delegate
		{
			Add(handler);
		}

		public void RemoveHandler(EventHandler<T> handler)
		{
			Remove(handler);
		}

		public void RemoveHandler<D>(D handler) where D : Delegate
		{
			Remove(handler);
		}

		/// <summary>
		/// Calls every handler whose target is still alive, in the order they were added.
		/// </summary>
		public void Invoke(object sender, T e)
		{
			List<Subscription> subscriptions;
			lock (_Subscriptions)
			{
				_Subscriptions.RemoveAll(x => x.Target != null && !x.Target.IsAlive);
				subscriptions = new List<Subscription>(_Subscriptions);
			}
			foreach (Subscription subscription in subscriptions)
			{
				object target = subscription.Target == null ? null : subscription.Target.Target;
				if (subscription.Target != null && target == null)
					continue;
				try
				{
					subscription.Method.Invoke(target, new object[] { sender, e });
				}
				catch (TargetInvocationException ex)
				{
					ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				}
			}
		}

		private void Add(Delegate handler)
		{
			if (handler == null)
				return;
			lock (_Subscriptions)
			{
				foreach (Delegate single in handler.GetInvocationList())
				{
					Subscription subscription = new Subscription();
					subscription.Target = single.Target == null ? null : new WeakReference(single.Target);
					subscription.Method = single.Method;
					_Subscriptions.Add(subscription);
				}
			}
		}

		private void Remove(Delegate handler)
		{
			if (handler == null)
				return;
			lock (_Subscriptions)
			{
				foreach (Delegate single in handler.GetInvocationList())
				{
					int index = _Subscriptions.FindLastIndex(x => x.Method == single.Method
						&& (x.Target == null ? single.Target == null : x.Target.Target == single.Target));
					if (index >= 0)
						_Subscriptions.RemoveAt(index);
				}
			}
		}
	}
}
