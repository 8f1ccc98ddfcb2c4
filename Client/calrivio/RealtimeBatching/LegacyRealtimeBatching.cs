/*
 * Describes each submesh of a source object that takes part in realtime batching, and pools the
 * integer lists it uses. The SubmeshInfo constructor reads the submesh's triangles from
 * ParentGameObject.SourceMesh, rebuilds them into a compact vertex list with local indices, and
 * flips the winding for mirrored objects. The combined-mesh offsets, IsBatched and TargetBatch
 * start unset; the Need flags are derived from them and from the parent's Visible and BeingDelete.
 * Release returns the lists to MemoryPool and clears the parent's SubmeshList slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using LuaInterface;

namespace calrivio.RealtimeBatching
{
    // 描述一个子网格的信息
    public class SubmeshInfo
    {
        // 父对象信息
        public GameObjectInfo ParentGameObject;

        // 序号
        public int SubmeshIndex = -1;

        // 材质球
        public Material SourceMaterial;

        // 关联的顶点序号，用在submesh的材质不是独立材质球时
        public List<int> ReferencedVertices;

        // 顶点集以三角形为单位重新拆解排列之后的索引，每3个元素代表一个三角形
        public List<int> SortedVertexIndices;

        // 本submesh本用到的顶点数量（注意一个顶点可能被多个submesh使用）
        public int VertexCount;

        // 组成网格的顶点集在合批网格里的起始位置
        // 采用延迟申请的方式分配
        public int VertexStart_Combined = -1;

        // 三角形索引在合批网格里的起始位置
        // 采用延迟申请的方式分配
        public int VertexIndexStart_Combined = -1;

        // 是否已实施合批
        public bool IsBatched = false;

        // 是否要求隐藏
        public bool NeedToHide
        {
            // VertexIndexStart_Combined doubles as a marker: a value other than -1 means the
            // triangles are still in the combined mesh, so a hidden parent needs them removed.
            get
            {
                // 已经合批，已经隐藏，还没有隐藏过
                if (ParentGameObject != null &&
                    IsBatched &&
                    !ParentGameObject.Visible &&
                    this.VertexIndexStart_Combined != -1)
                    return true;
                return false;
            }
        }

        // 是否要求恢复显示
        public bool NeedToShow
        {
            // The inverse case: a visible parent whose triangles were taken out (start -1) needs
            // them put back.
            get
            {
                // 已经合批，需要显示，已经隐藏过了
                if (ParentGameObject != null &&
                    IsBatched &&
                    ParentGameObject.Visible &&
                    this.VertexIndexStart_Combined == -1)
                    return true;
                return false;
            }
        }

        // 是否要求删除
        public bool NeedToDelete
        {
            get
            {
                return ParentGameObject != null && ParentGameObject.BeingDelete;
            }
        }

        // 所在的批次
        public RealtimeBatch TargetBatch = null;

        // 构造函数
        public SubmeshInfo(GameObjectInfo parent, int submeshIndex, Material material)
        {
            // 边界条件检查
            if (submeshIndex >= parent.SourceMesh.subMeshCount)
            {
                // On an out-of-range index the object keeps no parent, SubmeshIndex -1 and null
                // lists, so VertexIndexCount reports 0.
                Debug.LogError("[EditorOnly] 非法的submeshIndex（" + submeshIndex + "），这个物体只包含" + parent.SourceMesh.subMeshCount + "个submesh");
                return;
            }

            // 记录参数
            ParentGameObject = parent;
            SubmeshIndex = submeshIndex;
            SourceMaterial = material;

            // 初始化三角形索引集合和用到的顶点集合
            // 如果仅有一个submesh，则无需进行索引重组
            if (ParentGameObject.SourceMesh.subMeshCount > 1)
            {
                // 先读基于顶点的索引列表
                List<int> vertexDrawingOrder = MemoryPool<int>.Alloc((int)ParentGameObject.SourceMesh.GetIndexCount(submeshIndex));
                ParentGameObject.SourceMesh.GetTriangles(vertexDrawingOrder, submeshIndex);

                // 基于三角形索引次序，计算顶点集合和三角形索引集合
                ReferencedVertices = MemoryPool<int>.Alloc(vertexDrawingOrder.Count);
                SortedVertexIndices = MemoryPool<int>.Alloc(vertexDrawingOrder.Count);
                Dictionary<int, int> referencedVertices = new Dictionary<int, int>();
                int currentVertexIndex = 0;
                // Numbers each vertex by its first use. For example, indices 7,3,9,9,3,5 give
                // ReferencedVertices 7,3,9,5 and SortedVertexIndices 0,1,2,2,1,3.
                for (int i = 0; i < vertexDrawingOrder.Count; i++)
                {
                    int vertex = vertexDrawingOrder[i];
                    int outVertexIndex;
                    if (!referencedVertices.TryGetValue(vertex, out outVertexIndex))
                    {
                        ReferencedVertices.Add(vertex);
                        outVertexIndex = currentVertexIndex++;
                        referencedVertices.Add(vertex, outVertexIndex);
                    }
                    SortedVertexIndices.Add(outVertexIndex);
                }
                // The raw index list is needed only for remapping and goes back to the pool here.
                MemoryPool<int>.Free(ref vertexDrawingOrder);
            }
            else
            {
                // 三角形索引就是字面上的索引
                SortedVertexIndices = MemoryPool<int>.Alloc((int)ParentGameObject.SourceMesh.GetIndexCount(submeshIndex));
                // With one submesh the indices keep whole-mesh numbering, so ReferencedVertices
                // lists every vertex from 0 to vertexCount-1 to keep them valid.
                ParentGameObject.SourceMesh.GetTriangles(SortedVertexIndices, submeshIndex);

                // 使用到的顶点不是字面上的这些，但为了避免重复遍历，开始直接全部选进去
                // 在合并网格之前会再用上述临时模式进行二次整理
                ReferencedVertices = MemoryPool<int>.Alloc(ParentGameObject.SourceMesh.vertexCount);
                for (int i = 0; i < ParentGameObject.SourceMesh.vertexCount; i++)
                    ReferencedVertices.Add(i);
            }

            // 根据情况修改vertex index的次序
            VertexCount = ReferencedVertices.Count;
            if (ParentGameObject.IsMirrored)
            {
                // Swapping the first two indices of each triangle reverses its winding, so 0,1,2
                // becomes 1,0,2; this relies on the count being a multiple of 3.
                for (int i = 0; i < SortedVertexIndices.Count; i += 3)
                {
                    var tmp = SortedVertexIndices[i];
                    SortedVertexIndices[i] = SortedVertexIndices[i + 1];
                    SortedVertexIndices[i + 1] = tmp;
                }
            }
        }

        // 读取网格三角形索引数量
        public int VertexIndexCount
        {
            get
            {
                if (null != SortedVertexIndices)
                {
                    return SortedVertexIndices.Count;
                }
                return 0;
            }
        }

        // 释放资源
        public void Release()
        {
            // Free returns the lists and nulls these fields. The parent's slot is cleared before
            // ParentGameObject is dropped, so Release needs a non-null parent.
            MemoryPool<int>.Free(ref ReferencedVertices);
            MemoryPool<int>.Free(ref SortedVertexIndices);
            VertexStart_Combined = -1;
            VertexIndexStart_Combined = -1;
            IsBatched = false;
            TargetBatch = null;
            ParentGameObject.SubmeshList[SubmeshIndex] = null;
            ParentGameObject = null;
        }
    }
    public static class MemoryPool<T> where T : struct
    {
        /// <summary>
        /// Every list handed out by Alloc and not yet freed; it is locked with Monitor on the list
        /// itself.
        /// </summary>
        private static List<List<T>> s_ReferencedLists = new List<List<T>>();
        private static SortedList<int, List<List<T>>> s_FreeLists = new SortedList<int, List<List<T>>>();

        /// <summary>
        /// Builds a new list on every call, pre-sized when capacity &gt; 0, and records it; no list
        /// is reused.
        /// </summary>
        public static List<T> Alloc(int capacity = 0)
        {
            List<T> newList = null;
            if (capacity > 0)
            {
                newList = new List<T>(capacity);
            }
            else
            {
                newList = new List<T>();
            }
            Monitor.Enter(s_ReferencedLists);
            s_ReferencedLists.Add(newList);
            Monitor.Exit(s_ReferencedLists);
            return newList;
        }

        public static void Free(ref List<T> list)
        {
            if(null != list)
            {
                var tipName = typeof(T).ToString();
                Monitor.Enter(s_ReferencedLists);
                // IndexOf compares list references, so only a list from Alloc is removed; any
                // other list is just nulled at the caller.
                var index = s_ReferencedLists.IndexOf(list);
                if (index >= 0)
                {
                    s_ReferencedLists.RemoveAt(index);
                    // Logs once the number of outstanding lists drops to zero.
                    if(s_ReferencedLists.Count == 0)
                    {
                        calrivioLogUtil.DLog(tipName + "内存池里面的对象已经全部释放");
                    }
                }
                Monitor.Exit(s_ReferencedLists);
                list = null;
            }
        }

        /// <summary>
        /// Forgets all tracked lists without changing the lists themselves, so later Free calls on
        /// them only null the caller's reference.
        /// </summary>
        public static void Clear()
        {
            Monitor.Enter(s_ReferencedLists);
            s_ReferencedLists.Clear();
            Monitor.Exit(s_ReferencedLists);

            Monitor.Enter(s_FreeLists);
            s_FreeLists.Clear();
            Monitor.Exit(s_FreeLists);
        }
    }
}
