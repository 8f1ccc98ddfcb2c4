using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

/// <summary>
/// Copies files listed in bundled filelists from streaming assets to persistent storage when the
/// sandbox copy is missing, older or has different hashes, reporting the overall result once
/// through a callback.
/// </summary>
public class AssetExtractComponent : MonoBehaviour
{
    public const string FILELISTVERSION_STRING = "FILELISTVERSION";

    /// <summary>
    /// An empty or null list finishes with true at once without attaching a component; a null
    /// callback is replaced by a no-op so later calls need no null checks.
    /// </summary>
    public static void ExtractAndVerify(GameObject coroutiner, string[] filelistPaths, bool showTips, string fileUsage, Action<bool> finished)
    {
        if (finished == null)
            finished = (result) => { };
        if (filelistPaths == null || filelistPaths.Length == 0)
        {
            finished(true);
            return;
        }
        // The coroutine runs on a component attached to the given object, so destroying that
        // object stops the extraction and the callback never fires.
        AssetExtractComponent comp = CoreUtility.AttachUniqueComponent<AssetExtractComponent>(coroutiner);
        comp.StartCoroutine(comp.DoExtractAndVerify(filelistPaths, showTips, fileUsage, finished));
    }

    /// <summary>
    /// Each filelist starts with a "FILELISTVERSION:&lt;number&gt;" line followed by "name:hash"
    /// lines; names are relative to both streaming assets and persistent data.
    /// </summary>
    IEnumerator DoExtractAndVerify(string[] filelistNames, bool showTips, string fileUsage, Action<bool> finished)
    {
        if (finished == null)
            finished = (result) => { };

        List<string> copyFileList = new List<string>();
        Dictionary<string, string> dicStreamFile = new Dictionary<string, string>();
        for (int i = 0; i < filelistNames.Length; ++i)
        {
            // Scanning filelists takes the first 5 to 10 percent of the progress bar; with 4
            // lists, list 2 shows 0.5 * 0.05 = 2.5 percent, displayed as 2.
            float setp = (float)i / filelistNames.Length;
            if (showTips)
            {
                calrivio.ClientHelper.SetStepText(fileUsage, setp * 0.05f, string.Format("当前进度: {0}%", (int)(100 * setp * 0.05f)));
            }

            //Get Stream File List
            dicStreamFile.Clear();
            string streamFilelistPath = Path.Combine(Application.streamingAssetsPath, filelistNames[i]);
            // Streaming assets read through WWW need a URL; on platforms where the path already
            // has a scheme, such as inside an archive, it is used as is.
            if (!streamFilelistPath.Contains("://"))
                streamFilelistPath = "file://" + streamFilelistPath;
            WWW streamFilelist = new WWW(streamFilelistPath);
            yield return streamFilelist;
            if (!string.IsNullOrEmpty(streamFilelist.error))
            {
                Debug.LogError("Read filelist failed : " + filelistNames[i] + "\n" + streamFilelist.error);
                finished(false);
                // A missing or malformed bundled filelist aborts the whole run with false, unlike
                // a bad sandbox filelist, which only forces a full copy.
                yield break;
            }
            string strStreamFileContent = streamFilelist.text;
            streamFilelist.Dispose();

            long streamFileVersion = 0;
            using (StringReader reader = new StringReader(strStreamFileContent))
            {
                string line = reader.ReadLine();
                if (!line.StartsWith(FILELISTVERSION_STRING))
                {
                    Debug.LogError("Read StreamFile FileVersion Failed : " + filelistNames[i] + "\n" + line);
                    finished(false);
                    yield break;
                }
                string[] strs = line.Split(':');
                if (!long.TryParse(strs[1], out streamFileVersion))
                {
                    Debug.LogError("Parse StreamFile FileVersion Failed : " + filelistNames[i] + "\n" + line);
                    finished(false);
                    yield break;
                }
                line = reader.ReadLine();
                while (line != null)
                {
                    strs = line.Split(':');
                    // Later duplicate names overwrite earlier ones; a line without a colon throws
                    // here.
                    dicStreamFile[strs[0]] = strs[1];
                    line = reader.ReadLine();
                }
                reader.Close();
            }

            if (showTips)
            {
                calrivio.ClientHelper.SetStepText(fileUsage, setp * 0.1f, string.Format("当前进度: {0}%", (int)(100 * setp * 0.1f)));
            }

            string sandboxFilelistPath = Path.Combine(Application.persistentDataPath, filelistNames[i]);
            if (!File.Exists(sandboxFilelistPath))
            {
                // The filelist itself is queued after its files so a newer list is written only
                // once the files it describes have been copied.
                copyFileList.AddRange(dicStreamFile.Keys);
                copyFileList.Add(filelistNames[i]);
            }
            else
            {
                string allText = File.ReadAllText(sandboxFilelistPath);
                if (string.IsNullOrEmpty(allText))
                {
                    copyFileList.AddRange(dicStreamFile.Keys);
                    copyFileList.Add(filelistNames[i]);
                }
                else
                {
                    using (StringReader reader = new StringReader(allText))
                    {
                        string line = reader.ReadLine();
                        if (!line.StartsWith(FILELISTVERSION_STRING))
                        {
                            Debug.LogError("Read SandboxFile FileVersion Failed : " + filelistNames[i] + "\n" + line);
                            copyFileList.AddRange(dicStreamFile.Keys);
                            copyFileList.Add(filelistNames[i]);
                            // Inside a foreach-free for loop, continue moves on to the next
                            // filelist and still disposes the reader through using.
                            continue;
                        }
                        long sandboxFileVersion = 0;
                        string[] strs = line.Split(':');
                        if (!long.TryParse(strs[1], out sandboxFileVersion))
                        {
                            Debug.LogError("Parse SandboxFile FileVersion Failed : " + filelistNames[i] + "\n" + line);
                            copyFileList.AddRange(dicStreamFile.Keys);
                            copyFileList.Add(filelistNames[i]);
                            continue;
                        }

                        calrivioLogUtil.UnityLog("CompareFileListVersion : " + filelistNames[i] + " , " + streamFileVersion.ToString() + " --> " + sandboxFileVersion.ToString());

                        // Only an older sandbox version forces a full copy; an equal or newer one
                        // falls through to a per-file hash comparison.
                        if (sandboxFileVersion < streamFileVersion)
                        {
                            copyFileList.AddRange(dicStreamFile.Keys);
                            copyFileList.Add(filelistNames[i]);
                            continue;
                        }
                        bool hasDiffFile = false;
                        line = reader.ReadLine();
                        while (line != null)
                        {
                            strs = line.Split(':');
                            string md5 = "";
                            // Only names present in both lists are compared, so files listed only
                            // in the bundled list are not copied when the versions match.
                            if(dicStreamFile.TryGetValue(strs[0],out md5))
                            {
                                if (md5 != strs[1])
                                {
                                    copyFileList.Add(strs[0]);
                                    hasDiffFile = true;
                                }
                            }
                            line = reader.ReadLine();
                        }
                        reader.Close();
                        if (hasDiffFile)
                            copyFileList.Add(filelistNames[i]);
                    }
                }
            }
        }

        calrivioLogUtil.UnityLog("file copy count : " + copyFileList.Count.ToString());
        for (int i = 0; i < copyFileList.Count; ++i)
        {
            if (showTips)
            {
                float setp = (float)i / copyFileList.Count;
                // Copying fills the remaining 90 percent: file 5 of 10 shows 0.1 + 0.5 * 0.9 = 55
                // percent.
                setp = 0.1f + setp * 0.9f;
                calrivio.ClientHelper.SetStepText(fileUsage, setp, string.Format("当前进度: {0}%", (int)(100 * setp)));
            }
            string streamFilePath = Path.Combine(Application.streamingAssetsPath, copyFileList[i]);
            if (!streamFilePath.Contains("://"))
                streamFilePath = "file://" + streamFilePath;
            WWW streamFile = new WWW(streamFilePath);
            yield return streamFile;
            if (!string.IsNullOrEmpty(streamFile.error))
            {
                Debug.LogError("Read stream asset file failed : " + copyFileList[i] + "\n" + streamFile.error);
                finished(false);
                yield break;
            }
            string sandboxFilePath = Path.Combine(Application.persistentDataPath, copyFileList[i]);
            try
            {
                // Parent folders are created first because names may contain subdirectories.
                CoreUtility.CheckAndCreateFolder(Path.GetDirectoryName(sandboxFilePath));
                File.WriteAllBytes(sandboxFilePath, streamFile.bytes);
            }
            catch (Exception ex)
            {
                Debug.LogError("Write sandbox asset file failed : " + copyFileList[i] + "\n" + ex.Message);
                finished(false);
                yield break;
            }
        }

        calrivio.ClientHelper.SetStepText(fileUsage, 1, "当前进度: 100%");
        finished(true);
    }
}
