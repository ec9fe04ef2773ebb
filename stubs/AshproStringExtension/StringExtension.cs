// Replacement for the maker's AshproStringExtension library, which no registry serves.
// Only the members this project calls, written from their callers.
using System;
using System.Globalization;

namespace AshproStringExtension
{
    public static class StringExtension
    {
        /// <summary>
        /// The value as a decimal; null or text that is no number gives 0.
        /// </summary>
        public static decimal toDecimal(this object value)
        {
            if (value is string text) return text.ToDecimal();
            try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch (Exception) { return 0; }
        }

        public static decimal ToDecimal(this string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result) ? result : 0;
        }

        /// <summary>
        /// A new T with the values of the source's same-named properties.
        /// </summary>
        public static T CopyTo<T>(this object source) where T : new()
        {
            T target = new T();
            if (source == null) return target;
            foreach (var prop in typeof(T).GetProperties())
            {
                var from = source.GetType().GetProperty(prop.Name);
                if (from != null && from.CanRead && prop.CanWrite && prop.PropertyType.IsAssignableFrom(from.PropertyType))
                    prop.SetValue(target, from.GetValue(source));
            }
            return target;
        }
    }
}
