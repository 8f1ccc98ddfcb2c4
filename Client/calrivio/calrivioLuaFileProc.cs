using System;
using System.Collections.Generic;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// Script loader over zip packs: a script is the entry of its name in the first pack that
    /// holds it. The packs are DES-encrypted (Load_ToLua, Load_Launcher); without the key they
    /// can't be read, give null and are skipped.
    /// </summary>
    public class calrivioLuaFileProc_Zip : ILuaFileProc
    {
        List<calrivioZipFile> m_ZipFiles = new List<calrivioZipFile>();

        public static calrivioZipFile Load_ToLua()
        {
            return LoadPack("ToLua" + LuaHelper.LuaCryptoExt);
        }

        public static calrivioZipFile Load_Launcher()
        {
            return LoadPack("Launcher" + LuaHelper.LuaCryptoExt);
        }

        static calrivioZipFile LoadPack(string file)
        {
            byte[] data = GResources.LoadBinary(file);
            if (null == data)
                return null;
            byte[] plain = calrivioDesHelper.Decrypt(data, 0, data.Length, LuaHelper.LuaDesKey, LuaHelper.LuaDesIV);
            if (null == plain)
            {
                calrivioLogUtil.GError("calrivioLuaFileProc_Zip : can't read script pack {0}", file);
                return null;
            }
            return new calrivioZipFile(plain);
        }

        public void AddCalrivioZipFile(calrivioZipFile zip)
        {
            if (null == zip)
                return;
            zip.CacheEntry();
            m_ZipFiles.Add(zip);
        }

        calrivioZipEntry Find(string fileName, out calrivioZipFile owner)
        {
            foreach (string name in LuaFileNames.Candidates(fileName))
            {
                for (int i = 0; i < m_ZipFiles.Count; ++i)
                {
                    calrivioZipEntry entry = m_ZipFiles[i].GetEntryByName(name);
                    if (null != entry)
                    {
                        owner = m_ZipFiles[i];
                        return entry;
                    }
                }
            }
            owner = null;
            return null;
        }

        public string FindFile(string fileName)
        {
            calrivioZipFile owner;
            return null != Find(fileName, out owner) ? fileName : null;
        }

        public byte[] ReadFile(string fileName)
        {
            calrivioZipFile owner;
            calrivioZipEntry entry = Find(fileName, out owner);
            return null != entry ? owner.Extract(entry) : null;
        }

        public string FindFileError(string fileName)
        {
            return "\n\tno entry '" + fileName + "' in " + m_ZipFiles.Count + " script pack(s)";
        }
    }

    /// <summary>
    /// Script loader over the binary assets (GResources.LoadBinary: the updated copy in
    /// persistent data first, then the packaged one). A found script's bytes are kept until it
    /// is read.
    /// </summary>
    public class calrivioLuaFileProc_BufferPacker : ILuaFileProc
    {
        Dictionary<string, byte[]> m_Buffers = new Dictionary<string, byte[]>();

        public string FindFile(string fileName)
        {
            if (m_Buffers.ContainsKey(fileName))
                return fileName;
            foreach (string name in LuaFileNames.Candidates(fileName))
            {
                byte[] data = GResources.LoadBinary(name);
                if (null != data)
                {
                    m_Buffers[fileName] = data;
                    return fileName;
                }
            }
            return null;
        }

        public byte[] ReadFile(string fileName)
        {
            byte[] data;
            if (!m_Buffers.TryGetValue(fileName, out data) && null != FindFile(fileName))
                data = m_Buffers[fileName];
            m_Buffers.Remove(fileName);
            return data;
        }

        public string FindFileError(string fileName)
        {
            return "\n\tno file '" + fileName + "' in binary assets";
        }
    }

    static class LuaFileNames
    {
        /// <summary>
        /// The name as given, then with ".lua", then as a module name ("a.b" -> "a/b.lua").
        /// </summary>
        public static IEnumerable<string> Candidates(string fileName)
        {
            yield return fileName;
            if (!fileName.EndsWith(".lua"))
            {
                yield return fileName + ".lua";
                yield return fileName.Replace('.', '/') + ".lua";
            }
        }
    }
}
