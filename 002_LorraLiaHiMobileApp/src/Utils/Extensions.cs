/*
 * Small extension helpers: dictionary lookups and adds that do not throw on a missing or duplicate
 * key, and an age shortcut for nullable birth dates.
 */
using System;
using System.Collections.Generic;

namespace LorraLia.Hi.MobileApp.Utils
{
    /// <summary>
    /// Dictionary helpers that netstandard2.0 lacks.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }

        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            // A duplicate key returns false and keeps the stored value, where Add would throw.
            if (dictionary.ContainsKey(key))
                return false;
            dictionary.Add(key, value);
            return true;
        }
    }

    public static class DateTimeExtensions
    {
        public static int? GetAge(this DateTime? birthDate)
        {
            return Tools.GetAge(birthDate);
        }
    }
}
