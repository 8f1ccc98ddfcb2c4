/*
 * Translates source strings using two lookup tables filled from binary resources by LoadAll.
 * LoadFromBytes parses the version, count and items that SaveToBytes writes. Convert checks the
 * client table before the CS-only one. On a miss, Convert retries with line breaks written as
 * escape sequences. Neither table is ever cleared, so loading again adds to or overwrites entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaInterface;

namespace calrivio
{
    public static class Localization 
    {
        public const string CSOnlyLocalize = "CSOnlyLocalize";
        public const string ClientLocalize = "ClientLocalize.bin";

        static StringDictionary m_ClientLocalizeMap = new StringDictionary();
        static StringDictionary m_CSOnlyLocalizeMap = new StringDictionary();

        public static string Convert(string s)
        {
            // A null or empty result counts as a miss, so text mapped to empty falls through to
            // the next lookup.
            var str = m_ClientLocalizeMap[s];
            if (string.IsNullOrEmpty(str))
            {
                str = m_CSOnlyLocalizeMap[s];
            }
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Example: "a", newline, "b" is retried as the key a\nb with a literal backslash and
            // n, and those two characters in the found text are turned back into a newline.
            if (s.IndexOf('\n') >= 0)
            {
                var s2 = s.Replace("\n", "\\n");
                str = m_ClientLocalizeMap[s2];
                if (string.IsNullOrEmpty(str))
                {
                    str = m_CSOnlyLocalizeMap[s2];
                }
                if (!string.IsNullOrEmpty(str))
                {
                    return str.Replace("\\n", "\n");
                }
            }

            // Reached only when the newline retry missed, since that retry turned CR LF into CR
            // plus backslash-n.
            if (s.IndexOf("\r\n") >= 0)
            {
                var s2 = s.Replace("\r\n", "\\r\\n");
                str = m_ClientLocalizeMap[s2];
                if (string.IsNullOrEmpty(str))
                {
                    str = m_CSOnlyLocalizeMap[s2];
                }
                if (!string.IsNullOrEmpty(str))
                {
                    return str.Replace("\\r\\n", "\r\n");
                }
            }

            // Text already holding a literal backslash-n is looked up with that backslash doubled,
            // and the doubling is undone in the result.
            if (s.Contains("\\n"))
            {
                var s2 = s.Replace("\\n", "\\\\n");
                str = m_ClientLocalizeMap[s2];
                if (string.IsNullOrEmpty(str))
                {
                    str = m_CSOnlyLocalizeMap[s2];
                }
                if (!string.IsNullOrEmpty(str))
                {
                    return str.Replace("\\\\n", "\\n");
                }
            }

            return s;
        }

        public static void LoadAll()
        {
            ReadCSOnlyLocalize();
            ReadClientLocalize();
        }

        [NoToLua]
        public static void LoadFromBytes(byte[] bytes, List<LocalizeItem> result)
        {
            // Null or empty input leaves result untouched; otherwise items are appended to
            // whatever result already holds.
            if (bytes == null || bytes.Length == 0)
            {
                return;
            }
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // The version is read before the count and passed to every item's parse.
                    var version = LocalizeItem.ReadVersion(br);
                    var count = br.ReadInt32();
                    for (var i = 0; i < count; i++)
                    {
                        var li = new LocalizeItem();
                        li.ReadFrom(br, version);
                        result.Add(li);
                    }
                }
            }
        }
        
        [NoToLua]
        public static byte[] SaveToBytes(ICollection<KeyValuePair<string, string>> items)
        {
            // Returns null rather than an empty buffer when there is nothing to save.
            if (items.Count == 0)
            {
                return null;
            }

            var count = items.Count;
            byte[] bytes;
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // The integer 1 fills the slot where LoadFromBytes reads the version, then
                    // come the count and each item.
                    bw.Write(1);
                    bw.Write(count);
                    foreach (var i in items)
                    {
                        var item = new LocalizeItem();
                        item.FromString(i.Key, i.Value);
                        item.WriteTo(bw);
                    }
                }
                // ToArray still works after the writer has closed the stream.
                bytes = ms.ToArray();
            }
            return bytes;
        }

        [NoToLua]
        public static void ReadCSOnlyLocalize()
        {
            try
            {
                var bytes = CoreUtility.LoadBytesResource(CSOnlyLocalize);
                // A missing resource leaves the table as it was.
                if (bytes == null)
                {
                    return;
                }
                var ls = new List<LocalizeItem>();
                LoadFromBytes(bytes, ls);
                for (var i = 0; i < ls.Count; i++)
                {
                    var item = ls[i];
                    // Entries with zero source length are skipped; a later entry with the same
                    // source text overwrites an earlier one.
                    if (item.SrcLen == 0)
                    {
                        continue;
                    }
                    m_CSOnlyLocalizeMap[item.srcText] = item.dstText;
                }
            }
            catch (Exception e)
            {
                // On failure, entries added before the exception stay in the table.
                calrivioLogUtil.GException(e, "calrivio.Localization.ReadCSOnlyLocalize failed !");
            }
        }

        [NoToLua]
        public static void ReadClientLocalize()
        {
            try
            {
                // No null check here because LoadFromBytes adds nothing for null or empty bytes.
                byte[] bytes = GResources.LoadBinary(ClientLocalize);
                var ls = new List<LocalizeItem>();
                LoadFromBytes(bytes, ls);
                for (var i = 0; i < ls.Count; i++)
                {
                    var item = ls[i];
                    if (item.SrcLen == 0)
                    {
                        continue;
                    }
                    m_ClientLocalizeMap[item.srcText] = item.dstText;
                }
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "calrivio.Localization.ReadClientLocalize failed !");
            }
        }
    }
}
