// Stand-in for Tremble's entity attributes: a class is imported for the map entities whose classname is
// "<category>_<name>", the name being the class's own when none is given.
using System;

namespace TinyGoose.Tremble
{
    public enum BrushType
    {
        TRIGGER,
        CLIP,
    }

    public abstract class EntityAttribute : Attribute
    {
        protected EntityAttribute(string name, string category)
        {
            Name = name;
            Category = category;
        }

        public string Name { get; }
        public string Category { get; }

        public string ClassnameOf(Type type) => $"{Category}_{Name ?? type.Name}";
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PointEntity : EntityAttribute
    {
        public PointEntity(string name = null, string category = null) : base(name, category ?? "point")
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BrushEntity : EntityAttribute
    {
        public BrushEntity(string name = null, string category = null, BrushType type = BrushType.TRIGGER) : base(name, category ?? "func") =>
            Type = type;

        public BrushType Type { get; }
    }

    // The field is not read from the map's properties.
    [AttributeUsage(AttributeTargets.Field)]
    public class NoTremble : Attribute
    {
    }
}
