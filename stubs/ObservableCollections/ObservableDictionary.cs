// Stand-in for ObservableCollections' ObservableDictionary and its R3 extension ObserveDictionaryAdd.
using System;
using System.Collections.Generic;
using R3;

namespace ObservableCollections
{
    public class ObservableDictionary<TKey, TValue>
    {
        readonly Dictionary<TKey, TValue> _dictionary = new();

        internal event Action<DictionaryAddEvent<TKey, TValue>> Added;

        public TValue this[TKey key] => _dictionary[key];
        public int Count => _dictionary.Count;

        public void Add(TKey key, TValue value)
        {
            _dictionary.Add(key, value);
            Added?.Invoke(new DictionaryAddEvent<TKey, TValue>(key, value));
        }

        /// <summary>
        /// Removing raises no event in this stub, unlike ObservableCollections, which tells its
        /// observers about the removal.
        /// </summary>
        public bool Remove(TKey key) => _dictionary.Remove(key);
        public bool ContainsKey(TKey key) => _dictionary.ContainsKey(key);
    }

    public readonly record struct DictionaryAddEvent<TKey, TValue>(TKey Key, TValue Value);

    public static class ObservableCollectionR3Extensions
    {
        public static Observable<DictionaryAddEvent<TKey, TValue>> ObserveDictionaryAdd<TKey, TValue>(this ObservableDictionary<TKey, TValue> dictionary) =>
            Observable.FromEvent<DictionaryAddEvent<TKey, TValue>>(handler => dictionary.Added += handler, handler => dictionary.Added -= handler);
    }
}
