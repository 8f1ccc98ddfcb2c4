/*
 * Wraps a Dictionary built with an ordinal, case-insensitive comparer, so "Key" and "KEY" name one
 * entry. The indexer and ContainsKey screen out a null key before it reaches the dictionary, so
 * reading a null key gives null and checking one gives false.
 */
using System;
using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// String to string map with case-insensitive keys; reading a missing key gives null.
    /// </summary>
    public class StringDictionary
    {
        Dictionary<string, string> m_Values;

        public StringDictionary()
        {
            m_Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public StringDictionary(int capacity)
        {
            m_Values = new Dictionary<string, string>(capacity, StringComparer.OrdinalIgnoreCase);
        }

        public string this[string key]
        {
            get
            {
                string value;
                if (key != null && m_Values.TryGetValue(key, out value))
                    return value;
                return null;
            }
            set
            {
                // Writing replaces any entry whose key differs only in case. A null key is not
                // screened here, so it reaches the Dictionary, which throws ArgumentNullException.
                m_Values[key] = value;
            }
        }

        public bool ContainsKey(string key)
        {
            return key != null && m_Values.ContainsKey(key);
        }
    }
}
