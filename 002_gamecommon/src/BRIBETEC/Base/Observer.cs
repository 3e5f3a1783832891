/*
 * Wraps one multicast delegate in each of four classes, for callbacks taking zero to three
 * arguments, so several subscribers can be added, replaced, removed and fired through a single
 * object. Add, Single, Remove and Invoke first check IsDispose() and throw ObjectDisposedException
 * through ThrowHelper. Add, Single and Remove then reject a null callback with
 * NullReferenceException. Invoke runs the subscribed delegates in the order they were added and
 * does nothing when none remain. Clear and disposal both drop the delegate, releasing every
 * subscriber.
 */
using System;

namespace BRIBETEC.Base
{
    public class Observer : Disposable
    {
        /// <summary>
        /// Combined delegate, where null means no subscribers; adding the same handler twice lists
        /// it twice, so it runs twice per Invoke.
        /// </summary>
        private Action _callback;

        /// <summary>
        /// The optional callback is stored without a null check, so omitting it starts the observer
        /// with no subscribers.
        /// </summary>
        public Observer(Action callback = null) { _callback = callback; }
        public void Add(Action callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            // Delegate combination appends, so subscribers run in the order they were added.
            _callback += callback;
        }
        /// <summary>
        /// Unlike Add, this replaces all existing subscribers with just the given one.
        /// </summary>
        public void Single(Action callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback = callback;
        }
        public void Remove(Action callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            // Subtraction removes the last matching occurrence by delegate equality (same target
            // and method), so callers should keep the instance they passed to Add; removing an
            // unknown handler changes nothing, and removing the last one leaves null.
            _callback -= callback;
        }
        public void Invoke()
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            // The null check covers the empty case; if one subscriber throws, the ones after it in
            // the list do not run.
            if (_callback != null) { _callback(); }
        }
        /// <summary>
        /// No dispose check here, so Clear can be called after disposal without throwing.
        /// </summary>
        public void Clear()
        {
            _callback = null;
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            // Dropping the delegate stops this object from keeping subscriber targets reachable.
            _callback = null;
        }
    }

    /// <summary>
    /// Same contract as Observer, with one argument handed to every subscriber on Invoke.
    /// </summary>
    public class Observer<T> : Disposable
    {
        private Action<T> _callback;
        public Observer(Action<T> callback = null) { _callback = callback; }
        public void Add(Action<T> callback)
        {
            if (IsDispose())
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null)
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback += callback;
        }
        public void Single(Action<T> callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback = callback;
        }
        public void Remove(Action<T> callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback -= callback;
        }
        public void Invoke(T t)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (_callback != null) { _callback(t); }
        }
        public void Clear()
        {
            _callback = null;
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            _callback = null;
        }
    }

    /// <summary>
    /// Same contract as Observer, with two arguments passed through Invoke.
    /// </summary>
    public class Observer<T, R> : Disposable
    {
        private Action<T, R> _callback;
        public Observer(Action<T, R> callback = null) { _callback = callback; }
        public void Add(Action<T, R> callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback += callback;
        }
        public void Single(Action<T, R> callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback = callback;
        }
        public void Remove(Action<T, R> callback)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null) 
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback -= callback;
        }
        public void Invoke(T t, R r)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (_callback != null) { _callback(t, r); }
        }
        public void Clear()
        {
            _callback = null;
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            _callback = null;
        }
    }

    /// <summary>
    /// Same contract as Observer, with three arguments passed through Invoke.
    /// </summary>
    public class Observer<T, R, V> : Disposable
    {
        private Action<T, R, V> _callback;
        public Observer(Action<T, R, V> callback = null) { _callback = callback; }
        public void Add(Action<T, R, V> callback)
        {
            if (IsDispose())
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null)
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback += callback;
        }
        public void Single(Action<T, R, V> callback)
        {
            if (IsDispose())
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null)
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback = callback;
        }
        public void Remove(Action<T, R, V> callback)
        {
            if (IsDispose())
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (callback == null)
            { ThrowHelper.Throw(ExceptionType.NullReference); return; }
            _callback -= callback;
        }
        public void Invoke(T t, R r, V v)
        {
            if (IsDispose()) 
            { ThrowHelper.Throw(ExceptionType.ObjectDispose); return; }
            if (_callback != null) { _callback(t, r, v); }
        }
        public void Clear()
        {
            _callback = null;
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            _callback = null;
        }
    }
}
