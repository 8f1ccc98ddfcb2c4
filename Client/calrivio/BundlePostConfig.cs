using System;
using System.Collections.Specialized;
using System.Text;

namespace calrivio
{
    /// <summary>
    /// Key=value settings read lazily from a bundled text file; lines without exactly one '=' are
    /// skipped.
    /// </summary>
    public static class BundlePostConfig
    {
        private static StringDictionary m_Values;

        public static string GetValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;

            if (null == m_Values)
                Reload();

            // StringDictionary keys are case-insensitive and a missing key returns null.
            return m_Values[key];
        }

        public static void Reload()
        {
            // The dictionary is replaced before loading, so a missing file or any exception leaves
            // it empty instead of unloaded and Reload is not retried.
            m_Values = new StringDictionary();

            try
            {
                byte[] bytes = GResources.LoadBinary("BundlePost/bundle_post.txt");
                if (null == bytes)
                    return;
                
                string str = Encoding.UTF8.GetString(bytes);
                if (string.IsNullOrEmpty(str))
                    return;

                // Splitting on both CR and LF yields empty lines for CRLF files; they fail the
                // pair check and are ignored.
                string[] lines = str.Split(new char[] { '\n', '\r' });
                for (int i = 0; i < lines.Length; ++i)
                {
                    string[] pairs = lines[i].Split(new char[] { '=' });
                    if (2 == pairs.Length)
                        m_Values[pairs[0].Trim()] = pairs[1].Trim();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
