/*
 * Times paired start and end calls per asset path and writes or reads the results as XML preload
 * lists under StreamingAssets/BinaryAssets/preloadxml. While statistics are on and the type's
 * switch allows it, SamperStart queues a start time for a path. SamperEnd closes the oldest
 * matching start and keeps the elapsed time in m_StorPools only if it reached that sample's
 * permitTime. ToXML folds each path's samples into a count and minimum and maximum milliseconds,
 * and the export methods write that text to commonMap.xml or a per-map file. The load methods read
 * such files back after creating an inactive root object, and the two static callbacks parent an
 * instantiated prefab under the matching root.
 */
namespace calrivio
{
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using UnityEngine;

    /// <summary>
    /// Open sample: curTime is Time.realtimeSinceStartup at the start call, and permitTime is the
    /// least elapsed seconds for the sample to be kept.
    /// </summary>
    public class InPrefabData
    {
        public float curTime;
        public string pathName;
        public float permitTime;
        public int type;
    }

    /// <summary>
    /// Finished sample: triggerTime is the end time, loadPeriodTime the seconds since the start,
    /// and randomValue a value drawn between 0 and 10.
    /// </summary>
    public class OutPrefabData
    {
        public float loadPeriodTime;
        public string pathName;
        public float randomValue;
        public float showPeriodTime;
        public float triggerTime;
    }

    /// <summary>
    /// GetPreFabSelectData refreshes only mMapId and mZoonId; the other fields keep whatever
    /// callers put there.
    /// </summary>
    public class PreFabSelectData
    {
        public int mIndex;
        public int mMapId;
        public int mStatisticsCount;
        public string mStatisticsName;
        public float mStatisticsTimeMax;
        public float mStatisticsTimeMin;
        public int mZoonId;
    }

    /// <summary>
    /// Per-path summary built by ToXML, with times in milliseconds.
    /// </summary>
    public class preFabSaveInfoData
    {
        public int happenCount;
        public float maxTime;
        public float minTime;
        public string pathName;
    }

    public class PrefabLoadExhibition : TSingleton<PrefabLoadExhibition>
    {
        /// <summary>
        /// Names the per-map file, e.g. map 1001 gives 1001_0.xml for both export and editor
        /// loading.
        /// </summary>
        public int mCurrentMapId;
        private int mCurrentZoonId;
        public GameObject mPreLoadRoot;
        public GameObject mCommonPreLoadRoot;
        /// <summary>
        /// Gates both sampling calls and is false by default, so nothing is recorded until
        /// SetStartStatus(true).
        /// </summary>
        private bool mIsStartStatistics;
        public bool mIsStatisticsSelected;
        /// <summary>
        /// These switches, with mIsLoadPrefab for type 0, decide per sample type whether
        /// IsTypePermited lets it be recorded; only mIsLoadPrefab starts on.
        /// </summary>
        public bool mIsMessage;
        public bool mIsEventToLua;
        public bool mIsQingGong;
        public bool mIsPrefabCallBack;
        public bool mIsUpdate;
        public bool mIsLastUpdate;
        public bool mIsOther;
        /// <summary>
        /// Open samples keyed by path; one path can hold several, closed in start order per type.
        /// </summary>
        private Dictionary<string, List<InPrefabData>> m_WorkPools = new Dictionary<string, List<InPrefabData>>();
        /// <summary>
        /// Finished samples keyed by path, read by ToXML.
        /// </summary>
        public Dictionary<string, List<OutPrefabData>> m_StorPools = new Dictionary<string, List<OutPrefabData>>();
        private float mShowPeriodTime = 5f;
        private PreFabSelectData mPreFabSelectData = new PreFabSelectData();
        public bool mIsLoadPrefab = true;

        /// <summary>
        /// DestroyImmediate removes the root and all its children at once, and nulling the field
        /// makes FromCommonXML build a fresh root.
        /// </summary>
        public void ClearCommonPrefab()
        {
            if (this.mCommonPreLoadRoot)
            {
                UnityEngine.Object.DestroyImmediate(this.mCommonPreLoadRoot);
                this.mCommonPreLoadRoot = null;
            }
        }

        public void ClearPrefab()
        {
            if (this.mPreLoadRoot)
            {
                UnityEngine.Object.DestroyImmediate(this.mPreLoadRoot);
                this.mPreLoadRoot = null;
            }
        }

        /// <summary>
        /// Drops finished and open samples alike, so an end call for a sample started before this
        /// finds nothing and is ignored.
        /// </summary>
        public void ClearStatistics()
        {
            foreach (List<OutPrefabData> list in this.m_StorPools.Values)
            {
                list.Clear();
            }
            this.m_StorPools.Clear();
            foreach (List<InPrefabData> list2 in this.m_WorkPools.Values)
            {
                list2.Clear();
            }
            this.m_WorkPools.Clear();
        }

        /// <summary>
        /// StreamWriter creates or overwrites commonMap.xml and writes the ToXML text as UTF-8.
        /// </summary>
        public void ExportCommonXML()
        {
            string str = "commonMap.xml";
            string path = Application.streamingAssetsPath + "/BinaryAssets/preloadxml/" + str;
            if (path != "")
            {
                using (StreamWriter writer = new StreamWriter(path))
                {
                    writer.Write(this.ToXML());
                }
            }
        }

        public void ExportXML()
        {
            int num = 0;
            string str = this.mCurrentMapId.ToString() + "_" + num.ToString() + ".xml";
            string path = Application.streamingAssetsPath + "/BinaryAssets/preloadxml/" + str;
            if (path != "")
            {
                using (StreamWriter writer = new StreamWriter(path))
                {
                    writer.Write(this.ToXML());
                }
            }
        }

        /// <summary>
        /// Expects the layout ToXML writes: each entry's text is split on commas and its first
        /// field is the path. An empty prafabPathName element has no FirstChild and throws
        /// NullReferenceException.
        /// </summary>
        public void FromCommonXML(string XMLPath)
        {
            if (this.mCommonPreLoadRoot == null)
            {
                this.mCommonPreLoadRoot = new GameObject("SECommomPrefabRoot");
                this.mCommonPreLoadRoot.SetActive(false);
            }
            XmlDocument document = new XmlDocument();
            // With XmlResolver null, external entities and DTDs referenced by the file are not
            // fetched.
            document.XmlResolver = null;
            using (StreamReader reader = new StreamReader(XMLPath))
            {
                document.LoadXml(reader.ReadToEnd());
            }
            foreach (XmlNode node in document.SelectNodes("prafabPathNames/prafabPathName"))
            {
                string[] strArray = node.FirstChild.Value.Split(new char[] { ',' });
                string path = strArray[0];
            }
        }

        /// <summary>
        /// Same parsing as FromCommonXML, but under the per-map root SEPrefabRoot.
        /// </summary>
        public void FromXML(string XMLPath)
        {
            if (this.mPreLoadRoot == null)
            {
                this.mPreLoadRoot = new GameObject("SEPrefabRoot");
                this.mPreLoadRoot.SetActive(false);
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            using (StreamReader reader = new StreamReader(XMLPath))
            {
                document.LoadXml(reader.ReadToEnd());
            }
            foreach (XmlNode node in document.SelectNodes("prafabPathNames/prafabPathName"))
            {
                string[] strArray = node.FirstChild.Value.Split(new char[] { ',' });
                string path = strArray[0];
            }
        }

        /// <summary>
        /// Returns the same shared instance each time, so callers can change the fields it does not
        /// refresh.
        /// </summary>
        public PreFabSelectData GetPreFabSelectData()
        {
            this.mPreFabSelectData.mMapId = this.mCurrentMapId;
            this.mPreFabSelectData.mZoonId = this.mCurrentZoonId;
            return this.mPreFabSelectData;
        }

        public bool GetIsStatisticsSelected()
        {
            return this.mIsStatisticsSelected;
        }

        public void SetIsStatisticsSelected(bool isSelected)
        {
            this.mIsStatisticsSelected = isSelected;
        }

        /// <summary>
        /// Maps sample types 0 to 7 to their switches; any other type is never recorded.
        /// </summary>
        private bool IsTypePermited(int type)
        {
            bool flag = false;
            switch (type)
            {
                case 0:
                    if (this.mIsLoadPrefab)
                    {
                        flag = true;
                    }
                    break;

                case 1:
                    if (this.mIsMessage)
                    {
                        flag = true;
                    }
                    break;

                case 2:
                    if (this.mIsEventToLua)
                    {
                        flag = true;
                    }
                    break;

                case 3:
                    if (this.mIsQingGong)
                    {
                        flag = true;
                    }
                    break;

                case 4:
                    if (this.mIsPrefabCallBack)
                    {
                        flag = true;
                    }
                    break;

                case 5:
                    if (this.mIsUpdate)
                    {
                        flag = true;
                    }
                    break;

                case 6:
                    if (this.mIsLastUpdate)
                    {
                        flag = true;
                    }
                    break;

                case 7:
                    if (this.mIsOther)
                    {
                        flag = true;
                    }
                    break;
            }
            return flag;
        }

        /// <summary>
        /// userData is cast to PrefabLoadExhibition, so it must be this instance. The copy goes
        /// under the common root at zero local position and rotation, and stays unparented in the
        /// scene when that root no longer exists.
        /// </summary>
        public static void OnCommonPreLoadGameObjectLoaded(string assetPath, UnityEngine.Object asset, object userData)
        {
            PrefabLoadExhibition exhibition = userData as PrefabLoadExhibition;
            GameObject o = asset as GameObject;
            GameObject obj3 = GResources.InstantiateGameObject(o);
            if (((null != obj3) && (obj3 != null)) && exhibition.mCommonPreLoadRoot)
            {
                obj3.transform.SetParent(exhibition.mCommonPreLoadRoot.transform);
                obj3.transform.localPosition = Vector3.zero;
                obj3.transform.localRotation = Quaternion.identity;
            }
        }

        /// <summary>
        /// Same as the common callback, for the per-map root.
        /// </summary>
        public static void OnPreLoadGameObjectLoaded(string assetPath, UnityEngine.Object asset, object userData)
        {
            PrefabLoadExhibition exhibition = userData as PrefabLoadExhibition;
            GameObject o = asset as GameObject;
            GameObject obj3 = GResources.InstantiateGameObject(o);
            if (((null != obj3) && (obj3 != null)) && exhibition.mPreLoadRoot)
            {
                obj3.transform.SetParent(exhibition.mPreLoadRoot.transform);
                obj3.transform.localPosition = Vector3.zero;
                obj3.transform.localRotation = Quaternion.identity;
            }
        }

        /// <summary>
        /// Closes the first open sample for path with this type and always removes it, but stores
        /// it only after permitTime seconds. E.g. a start at 10.0 with permitTime 0.5 is discarded
        /// by an end at 10.3, while an end at 10.8 stores loadPeriodTime 0.8.
        /// </summary>
        public void SamperEnd(string path, int type)
        {
            if (this.mIsStartStatistics && this.IsTypePermited(type))
            {
                List<InPrefabData> list;
                this.m_WorkPools.TryGetValue(path, out list);
                if (list != null)
                {
                    foreach (InPrefabData current in list)
                    {
                        if (current.pathName.Equals(path) && (current.type == type))
                        {
                            if ((Time.realtimeSinceStartup - current.curTime) >= current.permitTime)
                            {
                                OutPrefabData item = new OutPrefabData();
                                item.triggerTime = Time.realtimeSinceStartup;
                                item.loadPeriodTime = item.triggerTime - current.curTime;
                                item.pathName = path;
                                item.showPeriodTime = this.mShowPeriodTime;
                                item.randomValue = UnityEngine.Random.Range(0f, 10f);
                                List<OutPrefabData> list3 = null;
                                this.m_StorPools.TryGetValue(path, out list3);
                                if (list3 != null)
                                {
                                    list3.Add(item);
                                }
                                else
                                {
                                    list3 = new List<OutPrefabData>();
                                    list3.Add(item);
                                    this.m_StorPools.Add(path, list3);
                                }
                            }
                            // Returning right after Remove is required, since continuing a foreach
                            // over the modified List would throw InvalidOperationException.
                            list.Remove(current);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every call adds a new open sample, so repeated starts for one path queue up.
        /// </summary>
        public void SamperStart(string path, int type, float permitTime)
        {
            if (this.mIsStartStatistics && this.IsTypePermited(type))
            {
                InPrefabData item = new InPrefabData();
                item.curTime = Time.realtimeSinceStartup;
                item.pathName = path;
                item.permitTime = permitTime;
                item.type = type;
                List<InPrefabData> list = null;
                this.m_WorkPools.TryGetValue(path, out list);
                if (list != null)
                {
                    list.Add(item);
                }
                else
                {
                    list = new List<InPrefabData>();
                    list.Add(item);
                    this.m_WorkPools.Add(path, list);
                }
            }
        }

        /// <summary>
        /// A missing file is skipped without error.
        /// </summary>
        public void LoadCommonPrefabData(string fileName)
        {
            string path = Application.streamingAssetsPath + "/BinaryAssets/preloadxml/" + fileName;
            if (File.Exists(path))
            {
                this.FromCommonXML(path);
            }
        }

        /// <summary>
        /// Destroys the common root first, so FromCommonXML builds a new one.
        /// </summary>
        public void LoadCommonPrefabInEditor()
        {
            this.ClearCommonPrefab();
            string fileName = "commonMap.xml";
            this.LoadCommonPrefabData(fileName);
        }

        public void LoadPrefabData(string fileName)
        {
            string path = Application.streamingAssetsPath + "/BinaryAssets/preloadxml/" + fileName;
            if (File.Exists(path))
            {
                this.FromXML(path);
            }
        }

        public void LoadPrefabDataFromFile()
        {
        }

        public void LoadPrefabDataRelease(string fileName)
        {
            string path = Application.streamingAssetsPath + "/BinaryAssets/preloadxml/" + fileName;
            WWW www = new WWW(path);
            do
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    return;
                }
            }
            while (!www.isDone);
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            Encoding encoding = new UTF8Encoding(false);
            string xml = encoding.GetString(www.bytes);
            document.LoadXml(xml);
            foreach (XmlNode node in document.SelectNodes("prafabPathNames/prafabPathName"))
            {
                string str2 = node.FirstChild.Value;
                string[] strArray = str2.Split(new char[] { ',' });
                string assetPath = strArray[0];
                // Each listed path is requested as a GameObject, and nothing here keeps or parents
                // the result.
                GResources.LoadAsync(assetPath, typeof(GameObject), null, null, 400);
            }
        }

        public void LoadPrefabDataReleaseAsync(string fileName)
        {
        }

        public void LoadPrefabFromMap(int mapId, int zoonId)
        {
        }

        /// <summary>
        /// Destroys the per-map root, then reads the same &lt;mapId&gt;_0.xml name that ExportXML
        /// writes.
        /// </summary>
        public void LoadPrefabInEditor()
        {
            this.ClearPrefab();
            int num = 0;
            string fileName = this.mCurrentMapId.ToString() + "_" + num.ToString() + ".xml";
            this.LoadPrefabData(fileName);
        }

        public void SaveCommonPrefabData()
        {
            this.ExportCommonXML();
        }

        public void SavePrefabData()
        {
            this.ExportXML();
        }

        /// <summary>
        /// Turning statistics off keeps both pools; end calls made while off are ignored, so their
        /// open samples stay queued.
        /// </summary>
        public void SetStartStatus(bool isStart)
        {
            this.mIsStartStatistics = isStart;
        }

        /// <summary>
        /// Writes one line per path, path,count:N,mintime:X,maxtime:Y, in milliseconds. Min starts
        /// at 1000, so samples of 0.2 s and 1.5 s give mintime 200 and maxtime 1500, while samples
        /// all over a second report mintime 1000.
        /// </summary>
        public string ToXML()
        {
            List<preFabSaveInfoData> list = new List<preFabSaveInfoData>();
            foreach (List<OutPrefabData> list2 in this.m_StorPools.Values)
            {
                float max = 0f;
                float item = 1000f;
                string pathName = "none";
                int num2 = 0;
                while (num2 < list2.Count)
                {
                    OutPrefabData data = list2[num2];
                    if (((data.loadPeriodTime * 1000f) > max))
                    {
                        max = data.loadPeriodTime * 1000f;
                    }
                    if (((data.loadPeriodTime * 1000f) < item))
                    {
                        item = data.loadPeriodTime * 1000f;
                    }
                    num2++;
                }
                // An empty list keeps the placeholder name none with count 0.
                if (list2.Count != 0)
                {
                    pathName = list2[0].pathName;
                }
                preFabSaveInfoData data2 = new preFabSaveInfoData();
                data2.maxTime = max;
                data2.minTime = item;
                data2.pathName = pathName;
                data2.happenCount = list2.Count;
                list.Add(data2);
            }
            list.Sort(0, list.Count, static_PrefabInfoComparer);
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<prafabPathNames>");
            foreach (preFabSaveInfoData data3 in list)
            {
                builder.AppendLine("<prafabPathName>" + data3.pathName + ",count:" + data3.happenCount.ToString() + ",mintime:" + data3.minTime.ToString() + ",maxtime:" + data3.maxTime.ToString() + "</prafabPathName>");
            }
            builder.AppendLine("</prafabPathNames>");
            return builder.ToString();
        }

        private static preFabSaveInfoDataComparer static_PrefabInfoComparer = new preFabSaveInfoDataComparer();

        private class preFabSaveInfoDataComparer : IComparer<preFabSaveInfoData>
        {
            /// <summary>
            /// Arguments are reversed so larger maxTime sorts first, e.g. 200 and 1500 sort as
            /// 1500, 200.
            /// </summary>
            public int Compare(preFabSaveInfoData lho, preFabSaveInfoData rho)
            {
                return rho.maxTime.CompareTo(lho.maxTime);
            }
        }
    }
}
