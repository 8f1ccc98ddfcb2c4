using System;
using System.IO;
using UnityEngine;

namespace Client.Tests
{
    // A temp folder as persistentDataPath, with Resources/ as the Resources root and entrylist.json as EntryService's list;
    // the session log stays where it was first opened. Dispose puts the paths back and deletes the folder.
    sealed class DataFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ct-" + Guid.NewGuid().ToString("N"));
        readonly string m_Data = Application.persistentDataPath, m_Res = UnityEngine.Resources.RootPath, m_List = calrivio.EntryService.sEntryListPath;

        public DataFolder()
        {
            calrivioLogUtil.GLog("test data folder {0}", Root);
            Directory.CreateDirectory(Root);
            EngineLoop.Reset();
            Application.persistentDataPath = Root;
            UnityEngine.Resources.RootPath = Path.Combine(Root, "Resources");
            calrivio.EntryService.sEntryListPath = Path.Combine(Root, "entrylist.json");
            UnityPath.Init();
        }

        public string Write(string file, string text)
        {
            string p = Path.Combine(Root, file);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, text);
            return p;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            Application.persistentDataPath = m_Data;
            UnityEngine.Resources.RootPath = m_Res;
            calrivio.EntryService.sEntryListPath = m_List;
            UnityPath.Init();
            Directory.Delete(Root, true);
        }
    }
}
