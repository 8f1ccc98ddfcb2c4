/*
 * Holds a static table linking each class ID to a Unity type, its serialized counterpart and a
 * deserialize function, and answers lookups in either direction. Register must run before any
 * lookup. Until then, and for unknown keys, lookups return default values and ID 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace calrivio.UnityObjectSystem
{
    public static class UnityObjectRegistry
    {
        /// <summary>
        /// Keyed by the class ID cast to int.
        /// </summary>
        static Dictionary<int, UnityObjectTypeStruct> TypeStructList = new Dictionary<int, UnityObjectTypeStruct>();
        /// <summary>
        /// Dictionary.Add throws on a repeated class ID, so each ID may be registered only once per
        /// Register call.
        /// </summary>
        static UnityObjectTypeStruct AddType<UNITY_TYPE, UOS_TYPE>(UnityClassID classId, Action<UnityEngine.Object, UnityObject, UnityObjectDeserialize.IUOSDeserializeHandler> des_func)
            where UNITY_TYPE : UnityEngine.Object
            where UOS_TYPE : UnityObject
        {
            UnityObjectTypeStruct obj = new UnityObjectTypeStruct()
            {
                TypeId = (int)classId,
                UnityType = typeof(UNITY_TYPE),
                UOS_Type = typeof(UOS_TYPE),
                DeserializeFunction = des_func
            };
            TypeStructList.Add(obj.TypeId, obj);
            return obj;
        }
        /// <summary>
        /// An unknown ID leaves val at its default instead of throwing, so callers must check the
        /// fields they read.
        /// </summary>
        public static UnityObjectTypeStruct GetTypeStruct(int typeId)
        {
            UnityObjectTypeStruct val = default(UnityObjectTypeStruct);
            TypeStructList.TryGetValue(typeId, out val);
            return val;
        }
        public static System.Type GetUnityTypeByTypeId(int typeId)
        {
            UnityObjectTypeStruct val = default(UnityObjectTypeStruct);
            TypeStructList.TryGetValue(typeId, out val);
            return val.UnityType;
        }
        public static System.Type GetUOSTypeByTypeId(int typeId)
        {
            UnityObjectTypeStruct val = default(UnityObjectTypeStruct);
            TypeStructList.TryGetValue(typeId, out val);
            return val.UOS_Type;
        }
        /// <summary>
        /// Linear scan that keeps going after a match, so if several entries shared a type the last
        /// one enumerated would win; no match gives 0.
        /// </summary>
        public static int GetTypeIdByUnityType(System.Type unityType)
        {
            int ret = 0;
            foreach (KeyValuePair<int, UnityObjectTypeStruct> it in TypeStructList)
            {
                if (it.Value.UnityType == unityType)
                    ret = it.Key;
            }
            return ret;
        }
        public static int GetTypeIdByUOSType(System.Type uosType)
        {
            int ret = 0;
            foreach (KeyValuePair<int, UnityObjectTypeStruct> it in TypeStructList)
            {
                if (it.Value.UOS_Type == uosType)
                    ret = it.Key;
            }
            return ret;
        }
        /// <summary>
        /// Chains the reverse lookup with the forward one; an unregistered type reaches the forward
        /// lookup as ID 0.
        /// </summary>
        public static System.Type GetUnityTypeByUOSType(System.Type uosType)
        {
            return GetUnityTypeByTypeId(GetTypeIdByUOSType(uosType));
        }
        public static System.Type GetUOSTypeByUnityType(System.Type unityType)
        {
            return GetUOSTypeByTypeId(GetTypeIdByUnityType(unityType));
        }
        public static void Register()
        {
            // Clearing first lets Register be called again without the duplicate-key exception
            // from AddType.
            TypeStructList.Clear();
            // Only these ten types can be built; UnityPrefabMapper stops reading at any other
            // component type ID.
            AddType<Component, UnityComponent>(UnityClassID.Component, UnityObjectDeserialize.Deserialize_Component);
            AddType<GameObject, UnityGameObject>(UnityClassID.GameObject, UnityObjectDeserialize.Deserialize_GameObject);
            AddType<Transform, UnityTransform>(UnityClassID.Transform, UnityObjectDeserialize.Deserialize_Transform);
            AddType<MeshFilter, UnityMeshFilter>(UnityClassID.MeshFilter, UnityObjectDeserialize.Deserialize_MeshFilter);
            AddType<MeshRenderer, UnityMeshRenderer>(UnityClassID.MeshRenderer, UnityObjectDeserialize.Deserialize_MeshRenderer);
            AddType<LODGroup, UnityLODGroup>(UnityClassID.LODGroup, UnityObjectDeserialize.Deserialize_LODGroup);
            AddType<MeshCollider, UnityMeshCollider>(UnityClassID.MeshCollider, UnityObjectDeserialize.Deserialize_MeshCollider);
            AddType<Material, UnityMaterial>(UnityClassID.Material, UnityObjectDeserialize.Deserialize_Material);
            AddType<AudioSource, UnityAudioSource>(UnityClassID.AudioSource, UnityObjectDeserialize.Deserialize_AudioSource);
            // One entry serves every script class; UnityPrefabMapper picks the concrete class from
            // the stored type name.
            AddType<MonoBehaviour, UnityMonoBehaviour>(UnityClassID.MonoBehaviour, UnityObjectDeserialize.Deserialize_MonoBehaviour);
        }
    }
}
