// Stands in for the SQLiteNetExtensions package (namespaces SQLiteNetExtensions.Attributes and
// SQLiteNetExtensions.Extensions) over sqlite-net-pcl: the [ForeignKey] and [OneToMany]
// attributes, and UpdateWithChildren / GetWithChildren, which write and read the child rows of a
// one-to-many relation by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Attributes
{
    public enum CascadeOperation
    {
        None,
        All
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; private set; }
    }

    /// <summary>
    /// A list of child rows, not a column: derives from sqlite-net's Ignore.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }
}

namespace SQLiteNetExtensions.Extensions
{
    public static class WriteOperations
    {
        /// <summary>
        /// Updates the row of element and points the foreign key of every child in its one-to-many
        /// lists at it, updating those rows.
        /// </summary>
        public static void UpdateWithChildren(this SQLiteConnection conn, object element)
        {
            conn.Update(element);
            object key = conn.GetMapping(element.GetType()).PK.GetValue(element);
            foreach (PropertyInfo list in Relations.OneToMany(element.GetType()))
            {
                IEnumerable children = (IEnumerable)list.GetValue(element);
                if (children == null)
                {
                    continue;
                }
                PropertyInfo foreignKey = Relations.ForeignKey(Relations.ChildType(list), element.GetType());
                foreach (object child in children)
                {
                    foreignKey.SetValue(child, key);
                    conn.Update(child);
                }
            }
        }
    }

    public static class ReadOperations
    {
        /// <summary>
        /// Reads the row with this primary key and fills its one-to-many lists with the rows whose
        /// foreign key points at it.
        /// </summary>
        public static T GetWithChildren<T>(this SQLiteConnection conn, object primaryKey) where T : new()
        {
            T element = conn.Get<T>(primaryKey);
            foreach (PropertyInfo list in Relations.OneToMany(typeof(T)))
            {
                TableMapping childMapping = conn.GetMapping(Relations.ChildType(list));
                string column = childMapping.FindColumnWithPropertyName(Relations.ForeignKey(childMapping.MappedType, typeof(T)).Name).Name;
                List<object> rows = conn.Query(childMapping, "select * from \"" + childMapping.TableName + "\" where \"" + column + "\" = ?", primaryKey);
                IList children = (IList)Activator.CreateInstance(list.PropertyType);
                rows.ForEach(row => children.Add(row));
                list.SetValue(element, children);
            }
            return element;
        }
    }

    static class Relations
    {
        public static IEnumerable<PropertyInfo> OneToMany(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(OneToManyAttribute)));
        }

        public static Type ChildType(PropertyInfo list)
        {
            return list.PropertyType.GetGenericArguments()[0];
        }

        public static PropertyInfo ForeignKey(Type childType, Type parentType)
        {
            return childType.GetProperties().First(p => p.GetCustomAttribute<ForeignKeyAttribute>()?.ForeignType == parentType);
        }
    }
}
