// Stands in for SQLite.Net-PCL: the mapping attributes and the platform interface the app names.
using System;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)] public class PrimaryKeyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class AutoIncrementAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class IgnoreAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property)] public class IndexedAttribute : Attribute { }
}

namespace SQLite.Net.Interop
{
    /// <summary>The platform handed to a connection; the work itself goes to Microsoft.Data.Sqlite.</summary>
    public interface ISQLitePlatform { }
}
