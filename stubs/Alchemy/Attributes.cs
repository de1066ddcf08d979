// Stand-in for Alchemy's inspector attributes: they only shape the editor's inspector.
using System;

namespace Alchemy.Inspector
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ShowIf : Attribute
    {
        public ShowIf(string condition)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideIf : Attribute
    {
        public HideIf(string condition)
        {
        }
    }
}
