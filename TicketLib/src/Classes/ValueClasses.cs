using Java.Lang;
using Action = System.Action;
using String = Java.Lang.String;
using EntityCache;

namespace TicketLib.Classes
{
    /// <summary>
    /// Wraps a plain .NET object so it can be passed where a Java object is required.
    /// </summary>
    public class JavaHolder: Object
    {
        public readonly object Instance;
        public JavaHolder(object instance)
        {
            this.Instance = instance;
        }
    }
    
    /// <summary>
    /// Wraps .NET objects in JavaHolder to pass them where Java objects are required (filter
    /// results), and unwraps them again.
    /// </summary>
    public static class JavaHolderExtensions
    {
        public static JavaHolder ToJavaObject<T>(this T value) => new JavaHolder(value);

        public static T ToNetObject<T>(this Object value) => (T)((JavaHolder)value).Instance;
    }

    public class Parameters
    {
        public const string SelectedGuid = "SelectedGuid";
    }

    public class TicketLibCache
    {
        /// <summary>
        /// Shared across the app; null until something assigns it.
        /// </summary>
        public static ClsCache Cache { get; set; }
    }
}
