/*
 * Reflection helpers for copying and setting properties, plus a one-shot delayed action.
 * CopyObjectProperties reads each public property of the source and passes it by name to
 * SetProperty. SetProperty writes a DataRow or DataRowView column or an object property, and it
 * reports failure as false instead of throwing. As a result, properties missing on the target or
 * of an incompatible type are skipped silently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Timers;

namespace Velraren.OnsiteClient.Infrastructure.Extensions
{
    public static class CommonHelper
    {
        /// <summary>
        /// Names in exclude are matched case-sensitively; a null source or target makes the call do
        /// nothing.
        /// </summary>
        public static void CopyObjectProperties(object source, object target, params string[] exclude)
        {
            if (source == null || target == null)
            {
                return;
            }

            PropertyInfo[] sourceProperties = source.GetType().GetProperties();
            PropertyInfo[] targetProperties = target.GetType().GetProperties();

            var excludes = new List<string>();
            if (exclude != null && exclude.Length > 0)
            {
                excludes.AddRange(exclude);
            }

            excludes.AddRange(targetProperties
                .Where(property => null == property)
                .Select(property => property.Name));

            foreach (PropertyInfo property in sourceProperties)
            {
                if (null == property || !property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                if (!excludes.Contains(property.Name))
                {
                    SetProperty(target, property.Name, property.GetValue(source, null));
                }
            }
        }

        public static bool SetProperty(object instance, string propertyName, object value)
        {
            if (instance == null ||
                string.IsNullOrEmpty(propertyName))
            {
                return false;
            }

            // DataRow and DataRowView are set by column name; an unknown column or a value the
            // column rejects is caught and gives false.
            if (instance is DataRow)
            {
                try
                {
                    ((DataRow) instance)[propertyName] = value;
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            if (instance is DataRowView)
            {
                try
                {
                    ((DataRowView) instance)[propertyName] = value;
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            Type type = instance.GetType();
            // Public properties are looked up first, then non-public instance ones; a property
            // with no setter gives false.
            PropertyInfo property = type.GetProperty(propertyName) ??
                                    type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (property == null)
            {
                return false;
            }

            try
            {
                if (property.CanWrite)
                {
                    property.SetValue(instance, value, null);
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        public static void SetTimeout(double interval, Action action)
        {
            // The System.Timers.Timer raises Elapsed after interval milliseconds on a thread-pool
            // thread; AutoReset false stops it repeating, so action runs once and off the caller's
            // thread.
            var t = new Timer(interval);
            t.AutoReset = false;
            t.Elapsed += (sender, e) =>
            {
                t.Enabled = false;
                action();
            };
            t.Enabled = true;
        }
    }
}
