#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Windows.Foundation.Metadata;
using System.Collections.Concurrent;
using StringDictionary = System.Collections.Generic.Dictionary<string, string>;
using Windows.Storage;

namespace SQLite
{
    /// <summary>
    /// Represents an exception code returned from SQLite.
    /// </summary>
    public class SQLiteException : Exception
    {
        /// <summary>
        /// The SQLite result code that caused the failure.
        /// </summary>
        public SQLite3.Result Result { get; private set; }

        /// <summary>
        /// The constructor is protected, so instances are made through New.
        /// </summary>
        protected SQLiteException(SQLite3.Result r, string message)
            : base(message)
        {
            Result = r;
        }

        public static SQLiteException New(SQLite3.Result r, String message)
        {
            return new SQLiteException(r, message);
        }
    }

    class SQLiteConnectionString
    {
        /// <summary>
        /// Read once per type, so every connection string is resolved against the app's local
        /// folder.
        /// </summary>
        static readonly string MetroStyleDataPath = ApplicationData.Current.LocalFolder.Path;

        public string ConnectionString { get; private set; }
        public string DatabasePath { get; private set; }
        /// <summary>
        /// Records the flag given to the constructor for how DateTime values are stored.
        /// </summary>
        public bool StoreDateTimeAsTicks { get; private set; }

        /// <summary>
        /// ConnectionString keeps the path exactly as passed. DatabasePath joins it to the local
        /// folder, unless it is already rooted, in which case Path.Combine returns it unchanged.
        /// </summary>
        public SQLiteConnectionString(string databasePath, bool storeDateTimeAsTicks)
        {
            ConnectionString = databasePath;
            StoreDateTimeAsTicks = storeDateTimeAsTicks;
            DatabasePath = System.IO.Path.Combine(MetroStyleDataPath, databasePath);
        }

    }

    /// <summary>
    /// Indicates that the marked property should be ignored when creating / reading 
    /// database tables.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// Attribute for setting the table name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Attribute for setting the table to a specific name in the database.
        /// </summary>
        /// <param name="name">The name of the table to use.</param>
        public TableAttribute(string name)
        {
            // Passing null leaves Name null, and the type name is then used, as the summary above
            // says.
            Name = name;
        }

        /// <summary>
        /// Specifies the Name of the table. If no name is supplied, the
        /// default is to use the name of the type.
        /// </summary>
        public string Name { get; set; }
    }
   
    /// <summary>
    /// Attribute for setting the column name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Attribute for setting the column to a specific name in the database.
        /// </summary>
        /// <param name="name">The name of the column to use in the database.</param>
        public ColumnAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Specifies the Name of the column.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Attribute for setting a specific property to primary key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Attribute to mark a specific property to autoincrement.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    /// <summary>
    /// Attribute to mark a specific property as Indexed, optionally specifies the name of the index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexedAttribute : Attribute
    {
        /// <summary>
        /// The parameterless constructor leaves Name null and Order at 0. Both are set only through
        /// the two-argument constructor or the property setters.
        /// </summary>
        public string Name { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// Virtual so that UniqueAttribute can pin it to true.
        /// </summary>
        public virtual bool Unique { get; set; }

        public IndexedAttribute()
        {
        }

        public IndexedAttribute(string name, int order)
        {
            Name = name;
            Order = order;
        }
    }

    /// <summary>
    /// Attribute to mark a specific property as unique index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UniqueAttribute : IndexedAttribute
    {
        /// <summary>
        /// The setter discards its value, so a unique index stays unique even if Unique = false is
        /// set in the attribute usage.
        /// </summary>
        public override bool Unique
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Attribute to mark a specific property as unique index.
        /// </summary>
        public UniqueAttribute() : base()
        {
            
        }
    }

    /// <summary>
    /// Attribute for setting the maximum length of a column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MaxLengthAttribute : Attribute
    {
        /// <summary>
        /// Holds the length passed to the constructor. Nothing here checks that it is positive.
        /// </summary>
        public int Value { get; private set; }

        public MaxLengthAttribute(int length)
        {
            Value = length;
        }
    }

    /// <summary>
    /// Attribute for setting the collation of a column.
    /// </summary>
    /// <remarks>
    /// https://www.sqlite.org/datatype3.html
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class CollationAttribute : Attribute
    {
        /// <summary>
        /// The collation name is kept exactly as given.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Attribute for setting the collation of a column.
        /// </summary>
        /// <param name="collation"></param>
        /// <remarks>
        /// https://www.sqlite.org/datatype3.html
        /// </remarks>
        public CollationAttribute(string collation)
        {
            Value = collation;
        }
    }
}
