using System;
using System.Collections.Generic;

namespace PELDEBEX.Utils.Common
{
    public static class ObjectExtensions
    {
        /// <summary>True when the value is its type's default (null, Guid.Empty, 0, …).</summary>
        public static bool IsDefault<T>(this T value)
        {
            return EqualityComparer<T>.Default.Equals(value, default(T));
        }

        /// <summary>Compares two strings ignoring case and culture.</summary>
        public static bool EqualsInvariant(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
