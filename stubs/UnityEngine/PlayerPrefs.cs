// A plain stand-in for the Unity engine's PlayerPrefs, kept in memory for as long as the process runs.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        /// <summary>What is stored, by key, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => values;

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
