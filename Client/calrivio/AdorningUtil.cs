/*
 * GridCombineMesh sorts a MonoBehaviour's child mesh renderers into groups keyed by world grid
 * cell, lightmap index and material, then starts a coroutine on that MonoBehaviour that statically
 * batches each group of two or more, one group per frame. DumpSceneTree writes an indented tree of
 * the scene root, and of RecycleSystem.Me when present, to a timestamped log file. It builds the
 * tree through the recursive TraceHierarchy, which reuses one static scratch StringBuilder for
 * each node's line.
 */
using calrivio;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    internal class AdorningLoadInfo
    {
        public string path;
        public bool loaded;

        public AdorningLoadInfo(string file)
        {
            path = file;
            loaded = false;
        }
    }

    public static class AdorningUtil
    {
        /// <summary>
        /// Used as a dictionary key with the struct's default field-by-field equality, so renderers
        /// group together only when all three fields match.
        /// </summary>
        private struct GridCombineClass
        {
            public Vector3Int gridPos;
            public int lightmapIndex;
            public int materialID;
        }

        /// <summary>
        /// Walks the groups, skips any with fewer than two objects, and combines the rest under
        /// root, timing each call. The yield after each combine spreads the work over frames, so
        /// the dictionary must stay unchanged until the enumeration finishes.
        /// </summary>
        static System.Collections.IEnumerator DoGridCombineMesh(GameObject root, Dictionary<GridCombineClass, List<GameObject>> needCombines)
        {
            var e = needCombines.Values.GetEnumerator();
            while (e.MoveNext())
            {
                var _1 = e.Current;
                // A lone object has nothing to be batched with.
                if (_1.Count < 2) continue;

                float tmStart = Time.realtimeSinceStartup;
                StaticBatchingUtility.Combine(_1.ToArray(), root);
                calrivioLogUtil.UnityDLog("[Develop Only] GridCombineMesh once cost : " + (Time.realtimeSinceStartup - tmStart).ToString("F5"));
                yield return null;
            }
        }

        /// <summary>
        /// Only renderers that are enabled, have exactly one non-null material and a single-submesh
        /// mesh of at most vertexLimit vertices, and are not already statically batched become
        /// candidates; grid_size is the cell edge in world units.
        /// </summary>
        public static void GridCombineMesh(MonoBehaviour target, int grid_size, int vertexLimit = 2000)
        {
            var origin_array = target.GetComponentsInChildren<MeshRenderer>();
            var need_combines = new Dictionary<GridCombineClass, List<GameObject>>();

            for (int index = 0; index < origin_array.Length; ++index)
            {
                var _1 = origin_array[index];
                if (null == _1 || !_1.enabled) continue;
                if (_1.sharedMaterials == null || _1.sharedMaterials.Length != 1) continue;
                // Skipping renderers that are already batched keeps a second call from combining
                // them again.
                if (_1.isPartOfStaticBatch) continue;
                Material _material = _1.sharedMaterials[0];
                if (null == _material) continue;
                MeshFilter _meshFilter = _1.GetComponent<MeshFilter>();
                if (null == _meshFilter || null == _meshFilter.sharedMesh) continue;
                if (_meshFilter.sharedMesh.subMeshCount > 1) continue;
                if (_meshFilter.sharedMesh.vertexCount > vertexLimit) continue;
                var _go = _1.gameObject;

                GridCombineClass combineKey;
                // Example: position (25, -3, 9) with grid_size 10 gives (2.5, -0.3, 0.9), which
                // floors to cell (2, -1, 0).
                combineKey.gridPos = Vector3Int.FloorToInt(_go.transform.position / grid_size);
                combineKey.lightmapIndex = _1.lightmapIndex;
                // The instance ID matches only renderers that share the same Material object, not
                // separate materials with equal settings.
                combineKey.materialID = _material.GetInstanceID();

                List<GameObject> currentCombines;
                // TryGetValue leaves currentCombines null for a new key, which triggers creation
                // of its list.
                need_combines.TryGetValue(combineKey, out currentCombines);
                if (currentCombines == null)
                {
                    currentCombines = new List<GameObject>();
                    need_combines[combineKey] = currentCombines;
                }

                currentCombines.Add(_go);
            }

            if (need_combines.Count == 0) return;

            // The coroutine runs on target, so it follows target's lifetime and stops if that
            // GameObject is deactivated or destroyed.
            target.StartCoroutine(DoGridCombineMesh(target.gameObject, need_combines));
        }

        /// <summary>
        /// Scratch buffer for one node's line, cleared at the start of each node; the line is
        /// finished before recursion reuses it.
        /// </summary>
        static StringBuilder TraceTempStringBuild = new StringBuilder();

        /// <summary>
        /// Writes one line per node, indented by depth times four spaces (depth 2 gives 8 spaces),
        /// then recurses into each child at depth + 1, giving a depth-first dump.
        /// </summary>
        static void TraceHierarchy(Transform node, StringBuilder sb, int depth)
        {
            for (int i = 0; i < depth * 4; ++i)
            {
                sb.Append(' ');
            }
            sb.Append("- ");

            var build = TraceTempStringBuild;
            build.Length = 0;

            build.Append(node.name);

            var lazyWarpper = node.GetComponent<Adorning>();
            if (null != lazyWarpper)
            {
                build.Append(" adorning.lazy := " + lazyWarpper.lazy);
            }

            MeshFilter filter = node.GetComponent<MeshFilter>();
            if(null != filter)
            {
                // A filter with no mesh prints "<null>" rather than throwing.
                build.Append(" sharedMesh := " + (null == filter.sharedMesh ? "<null>" : filter.sharedMesh.name));
            }

            MeshRenderer renderer = node.GetComponent<MeshRenderer>();

            if(null != renderer)
            {
                // An empty material array is reported the same way as a null one.
                if(null == renderer.sharedMaterials || renderer.sharedMaterials.Length == 0)
                {
                    build.Append(" sharedMaterials := <null>");
                }
                else
                {
                    for(int i = 0; i < renderer.sharedMaterials.Length; ++i)
                    {
                        var mat = renderer.sharedMaterials[i];
                        build.Append(" sharedMaterials[" + i + "] := " + (null == mat ? "<null>" : mat.name));
                    }
                }


            }

            // The line is committed before the children are visited, which is what lets the
            // recursion share the scratch builder.
            sb.AppendLine(build.ToString());

            for (int i = 0; i < node.childCount; ++i)
            {
                TraceHierarchy(node.GetChild(i), sb, depth + 1);
            }
        }

        public static void DumpSceneTree()
        {
            // Falls back to the AdorningManager object when no top-level object is found by that
            // name.
            var sceneRoot = CoreUtility.GetTopObject("Scene");
            if(null == sceneRoot && null != AdorningManager.Me)
            {
                sceneRoot = AdorningManager.Me.gameObject;
            }

            if(null == sceneRoot)
            {
                Debug.LogError("can not found scene root node");
                return;
            }
            
            StringBuilder sb = new StringBuilder();
            TraceHierarchy(sceneRoot.transform, sb, 0);
            sb.AppendLine();
            sb.AppendLine();
            if (null != RecycleSystem.Me)
            {
                TraceHierarchy(RecycleSystem.Me.transform, sb, 0);
            }

            var now = DateTime.Now;
            // Pads each field to fixed width, so month 3 prints as 03, and files sort by time.
            string filename = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_scenetree_dump.log",
                now.Year, now.Month, now.Day,
                now.Hour, now.Minute, now.Second
            );
            // The path is formed by plain concatenation, with no separator added between LogFolder
            // and the file name.
            File.WriteAllText(calrivioLogUtil.LogFolder + filename, sb.ToString());
        }
    }
}
