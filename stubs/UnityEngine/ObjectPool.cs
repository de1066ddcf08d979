// Stand-in for UnityEngine.Pool: a pool of idle instances with Unity's rules (a double release throws when
// collectionCheck is on, a release past maxSize destroys the instance, Clear destroys the idle ones).
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
    public interface IObjectPool<T> where T : class
    {
        int CountInactive { get; }
        T Get();
        void Release(T element);
        void Clear();
    }

    public class ObjectPool<T> : IObjectPool<T> where T : class
    {
        readonly Stack<T> _idle;
        readonly Func<T> _createFunc;
        readonly Action<T> _actionOnGet;
        readonly Action<T> _actionOnRelease;
        readonly Action<T> _actionOnDestroy;
        readonly bool _collectionCheck;
        readonly int _maxSize;

        /// <summary>
        /// Unlike Unity's pool, this constructor does not throw on a null createFunc or a maxSize
        /// of zero or less, and the pool keeps no CountAll or CountActive.
        /// </summary>
        public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null,
            Action<T> actionOnDestroy = null, bool collectionCheck = true, int defaultCapacity = 10, int maxSize = 10000)
        {
            _idle = new Stack<T>(defaultCapacity);
            _createFunc = createFunc;
            _actionOnGet = actionOnGet;
            _actionOnRelease = actionOnRelease;
            _actionOnDestroy = actionOnDestroy;
            _collectionCheck = collectionCheck;
            _maxSize = maxSize;
        }

        public int CountInactive => _idle.Count;

        public T Get()
        {
            var element = _idle.Count > 0 ? _idle.Pop() : _createFunc();
            _actionOnGet?.Invoke(element);
            return element;
        }

        public void Release(T element)
        {
            if (_collectionCheck && _idle.Contains(element))
                throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
            _actionOnRelease?.Invoke(element);
            if (_idle.Count < _maxSize)
                _idle.Push(element);
            else
                _actionOnDestroy?.Invoke(element);
        }

        public void Clear()
        {
            foreach (var element in _idle)
                _actionOnDestroy?.Invoke(element);
            _idle.Clear();
        }
    }
}
