// Stand-in for Reflex's ContainerBuilder, IInstaller and the Inject attribute.
using System;
using System.Collections.Generic;

namespace Reflex.Core
{
    public class ContainerBuilder
    {
        readonly Dictionary<Type, object> _values = new();
        Container _parent;

        public event Action<Container> OnContainerBuilt;

        public ContainerBuilder SetParent(Container parent)
        {
            _parent = parent;
            return this;
        }

        // Without contracts the value is registered under its own type.
        public ContainerBuilder RegisterValue(object value, Type[] contracts = null)
        {
            foreach (var contract in contracts ?? new[] { value.GetType() })
                _values[contract] = value;
            return this;
        }

        public Container Build()
        {
            var container = new Container(_parent, new Dictionary<Type, object>(_values));
            OnContainerBuilt?.Invoke(container);
            return container;
        }
    }

    public interface IInstaller
    {
        void InstallBindings(ContainerBuilder containerBuilder);
    }
}

namespace Reflex.Attributes
{
    /// <summary>
    /// This stub allows [Inject] only on fields, while Reflex also accepts it on properties and
    /// methods.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InjectAttribute : Attribute
    {
    }
}
