/*
 * Tracks items in first-in, first-out order, each with a remaining quantity, so a total can be
 * consumed from the front, entry by entry. The static GetQuantityToUse picks a step that no
 * queue's front entry exceeds, so several queues can be drained side by side: callers use that
 * amount from each queue, clear the emptied fronts and repeat. Queues are filled at construction,
 * either from objects implementing IObjectWithBasicQuantity or from a parallel list of quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renrenex.Rapid.Base
{
    public class QuantityQueue
    {
        /// <summary>
        /// Returns the smallest of the target and every non-empty queue's front quantity; a target
        /// of 10 with fronts of 4 and 7 gives 4, and empty queues are ignored.
        /// </summary>
        public static decimal GetQuantityToUse(decimal targetQuantity, params IQuantityQueue[] queues)
        {
            decimal q = targetQuantity;
            foreach (IQuantityQueue queue in queues)
            {
                if (queue.Any() && queue.PeekQuantity() < q)
                {
                    q = queue.PeekQuantity();
                }
            }
            return q;
        }
    }

    public class QuantityQueue<T> : IQuantityQueue
    {
        private Queue<QueueObject> queue = new Queue<QueueObject>();

        public QuantityQueue() { }

        public QuantityQueue(IEnumerable<T> objects)
        {
            ConstructorHelper(objects, (x, y) => { return false; });
        }

        public QuantityQueue(IEnumerable<T> objects, Func<T, T, bool> mergeItems)
        {
            ConstructorHelper(objects, mergeItems);
        }

        private void ConstructorHelper(IEnumerable<T> objects, Func<T, T, bool> mergeItems)
        {
            T[] items = objects.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                // Only the newest entry is compared, so only adjacent items merge. With a
                // same-item rule, A2, A3, B1, A4 becomes A5, B1, A4, and each merged entry keeps
                // the first object.
                if (queue.Any() && (mergeItems(queue.Last().Item, items[i])))
                {
                    // Every T must implement IObjectWithBasicQuantity, or this cast throws
                    // InvalidCastException.
                    queue.Last().Quantity = queue.Last().Quantity + ((IObjectWithBasicQuantity)items[i]).Quantity;
                }
                else
                {
                    queue.Enqueue(new QueueObject(items[i], ((IObjectWithBasicQuantity)items[i]).Quantity));
                }
            }
        }

        public QuantityQueue(IEnumerable<T> objects, IEnumerable<decimal> quantities)
        {
            T[] items = objects.ToArray();
            decimal[] quants = quantities.ToArray();
            // Items and quantities are paired by position, so the two lengths must match.
            if (items.Length != quants.Length)
            {
                throw new ArgumentException();
            }
            for (int i = 0; i < items.Length; i++)
            {
                queue.Enqueue(new QueueObject(items[i], quants[i]));
            }
        }

        public int Count()
        {
            return queue.Count;
        }

        public QueueObject Peek()
        {
            // Peek, PeekObject and PeekQuantity throw InvalidOperationException on an empty queue,
            // so check Any first.
            return queue.Peek();
        }

        public bool Any()
        {
            return queue.Any();
        }

        public T PeekObject()
        {
            return queue.Peek().Item;
        }

        public decimal PeekQuantity()
        {
            return queue.Peek().Quantity;
        }

        public void ClearEmptyItemsAtFront()
        {
            // Entries at or below zero count as used up, and only the leading run of them is
            // removed.
            while (queue.Any() && queue.Peek().Quantity <= 0)
            {
                queue.Dequeue();
            }
        }

        public T UseQuantity(decimal quantityToUse){
            return UseQuantityAllowOverrun(quantityToUse, false);
        }

        public T UseQuantityAllowOverrun(decimal quantityToUse, bool allowOverrun)
        {
            // The front entry is reduced in place and stays queued even when it reaches zero or
            // goes negative: 5 minus 7 leaves -2. An empty queue returns default(T).
            if (Any())
            {
                Peek().Quantity -= quantityToUse;
                return PeekObject();
            }
            else
            {
                return default(T);
            }
        }

        public void SkipQuantity(decimal quantityToSkip)
        {
            // Removes whole entries while the skip covers them, then trims the next one; fronts of
            // 3 and 5 with a skip of 6 remove the 3 and leave 2.
            while (queue.Any() && quantityToSkip > 0)
            {
                if (quantityToSkip >= queue.Peek().Quantity)
                {
                    quantityToSkip -= queue.Dequeue().Quantity;
                }
                else
                {
                    queue.Peek().Quantity -= quantityToSkip;
                    quantityToSkip = 0;
                }
            }
        }

        /// <summary>
        /// Mutable so that quantities can be reduced in place while the entry stays in the queue.
        /// </summary>
        public class QueueObject
        {
            private T _Item;
            private decimal _Quantity;

            public QueueObject(T item, decimal quantity)
            {
                this._Item = item;
                this._Quantity = quantity;
            }

            public T Item
            {
                set { _Item = value; }
                get { return _Item; }
            }

            public decimal Quantity
            {
                set { _Quantity = value; }
                get { return _Quantity; }
            }
        }
    }
}
