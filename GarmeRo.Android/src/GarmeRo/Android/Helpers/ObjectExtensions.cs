using System;
using System.Reflection;

namespace GarmeRo.Android.Helpers
{
   public static class ObjectExtensions
    {
        /// <summary>
        /// Deep copy by reflection. The source type, unless an array, needs a public parameterless
        /// constructor, or Activator.CreateInstance throws; a null source throws on GetType.
        /// </summary>
        public static object CopyObject(object objSource)
        {
            //get the type of source class
            Type type = objSource.GetType();

            //a list or an array is copied item by item: its indexer is no property to read, and an
            //array has no parameterless constructor
            if (objSource is System.Collections.IList listSource)
            {
                System.Collections.IList listTarget = type.IsArray ? Array.CreateInstance(type.GetElementType(), listSource.Count) : (System.Collections.IList)Activator.CreateInstance(type);
                for (int i = 0; i < listSource.Count; i++)
                {
                    object item = listSource[i];
                    object itemCopy = item == null || item.GetType().IsValueType || item is string ? item : CopyObject(item);
                    if (type.IsArray) listTarget[i] = itemCopy; else listTarget.Add(itemCopy);
                }
                return listTarget;
            }

            //create a new instance of source class
            object objTarget = Activator.CreateInstance(type);

            //get all the properties of source class type
            PropertyInfo[] propertyInfo = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            //iterate the all properties
            foreach (PropertyInfo property in propertyInfo)
            {
                //check the property can write
                if (property.CanWrite)
                {
                    //check property type is value type or enum or string type
                    if (property.PropertyType.IsValueType || property.PropertyType.IsEnum || property.PropertyType.Equals(typeof(System.String)))
                    {
                        // Value types, enums and strings are assigned directly, so a struct is
                        // copied as it stands rather than walked.
                        property.SetValue(objTarget, property.GetValue(objSource, null), null);
                    }
                    //else property type is object/complex types, so need to recursively call this method until the end of the tree is reached
                    else
                    {
                        // Every other type is copied by recursing into it, arrays and lists item
                        // by item; read-only properties are skipped, so their values are not
                        // carried over.
                        object objPropertyValue = property.GetValue(objSource, null);
                        if (objPropertyValue == null)
                        {
                            property.SetValue(objTarget, null, null);
                        }
                        else
                        {
                            // An object graph with a cycle recurses without end and overflows the
                            // stack.
                            property.SetValue(objTarget, CopyObject(objPropertyValue), null);
                        }
                    }
                }
            }
            return objTarget;
        }
    }
}
