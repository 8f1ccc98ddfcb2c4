using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using calrivio;
using LuaInterface;

namespace calrivio
{
    public class AdorningManager : TMonoSingleton<AdorningManager> {
        public int minStaticBatchingCount = 150;
        public float lightmapVisiableDistance = 120.0f;
        public float lightmapUpdateInterval = 0.5f;

        private Dictionary<Material, SmallMeshCombiner> m_SmallMeshCombinerList = new Dictionary<Material, SmallMeshCombiner>();

        public LightmapGroupData[] m_sceneLightmapGroups;

        private Transform m_debugViewTransform = null;

        private bool m_Stoped = false;
        private bool m_Paused = false;

        public Transform DebugViewTransform {
            get { return m_debugViewTransform; }
            set { m_debugViewTransform = value; }
        }
        public bool isStoped {
            get { return m_Stoped; }
        }
        public bool paused {
            get { return m_Paused; }
        }

        private float m_debugDistanceFactor = 1.0f;
        private bool m_enableSmallMeshCombine = true;

        private int m_cachedInstanceID;

        protected override void Awake() {
            base.Awake();

            m_cachedInstanceID = GetInstanceID();

            m_LoadedAdorningsRecord = new Dictionary<int, AdorningRecord>();
            m_LoadingAdorningsRecord = new Dictionary<int, AdorningConfig>();
        }

        // Use this for initialization
        protected void Start() {
            if (CoreUtility.IsLowMemoryDevice()) {
                m_enableSmallMeshCombine = false;
            }


#if UNITY_EDITOR || UNITY_STANDALONE_WIN
            if (GlobalQualitySettings.debugVeryVeryHighQuality) {
                var lods = GetComponentsInChildren<LODGroup>();
                foreach (var lod in lods) {
                    lod.ForceLOD(0);
                }
            }
#endif

            m_AdorningLayers = GetComponentsInChildren<IAdorningLayer>();

            for (int i = 0; i < m_AdorningLayers.Length; ++i) {
                m_AdorningLayers[i].StartAdorning();
            }

            // init lightmap groups
            CheckAndLoadLightmaps();

            m_debugDistanceFactor = 1.5f;
            SetDistanceFactor(m_debugDistanceFactor, string.Empty);

            LoadingInited = true;
        }

        void OnApplicationPause(bool pause) {
            calrivioLogUtil.GLog("Application Pause : " + pause.ToString());

            if (pause) {
                OnGamePause();
            }
            else {
                OnGameResume();
            }
        }
        private bool m_OnGamePauseCalling = false;
        private void OnGamePause() {
            if (CoreUtility.systemMemorySize > 3500) {
                return;
            }

            m_OnGamePauseCalling = true;
            for (int i = 0; i < m_AdorningLayers.Length; ++i) {
                IAdorningLayer layer = m_AdorningLayers[i];
                layer.OnGamePause();
            }
            m_OnGamePauseCalling = false;

            calrivioLogUtil.GLog("Unload unused assets, " + (System.GC.GetTotalMemory(false) / (1024 * 1024)));
            System.GC.Collect();

            GResources.UnloadUnusedAssets(true);

            System.GC.Collect();
            calrivioLogUtil.GLog("GC Collected : " + (System.GC.GetTotalMemory(false) / (1024 * 1024)));

        }
        private void OnGameResume() {
            for (int i = 0; i < m_AdorningLayers.Length; ++i) {
                IAdorningLayer layer = m_AdorningLayers[i];
                layer.OnGameResume();
            }
        }

        private Queue<IAdorningLayer> m_UpdatingLayers = new Queue<IAdorningLayer>();

        // Update is called once per frame
        void Update() {
            if (m_AdorningLayers == null) return;

            using (new ProfLog("AdorningManager.Update")) {
                if (m_Stoped) {
                    for (int i = 0; i < m_AdorningLayers.Length; ++i) {
                        m_AdorningLayers[i].UpdateStopAdorning();
                    }
                    return;
                }

                if (m_Paused) return;




                updateAdorningLayers();
            }
        }

        private void updateAdorningLayers() {
            float now = CoreUtility.Now;
            for (int i = 0; i < m_AdorningLayers.Length; ++i) {
                var adorningLayer = m_AdorningLayers[i];
                if (adorningLayer.LastUpdateTime + adorningLayer.UpdateInterval < now) {
                    if (!m_UpdatingLayers.Contains(adorningLayer)) {
                        m_UpdatingLayers.Enqueue(adorningLayer);
                    }
                }
            }

            if (m_UpdatingLayers.Count == 0) {
                return;
            }

            var viewPoint = GetViewPointPosition();
            if (Vector3.zero == viewPoint) {
                return;
            }
            const float timeLimit = 0.005f;
            float endTimeToUpdate = CoreUtility.Now + timeLimit;
            while (m_UpdatingLayers.Count > 0) {
                now = CoreUtility.Now;
                if (now >= endTimeToUpdate) break;

                var layer = m_UpdatingLayers.Dequeue();
                layer.LastUpdateTime = now;
                layer.UpdateAdorning(viewPoint);
            }
        }


        void LateUpdate() {
            if (m_Paused || m_Stoped) return;

            float lastTime = Time.realtimeSinceStartup;
            foreach (var combiner in m_SmallMeshCombinerList.Values) {
                combiner.CheckCombine(0.003f);

                if (Time.realtimeSinceStartup - lastTime > 0.005f) {
                    break;
                }
            }
        }

        protected override void OnDestroy() {
            base.OnDestroy();

            foreach (var combiner in m_SmallMeshCombinerList.Values) {
                combiner.Release();
            }
            m_SmallMeshCombinerList.Clear();

            m_LoadedAdorningsRecord.Clear();
        }

        public Vector3 GetViewPointPosition() {
            Vector3 pos = Vector3.zero;
            if (null != CameraController.mainCamera) {
                pos = CameraController.FocusPosition;
            }
            else {
                Camera camera = CoreUtility.FindCameraForLayerAndClearFlags(gameObject.layer, CameraClearFlags.Skybox);
                if (null == camera) {
                    camera = CoreUtility.FindCameraForLayerAndClearFlags(gameObject.layer, CameraClearFlags.SolidColor);
                }

                if (null != camera) {
                    pos = camera.transform.position + camera.transform.forward * 10;
                }
            }

            return pos;
        }


        public static void PreloadLayer(string layerName) {
            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == adorningManager) {
                return;
            }

            for (int i = 0; i < adorningManager.m_AdorningLayers.Length; ++i) {
                AdorningLayer layer = adorningManager.m_AdorningLayers[i] as AdorningLayer;
                if (null == layer) {
                    continue;
                }

                if (!string.IsNullOrEmpty(layerName) && layerName != layer.name) {
                    continue;
                }

                layer.PreloadAdornings();
            }
        }

        public static void Stop() {
            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == adorningManager) {
                return;
            }

            adorningManager.m_Stoped = true;
            adorningManager.StopAndUnloadAdornings();
            adorningManager.StopAndUnloadLightmaps();
        }

        public static void Pause() {
            if (TMonoSingleton<AdorningManager>.Me == null) {
                return;
            }

            TMonoSingleton<AdorningManager>.Me.m_Paused = true;
        }

        public static void Resume() {
            if (TMonoSingleton<AdorningManager>.Me == null) {
                return;
            }

            TMonoSingleton<AdorningManager>.Me.m_Paused = false;
        }

        private class AdorningConfig {
            public AdorningData adorningData;
            public AdorningGroup parent;
            public bool enablePool;
            public bool enableStaticBatching;
        }

        private class AdorningRecord {
            public AdorningData adorningData;
            public Adorning adorning;
            public int sharedCount = 0;
            public bool loaded = false;
            public string adorningPath;
            public bool enablePool = false;
            public bool isStatic = false;
            public bool hasLODGroup = false;
            public bool delayLoad = false;
        }
        private Dictionary<int, AdorningRecord> m_LoadedAdorningsRecord;
        private Dictionary<int, AdorningConfig> m_LoadingAdorningsRecord;

        public void LoadAdorning(AdorningData adorningData, AdorningGroup parent, bool enablePool, bool enableStaticBatching, int prioLevel) {
            AdorningRecord ar;
            if (m_LoadedAdorningsRecord.TryGetValue(adorningData.id, out ar)) {
                if (ar.loaded && ar.sharedCount == 0 && null != ar.adorning) {
                    ar.adorning.gameObject.SetActive(true);
                }
            }
            else {
                ar = new AdorningRecord();
                ar.adorningData = adorningData;
                ar.adorningPath = adorningData.adorningPath;
                ar.enablePool = enablePool;
                m_LoadedAdorningsRecord.Add(adorningData.id, ar);

                AdorningConfig ac = new AdorningConfig();
                ac.adorningData = adorningData;
                ac.parent = parent;
                ac.enablePool = enablePool;
                ac.enableStaticBatching = enableStaticBatching;
                m_LoadingAdorningsRecord.Add(adorningData.id, ac);

                AdorningLoadUserData loadUserData = new AdorningLoadUserData(m_cachedInstanceID, adorningData.id);
                string path = adorningData.adorningPath;
                System.Type assetType = typeof(GameObject);
                if (null == s_adorningPrefabLoadedCallback) {
                    s_adorningPrefabLoadedCallback = new AssetLoadCallbck(OnAdorningPrefabLoaded);
                }
                GResources.LoadAsync(path, assetType, s_adorningPrefabLoadedCallback, loadUserData, 100 - prioLevel * 10);
            }
            ar.sharedCount++;
        }

        public void UnloadAdorning(int adorningID, bool destroy = true) {
            AdorningRecord ar;
            if (m_LoadingAdorningsRecord.Count > 0 && (!m_LoadedAdorningsRecord.TryGetValue(adorningID, out ar) || ar.sharedCount <= 1)) {
                m_LoadingAdorningsRecord.Remove(adorningID);
            }

            if (m_LoadedAdorningsRecord.TryGetValue(adorningID, out ar)) {
                --ar.sharedCount;
                if (ar.sharedCount == 0) {
                    if (ar.loaded && null != ar.adorning) {
                        if (destroy) {
                            if (ar.hasLODGroup) {
                                LODGroup lodGroup = ar.adorning.GetComponent<LODGroup>();
                                if (null != lodGroup) {
                                    var adorningLayer = ar.adorning.GetComponentInParent<AdorningLayer>();
                                    if (null != adorningLayer) {
                                        adorningLayer.RemoveLODGroup(lodGroup);
                                    }
                                }
                            }

                            if (m_OnGamePauseCalling) {
                                GameObject.DestroyImmediate(ar.adorning.gameObject);
                            }
                            else {
                                GResources.DestroyGameObject(ar.adorning.gameObject);
                            }
                            ar.adorning = null;
                        }
                        else {
                            ar.adorning.gameObject.SetActive(false);
                        }
                    }

                    m_LoadedAdorningsRecord.Remove(adorningID);
                }
            }
        }

        private void OnAdorningFetched(int adorningID, GameObject adorningGameObject) {
            AdorningRecord ar;
            if (null == adorningGameObject) {
                if (m_LoadedAdorningsRecord.TryGetValue(adorningID, out ar)) {
                    ar.loaded = true;
                    ar.adorning = null;
                }
                m_LoadingAdorningsRecord.Remove(adorningID);
                return;
            }

            if (m_LoadedAdorningsRecord.TryGetValue(adorningID, out ar) && !m_Stoped) {
                Adorning adorning = adorningGameObject.GetComponent<Adorning>();
                if (null == adorning) {
                    --ar.sharedCount;
                    if (ar.sharedCount <= 0) {
                        m_LoadedAdorningsRecord.Remove(adorningID);
                    }
                    GResources.DestroyGameObject(adorningGameObject);
                    return;
                }
                else {
                    AdorningConfig adorningConfig;
                    if (!m_LoadingAdorningsRecord.TryGetValue(adorningID, out adorningConfig)) {
                        --ar.sharedCount;
                        if (ar.sharedCount <= 0) {
                            m_LoadedAdorningsRecord.Remove(adorningID);
                        }
                        GResources.DestroyGameObject(adorningGameObject);
                        return;
                    }
                    else if (null != adorningConfig.parent) {
                        adorning.transform.SetParent(adorningConfig.parent.transform);
                    }

                    adorning.InitData(adorningConfig.adorningData);

                    ar.loaded = true;

                    ar.isStatic = adorning.isStatic;
                    ar.adorning = adorning;
                    if (ar.sharedCount != 0) {
                        ar.adorning.gameObject.SetActive(true);
                    }

                    var lodGroup = ar.adorning.GetComponent<LODGroup>();
                    if (null != lodGroup) {
                        ar.hasLODGroup = true;
                        var adorningLayer = ar.adorning.GetComponentInParent<AdorningLayer>();
                        if (null != adorningLayer) {

                            LODRunningData lodData = new LODRunningData();
                            lodData.lod1Distance = ar.adorningData.lod1Distance;
                            lodData.lod2Distance = ar.adorningData.lod2Distance;

                            adorningLayer.AddLODGroup(lodGroup, lodData);
                            adorningLayer.UpdateAdrningLOD(lodGroup, lodData);
                        }
                    }
                }
            }
            else {
                GResources.DestroyGameObject(adorningGameObject);
            }

            m_LoadingAdorningsRecord.Remove(adorningID);
        }

        private struct AdorningLoadUserData {
            public int AdorningMgrInstanceId;
            public int AdorningDataId;

            public AdorningLoadUserData(int insId, int dataId) {
                AdorningMgrInstanceId = insId;
                AdorningDataId = dataId;
            }
        }
        private static void OnAdorningPrefabLoaded(string path, IAssetHandle asset, object userData) {
            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == adorningManager || null == userData) {
                calrivioLogUtil.DError("AdorningManager.Me or userData is nil : " + path);
                return;
            }

            AdorningLoadUserData loaduserData = (AdorningLoadUserData)userData;

            if (loaduserData.AdorningMgrInstanceId != adorningManager.m_cachedInstanceID) {
                calrivioLogUtil.DError("AdorningManager.Me is other : " + path);
                return;
            }

            GameObject adorningPrefab = asset.GetUnityAsset<GameObject>();
            if (null == adorningPrefab) {
                calrivioLogUtil.DError("adorningPrefab is nil : " + path);
                adorningManager.OnAdorningFetched(loaduserData.AdorningDataId, null);
                return;
            }

            GameObject adorningInst = GResources.InstantiateGameObject(adorningPrefab);
            AssetRefComponent.GetOrAttach(adorningInst).DontRecycle.AssignThisObject(asset);

            adorningManager.OnAdorningFetched(loaduserData.AdorningDataId, adorningInst);
        }


        public static void SetDistanceFactor(float fact, string layerName) {
            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == adorningManager) {
                return;
            }

            adorningManager.m_lightmapVisiableDistanceScaled = adorningManager.lightmapVisiableDistance * fact;

            for (int i = 0; i < adorningManager.m_AdorningLayers.Length; ++i) {
                AdorningLayer layer = adorningManager.m_AdorningLayers[i] as AdorningLayer;
                if (null == layer) {
                    continue;
                }

                if (!string.IsNullOrEmpty(layerName) && layerName != layer.name) {
                    continue;
                }

                layer.SetDistanceFactor(fact);
            }
        }

        [NoToLua]
        public bool CombineSmallMesh(MeshRenderer ren) {
            if (!m_enableSmallMeshCombine) {
                return false;
            }
            bool combined = false;

            if (!ren.enabled) {
                return false;
            }

            if (ren.isPartOfStaticBatch) {
                return false;
            }

            if (ren.sharedMaterials.Length != 1 || null == ren.sharedMaterials[0]) {
                return false;
            }

            var meshFilter = ren.GetComponent<MeshFilter>();
            if (null == meshFilter || null == meshFilter.sharedMesh) {
                return false;
            }

            if (meshFilter.sharedMesh.subMeshCount > 1) {
                return false;
            }

            if (meshFilter.sharedMesh.vertexCount > 1000) {
                return false;
            }

            var mat = ren.sharedMaterials[0];
            SmallMeshCombiner combiner = null;
            m_SmallMeshCombinerList.TryGetValue(mat, out combiner);
            if (combiner == null) {
                combiner = new SmallMeshCombiner(gameObject);
                m_SmallMeshCombinerList[mat] = combiner;
            }

            if (combiner.AddMeshFilter(meshFilter)) {
                combined = true;
            }

            return combined;
        }

        [NoToLua]
        public void UnCombineSmallMesh(MeshRenderer ren) {
            if (ren.sharedMaterials.Length != 1 || null == ren.sharedMaterials[0]) {
                return;
            }

            var meshFilter = ren.GetComponent<MeshFilter>();
            if (null == meshFilter) {
                return;
            }

            var mat = ren.sharedMaterials[0];
            SmallMeshCombiner combiner = null;
            m_SmallMeshCombinerList.TryGetValue(mat, out combiner);
            if (combiner == null) {
                return;
            }

            combiner.RemoveMeshFilter(meshFilter);
        }

        private List<AdorningLoadInfo> m_LoadingFiles = new List<AdorningLoadInfo>();
        private void AddLoadingFile(string file) {
            for (int i = 0; i < m_LoadingFiles.Count; ++i) {
                if (m_LoadingFiles[i].path == file) {
                    return;
                }
            }

            m_LoadingFiles.Add(new AdorningLoadInfo(file));
        }
        public float GetLoadProgress() {
            if (!sLoadingInited) {
                return 0;
            }

            if (m_LoadingFiles.Count == 0) {
                return 1.0f;
            }

            float loaded = 0;
            float total = m_LoadingFiles.Count;

            bool doNotNeedCheckAnymore = true;
            for (int i = 0; i < m_LoadingFiles.Count; ++i) {
                AdorningLoadInfo afi = m_LoadingFiles[i];
                if (afi.loaded) {
                    loaded += 1.0f;
                    continue;
                }
                float progress = GResources.GetAssetLoadProgress(afi.path);
                if (progress >= 1.0f) {
                    afi.loaded = true;
                }
                else {
                    doNotNeedCheckAnymore = false;
                }
                loaded += progress;
            }

            if (doNotNeedCheckAnymore) {
                return 1.0f;
            }

            return loaded / total;
        }

        public void ClearLoadProgress() {
            m_LoadingFiles.Clear();
        }

        private static bool sLoadingInited = false;
        public static bool LoadingInited {
            get {
                return sLoadingInited;
            }
            set {
                sLoadingInited = value;
            }
        }

        private static bool sSceneLoaded = false;
        public static bool SceneLoaded {
            get {
                return sSceneLoaded;
            }
            set {
                sSceneLoaded = value;
            }
        }

        private void StopAndUnloadAdornings() {
            foreach (var combiner in m_SmallMeshCombinerList.Values) {
                combiner.Release();
            }
            m_SmallMeshCombinerList.Clear();

            foreach (var pair in m_LoadingAdorningsRecord) {
                var config = pair.Value;
                var adorningData = config.adorningData;

                AdorningLoadUserData loadUserData = new AdorningLoadUserData(m_cachedInstanceID, adorningData.id);
                GResources.CancelLoad(adorningData.adorningPath, loadUserData);
            }

            foreach (var pair in m_LoadedAdorningsRecord) {
                if (!pair.Value.loaded) {
                    AdorningLoadUserData loadUserData = new AdorningLoadUserData(m_cachedInstanceID, pair.Value.adorningData.id);
                    GResources.CancelLoad(pair.Value.adorningData.adorningPath, loadUserData);
                }
            }
        }





        private const int LIGHTMAP_LEVEL_FULL = 0;
        private const int LIGHTMAP_LEVEL_LOD = 1;
        private const int LIGHTMAP_LEVEL_VISTA = 2;
        private const float LIGHTMAP_VISTA_DISTANCE = 600.0f;

        private const string ASSET_REF_LightmapColorTex_ = "LightmapColorTex_";
        private const string ASSET_REF_LightmapDirTex_ = "LightmapDirTex_";

        public Color vistaLightColor = Color.white;
        public float vistaLightMultiplier = 1.0f;
        private float m_lastRefreshLightmapTime = 0.0f;
        private Texture2D m_fogLightmapColorTex = null;
        private Texture2D m_fogLightmapDirTex = null;
        private float m_lightmapVisiableDistanceScaled = 50.0f;

        private float m_lastRefreshTerrainLODTime = 0.0f;
        private Terrain[] m_cachedActiveTerrains = null;

        private class SceneLightmapRecord {
            public int currLevel = LIGHTMAP_LEVEL_VISTA;
            public string currColorTexPath = string.Empty;
            public string currDirTexPath = string.Empty;
        }

        private List<SceneLightmapRecord> m_sceneLightmapRecords = new List<SceneLightmapRecord>();

        private const int FOGLIGHTMAP_HEIGHT = 2;
        private const int FOGLIGHTMAP_WIDTH = 2;

        private static AssetLoadCallbck s_adorningPrefabLoadedCallback;
        private static AssetLoadCallbck s_lightmapColorTexLoadedCallback;
        private static AssetLoadCallbck s_lightmapDirTexLoadedCallback;
        private void initSceneLightmaps() {
            if (null == m_sceneLightmapGroups || m_sceneLightmapGroups.Length == 0) {
                return;
            }
            m_lightmapVisiableDistanceScaled = lightmapVisiableDistance;

            // level fog，生成fogLightmaps组
            if (null == m_fogLightmapColorTex) {
                Color fogLightmapSampleColor = RenderSettings.fogColor * vistaLightColor * vistaLightMultiplier;
                m_fogLightmapColorTex = new Texture2D(FOGLIGHTMAP_WIDTH, FOGLIGHTMAP_HEIGHT, TextureFormat.ARGB32, false, true);
                m_fogLightmapColorTex.hideFlags = HideFlags.DontSave;
                for (int row = 0; row < m_fogLightmapColorTex.height; ++row) {
                    for (int col = 0; col < m_fogLightmapColorTex.width; ++col) {
                        m_fogLightmapColorTex.SetPixel(col, row, fogLightmapSampleColor);
                    }
                }
                m_fogLightmapColorTex.Apply();
            }

            if (SystemInfo.graphicsDeviceType == UnityEngine.Rendering.GraphicsDeviceType.OpenGLES2 ||
                string.IsNullOrEmpty(m_sceneLightmapGroups[0].lightmapDirPath)
#if UNITY_EDITOR
                // editor强制光照模式，以避免目前editor下dir模式显示错误的问题
                || true
#endif
                ) {
                LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional; //NonDirectional,CombinedDirectional,SeparateDirectional
                if (null != m_fogLightmapDirTex) {
                    GameObject.DestroyImmediate(m_fogLightmapDirTex);
                    m_fogLightmapDirTex = null;
                }
            }
            else {
                LightmapSettings.lightmapsMode = LightmapsMode.CombinedDirectional; //NonDirectional,CombinedDirectional,SeparateDirectional
                if (null == m_fogLightmapDirTex) {
                    Color fogDirSampleColor = new Color(0.5f, 0.0f, 0.5f);
                    if (null != EnvironmentManager.Me) {
                        Vector3 ld = Vector3.Normalize(EnvironmentManager.Me.lightDirection);
                        ld = ld + Vector3.one;
                        ld = ld * 0.5f;
                        fogDirSampleColor = new Color(ld.x, ld.y, ld.z);
                    }
                    m_fogLightmapDirTex = new Texture2D(FOGLIGHTMAP_WIDTH, FOGLIGHTMAP_HEIGHT, TextureFormat.ARGB32, false, true);
                    m_fogLightmapDirTex.hideFlags = HideFlags.DontSave;
                    m_fogLightmapDirTex.SetPixels(new Color[] { fogDirSampleColor, fogDirSampleColor, fogDirSampleColor, fogDirSampleColor });
                    m_fogLightmapDirTex.Apply();
                }
            }

            LightmapData[] lightmaps = new LightmapData[m_sceneLightmapGroups.Length + 1];

            for (int i = 0; i <= m_sceneLightmapGroups.Length; ++i) {
                LightmapData lmData = new LightmapData();
                lmData.lightmapColor = m_fogLightmapColorTex;
                lmData.lightmapDir = m_fogLightmapDirTex;
                lightmaps[i] = lmData;
            }
            LightmapData lastData = new LightmapData();
            lastData.lightmapColor = m_fogLightmapColorTex;
            lastData.lightmapDir = m_fogLightmapDirTex;
            lightmaps[lightmaps.Length - 1] = lastData;
            LightmapSettings.lightmaps = lightmaps;

            for (int i = 0; i < m_sceneLightmapGroups.Length; ++i) {
                SceneLightmapRecord slr = new SceneLightmapRecord();
                m_sceneLightmapRecords.Add(slr);
            }

            switchLightmap(0, LIGHTMAP_LEVEL_FULL, 100);
        }

        [NoToLua]
        public void CheckAndLoadLightmaps() {
            if (LightmapSettings.lightmaps.Length > 0) {
                return;
            }

            initSceneLightmaps();

            for (int i = 1; i < m_sceneLightmapGroups.Length; ++i) {
                switchLightmap(i, LIGHTMAP_LEVEL_FULL, 100);
            }
        }

        public void destroyLightmap() {
            string oldSubAssetPath = string.Empty;
            for (int i = 0; i < m_sceneLightmapGroups.Length; ++i) {
                AssetRefComponent arc = AssetRefComponent.Get(gameObject);
                if (null != arc) {
                    oldSubAssetPath = arc.RemoveSubAsset(this, typeof(Texture2D), ASSET_REF_LightmapColorTex_ + i.ToString());
                    if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                        GResources.Unload(oldSubAssetPath);
                    }

                    oldSubAssetPath = arc.RemoveSubAsset(this, typeof(Texture2D), ASSET_REF_LightmapDirTex_ + i.ToString());
                    if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                        GResources.Unload(oldSubAssetPath);
                    }
                }
            }

            if (null != m_fogLightmapColorTex) {
                GameObject.DestroyImmediate(m_fogLightmapColorTex);
                m_fogLightmapColorTex = null;
            }
            if (null != m_fogLightmapDirTex) {
                GameObject.DestroyImmediate(m_fogLightmapDirTex);
                m_fogLightmapDirTex = null;
            }
        }

        private struct LightmapLoadUserData {
            public int AdorningMgrInstanceId;
            public int LightmapDataIndex;

            public LightmapLoadUserData(int insId, int dataIdx) {
                AdorningMgrInstanceId = insId;
                LightmapDataIndex = dataIdx;
            }
        }
        private static void onLightmapColorTexLoaded(string assetPath, IAssetHandle asset, object userData) {
            if (null == asset) {
                return;
            }

            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == TMonoSingleton<AdorningManager>.Me || null == userData) {
                GResources.Unload(assetPath);
                return;
            }

            LightmapLoadUserData loadUserData = (LightmapLoadUserData)userData;

            if (loadUserData.AdorningMgrInstanceId != adorningManager.m_cachedInstanceID) {
                GResources.Unload(assetPath);
                return;
            }
            int dataIdx = loadUserData.LightmapDataIndex;
            if (dataIdx >= adorningManager.m_sceneLightmapRecords.Count || adorningManager.m_Stoped) {
                GResources.Unload(assetPath);
                return;
            }
            SceneLightmapRecord slr = adorningManager.m_sceneLightmapRecords[dataIdx];
            if (slr.currColorTexPath != assetPath) {
                GResources.Unload(assetPath);
                return;
            }

            AssetRefComponent arc = AssetRefComponent.GetOrAttach(adorningManager.gameObject);
            string oldSubAssetPath = arc.GetSubAssetPath(adorningManager, typeof(Texture2D), ASSET_REF_LightmapColorTex_ + dataIdx.ToString());
            arc.AssignSubAsset(adorningManager, typeof(Texture2D), asset, ASSET_REF_LightmapColorTex_ + dataIdx.ToString());
            if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                GResources.Unload(oldSubAssetPath);
            }

            LightmapData[] lightmaps = LightmapSettings.lightmaps;
            lightmaps[dataIdx].lightmapColor = asset.GetUnityAsset<Texture2D>();
            LightmapSettings.lightmaps = lightmaps;
        }


        private static void onLightmapDirTexLoaded(string assetPath, IAssetHandle asset, object userData) {
            if (null == asset) {
                return;
            }

            AdorningManager adorningManager = TMonoSingleton<AdorningManager>.Me;
            if (null == TMonoSingleton<AdorningManager>.Me || null == userData) {
                GResources.Unload(assetPath);
                return;
            }

            LightmapLoadUserData loadUserData = (LightmapLoadUserData)userData;

            if (loadUserData.AdorningMgrInstanceId != adorningManager.m_cachedInstanceID) {
                GResources.Unload(assetPath);
                return;
            }
            int dataIdx = loadUserData.LightmapDataIndex;
            if (dataIdx >= adorningManager.m_sceneLightmapRecords.Count || adorningManager.m_Stoped) {
                GResources.Unload(assetPath);
                return;
            }

            SceneLightmapRecord slr = adorningManager.m_sceneLightmapRecords[dataIdx];
            if (slr.currDirTexPath != assetPath) {
                GResources.Unload(assetPath);
                return;
            }

            AssetRefComponent arc = AssetRefComponent.GetOrAttach(adorningManager.gameObject);
            string oldSubAssetPath = arc.GetSubAssetPath(adorningManager, typeof(Texture2D), ASSET_REF_LightmapDirTex_ + dataIdx.ToString());
            arc.AssignSubAsset(adorningManager, typeof(Texture2D), assetPath, ASSET_REF_LightmapDirTex_ + dataIdx.ToString());
            if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                GResources.Unload(oldSubAssetPath);
            }

            LightmapData[] lightmaps = LightmapSettings.lightmaps;
            lightmaps[dataIdx].lightmapDir = asset.GetUnityAsset<Texture2D>();
            LightmapSettings.lightmaps = lightmaps;
        }

        private void switchLightmap(int lightmapIndex, int level, int prioLevel) {
            SceneLightmapRecord slr = m_sceneLightmapRecords[lightmapIndex];
            if (slr.currLevel == level) {
                return;
            }

            if (level == LIGHTMAP_LEVEL_VISTA) {
                LightmapData[] lightmaps = LightmapSettings.lightmaps;
                AssetRefComponent arc = AssetRefComponent.GetOrAttach(gameObject);
                string oldSubAssetPath = arc.RemoveSubAsset(TMonoSingleton<AdorningManager>.Me, typeof(Texture2D), ASSET_REF_LightmapColorTex_ + lightmapIndex.ToString());
                if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                    GResources.Unload(oldSubAssetPath);
                }
                slr.currColorTexPath = string.Empty;

                lightmaps[lightmapIndex].lightmapColor = m_fogLightmapColorTex;
                if (LightmapSettings.lightmapsMode != LightmapsMode.NonDirectional) {
                    oldSubAssetPath = arc.RemoveSubAsset(TMonoSingleton<AdorningManager>.Me, typeof(Texture2D), ASSET_REF_LightmapDirTex_ + lightmapIndex.ToString());
                    if (!string.IsNullOrEmpty(oldSubAssetPath)) {
                        GResources.Unload(oldSubAssetPath);
                    }
                    slr.currDirTexPath = string.Empty;

                    lightmaps[lightmapIndex].lightmapDir = m_fogLightmapDirTex;
                }

                LightmapSettings.lightmaps = lightmaps;
                return;
            }

            LightmapGroupData lightmapGroupData = m_sceneLightmapGroups[lightmapIndex];
            string newColorTexPath = lightmapGroupData.lightmapColorPath;
            if (level == LIGHTMAP_LEVEL_LOD && !string.IsNullOrEmpty(lightmapGroupData.lightmapColorPath_lod)) {
                newColorTexPath = lightmapGroupData.lightmapColorPath_lod;
            }
            if (newColorTexPath != slr.currColorTexPath) {
                slr.currColorTexPath = newColorTexPath;

                if (prioLevel < 10) {
                    AddLoadingFile(slr.currColorTexPath);
                }
                LightmapLoadUserData loaduserData = new LightmapLoadUserData(m_cachedInstanceID, lightmapIndex);
                string path = slr.currColorTexPath;
                System.Type assetType = typeof(Texture2D);
                if (null == s_lightmapColorTexLoadedCallback) {
                    s_lightmapColorTexLoadedCallback = new AssetLoadCallbck(onLightmapColorTexLoaded);
                }
                GResources.LoadAsync(path, assetType, s_lightmapColorTexLoadedCallback, loaduserData, 100 - prioLevel * 10 - 5);
            }


            if (LightmapSettings.lightmapsMode != LightmapsMode.NonDirectional) {
                string newDirTexPath = lightmapGroupData.lightmapDirPath;
                if (level == LIGHTMAP_LEVEL_LOD && !string.IsNullOrEmpty(lightmapGroupData.lightmapDirPath_lod)) {
                    newDirTexPath = lightmapGroupData.lightmapDirPath_lod;
                }
                if (newDirTexPath != slr.currDirTexPath) {
                    slr.currDirTexPath = newDirTexPath;

                    if (prioLevel < 10) {
                        AddLoadingFile(newDirTexPath);
                    }

                    LightmapLoadUserData loaduserData = new LightmapLoadUserData(m_cachedInstanceID, lightmapIndex);
                    string path = slr.currDirTexPath;
                    System.Type assetType = typeof(Texture2D);
                    if (null == s_lightmapDirTexLoadedCallback) {
                        s_lightmapDirTexLoadedCallback = new AssetLoadCallbck(onLightmapDirTexLoaded);
                    }
                    GResources.LoadAsync(path, assetType, s_lightmapDirTexLoadedCallback, loaduserData, 100 - prioLevel * 10 - 5);
                }
            }
        }

        private int GetPriorityLevel(float sqrDist) {
#if UNITY_EDITOR
            return 40;
#else
            if (sqrDist < 50 * 50f) {
                return 40;
            }
            if (sqrDist < 100 * 100f) {
                return 4;
            }
            else if (sqrDist < 200 * 200f) {
                return 3;
            }
            else if (sqrDist < 300 * 300f) {
                return 2;
            }
            else if (sqrDist < 400 * 400f) {
                return 1;
            }
            return 0;
#endif
        }
        private void updateLightmapGroup() {
            if (null == m_sceneLightmapRecords || m_sceneLightmapRecords.Count == 0) {
                return;
            }

            float now = CoreUtility.Now;
            if (now - m_lastRefreshLightmapTime < lightmapUpdateInterval) {
                return;
            }
            m_lastRefreshLightmapTime = now;

            Vector3 playerPos = GetViewPointPosition();
            Vector2 delx = new Vector2();
            Vector2 dely = new Vector2();
            float visiableSqrDistISO = m_lightmapVisiableDistanceScaled * m_lightmapVisiableDistanceScaled;

#if UNITY_EDITOR || UNITY_STANDALONE_WIN
            if (GlobalQualitySettings.debugVeryVeryHighQuality) {
                visiableSqrDistISO = 3000.0f * 3000.0f;
            }
#endif
            for (int i = 1; i < m_sceneLightmapRecords.Count; ++i) {
                delx.x = Mathf.Max(m_sceneLightmapGroups[i].boundMin.x - playerPos.x, 0.0f);
                delx.y = Mathf.Max(playerPos.x - m_sceneLightmapGroups[i].boundMax.x, 0.0f);
                dely.x = Mathf.Max(m_sceneLightmapGroups[i].boundMin.y - playerPos.z, 0.0f);
                dely.y = Mathf.Max(playerPos.z - m_sceneLightmapGroups[i].boundMax.y, 0.0f);
                float sqrDist = delx.sqrMagnitude + dely.sqrMagnitude;
                if (sqrDist < visiableSqrDistISO) {
                    switchLightmap(i, LIGHTMAP_LEVEL_FULL, GetPriorityLevel(sqrDist));
                }
                else {
                    switchLightmap(i, LIGHTMAP_LEVEL_LOD, 0);
                }
            }
        }

        private void StopAndUnloadLightmaps() {
            for (int i = 1; i < m_sceneLightmapRecords.Count; ++i) {
                switchLightmap(i, LIGHTMAP_LEVEL_VISTA, 0);
            }
        }

        private void updateTerrainLOD() {
            float now = CoreUtility.Now;
            if (now - m_lastRefreshTerrainLODTime < 1.0f) {
                return;
            }
            m_lastRefreshTerrainLODTime = now;

            if (null == m_cachedActiveTerrains) {
                m_cachedActiveTerrains = Terrain.activeTerrains;
            }

            if (null == m_cachedActiveTerrains) {
                return;
            }

            Vector3 viewPos = GetViewPointPosition();
            for (int i = 0; i < m_cachedActiveTerrains.Length; ++i) {
                Terrain terrain = m_cachedActiveTerrains[i];
                if (null == terrain) {
                    continue;
                }

                Vector3 tsize = terrain.terrainData.size;
                Vector3 center = terrain.transform.position + tsize * 0.5f;
                Vector3 delPos = viewPos - center;
                delPos.x = Mathf.Abs(delPos.x);
                delPos.z = Mathf.Abs(delPos.z);

                if (delPos.x < tsize.x
                    && delPos.z < tsize.z) {
                    terrain.heightmapPixelError = 5;	// 近处调低容差防止显示破面
                }
                else {
#if UNITY_EDITOR || UNITY_STANDALONE_WIN
                    if (GlobalQualitySettings.debugVeryVeryHighQuality) {
                        terrain.heightmapPixelError = 5.0f;
                    }
                    else {
                        terrain.heightmapPixelError = 200.0f;
                    }
#else
                    terrain.heightmapPixelError = 200.0f;
#endif
                }
            }
        }

        enum eResLoadState {
            ResUnload,
            ResCanceled,
            ResLoading,
            ResLoaded
        }

        private IAdorningLayer[] m_AdorningLayers;
    }
}
