/*
 * Adds Hashtable lookups with fallbacks: Get returns a default for an absent key, GetString
 * converts the found value with ToString, and GetInt and GetFloat parse that string, returning the
 * default when parsing fails.
 */
using System;
using System.Collections;

namespace draneRio.Classes
{
    public static class Extensions
    {
        public static Object Get(this Hashtable ht, string key, Object defaultt) {
            // Presence is tested with ContainsKey, so a key stored with a null value returns null,
            // not the default.
            if (!ht.ContainsKey(key)) return defaultt;
            return ht[key];
        }
        public static object Get(this Hashtable ht, string key)
        {
            return ht.Get(key, null);
        }

        public static string GetString(this Hashtable ht, string key, string defaultt)
        {
            return ht.Get(key, defaultt).ToString();
        }
        public static string GetString(this Hashtable ht, string key)
        {
            return ht.GetString(key, "");
        }

        public static int GetInt(this Hashtable ht, string key, int defaultt)
        {
            int intt;
            // A missing key yields "", which fails to parse: "42" gives 42, "4.2" gives the
            // default.
            if (!int.TryParse(ht.GetString(key), out intt)) return defaultt;
            return intt;
        }

        public static float GetFloat(this Hashtable ht, string key, float defaultt)
        {
            float floatt;
            if (!float.TryParse(ht.GetString(key), out floatt)) return defaultt;
            return floatt;
        }

    }
}
