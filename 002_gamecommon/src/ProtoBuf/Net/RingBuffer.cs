namespace ProtoBuf.Net
{
    /// <summary>
    /// A queue shared between the socket thread and the main thread. Read gives the oldest item,
    /// or the default value when nothing is waiting; a full buffer grows rather than drops.
    /// </summary>
    public class RingBuffer<T>
    {
        private T[] _items;
        private int _head;
        private int _count;
        private readonly object _lock = new object();

        public RingBuffer(int capacity)
        {
            _items = new T[capacity > 0 ? capacity : 1];
        }

        public int ReadAvailable
        {
            get
            {
                lock (_lock)
                {
                    return _count;
                }
            }
        }

        public void Write(T item)
        {
            lock (_lock)
            {
                if (_count == _items.Length)
                {
                    T[] bigger = new T[_items.Length * 2];
                    for (int i = 0; i < _count; ++i)
                    {
                        bigger[i] = _items[(_head + i) % _items.Length];
                    }
                    _items = bigger;
                    _head = 0;
                }
                _items[(_head + _count) % _items.Length] = item;
                ++_count;
            }
        }

        public T Read()
        {
            lock (_lock)
            {
                if (_count == 0)
                {
                    return default(T);
                }
                T item = _items[_head];
                _items[_head] = default(T);
                _head = (_head + 1) % _items.Length;
                --_count;
                return item;
            }
        }
    }
}
