// Stand-in for Android's API (Java.Lang.Object, Java.Lang.String, Java.Interop.ExportAttribute):
// the base of Java-bound types; implicit conversions keep the .NET value they were made from.
using System.Globalization;

namespace Java.Lang
{
    public partial class Object
    {
        internal readonly object Value;

        public Object() { }

        internal Object(object value) { Value = value; }

        public static implicit operator Object(int value) => new Object(value);
        public static implicit operator Object(float value) => new Object(value);
        public static implicit operator Object(double value) => new Object(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);

        /// <summary>
        /// An object made without a value gives its .NET type name here, not Java's class name with
        /// a hash code.
        /// </summary>
        public override string ToString() => Value == null ? base.ToString() : System.Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    public sealed partial class String : Object
    {
        public String(string value) : base(value) { }
    }
}

namespace Java.Interop
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExportAttribute : System.Attribute
    {
        public ExportAttribute(string name) { Name = name; }

        public string Name { get; }
    }
}
