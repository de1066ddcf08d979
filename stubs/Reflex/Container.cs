// Stand-in for Reflex's Container: resolves a registered value by contract, then through its parent.
using System;
using System.Collections.Generic;

namespace Reflex.Core
{
    public class Container
    {
        readonly Container _parent;
        readonly Dictionary<Type, object> _values;

        internal Container(Container parent, Dictionary<Type, object> values)
        {
            _parent = parent;
            _values = values;
        }

        public T Resolve<T>() => (T)Resolve(typeof(T));

        /// <summary>
        /// Only registered values resolve here; Reflex also constructs registered types and runs
        /// factories.
        /// </summary>
        public object Resolve(Type contract)
        {
            if (contract == typeof(Container))
                return this;
            if (_values.TryGetValue(contract, out var value))
                return value;
            return _parent != null ? _parent.Resolve(contract) : throw new KeyNotFoundException($"Cannot resolve {contract.FullName}");
        }
    }
}
