/*
 * Converts a list of objects into a DataTable by reflection, with one column per public instance
 * property and one row per item. The repositories use it to pass detail lines to stored
 * procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using AshproStringExtension;


namespace LORROTEC.Repo
{
    public static class CommonHelper
    {
        public static DataTable ListToDataTable<T>(List<T> items)
        {
            // A null list returns null, while an empty list returns a table with columns and no
            // rows.
            if (items == null) return null;
            DataTable dataTable = new DataTable(typeof(T).Name);
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo prop in Props)
            {
                // Columns are added by name only, so each gets the default DataType, string.
                // Columns and values come from the same Props array and therefore stay aligned.
                dataTable.Columns.Add(prop.Name);
            }
            foreach (T item in items)
            {
                var values = new object[Props.Length];
                for (var i = 0; i < Props.Length; i++)
                {
                    // Dispatch uses the type's short name, so a decimal? property, named
                    // Nullable`1, takes the default branch rather than the Decimal one.
                    switch (Props[i].PropertyType.Name)
                    {
                        case "Decimal":
                            values[i] = Props[i].GetValue(item, null).toDecimal().ToString().ToDecimal();
                            break;
                        case "Byte[]":
                            if (Props[i].GetValue(item, null) != null)
                            { values[i] = Props[i].GetValue(item, null); }
                            else
                            { values[i] = null; }
                            break;
                        default:
                            values[i] = Props[i].GetValue(item, null);
                            break;

                    }


                }
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }
    }
}
