/*
 * Rebuilds a live GameObject hierarchy from a binary prefab description. ReadFromBuffer decodes
 * the prefab header plus every serialized game object and component, indexing each by its file ID
 * with an empty live counterpart. MapAndBuildObject then creates all live objects and components
 * before running three passes: transforms, then built-in components through the registry's
 * deserialize functions, then scripts followed by UOS_Remap. Throughout, the mapper acts as the
 * deserialize handler, resolving file IDs to live components and forwarding asset references to
 * the UOSComponent on the root. UnityObjectRegistry.Register must have run first.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

namespace calrivio.UnityObjectSystem
{
    public class UnityPrefabMapper : IUnityAssetMapper, UnityObjectDeserialize.IUOSDeserializeHandler
    {
        /// <summary>
        /// The buffer must start with this value as an int32, or ReadFromBuffer gives up.
        /// </summary>
        public const int FORMAT_VERSION = 1;
        public UnityPrefab m_Prefab = new UnityPrefab();
        /// <summary>
        /// Live values stay null until MapAndBuildObject creates them.
        /// </summary>
        public Dictionary<UnityGameObject, GameObject> GameObjectList = new Dictionary<UnityGameObject, GameObject>();
        public Dictionary<UnityFileID, UnityGameObject> GameObjectFileIDMap = new Dictionary<UnityFileID, UnityGameObject>();
        public Dictionary<UnityComponent, Component> ComponentList = new Dictionary<UnityComponent, Component>();
        public Dictionary<UnityFileID, UnityComponent> ComponentFileIDMap = new Dictionary<UnityFileID, UnityComponent>();

        /// <summary>
        /// Works in two steps: file ID to serialized component, then serialized component to live
        /// one. An unknown ID, or a component not yet created or failed, gives null.
        /// </summary>
        public UnityEngine.Component GetUnityComponent(UnityFileID fileID)
        {
            UnityComponent uosComp = null;
            ComponentFileIDMap.TryGetValue(fileID, out uosComp);
            if (null == uosComp)
                return null;
            UnityEngine.Component unityComp = null;
            ComponentList.TryGetValue(uosComp, out unityComp);
            return unityComp;
        }

        public UnityEngine.Component GetUnityComponent(UnityComponent uos_comp)
        {
            UnityEngine.Component unityComp = null;
            ComponentList.TryGetValue(uos_comp, out unityComp);
            return unityComp;
        }

        /// <summary>
        /// Set in MapAndBuildObject; asset references reported before that are logged and dropped.
        /// </summary>
        private UOSComponent m_UOSComponent;
        public void AddRefAssetData(UOSRefAssetData assetData)
        {
            if (null == m_UOSComponent)
            {
                Debug.LogError("UnityPrefabMapper.AddRefAssetData m_UOSComponent is nil");
                return;
            }
            m_UOSComponent.AddRefAssetData(assetData);
        }

        /// <summary>
        /// Reads only buf[offset, offset+count): an int32 version, the prefab header, an int32 game
        /// object count with each object, then an int32 component count with each component as an
        /// int32 type ID and its data. A repeated file ID throws from Dictionary.Add, and a short
        /// buffer throws from BinaryReader. A false return leaves the maps partly filled.
        /// </summary>
        public bool ReadFromBuffer(byte[] buf, int offset, int count)
        {
            using (MemoryStream ms = new MemoryStream(buf, offset, count, false))
            {
                using (var reader = new BinaryReader(ms))
                {
                    int format_version = reader.ReadInt32();
                    if (format_version != FORMAT_VERSION)
                    {
                        Debug.LogError("UnityPrefabMapper.ReadFromBuffer( " + m_Prefab.m_AssetPath + " ) version compare failed : format_version=" + format_version + " , FORMAT_VERSION=" + FORMAT_VERSION);
                        return false;
                    }
                    m_Prefab.Transfer(reader);
                    int numGameObject = reader.ReadInt32();
                    for(int i = 0; i < numGameObject; i++)
                    {
                        UnityGameObject go = new UnityGameObject();
                        go.Transfer(reader);
                        GameObjectList.Add(go, null);
                        GameObjectFileIDMap.Add(go.m_LocalIdentfierInFile, go);
                    }
                    int numComponent = reader.ReadInt32();
                    for (int i = 0; i < numComponent; i++)
                    {
                        int typeId = reader.ReadInt32();
                        // No length is stored before a component's data, so an unknown type ID
                        // cannot be skipped and the whole read fails.
                        System.Type t = UnityObjectRegistry.GetUOSTypeByTypeId(typeId);
                        if (null == t)
                        {
                            Debug.LogError("UnityPrefabMapper.ReadFromBuffer( " + m_Prefab.m_AssetPath + " ) GetUOSTypeByTypeId failed : " + typeId);
                            return false;
                        }
                        UnityComponent comp = System.Activator.CreateInstance(t) as UnityComponent;
                        if (null == comp)
                        {
                            Debug.LogError("UnityPrefabMapper.ReadFromBuffer( " + m_Prefab.m_AssetPath + " ) CreateInstance failed : " + t);
                            return false;
                        }
                        comp.Transfer(reader);
                        ComponentList.Add(comp, null);
                        ComponentFileIDMap.Add(comp.m_LocalIdentfierInFile, comp);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null if the root's file ID was not read.
        /// </summary>
        public UnityEngine.Object MapAndBuildObject()
        {
            UnityGameObject rootUOS = null;
            GameObjectFileIDMap.TryGetValue(m_Prefab.m_RootGameObject, out rootUOS);
            if (null == rootUOS)
                return null;

            // Iterates a copy of the keys because CreateGameObject writes into GameObjectList
            // during the loop.
            List<UnityGameObject> tmp = new List<UnityGameObject>(GameObjectList.Keys);
            foreach(UnityGameObject go in tmp)
            {
                CreateGameObject(go);
            }

            GameObject rootObj = null;
            GameObjectList.TryGetValue(rootUOS, out rootObj);
            if (null == rootObj)
                return null;

            // Called before the transform pass, while every created object is still a scene root,
            // which DontDestroyOnLoad requires.
            UnityEngine.Object.DontDestroyOnLoad(rootObj);
            // Added before the passes so AddRefAssetData calls made while deserializing find it.
            m_UOSComponent = rootObj.AddComponent<UOSComponent>();

            // Every live object and component exists before these passes, so a file ID can be
            // resolved no matter where it appeared in the buffer.
            RemapSceneTree();
            RemapUnityBuildinComponent();
            RemapMonoBehaviour();
            return rootObj;
        }

        void CreateGameObject(UnityGameObject uos_go)
        {
            var obj = new GameObject(uos_go.m_Name);
            GameObjectList[uos_go] = obj;
            // Game object data is applied before its components are added; component file IDs
            // missing from the map are skipped silently.
            UnityObjectDeserialize.Deserialize_GameObject(obj, uos_go, this);
            for(int i = 0; i < uos_go.m_Component.Count; i++)
            {
                UnityComponent comp = null;
                ComponentFileIDMap.TryGetValue(uos_go.m_Component[i], out comp);
                if (null != comp)
                {
                    CreateComponent(comp, obj);
                }
            }
        }

        void CreateComponent(UnityComponent comp, GameObject owner_go)
        {
            // Every GameObject already has a Transform, so the existing one is mapped rather than
            // a new one added.
            if(comp is UnityTransform)
            {
                ComponentList[comp] = owner_go.GetComponent<Transform>();
                return;
            }
            int typeId = UnityObjectRegistry.GetTypeIdByUOSType(comp.GetType());
            UnityObjectTypeStruct unityTypeStruct = UnityObjectRegistry.GetTypeStruct(typeId);
            // The serialized type goes back through its class ID to the registered Unity type,
            // which must derive from Component.
            if (null == unityTypeStruct.UnityType || false == unityTypeStruct.UnityType.IsSubclassOf(typeof(Component)))
            {
                Debug.LogError("UnityPrefabMapper.CreateComponent can't found TypeStruct : " + comp.GetType().Name);
                return;
            }
            UnityMonoBehaviour monob_comp = comp as UnityMonoBehaviour;
            if (null != monob_comp)
            {
                if (string.IsNullOrEmpty(monob_comp.TypeFullName))
                {
                    Debug.LogError("UnityPrefabMapper.CreateComponent UnityMonoBehaviour.TypeName is nil : " + comp.m_LocalIdentfierInFile);
                    return;
                }
                // Type.GetType without an assembly name searches only the calling assembly and
                // mscorlib, so ClientHelper.FindType is tried next.
                System.Type type = System.Type.GetType(monob_comp.TypeFullName);
                if (null == type)
                {
                    type = ClientHelper.FindType(monob_comp.TypeFullName);
                    // If the class cannot be found, no live component is stored and the later
                    // passes skip the null entry.
                    if (null == type)
                    {
                        Debug.LogError("UnityPrefabMapper.CreateComponent UnityMonoBehaviour.TypeName GetType failed : " + monob_comp.TypeFullName);
                        return;
                    }
                }
                using (var profLog = new ProfLog("AddComponent_" + monob_comp.TypeFullName))
                {
                    Component c = owner_go.AddComponent(type);
                    ComponentList[comp] = c;
                }
            }
            else
            {
                using (var profLog = new ProfLog("AddComponent_" + unityTypeStruct.UnityType.Name))
                {
                    Component c = owner_go.AddComponent(unityTypeStruct.UnityType);
                    ComponentList[comp] = c;
                }
            }
        }

        void RemapSceneTree()
        {
            foreach(var kv in ComponentList)
            {
                // Only live Transforms are handled here; null and other components fail the cast
                // and are skipped.
                Transform t = kv.Value as Transform;
                if (null == t)
                    continue;
                UnityObjectDeserialize.Deserialize_Transform(t, kv.Key, this);
            }
        }

        void RemapUnityBuildinComponent()
        {
            foreach (var kv in ComponentList)
            {
                Component c = kv.Value;
                if (null == c)
                    continue;
                // Scripts and transforms are skipped because the other two passes deal with them.
                MonoBehaviour mb = c as MonoBehaviour;
                if (null != mb)
                    continue;
                Transform t = c as Transform;
                if (null != t)
                    continue;
                System.Type type = c.GetType();
                int typeId = UnityObjectRegistry.GetTypeIdByUnityType(type);
                UnityObjectTypeStruct unityTypeStruct = UnityObjectRegistry.GetTypeStruct(typeId);
                // The live type must equal the registered Unity type exactly, since
                // GetTypeIdByUnityType compares types with ==.
                if (type != unityTypeStruct.UnityType)
                {
                    Debug.LogError("UnityPrefabMapper.RemapUnityBuildinComponent UnityType not match unityType := " + type.FullName + " , typeStruct.UnityType := " + unityTypeStruct.UnityType.FullName);
                    continue;
                }
                if (null == unityTypeStruct.DeserializeFunction)
                {
                    Debug.LogError("UnityPrefabMapper.RemapUnityBuildinComponent DeserializeFunction is nil : " + type.FullName);
                    continue;
                }
                unityTypeStruct.DeserializeFunction(c, kv.Key, this);
            }
        }

        void RemapMonoBehaviour()
        {
            foreach (var kv in ComponentList)
            {
                MonoBehaviour mb = kv.Value as MonoBehaviour;
                if (null == mb)
                    continue;
                UnityObjectDeserialize.Deserialize_MonoBehaviour(mb, kv.Key, this);
            }
            // A separate loop, so each UOS_Remap runs only after every script in the prefab has
            // been deserialized.
            foreach (var kv in ComponentList)
            {
                IUOSSerializedInterface mb = kv.Value as IUOSSerializedInterface;
                if (null != mb)
                    mb.UOS_Remap();
            }
        }
    }
}
