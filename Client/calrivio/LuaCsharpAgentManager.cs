/*
 * Runs path searches and renderer resets as coroutines on a singleton MonoBehaviour, spreading the
 * work over several frames. A move command is registered with addCommandMoveBase_CSharp and, while
 * in Loading state, handed to StartCoroutineOnce for a navmesh path or StartCoroutineOnceLong for
 * a nav-graph path. The coroutine fills mPathList or mLongPathList, copies the result into the
 * static msPathList and msMapId shared by all commands, then marks the command Loaded. From then
 * on Update calls SendLuaEvent on it every frame. The two renderer coroutines walk an entity's
 * renderers and yield once more than 5 ms of real time has passed since the last yield.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Rendering;

namespace calrivio
{
    public class LuaCsharpAgentManager : TMonoSingleton<LuaCsharpAgentManager>
    {
        /// <summary>
        /// Commands polled by Update. A command stays here until RemoveCommandMoveBase_CSharp is
        /// called, whether or not a coroutine is running for it.
        /// </summary>
        private List<CommandMoveBase_CSharp> mCommandMoveBase_CSharpList;

        protected override void Awake()
        {
            base.Awake();
            // The list exists only from Awake until OnDestroy, which sets it back to null.
            mCommandMoveBase_CSharpList = new List<CommandMoveBase_CSharp>();
        }

        /// <summary>
        /// A Loaded command receives SendLuaEvent on every frame it stays listed in that state, on
        /// top of the single call its coroutine makes when it finishes.
        /// </summary>
        public void Update()
        {
            foreach (CommandMoveBase_CSharp sharp in mCommandMoveBase_CSharpList)
            {
                // Only commands whose search has finished are reported; a command still in
                // Loading is skipped until its coroutine flips the state.
                if (null != sharp && sharp.mState == LuaCsharpAgentState.Loaded)
                {
                    sharp.SendLuaEvent();
                }
            }
        }

        /// <summary>
        /// Results are not ready on return. The search runs over later frames and does nothing
        /// unless the command is in Loading state.
        /// </summary>
        public void StartCoroutineOnce(CommandMoveBase_CSharp sharp)
        {
            StartCoroutine(updateCoroutine(sharp));
        }

        /// <summary>
        /// Same contract as StartCoroutineOnce, but the result goes to mLongPathList and comes from
        /// the nav graph.
        /// </summary>
        public void StartCoroutineOnceLong(CommandMoveBase_CSharp sharp)
        {
            StartCoroutine(updateCoroutineLong(sharp));
        }

        public void StartCoroutineResetShaderVariable(Transform root, float alpha)
        {
            StartCoroutine(ResetProgramShaderVariable(root, alpha));
        }

        public void StartCoroutineResetRendererList(List<EntityBodyPartObject> partList, Dictionary<Renderer, List<int>> rendList, bool enableShadowProjectPass)
        {
            StartCoroutine(ResetCachedShadowRendererList(partList, rendList, enableShadowProjectPass));
        }

        private IEnumerator updateCoroutine(CommandMoveBase_CSharp sharp)
        {
            // A command that is not in Loading is ignored, so the coroutine ends after one
            // frame with nothing changed.
            if (null != sharp && sharp.mState == LuaCsharpAgentState.Loading)
            {
                NavMeshPath pNavMeshPath = null;
                sharp.mPathList = null;
                // The straight-line distance picks the branch. Above
                // calrivioNavUtility.MinDistanceUseNavGraph, the result must also pass the
                // start-point check below. At or below it, any computed path is stored as
                // returned.
                float dist = Vector3.Distance(sharp.mStartPos, sharp.mEndPos);
                if (dist > calrivioNavUtility.MinDistanceUseNavGraph)
                {
                    PrefabLoadExhibition.Me.SamperStart("CreatePathFast", 3, 0.001f);
                    pNavMeshPath = calrivioNavUtility.CreatePathFast(sharp.mStartPos, sharp.mEndPos);
                    PrefabLoadExhibition.Me.SamperEnd("CreatePathFast", 3);
                    // Yielding after each expensive call spreads the search across frames. The
                    // start and end positions are read again after the yield, so changes made in
                    // between are used.
                    yield return null;

                    // 如果可以成功创建路径
                    if (null != pNavMeshPath)
                    {
                        PrefabLoadExhibition.Me.SamperStart("CalculateNavMeshPathFast", 3, 0.001f);
                        // 如果可以成功计算路径
                        Vector3[] path = calrivioNavUtility.CalculateNavMeshPathFast(pNavMeshPath, sharp.mStartPos, sharp.mEndPos, calrivioNavUtility.WalkableAndWaterAreaMask);
                        // A path is kept only if it has at least two points and the first lies
                        // within 2 units of the start. For example, path[0] 1.5 units away is
                        // accepted. At 2.5 units, mPathList stays null and no event is sent.
                        if (null != path && path.Length >= 2 && Vector3.Distance(path[0], sharp.mStartPos) < 2.0f)
                        {
                            sharp.mPathList = path;
                        }
                        PrefabLoadExhibition.Me.SamperEnd("CalculateNavMeshPathFast", 3);
                        yield return null;
                    }
                }
                else
                {
                    PrefabLoadExhibition.Me.SamperStart("CreatePathFast", 3, 0.001f);
                    pNavMeshPath = calrivioNavUtility.CreatePathFast(sharp.mStartPos, sharp.mEndPos);
                    PrefabLoadExhibition.Me.SamperEnd("CreatePathFast", 3);
                    yield return null;

                    // 如果可以成功创建路径
                    if (null != pNavMeshPath)
                    {
                        PrefabLoadExhibition.Me.SamperStart("CalculateNavMeshPathFast", 3, 0.001f);
                        // 如果可以成功计算路径
                        sharp.mPathList = calrivioNavUtility.CalculateNavMeshPathFast(pNavMeshPath, sharp.mStartPos, sharp.mEndPos, calrivioNavUtility.WalkableAndWaterAreaMask);
                        PrefabLoadExhibition.Me.SamperEnd("CalculateNavMeshPathFast", 3);
                    }
                    yield return null;
                }

                // 记录上次路径，用于调试
                if (null != CommandMoveBase_CSharp.msPathList)
                {
                    CommandMoveBase_CSharp.msPathList.Clear();
                }

                if (null != sharp.mPathList)
                {
                    // The path is copied into a new list, so later changes to mPathList do not
                    // alter the recorded path.
                    CommandMoveBase_CSharp.msPathList = new List<Vector3>(sharp.mPathList);
                    CommandMoveBase_CSharp.msMapId = PrefabLoadExhibition.Me.mCurrentMapId;
                }

                // The state is set only after the result is stored, so Update never sees Loaded
                // with a half-written path. A command with no path still becomes Loaded but gets
                // no event here.
                sharp.mState = LuaCsharpAgentState.Loaded;
                if (null != sharp.mPathList && sharp.mPathList.Length > 0)
                {
                    sharp.SendLuaEvent();
                }
            }

            yield return null;
        }

        private IEnumerator updateCoroutineLong(CommandMoveBase_CSharp sharp)
        {
            if (null != sharp && sharp.mState == LuaCsharpAgentState.Loading)
            {
                NavMeshPath pNavMeshPath = null;
                List<INavGraphNode> navGraphList = null;
                List<Vector4> navGraphPathList = null;
                Vector3 startPos = Vector3.zero;
                Vector3 endPos = Vector3.zero;

                // The coroutine waits frame by frame until the nav graph is active. Until then the
                // command stays in Loading.
                while (!NavGraphHelper.active)
                {
                    yield return null;
                }

                #region 长路径使用NavGraph
                // The stages fill the navmesh path, node list, point list and the two connection
                // points through ref. Whichever stage fails, each branch ends by storing whatever
                // navGraphPathList holds after the stages that ran.
                if (calrivioNavUtility.CreateLongPathNavGraph(sharp.mStartPos, sharp.mEndPos, ref pNavMeshPath, ref navGraphList, ref navGraphPathList, ref startPos, ref endPos))
                {
                    yield return null;

                    // 第一段路径
                    if (calrivioNavUtility.CreateLongPathStart(startPos, ref pNavMeshPath, ref navGraphList, ref navGraphPathList))
                    {
                        yield return null;
                        // The end stage's return value is ignored. The list is taken as it stands
                        // after this call.
                        calrivioNavUtility.CreateLongPathEnd(endPos, ref pNavMeshPath, ref navGraphList, ref navGraphPathList);

                        // NavGraph寻路结果
                        if (null != navGraphPathList)
                        {
                            // ToArray copies the list, so later changes to navGraphPathList do not
                            // reach the command.
                            sharp.mLongPathList = navGraphPathList.ToArray();
                        }
                        else
                        {
                            sharp.mLongPathList = null;
                        }

                        yield return null;
                    }
                    else
                    {
                        if (null != navGraphPathList)
                        {
                            sharp.mLongPathList = navGraphPathList.ToArray();
                        }
                        else
                        {
                            sharp.mLongPathList = null;
                        }

                        yield return null;
                    }
                }
                else
                {
                    if (null != navGraphPathList)
                    {
                        sharp.mLongPathList = navGraphPathList.ToArray();
                    }
                    else
                    {
                        sharp.mLongPathList = null;
                    }

                    yield return null;
                }
                #endregion

                // 记录上次路径，用于调试
                if (null != CommandMoveBase_CSharp.msPathList)
                {
                    CommandMoveBase_CSharp.msPathList.Clear();
                }

                if (null != sharp.mLongPathList)
                {
                    // Each Vector4 is converted implicitly to Vector3, which drops its w
                    // component, so the recorded path keeps only x, y and z.
                    CommandMoveBase_CSharp.msPathList = new List<Vector3>();
                    foreach (Vector4 v4 in sharp.mLongPathList)
                    {
                        CommandMoveBase_CSharp.msPathList.Add(v4);
                    }
                    CommandMoveBase_CSharp.msMapId = PrefabLoadExhibition.Me.mCurrentMapId;
                }

                // Same ordering and event rule as the navmesh coroutine, applied to mLongPathList.
                sharp.mState = LuaCsharpAgentState.Loaded;
                if (null != sharp.mLongPathList && sharp.mLongPathList.Length > 0)
                {
                    sharp.SendLuaEvent();
                }
            }

            yield return null;
        }

        IEnumerator ResetProgramShaderVariable(Transform root, float alpha)
        {
            // This is the reference time for the 5 ms budget. It is reset at each yield, so each
            // frame gets its own budget.
            float curTime = Time.realtimeSinceStartup;

            List<Renderer> rens = EntityUtil.GetEntityRendererList(root, true, false);
            foreach(Renderer ren in rens)
            {
                // Renderer.materials returns this renderer's own material instances, so the values
                // set below affect only this entity, not other users of the shared materials.
                Material[] mats = ren.materials;
                for (int i = 0; i < mats.Length; ++i)
                {
                    Material mat = mats[i];
                    if(null == mat)
                    {
                        continue;
                    }

                    // Only the first material slot has its second-rim, add and blend colours
                    // reset. Every non-null slot gets _Alpha.
                    if (0 == i)
                    {
                        mat.SetColor("_SecondRimColor", Color.clear);
                        mat.SetFloat("_SecondRimWidth", 0.0f);
                        mat.SetFloat("_SecondRimIntensity", 0.0f);
                        mat.SetColor("_SecondAddColor", Color.clear);
                        mat.SetColor("_SecondBlendColor", Color.white);
                    }

                    mat.SetFloat("_Alpha", alpha);

                    // Below full alpha, a material with queue under 3000 moves to the Transparent
                    // queue; for example, alpha 0.5 with queue 2000 becomes 3000. A material
                    // already at 3000 or above, or any material at alpha 1, goes through
                    // RestoreEntityMaterialRenderQueue instead.
                    if ((alpha < 1.0f) && (mat.renderQueue < 3000))
                    {
                        mat.renderQueue = (int)RenderQueue.Transparent;
                    }
                    else
                    {
                        EntityUtil.RestoreEntityMaterialRenderQueue(mat);
                    }
                }

                /// 如果一帧的时间较长，则让出
                if (Time.realtimeSinceStartup - curTime > 0.005f && alpha == 1.0f)
                {
                    curTime = Time.realtimeSinceStartup;

                    yield return null;
                }
            }

            yield return null;
        }

        /// <summary>
        /// 收集带阴影投射Pass的Renderer及其材质索引，并设置这些材质的Always Pass开关
        /// </summary>
        /// <param name="partList"></param>
        /// <param name="renderList"></param>
        /// <param name="enableShadowProjectPass"></param>
        /// <returns></returns>
        IEnumerator ResetCachedShadowRendererList(List<EntityBodyPartObject> partList, Dictionary<Renderer, List<int>> renderList, bool enableShadowProjectPass)
        {
            float curTime = Time.realtimeSinceStartup;

            // The caller's dictionary is cleared, then refilled across frames. Between yields it
            // holds only the parts processed so far.
            renderList.Clear();
            foreach (EntityBodyPartObject part in partList)
            {
                if (null == part.obj)
                {
                    continue;
                }

                // skinned mesh render
                {
                    // Skinned meshes are collected for every part. Plain MeshRenderers are
                    // collected only for parts that isSubPart accepts.
                    SkinnedMeshRenderer[] rens = part.obj.GetComponentsInChildren<SkinnedMeshRenderer>();
                    foreach (SkinnedMeshRenderer ren in rens)
                    {
                        if (null == ren)
                        {
                            continue;
                        }

                        // The indices come from sharedMaterials, which has one slot per slot of
                        // the materials array indexed in the second phase.
                        Material[] mats = ren.sharedMaterials;
                        List<int> list = null;
                        for (int i = 0; i < mats.Length; ++i)
                        {
                            Material mat = mats[i];
                            if (null == mat)
                            {
                                continue;
                            }

                            // FindPass returns -1 when the shader has no pass of that name, so
                            // only slots carrying a SHADOWPROJECT pass are recorded.
                            if (-1 != mat.FindPass("SHADOWPROJECT"))
                            {
                                // The list is fetched or created at a renderer's first matching
                                // slot and reused for its later slots. If the same renderer turns
                                // up again under another part, TryGetValue returns its existing
                                // entry and the indices are appended again.
                                if (null == list && (!renderList.TryGetValue(ren, out list)))
                                {
                                    list = new List<int>();
                                    renderList.Add(ren, list);
                                }

                                list.Add(i);
                            }
                        }
                    }
                }

                if (EntityBodyPartObject.isSubPart(part.part))
                {
                    // mesh render
                    {
                        MeshRenderer[] rens = part.obj.GetComponentsInChildren<MeshRenderer>();
                        foreach (MeshRenderer ren in rens)
                        {
                            if (null == ren)
                            {
                                continue;
                            }

                            Material[] mats = ren.sharedMaterials;
                            List<int> list = null;
                            for (int i = 0; i < mats.Length; ++i)
                            {
                                Material mat = mats[i];
                                if (null == mat)
                                {
                                    continue;
                                }

                                if (-1 != mat.FindPass("SHADOWPROJECT"))
                                {
                                    if (null == list && (!renderList.TryGetValue(ren, out list)))
                                    {
                                        list = new List<int>();
                                        renderList.Add(ren, list);
                                    }

                                    list.Add(i);
                                }
                            }
                        }
                    }
                }

                /// 如果一帧的时间较长，则让出
                if (Time.realtimeSinceStartup - curTime > 0.005f)
                {
                    curTime = Time.realtimeSinceStartup;

                    yield return null;
                }
            }

            // 清除前面的效果
            {
                // This second phase runs in a single frame, after collection has finished.
                foreach (var kvp in renderList)
                {
                    Renderer ren = kvp.Key;
                    List<int> list = kvp.Value;
                    if (null == ren || null == list)
                    {
                        continue;
                    }

                    // Materials here are the per-renderer instances, so switching passes does not
                    // touch the shared materials scanned above.
                    Material[] mats = ren.materials;

                    foreach (int index in list)
                    {
                        if (null == mats[index])
                        {
                            continue;
                        }

                        // The pass switched is the one named Always. The SHADOWPROJECT pass was
                        // used only to choose which slots to touch.
                        mats[index].SetShaderPassEnabled("Always", enableShadowProjectPass);
                    }
                }
            }

            yield return null;
        }

        public void addCommandMoveBase_CSharp(CommandMoveBase_CSharp cmb)
        {
            mCommandMoveBase_CSharpList.Add(cmb);
        }
        /// <summary>
        /// List.Remove takes out only the first matching entry, so a command added twice stays
        /// listed once.
        /// </summary>
        public void RemoveCommandMoveBase_CSharp(CommandMoveBase_CSharp cmb)
        {
            mCommandMoveBase_CSharpList.Remove(cmb);
        }

        /// <summary>
        /// Coroutines started on this component stop when it is destroyed, so a command still in
        /// Loading at that point never reaches Loaded.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            mCommandMoveBase_CSharpList = null;
        }
    }
}
