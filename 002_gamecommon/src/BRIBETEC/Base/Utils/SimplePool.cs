/*
 * Recycles Disposable objects: Push disposes an object and queues it, and Pop hands back a queued
 * one, or a new T when none is queued. _count mirrors the queue length. Disposing the pool drops
 * the queued objects without disposing them again.
 */
using System.Collections.Generic;


namespace BRIBETEC.Base.Utils
{
    public class SimplePool<T> : Disposable where T : Disposable, new()
    {
        private readonly Queue<T> _list;
        private int _count;

        public SimplePool()
        {
            _list = new Queue<T>();
            _count = 0;
        }

        /// <summary>
        /// Null is ignored. The same instance pushed twice is queued twice, so two Pops can return
        /// one object.
        /// </summary>
        public void Push(T t)
        {
            if (t == null)
            {
                return;
            }
            t.Dispose();
            _list.Enqueue(t);
            _count++;
        }

        /// <summary>
        /// Reused objects come back in whatever state their Dispose left them.
        /// </summary>
        public T Pop()
        {
            if (_count == 0)
            {
                return new T();
            }
            _count--;
            return _list.Dequeue();
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _list.Clear();
            _count = 0;
        }
    }
}
