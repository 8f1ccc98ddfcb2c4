/*
 * Stores update settings in Unity PlayerPrefs under keys formed by joining the two name parts with
 * no separator, so ("ab","c") and ("a","bc") share the key "abc".
 */
using UnityEngine;

namespace calrivio
{
    public class UpdateIni : TSingleton<UpdateIni>
    {
        /// <summary>
        /// Static, so every instance shares it; only SetPath and GetConfigPath touch it.
        /// </summary>
        private static string m_ConfigFile;
        public string GetConfigPath()
        {
            return m_ConfigFile;
        }

        public void SetPath(string szValue)
        {
            m_ConfigFile = szValue;
        }


        public void SetString(string szStr, string szName, string szValue)
        {
            PlayerPrefs.SetString(szStr + szName, szValue);
        }

        public void SetInt(string szStr, string szName, int nValue)
        {
            PlayerPrefs.SetInt(szStr + szName, nValue);
        }

        public int GetInt(string szStr, string szName, int nDefault)
        {
            // Checks HasKey first, so a missing key returns nDefault rather than PlayerPrefs' own
            // default of zero.
            if (!PlayerPrefs.HasKey(szStr + szName))
            {
                return nDefault;
            }

            return PlayerPrefs.GetInt(szStr + szName);
        }

        public string GetString(string szStr, string szName, string def)
        {
            if (!PlayerPrefs.HasKey(szStr + szName))
            {
                return def;
            }

            return PlayerPrefs.GetString(szStr + szName, def);
        }
    }
}
