/*
 * Turns the shared order tax code cache into a bindable list of id/name pairs and keeps one lazily
 * built copy current. The manager singleton subscribes to the cache manager when it is first
 * created. Each cache notification replaces the list with a fresh one and then raises
 * cacheUpdatedEvent to the manager's own subscribers. Each list copies the cache entries in order
 * and appends an id-0 placeholder when no cached entry has id 0.
 */
using System;
using System.Collections.Generic;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Id/name pair whose equality and hash use only the id, so entries with id 4 and different
	/// names compare equal.
	/// </summary>
	public struct OrderTaxCodeCacheDisplayObject : Renrenex.Rapid.Base.IDisplayObject
	{

		//*****************************************************************
		//* The main class is below this one
		//*****************************************************************

		private int id;
		private string name;
		public int Id
		{
		    get { return id; }
		    set { id = value; }
		}
		public int IdObject
		{
		    get { return id; }
		}
		
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public OrderTaxCodeCacheDisplayObject(int id, string name)
		{
			this.id = id;
			this.name = name;
		}

		public OrderTaxCodeCacheDisplayObject(int id)
		{
		    this.id = id;
		    this.name = "";
		}


		//Note: classes that implement IDisplayObject must redefine Equals and Hash
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
            // An exact type match is required, so a boxed value of another type never equals this
            // one, even with the same id.
            if (!obj.GetType().Equals(typeof(OrderTaxCodeCacheDisplayObject)))
            {
                return false;
            }
			OrderTaxCodeCacheDisplayObject that = (OrderTaxCodeCacheDisplayObject)obj;
			return (this.id.Equals(that.id));
		}


		public override int GetHashCode()
		{
		    return this.id.GetHashCode();
		}
	}

	public class OrderTaxCodeCacheDisplayDataSourceManager : Renrenex.Rapid.Base.IDisplayDataSourceManager
	{
		
		private static OrderTaxCodeCacheDisplayDataSourceManager instance;
		private OrderTaxCodeCacheDisplayDataSource displayDataSource;
		public static OrderTaxCodeCacheDisplayDataSourceManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new OrderTaxCodeCacheDisplayDataSourceManager();
				}
				return instance;
			}
		}
		
		private Base.WeakEvent<EventArgs> cacheUpdatedEvent = new Base.WeakEvent<EventArgs>();
		
		private OrderTaxCodeCacheDisplayDataSourceManager()
		{
			OrderTaxCodeCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent);
		}
		private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			// Holders of the old list keep a stale snapshot, so subscribers should read
			// DisplayDataSource again after the event fires.
			displayDataSource = new OrderTaxCodeCacheDisplayDataSource();
			RaiseUpdateEvent();
		}
		
		
		public OrderTaxCodeCacheDisplayDataSource DisplayDataSource
		{
			get
			{
				if (displayDataSource == null)
				{
					displayDataSource = new OrderTaxCodeCacheDisplayDataSource();
				}
				return displayDataSource;
			}
		}
        public Renrenex.Rapid.Base.IDisplayDataSource DataSource
		{
			get { return DisplayDataSource; }
		}
		public void WeakSubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.AddHandler(handler);
		}
		public void Unsubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.RemoveHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}
	}

	
	public class OrderTaxCodeCacheDisplayDataSource : List<OrderTaxCodeCacheDisplayObject>, Renrenex.Rapid.Base.IDisplayDataSource
	{
		
	    
        public OrderTaxCodeCacheDisplayDataSource()
		{
			Initialize();
		}
		private void Initialize()
		{
			// currentId stays 0, so the loop only records whether the cache already holds an entry
			// with id 0.
			int currentId = 0;
			bool containsCurrentId = false;

			foreach (OrderTaxCodeCacheObject o in OrderTaxCodeCacheListManager.Instance.Cache)
			{
				if (o.OrderTaxCodeId == currentId)
				{
					containsCurrentId = true;
				}
				
				this.Add(new OrderTaxCodeCacheDisplayObject(o.OrderTaxCodeId, o.Name));
			}
			
			//add missing id
			if (!containsCurrentId)
			{
				// Example: cached ids 3 and 5 give the list 3, 5, 0, while cached ids 0 and 3 give
				// just 0, 3.
				this.Add(new OrderTaxCodeCacheDisplayObject(currentId));
			}
		}
		
		public void AddUnknownItem(object id)
		{
            // id must be a boxed int; any other boxed type throws InvalidCastException and null
            // throws NullReferenceException. Duplicate ids are not checked.
            this.Add(new OrderTaxCodeCacheDisplayObject((int)id));
		}
		
		

	}
    
}
