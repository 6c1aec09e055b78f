/*
 * Uses reflection to find a DependencyObject's instance fields typed as FrameworkElement, then
 * yields their current non-null values. Field lists are cached per type in a static dictionary, so
 * reflection runs once per type. A type with no matching fields is cached as null rather than as
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Collections;
using System.Linq;

namespace Foundation.Extensions
{
    public static class CaliburnHelpers
    {
        /// <summary>
        /// A null value in this cache means the type was scanned and has no FrameworkElement
        /// fields.
        /// </summary>
        static Dictionary<Type, List<FieldInfo>> _typeCache = new Dictionary<Type, List<FieldInfo>>();

        public static IEnumerable<FrameworkElement> GetFields(DependencyObject obj)
        {
            var fields = GetFields(obj.GetType());
            // A null list means the type has no matching fields, so the iterator yields nothing.
            if (fields == null)
                yield break;

            foreach (var field in fields)
            {
                var child = field.GetValue(obj) as FrameworkElement;
                if (child == null)
                    continue;

                yield return child;
            }
        }

        public static IEnumerable<FieldInfo> GetFields(Type type)
        {
            List<FieldInfo> fields;

            if (_typeCache.TryGetValue(type, out fields))
                return fields;

            // Instance fields declared on the type are included, as are non-private ones inherited
            // from base classes; private fields of base classes are not returned.
            fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                         .Where(i =>typeof (FrameworkElement).IsAssignableFrom(i.FieldType))
                         .ToList();
            
            // An empty result is stored and returned as null. Direct callers of this overload must
            // therefore handle null rather than an empty sequence.
            if (fields.Count == 0) fields = null;
            _typeCache[type] = fields;

            return fields;
        }
    }
}
