using System;
using System.Collections.Specialized;
using System.Text;

namespace calrivio
{
    public static class APP_CONFIG
    {
        static StringDictionary m_Values;

        public static string GetValue(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            if (m_Values == null)
            {
                Reload();
            }
            // With no content loaded, every key returns null.
            return m_Values[key];
        }
        public static void Reload()
        {
            m_Values = new StringDictionary();
            try
            {
                // The buffer is never filled, so Reload always returns with an empty table.
                byte[] buffer = null;
                if (null == buffer)
                {
                    return;
                }
                string content = Encoding.UTF8.GetString(buffer);
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }

                string[] lines = content.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lines.Length; ++i)
                {
                    string[] kv = lines[i].Split(new char[] { '=' });
                    if (2 != kv.Length)
                    {
                        continue;
                    }
                    m_Values[kv[0].Trim()] = kv[1].Trim();
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
