/*
 * Static helpers for entity views: they broadcast events through EntityManager, derive hair
 * specular colours, test visibility against cached camera frustum planes, probe the NavMesh for a
 * reachable point, collect renderers, restore material render queues, write debug dumps to the log
 * folder, forward part attach and detach notices, and rank and validate entities by id. The
 * frustum planes are the only mutable shared state; both visibility tests read them through
 * MainCameraViewFrustum, and assigning null forces the next read to rebuild them from the camera.
 * Id-based rules compare against MaxClientEntityID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.AI;

namespace calrivio
{
    public static class EntityUtil
    {
        /// <summary>
        /// Ids below this are client-side entities; larger ids come from the server.
        /// </summary>
        public const long MaxClientEntityID = 1000L;									//系统ID最大值，大于系统ID的都是Server传过来的
        /// <summary>
        /// Both editor ids are far above MaxClientEntityID, so GetLoadPriority and IsPositionValid
        /// treat them as server ids.
        /// </summary>
        public const long Editor_EffectCasterId = 10000000001;                          //特效编辑器里面的固定的ID(正式逻辑不能使用)
        public const long Editor_EffectTargetId = 20000000001;

        #region CommonVirtualNodeName
        public static string[] CommonVirtualNodeName = new string[]{
            "<null>",                       // 空节点
            "root",                         // 角色
            "right_hand",                   // 右手
            "left_hand",                    // 左手
            "right_foot",                   // 右脚
            "left_foot",                    // 左脚
            "head",                         // 头部
            "effece",                       // 特效
            "back",                         // 背部
            "right_hand_1",                 // 右动作节点
            "left_hand_1",                  // 左动作节点
            "back_weapon",                  // 武器显示
        };

        #endregion

        #region 全局事件-发送

        //向所有Entity派发事件
        public static void SendEventToAllEntities(int eventID, IEventArgs arg)
        {
            EntityManager.Me.ForeachEntities((IEntityViewComponent entity) =>
            {
                // Casting int to an enum is not range-checked, so an id with no EntityEvent member
                // is passed through as is.
                entity.TriggerEvent((EntityEvent)eventID, arg);
                return true;
            });
        }

        //向主角发送事件
        public static void SendEventToPlayer(int eventID, IEventArgs arg)
        {
            // A missing player view silently drops the event, while DumpHero logs an error in the
            // same case.
            var entity = EntityManager.Me.GetEntityViewComponent(EntityManager.Me.GetPlayerId());
            if (entity != null)
            {
                entity.TriggerEvent((EntityEvent)eventID, arg);
            }
        }
        #endregion

        #region 角色模型相关
        // 注意，不同的CommonRampIndex的设置不同的偏移量
        private const float HairSpecular1_HueOffset = -0.06f;
        private const float HairSpecular1_SatOffset = -0.3f;
        private const float HairSpecular2_HueOffset = 0.06f;
        private const float HairSpecular2_SatOffset = -0.1f;
        public static void CalcHairSpecularColor(Color hairCol1, out Color specCol1, out Color specCol2)
        {
            float h, s, v;

            // Only hue and saturation of the hair colour are used; brightness is fixed at 0.315
            // for both outputs.
            Color.RGBToHSV(hairCol1, out h, out s, out v);

            {
                // Hue is clamped, not wrapped, so reds near 0 or 1 stick at the ends; e.g. h 0.03,
                // s 0.5 gives spec1 hue 0 and saturation 0.28 (0.2 raised to the floor), and spec2
                // hue 0.09 and saturation 0.4.
                float hh = Mathf.Clamp01(h + HairSpecular1_HueOffset);
                float ss = Mathf.Clamp(s + HairSpecular1_SatOffset, 0.28f, 0.8f);
                float vv = 0.35f * 0.9f;
                specCol1 = Color.HSVToRGB(hh, ss, vv);
            }

            {
                float hh = Mathf.Clamp01(h + HairSpecular2_HueOffset);
                float ss = Mathf.Clamp(s + HairSpecular2_SatOffset, 0.2f, 0.8f);
                float vv = 0.35f * 0.9f;
                specCol2 = Color.HSVToRGB(hh, ss, vv);
            }
        }
        #endregion
        
        #region 摄像机可视范围

        static Plane[] m_MainCameraViewFrustum = null;
        /// <summary>
        /// Frustum planes are computed once from the camera that renders the main player layer and
        /// then reused; set null to recompute after the camera changes.
        /// </summary>
        public static Plane[] MainCameraViewFrustum
        {
            get
            {
                if (null != m_MainCameraViewFrustum) return m_MainCameraViewFrustum;

                int layer = LayerMask.NameToLayer("EntityMainPlayer");
                // Cameras that clear to a solid colour are preferred; a skybox camera is used only
                // when none is found.
                var camera = CoreUtility.FindCameraForLayerAndClearFlags(layer, CameraClearFlags.SolidColor);
                if (null == camera)
                {
                    camera = CoreUtility.FindCameraForLayerAndClearFlags(layer, CameraClearFlags.Skybox);
                    // No camera found: stays null so the next read tries again, and visibility
                    // tests treat everything as visible.
                    if (null == camera) return m_MainCameraViewFrustum;
                }

                // The planes capture the camera pose at this moment; later camera moves are not
                // seen until the property is set to null.
                m_MainCameraViewFrustum = GeometryUtility.CalculateFrustumPlanes(camera);
                return m_MainCameraViewFrustum;
            }
            set
            {
                m_MainCameraViewFrustum = value;
            }
        }

        /// <summary>
        /// Built once when the class is first used, from layer names; a name with no layer adds
        /// nothing to the mask.
        /// </summary>
        static int NormalSceneEntityLayerMask = LayerMask.GetMask("EntityMainPlayer", "EntityPlayer", "EntityNpc", "EntityMonster", "EntityBaby", "EntityPackage", "EntityBoss");
        public static bool IsNormalSceneEntity(IEntityViewComponent entity)
        {
            return CoreUtility.MaskTst((uint)NormalSceneEntityLayerMask, entity.gameObject.layer);
        }

        public static bool IsEntityInViewFrustum(IEntityViewComponent entity)
        {
            float height    = entity.Property.EntityHeight;
            float radius    = entity.Property.EntityRadius;
            var planes      = MainCameraViewFrustum;

            if (null == planes) return true;

            Vector3 c       = entity.transform.position;
            // Box centre is raised to mid-height because the entity position is at its feet.
            c.y            += 0.5f * height;


            // Bounds takes a size, not half extents, so the half extents are doubled to give
            // a box twice the radius wide and the full height tall.
            Vector3 extents = new Vector3(radius, 0.5f * height, radius);
            Bounds  b       = new Bounds(c, 2f * extents);
            // E.g. radius 0.5, height 2, feet at y 0: centre y 1, size (1, 2, 1), so the box spans
            // y 0 to 2.
            return GeometryUtility.TestPlanesAABB(planes, b);
        }

        public static bool IsPointInViewFrustum(Vector3 center, Vector3 size)
        {
            var planes = MainCameraViewFrustum;

            if (null == planes) return true;

            // Size here is the full box size, not half extents.
            Bounds b = new Bounds(center, size);
            return GeometryUtility.TestPlanesAABB(planes, b);
        }
        #endregion

        #region Calculate
        //计算最短路径，将src从dir移动dist，计算最靠近目标且可行走的位置
        public static Vector3 FindShortLineSegPath(Vector3 src, Vector3 dir, float dist)
        {
            //初始路径分段
            float segLen = 1;
            // A dist at or below 0.05 skips the probe loop and goes straight to the fallback; e.g.
            // dist 3 probes 1, 0.5, 0.25, 0.125 and 0.0625, and dist 0.3 probes 0.3, 0.15 and
            // 0.075.
            if (segLen > dist)
            {
                segLen = dist;
            }

            // One path object is reused by every CalculatePath call below.
            NavMeshPath resultPath = new NavMeshPath();
            // Probe length halves from min(1, dist) down to just above 0.05, looking for a
            // reachable point in nearly the requested direction.
            while (segLen > 0.05f)
            {
                // The probe point is src plus dir times segLen, so segLen measures metres only
                // when dir has unit length; the returned point uses the normalized resultDir.
                if (NavMesh.CalculatePath(src, (src + dir * segLen), calrivioNavUtility.WalkableAndWaterAreaMask, resultPath))
                {
                    if (NavMeshPathStatus.PathInvalid != resultPath.status
                        && null != resultPath.corners
                        && resultPath.corners.Length > 0)
                    {
                        Vector3 resultDir = resultPath.corners[resultPath.corners.Length - 1] - src;
                        resultDir.Normalize();
                        // A path end within 20 degrees of the wanted direction counts as straight;
                        // the result is placed the full dist along the path direction, not at the
                        // path end.
                        if (Vector3.Angle(dir, resultDir) < 20f)
                        {
                            return src + resultDir * dist;
                        }
                    }
                }

                segLen /= 2;
            }

            // Fallback: the end of a path toward the full target, which may lie off the wanted
            // direction.
            if (NavMesh.CalculatePath(src, (src + dir * dist), calrivioNavUtility.WalkableAndWaterAreaMask, resultPath))
            {
                if (NavMeshPathStatus.PathInvalid != resultPath.status
                    && null != resultPath.corners
                    && resultPath.corners.Length > 0)
                {
                    return resultPath.corners[resultPath.corners.Length - 1];
                }
            }

            // Vector3.zero is returned when neither the probes nor the fallback give a usable
            // path.
            return Vector3.zero;
        }
        #endregion

        #region RendererList

        public static List<Renderer> GetEntityRendererList(Transform root, bool rejectExhibit = true, bool includeInactive = false)
        {
            List<Renderer> renderers = new List<Renderer>();
            // GetComponentsInChildren also returns renderers on root itself.
            var rendererArr = root.GetComponentsInChildren<Renderer>(includeInactive);
            if (null == rendererArr || rendererArr.Length == 0) return renderers;

            for (int i = 0; i < rendererArr.Length; i++)
            {
                Renderer r = rendererArr[i];
                if (null == r) continue;
                // Exhibit renderers are dropped unless rejectExhibit is false.
                if (rejectExhibit && RocketEffectHelper.IsExhibit(r)) continue;

                renderers.Add(r);
            }

            return renderers;
        }
        #endregion

        #region Hit Effect
        //斩击受击的动态强度
        public static AnimationCurve CheckHitSlashIntensityCurve(string curveName)
        {
            return ClientHelper.CheckHitSlashIntensityCurve(curveName);
        }
        #endregion

        #region 实体
        /// <summary>
        /// Restores the queue saved in _RenderQueueRestore when set and nonzero, otherwise the
        /// shader default; without that property only shaders below queue 3000 are reset.
        /// </summary>
        public static void RestoreEntityMaterialRenderQueue(Material mat)
        {
            int rreq = 0;				//renderQueueRestore
            if (mat.HasProperty("_RenderQueueRestore"))
            {
                rreq = mat.GetInt("_RenderQueueRestore");
                if (0 != rreq)
                {
                    mat.renderQueue = rreq;
                }
                else
                {
                    // A stored value of zero counts as nothing saved, so the shader default is
                    // used.
                    mat.renderQueue = mat.shader.renderQueue;
                }
            }
            else if (mat.shader.renderQueue < 3000)
            {
                mat.renderQueue = mat.shader.renderQueue;
            }
        }
        #endregion

        #region 调试
        // 打印所有实体信息
        public static void DumpAllEntities()
        {
            var sb = new StringBuilder();

            // Every entity appends to the same builder, so the file holds all dumps in iteration
            // order.
            EntityManager.Me.ForeachEntities((IEntityViewComponent e) =>
            {
                e.DumpInfo(sb);
                return true;
            });

            DateTime time = DateTime.Now;
            // File name starts with local time as yyyyMMdd_HHmmss, so dumps sort by time; two
            // dumps in the same second overwrite each other.
            string outputFile = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_all_entity_dump.log", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            // The folder is joined by plain concatenation, so LogFolder must end with a path
            // separator.
            File.WriteAllText(calrivioLogUtil.LogFolder + outputFile, sb.ToString());
        }

        // 打印主角信息
        public static void DumpHero()
        {
            var e = EntityManager.Me.GetEntityViewComponent(EntityManager.Me.GetPlayerId());
            if (null == e)
            {
                // No file is written when the player view is missing.
                Debug.LogError("EntityUtil.DumpHero not exist MainPlayer");
                return;
            }

            var sb = new StringBuilder();
            e.DumpInfo(sb);

            DateTime time = DateTime.Now;
            string outputFile = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_main_player_dump.log", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            File.WriteAllText(calrivioLogUtil.LogFolder + outputFile, sb.ToString());
        }

        #endregion

        //-------------------------------------------------------------
        // Call by engine
        //-------------------------------------------------------------

        /// <summary>
        /// Call by SceneEntityEventComponent
        /// </summary>
        /// <param name="evtData"></param>
        public static void Call_CSharp_OnEntityPartAttached(IEntityViewComponent entityView, EntityPartAttachEvent evtData)
        {
            // Each cached component is optional and notified before TriggerEvent, so handlers of
            // the entity event run after them.
            if (entityView.CachedEntityMover != null)
            {
                entityView.CachedEntityMover.OnEntityPartAttached(evtData);
            }

            if (entityView.CachedAnimEventTrigger != null)
            {
                entityView.CachedAnimEventTrigger.OnEntityPartAttached(evtData);
            }

            if (entityView.CachedEntityDodge != null)
            {
                entityView.CachedEntityDodge.OnEntityPartAttached(evtData);
            }
            entityView.TriggerEvent(EntityEvent.OnEntityPartAttached, evtData);
        }

        /// <summary>
        /// Detaching notifies the effect component where attaching notifies the dodge component;
        /// mover and anim event trigger get both.
        /// </summary>
        public static void Call_CSharp_OnEntityPartDeatched(IEntityViewComponent entityView, EntityPartAttachEvent evtData)
        {
            if (entityView.CachedEntityMover != null)
            {
                entityView.CachedEntityMover.OnEntityPartDeatched(evtData);
            }

            if (entityView.CachedAnimEventTrigger != null)
            {
                entityView.CachedAnimEventTrigger.OnEntityPartDeatched(evtData);
            }

            if (entityView.CachedEntityEffect != null)
            {
                entityView.CachedEntityEffect.OnEntityPartDeatched(evtData);
            }
            entityView.TriggerEvent(EntityEvent.OnEntityPartDeatched, evtData);
        }

        /// <summary>
        /// 也是异步加载的优先级
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static int GetLoadPriority(IEntityViewComponent entity)
        {
            // Values: main player -400, client ids -200, server ids -100 plus EntityType (type 3
            // gives -97), null -100.
            if (entity == null)
            {
                return -100;
            }

            // The main player check comes first, so the player gets -400 whatever its id.
            if (entity.IsMainPlayer)
            {
                return -400;
            }
            else if (entity.EntityID < MaxClientEntityID)
            {
                // An id equal to MaxClientEntityID fails this test and gets the server-id
                // priority.
                return -200;
            }
            else
            {
                return -100 + entity.Property.EntityType;
            }
        }

        
        /// <summary>
        /// Range checks apply only to server ids; NaN is rejected for every id.
        /// </summary>
        public static bool IsPositionValid(Vector3 pos, long entityId)
        {
            // An id equal to MaxClientEntityID skips these range checks, although GetLoadPriority
            // ranks it as a server id.
            if (entityId > MaxClientEntityID)
            {
                // 不应该小于0
                if (pos.y < 0)
                {
                    return false;
                }

                // 如果是（0,0,0）也是错的
                if (Vector3.Distance(pos, Vector3.zero) < 0.1f)
                {
                    return false;
                }

                float unreasonable_upper = 100000f;
                float unreasonable_lower = -1000f;

                // y has no lower bound here because negative y already returned false; x and z may
                // go down to -1000.
                if (pos.x > unreasonable_upper
                    || pos.y > unreasonable_upper
                    || pos.z > unreasonable_upper
                    || pos.x < unreasonable_lower
                    || pos.z < unreasonable_lower)
                {
                    return false;
                }
            }

            // Any comparison with NaN is false, so the range checks above never reject NaN; this
            // check catches it for every id.
            if (float.IsNaN(pos.x)
                || float.IsNaN(pos.y)
                || float.IsNaN(pos.z))
            {
                return false;
            }

            return true;
        }
    }
}
