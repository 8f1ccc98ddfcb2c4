/*
 * Builds a static library of GameObject templates from a JSON array, keyed by positive template
 * ID. Load clears the library and reads each array entry into a root object and optional children.
 * Each of these has an ID, a parent ID and component type names, which GetType resolves.
 * AddTemplate stores each finished template and rejects bad arguments. CheckTransformDeep
 * separately tests whether a Transform has any grandchildren.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using UnityEngine.Rendering;
using LitJson;

namespace calrivio.UnityObjectSystem
{
    public class UnityGameObjectTemplate
    {
        private static Dictionary<int, UnityGameObjectTemplate> TemplateLib = new Dictionary<int, UnityGameObjectTemplate>();

        /// <summary>
        /// Fallback table for GetType: a name that Type.GetType cannot resolve is matched against
        /// these Unity component types by short or full name.
        /// </summary>
        static Type[] UnityTypes = new Type[]{
            typeof(MeshFilter),
            typeof(MeshRenderer),
            typeof(LODGroup),
            typeof(AudioSource),
            typeof(MeshCollider)
        };

        /// <summary>
        /// Returns the matching Type or null. For example, "MeshCollider" gets null from
        /// Type.GetType and then matches typeof(MeshCollider).Name at the last table entry, while
        /// "UnityEngine.LODGroup" matches by FullName.
        /// </summary>
        static Type GetType(string name)
        {
            var type = Type.GetType(name);
            if (null != type)
            {
                return type;
            }

            for (int i = 0; i < UnityTypes.Length; ++i)
            {
                type = UnityTypes[i];
                if (type.Name == name || type.FullName == name)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Dictionary.Add also throws when the ID is already present, so template IDs must be
        /// unique within one load.
        /// </summary>
        public static void AddTemplate(int id, UnityGameObjectTemplate template)
        {
            if (id <= 0 || template == null)
            {
                throw new Exception("UnityGameObjectTemplate.AddTemplate : args error!");
            }
            TemplateLib.Add(id, template);
        }

        public static void Load(byte[] bytes)
        {
            // The library is cleared before parsing, so each Load replaces it rather than merging,
            // and a parse failure leaves it empty.
            TemplateLib.Clear();
            var str = Encoding.UTF8.GetString(bytes);
            var json = JsonMapper.ToObject(str);
            if (null == json)
            {
                Debug.LogError("UnityGameObjectTemplate.Load parse json failed! JsonMapper.ToObject");
                return;
            }
            if (!json.IsArray)
            {
                Debug.LogError("UnityGameObjectTemplate.Load parse json failed! json.IsArray");
                return;
            }
            // One list is reused for every component array; it is cleared before each use and
            // copied out with ToArray, so no two templates share it.
            List<Type> types = new List<Type>();
            for (int i = 0; i < json.Count; ++i)
            {
                JsonData value = json[i];
                // Entries that are not objects, are empty, or lack a positive TemplateID are
                // skipped rather than failing the load.
                if (!value.IsObject || value.Count == 0)
                {
                    continue;
                }
                if (!value.Keys.Contains("TemplateID")) continue;
                JsonData jsonData = value["TemplateID"];
                if (null == jsonData || (int)jsonData <= 0)
                {
                    continue;
                }
                var newTemplate = new UnityGameObjectTemplate();
                newTemplate.TemplateID = (int)jsonData;
                newTemplate.Root = new TemplateObject();
                JsonData Root = value["Root"];
                // Root and its fields are read without key checks, so every kept entry needs Root
                // with GameObjectID, ParentGameObjectID and Component.
                newTemplate.Root.GameObjectID = (int)Root["GameObjectID"];
                newTemplate.Root.ParentGameObjectID = (int)Root["ParentGameObjectID"];
                JsonData Components = Root["Component"];
                types.Clear();
                for (int j = 0; j < Components.Count; ++j)
                {
                    string typeName = Components[j].ToString();
                    var ctype = GetType(typeName);
                    // An unknown type name ends the whole Load; templates added before it stay in
                    // the library, and the current and later entries are dropped.
                    if (null == ctype)
                    {
                        Debug.LogError($"UnityGameObjectTemplate.Load failed! , can't got Type : {typeName}");
                        return;
                    }
                    types.Add(ctype);
                }
                newTemplate.Root.Component = types.ToArray();
                // The template is stored before its children are read, and because it is a class
                // instance, the Children array assigned below still reaches the stored entry.
                AddTemplate(newTemplate.TemplateID, newTemplate);
                if (!value.Keys.Contains("Children")) continue;
                JsonData children = value["Children"];
                if (null == children) continue;
                var childList = new List<TemplateObject>();
                for (int j = 0; j < children.Count; ++j)
                {
                    JsonData child = children[j];
                    TemplateObject to = new TemplateObject();
                    to.GameObjectID = (int)child["GameObjectID"];
                    to.ParentGameObjectID = (int)child["ParentGameObjectID"];
                    types.Clear();
                    JsonData cc = child["Component"];
                    for (int k = 0; k < cc.Count; k++)
                    {
                        string typeName = cc[k].ToString();
                        var ctype = GetType(typeName);
                        if (null == ctype)
                        {
                            Debug.LogError($"UnityGameObjectTemplate.Load failed! , can't got Type : {typeName}");
                            return;
                        }
                        types.Add(ctype);
                    }
                    to.Component = types.ToArray();
                    childList.Add(to);
                }
                newTemplate.Children = childList.ToArray();
            }
        }

        /// <summary>
        /// Returns true when no direct child of root has children of its own, including when root
        /// has no children at all.
        /// </summary>
        public static bool CheckTransformDeep(Transform root)
        {
            for (int i = 0; i < root.childCount; i++)
            {
                if (root.GetChild(i).childCount > 0)
                {
                    return false;
                }
            }
            return true;
        }

        public struct TemplateObject
        {
            public int GameObjectID;
            public Type[] Component;
            public int ParentGameObjectID;
        }

        public int TemplateID;

        // 0
        public TemplateObject Root;

        // 1 ~ N
        public TemplateObject[] Children;

    }
}
