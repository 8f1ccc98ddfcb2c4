/*
 * Bends grass under moving colliders by computing a 2D offset for each instance on thread-pool
 * workers and publishing it through a shared 48×48 texture that shaders read as _GrassOffsetMap.
 * Init gives each instance a slot id, measures its height and ground point, and writes the slot's
 * texel coordinates into UV channel 3 of an extra vertex stream on each renderer. Each cycle, the
 * first Update that finds no cycle pending marks visible instances and queues one UpdateGroup job
 * per instance group, which turns each GrassCollider contact into a decaying oscillation. A later
 * LateUpdate waits until all groups have finished, then writes every slot's offset into the
 * texture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DG.Tweening;
using calrivio.UnityObjectSystem;
using UnityEngine;
using UObject = UnityEngine.Object;

namespace calrivio
{
    /// <summary>
    /// Callbacks also run in edit mode, but slot ids, groups and vertex streams are assigned only
    /// while Application.isPlaying is true, so in the editor Init only gathers renderers and
    /// creates the shared resources.
    /// </summary>
    [ExecuteInEditMode]
    public class GrassBehaviour : MonoBehaviour, IUOSSerializedInterface, IAdorningNotifyHandler
    {
        /// <summary>
        /// Number of slot ids in use: the first s_LoadedCount entries of s_IdList are held by live
        /// instances and the rest are free, so at most 48*48 = 2304 instances get an id.
        /// </summary>
        private static int                     s_LoadedCount          = 0;
        /// <summary>
        /// Pool of the 2304 slot ids, split into a used prefix and a free suffix; Init takes the
        /// entry at s_LoadedCount and Uninit swaps a released id to the boundary.
        /// </summary>
        private static int[]                   s_IdList               = null;
        /// <summary>
        /// Instances split by m_Id % length into one list per worker job; each list is also the
        /// lock a worker holds while it reads and writes its members.
        /// </summary>
        private static List<GrassBehaviour>[]  s_InstanceGroups       = null;
        /// <summary>
        /// UpdateGroup jobs finished in the current cycle, incremented with Interlocked by workers
        /// and compared with the group count in LateUpdate.
        /// </summary>
        private static int                     s_CompleteThreadCount  = 0;
        /// <summary>
        /// Time.time when the current cycle started, or 0 when no cycle is running; it gates Update
        /// and LateUpdate and is the clock for every Force start time and elapsed time.
        /// </summary>
        private static float                   s_UpdateTime           = 0;
        /// <summary>
        /// Exceptions caught on worker threads, locked on itself, and logged later on the main
        /// thread by LateUpdate.
        /// </summary>
        private static List<Exception>         s_WorkThreadExceptions = new List<Exception>();
        /// <summary>
        /// One RGB texel per slot id: red holds the X offset and blue the Z offset, both mapped so
        /// that 0.5 means no bend.
        /// </summary>
        private static Texture2D               s_OffsetMap            = null;
        /// <summary>
        /// Set after LateUpdate uploads the texture, cleared when Update starts a new cycle.
        /// </summary>
        private static bool                    s_OffsetMapApplied     = false;
        /// <summary>
        /// Cached UpdateGroup delegate, reused for every queued job instead of converting the
        /// method group on each call.
        /// </summary>
        private static WaitCallback            mc                     = null;

        /// <summary>
        /// Oscillation rate in cycles per second before m_FrequencyBias; 0.4 with a bias of 1 gives
        /// a 2.5 s period.
        /// </summary>
        [HideInInspector] public float Frequency      = 0.4f;
        /// <summary>
        /// Decay rate in e^(-Resistance·t); the default 0.693 is about ln 2, so a decaying force's
        /// amplitude halves roughly every second.
        /// </summary>
        [HideInInspector] public float Resistance     = 0.693f;
        /// <summary>
        /// This and InterceptGain scale every force's amplitude and intercept in UpdateGroup.
        /// </summary>
        [HideInInspector] public float AmplitudeGain  = 1.0f;
        [HideInInspector] public float InterceptGain  = 1.0f;

        /// <summary>
        /// Slot id, -1 while unassigned; it picks the texel (id % 48, id / 48) and the group id %
        /// group count.
        /// </summary>
        private int                                              m_Id                  = -1;
        /// <summary>
        /// Random factor in [0.75, 1.25] applied to Frequency, set once per id assignment.
        /// </summary>
        private float                                            m_FrequencyBias       = 0;
        /// <summary>
        /// Ground point of the grass, set by Init from the bounds or the raycast hit; colliders
        /// measure their distance and height against it.
        /// </summary>
        private Vector3                                          m_Bottom_worldSpace   = Vector3.zero;
        /// <summary>
        /// This and m_OffsetZ are texture-space offsets with 0.5 as rest, written by worker threads
        /// and read by LateUpdate.
        /// </summary>
        private float                                            m_OffsetX             = 0.5f;
        private float                                            m_OffsetZ             = 0.5f;
        private float                                            m_Height_worldSpace   = 0f;

        public Vector3                                           Bottom_worldSpace     { get { return m_Bottom_worldSpace; } }
        public float                                             Height_worldSpace     { get { return m_Height_worldSpace; } }
        /// <summary>
        /// Largest bend allowed: 60% of the height, never below 0.01; a plant 1 unit tall gets 0.6,
        /// a flat one 0.01.
        /// </summary>
        public float                                             MaxOffset             { get { return Mathf.Max(Height_worldSpace * 0.6f, 0.01f); } }

        /// <summary>
        /// Each renderer that is not statically batched, paired with its extra vertex-stream mesh;
        /// a null value marks a mesh destroyed by DestroyAdditiveMeshLazy whose renderer can get a
        /// new one.
        /// </summary>
        private Dictionary<MeshRenderer, Mesh>                   m_MeshRenderers       = null;
        /// <summary>
        /// Current push from each collider touching or recently touching this grass; entries are
        /// added and removed inside UpdateGroup while the group lock is held.
        /// </summary>
        private Dictionary<GrassCollider, Force>                 m_ForceList           = new Dictionary<GrassCollider, Force>();
        /// <summary>
        /// Set by the visibility pass in Update; UpdateGroup skips instances that are not visible,
        /// so their offsets and forces stay as they were.
        /// </summary>
        private bool                                             m_Visible             = false;

        /// <summary>
        /// State of one collider's push: sine amplitude, steady intercept, push direction in XZ and
        /// the cycle time the push began; m_Updated marks a hit this cycle and m_InContact stays
        /// true while hits continue.
        /// </summary>
        public class Force
        {
            public bool m_Updated = false;
            public bool m_InContact = false;
            public float m_Amplitude = 0;
            public float m_StartTime = 0;
            public float m_Intercept = 0;
            public Vector2 m_Dir = Vector2.zero;
        }

        /// <summary>
        /// Frees the extra meshes before releasing the slot, since Uninit alone leaves them alive.
        /// </summary>
        private void OnDestroy()
        {
          DestroyAdditiveMeshs();
          this.Uninit();
        }

        /// <summary>
        /// Entries whose mesh was already destroyed lazily hold null and are skipped; the emptied
        /// map stays non-null, so a later Init finds no renderers and assigns no id.
        /// </summary>
        void DestroyAdditiveMeshs()
        {
          if(null == m_MeshRenderers)
            return;

          foreach (var kv in m_MeshRenderers) {
            if(null == kv.Value) continue;
            GameObject.DestroyImmediate(kv.Value);
          }

          m_MeshRenderers.Clear();
        }

        /// <summary>
        /// Only plants whose name is in the EnvironmentManager's staticPlantNames are initialised
        /// here; others rely on Start or OnInitAdorningData.
        /// </summary>
        private void OnEnable()
        {
            if (null != EnvironmentManager.Me && EnvironmentManager.Me.staticPlantNames.Contains(this.name))
            {
              this.Init();
            }
        }

        /// <summary>
        /// Releases the slot but keeps the extra meshes, so a later Init reuses them under a new
        /// id.
        /// </summary>
        private void OnDisable()
        {
            this.Uninit();
        }

        /// <summary>
        /// Approximation of e used for the exponential decay of forces.
        /// </summary>
        private const float NATURAL_BASE = 2.71828f;
        /// <summary>
        /// Reverses the id part of Init: leaves the group under its lock, then returns the id to
        /// the free part of s_IdList. Example with three ids loaded as [0,1,2,3,…]: releasing 1
        /// finds it at index 1, drops the count to 2, moves id 2 to index 1 and puts 1 at index 2,
        /// giving [0,2,1,3,…], so the next Init reuses id 1.
        /// </summary>
        private void Uninit()
        {
            if (m_Id != -1)
            {
                if (s_InstanceGroups != null)
                {
                    List<GrassBehaviour> group = s_InstanceGroups[m_Id % s_InstanceGroups.Length];

                    Monitor.Enter(group);
                    {
                        group.Remove(this);
                    }
                    Monitor.Exit(group);
                }

                for (int i = 0; i < 48 * 48; ++i)
                {
                    if (s_IdList[i] == m_Id)
                    {
                        --s_LoadedCount;
                        s_IdList[i] = s_IdList[s_LoadedCount];
                        s_IdList[s_LoadedCount] = m_Id;
                        break;
                    }
                }

                m_Id = -1;

                // Once no instance holds a slot, the shared texture is destroyed and the global is
                // pointed at the built-in black texture; the next Init creates a new rest-filled
                // map.
                if (s_LoadedCount == 0)
                {
                    Shader.SetGlobalTexture("_GrassOffsetMap", Texture2D.blackTexture);
                    DestroyImmediate(s_OffsetMap);
                    s_OffsetMap = null;
                }
            }
        }

        void Start()
        {
          Init();
        }

        /// <summary>
        /// Every instance runs this, but s_UpdateTime == 0 lets only the first one after LateUpdate
        /// closed the previous cycle start a new one. Collision also needs play mode, the quality
        /// setting, the environment switch and at least one collider.
        /// </summary>
        void Update()
        {
            if (s_UpdateTime == 0 &&
                Application.isPlaying &&
                GlobalQualitySettings.plantCollision &&
                null != EnvironmentManager.Me && EnvironmentManager.Me.enableGrassCollide &&
                GrassCollider.s_Instances.Count > 0)
            {
                s_OffsetMapApplied = false;
                s_CompleteThreadCount = 0;
                s_UpdateTime = Time.time;

                // Colliders snapshot their transform and enabled state on the main thread before
                // any worker reads them.
                foreach (GrassCollider collider in GrassCollider.s_Instances)
                    collider.EarlyUpdate();

                Camera cam = CameraController.mainCamera;
                {
                    // Half height and half width of the near plane: with near 0.3, FOV 60° and
                    // aspect 16:9, y = 0.3·tan 30° ≈ 0.173 and x ≈ 0.308.
                    float y             = cam.nearClipPlane * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
                    float x             = y * cam.aspect;
                    // Camera space looks down -Z, so the visible depth range is far < z < near
                    // with both values negative.
                    float near          = -cam.nearClipPlane;
                    float far           = -cam.farClipPlane;
                    Matrix4x4 matrix    = cam.worldToCameraMatrix;

                    if (s_InstanceGroups != null)
                    {
                        foreach (List<GrassBehaviour> instances in s_InstanceGroups)
                        {
                            foreach (GrassBehaviour instance in instances)
                            {
                                instance.m_Visible = false;

                                if (null == instance.m_MeshRenderers || instance.m_MeshRenderers.Count == 0)
                                    continue;

                                foreach (MeshRenderer renderer in instance.m_MeshRenderers.Keys)
                                {
                                    if (instance.m_Visible)
                                        break;

                                    // Enabled renderers use Unity's own culling result; a disabled
                                    // renderer is never reported visible, so its bounds are tested
                                    // against the frustum here.
                                    if (renderer.enabled)
                                    {
                                        if (renderer.isVisible)
                                            instance.m_Visible = true;
                                    }
                                    else
                                    {
                                        // Moves the bounds centre and extents into camera space
                                        // and builds the eight corners of the box they span.
                                        Vector3 center  = matrix.MultiplyPoint3x4(renderer.bounds.center);
                                        Vector3 ex      = matrix.MultiplyVector(renderer.bounds.extents);
                                        Vector3[] v     = new Vector3[8] { center + ex, center - ex, center + new Vector3(-ex.x, ex.y, ex.z), center + new Vector3(-ex.x, -ex.y, ex.z),
                                                                           center + new Vector3(-ex.x, ex.y, -ex.z), center + new Vector3(ex.x, -ex.y, ex.z),
                                                                           center + new Vector3(ex.x, ex.y, -ex.z), center + new Vector3(ex.x, -ex.y, -ex.z) };

                                        foreach (Vector3 p in v)
                                        {
                                            if (p.z <= far || p.z >= near)
                                                continue;

                                            // Scales the corner along its view ray onto the near
                                            // plane so it can be compared with the near-plane half
                                            // sizes; one corner inside is enough to mark the
                                            // instance visible.
                                            Vector3 vx = p * near / p.z;
                                            if (Mathf.Abs(vx.x) < x && Mathf.Abs(vx.y) < y)
                                            {
                                                instance.m_Visible = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Each group is queued right after its members' visibility is set, one
                            // pool job per group.
                            if (mc == null)
                                mc = UpdateGroup;
                            ThreadPool.QueueUserWorkItem(mc, instances);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread with one group as state, holding that group's lock for the whole
        /// pass so Init and Uninit cannot change it meanwhile. For each visible instance it
        /// refreshes forces under the collider reader lock, then sums them into the offset; the
        /// final Interlocked increment tells LateUpdate this group is done.
        /// </summary>
        public static void UpdateGroup(object state)
        {
            List<GrassBehaviour> group = state as List<GrassBehaviour>;
            List<GrassCollider> colliderToRemove = new List<GrassCollider>();

            Monitor.Enter(group);
            {
                foreach (GrassBehaviour grass in group)
                {
                    try
                    {
                        if (grass.m_Id == -1 || !grass.m_Visible)
                            continue;

                        // Clearing m_Updated first lets the pass after the collider scan find
                        // forces whose collider stopped hitting this cycle.
                        foreach (Force f in grass.m_ForceList.Values)
                            f.m_Updated = false;

                        try
                        {
                            // The reader lock keeps GrassCollider.OnEnable and OnDisable from
                            // changing s_Instances during the scan; -1 waits with no timeout.
                            GrassCollider.s_GrassColliderLock.AcquireReaderLock(-1);
                            foreach (GrassCollider collider in GrassCollider.s_Instances)
                            {
                                float amplitude;
                                float intercept;
                                Vector2 dir;

                                if (!collider.IsActiveAndEnabled || !collider.CalculateForce(grass, out amplitude, out intercept, out dir))
                                    continue;

                                Force f;
                                if (grass.m_ForceList.TryGetValue(collider, out f))
                                {
                                    f.m_Amplitude = amplitude;
                                    f.m_Intercept = intercept;

                                    // A constant collider refreshes its direction every cycle; a
                                    // moving one keeps the direction and start time of its first
                                    // contact until that contact ends, so its oscillation runs on
                                    // from that moment.
                                    if (collider.IsConstant)
                                    {
                                        f.m_Dir = dir;
                                    }
                                    else
                                    {
                                        if (!f.m_InContact)
                                        {
                                            f.m_Dir = dir;
                                            f.m_StartTime = s_UpdateTime;
                                        }
                                    }
                                }
                                else
                                {
                                    // First contact: the push starts at this cycle's time, so its
                                    // elapsed time is 0 now.
                                    f = new Force();
                                    grass.m_ForceList.Add(collider, f);

                                    f.m_Amplitude = amplitude;
                                    f.m_Intercept = intercept;
                                    f.m_Dir = dir;
                                    f.m_StartTime = s_UpdateTime;
                                }

                                f.m_InContact = true;
                                f.m_Updated = true;
                            }
                        }
                        finally
                        {
                            GrassCollider.s_GrassColliderLock.ReleaseReaderLock();
                        }

                        // Forces not hit this cycle lose contact and start decaying below.
                        foreach (Force f in grass.m_ForceList.Values)
                        {
                            if (!f.m_Updated)
                                f.m_InContact = false;
                        }

                        colliderToRemove.Clear();

                        {
                            Vector2 disp = Vector2.zero;

                            foreach (var p in grass.m_ForceList)
                            {
                                Force f = p.Value;
                                float a = f.m_Amplitude * grass.AmplitudeGain;
                                float i = f.m_Intercept * grass.InterceptGain;
                                float t = s_UpdateTime - f.m_StartTime;

                                float d;

                                // Forces out of contact and all forces from non-constant colliders
                                // decay by d = e^(-Resistance·t); with Resistance 0.693 and t = 2
                                // s, d ≈ 0.25. A constant collider in contact keeps full strength.
                                if (!p.Key.IsConstant || !f.m_InContact)
                                {
                                    d = Mathf.Pow(NATURAL_BASE, -(grass.Resistance * t));
                                    a *= d;
                                    i *= d;

                                    // A force out of contact is dropped once its decayed amplitude
                                    // falls under 1/256 of MaxOffset; removal waits until after
                                    // the loop because the dictionary is being enumerated.
                                    if (a < (grass.MaxOffset / 256) && !f.m_InContact)
                                    {
                                        colliderToRemove.Add(p.Key);
                                    }
                                }

                                // Offset along the push direction: a sine of elapsed time scaled
                                // by the amplitude, plus the intercept as a steady lean.
                                float o = (Mathf.Sin((2 * Mathf.PI) * grass.Frequency * grass.m_FrequencyBias * t) * a + i);
                                disp += o * f.m_Dir;
                            }
                            // The summed vector is clamped to MaxOffset and mapped to [0, 1] per
                            // axis: with MaxOffset 0.6, a displacement of (0.3, -0.6) gives
                            // m_OffsetX 0.75 and m_OffsetZ 0.
                            if (grass.m_ForceList.Count > 0)
                            {
                                float len = disp.magnitude;
                                if (len > grass.MaxOffset)
                                    disp *= (grass.MaxOffset / len);
                                grass.m_OffsetX = disp.x / grass.MaxOffset * 0.5f + 0.5f;
                                grass.m_OffsetZ = disp.y / grass.MaxOffset * 0.5f + 0.5f;
                            }

                            foreach (GrassCollider c in colliderToRemove)
                                grass.m_ForceList.Remove(c);
                        }
                    }
                    catch (Exception ex)
                    {
                      // A failure on one instance is queued for LateUpdate and resets that
                      // instance to rest with no forces; the other members of the group still run.
                      Monitor.Enter(s_WorkThreadExceptions);
                      {
                        s_WorkThreadExceptions.Add(ex);
                      }
                      Monitor.Exit(s_WorkThreadExceptions);

                      grass.m_OffsetX = 0.5f;
                      grass.m_OffsetZ = 0.5f;
                      grass.m_ForceList.Clear();
                    }
                }
            }
            Monitor.Exit(group);

            // Counted even when members failed, since their exceptions are caught inside the loop.
            Interlocked.Increment(ref s_CompleteThreadCount);
        }

        /// <summary>
        /// Every instance calls this, but only one closes a cycle: once all groups report done, it
        /// logs worker exceptions on the main thread, clears s_UpdateTime so Update may start
        /// another cycle, and writes each slot's texel. While workers still run it does nothing and
        /// later frames check again.
        /// </summary>
        void LateUpdate()
        {
            if (s_UpdateTime != 0 && null != s_OffsetMap && !s_OffsetMapApplied &&
                s_InstanceGroups != null && s_CompleteThreadCount == s_InstanceGroups.Length)
            {
              Monitor.Enter(s_WorkThreadExceptions);
              {
                while (s_WorkThreadExceptions.Count > 0)
                {
                  Debug.LogException(s_WorkThreadExceptions[0]);
                  s_WorkThreadExceptions.RemoveAt(0);
                }
              }
              Monitor.Exit(s_WorkThreadExceptions);

              s_UpdateTime = 0;

                foreach (List<GrassBehaviour> group in s_InstanceGroups)
                {
                    foreach (GrassBehaviour instance in group)
                    {
                        // Texel (id % 48, id / 48) gets R = X offset and B = Z offset; id 50 lands
                        // at (2, 1).
                        s_OffsetMap.SetPixel(instance.m_Id % 48, instance.m_Id / 48, new Color(instance.m_OffsetX, 0, instance.m_OffsetZ));
                    }
                }

                // Uploads all texels to the GPU in one call.
                s_OffsetMap.Apply();
                s_OffsetMapApplied = true;
            }
        }

        /// <summary>
        /// Called from Start, OnEnable and OnInitAdorningData; each step runs only while its state
        /// is missing. Renderers and shared resources are set up in any mode, but a slot id and
        /// vertex stream are assigned only in play mode, while ids are free and at least one usable
        /// renderer exists.
        /// </summary>
        private void Init()
        {
            // Try gather mesh renderers
            if (null == m_MeshRenderers)
            {
                m_MeshRenderers = new Dictionary<MeshRenderer, Mesh>();

                MeshRenderer[] rens = GetComponentsInChildren<MeshRenderer>();

                foreach (MeshRenderer ren in rens)
                {
                    if (ren.isPartOfStaticBatch)
                        continue;
                    MeshFilter meshFilter = ren.GetComponent<MeshFilter>();

                    if (null == meshFilter || null == meshFilter.sharedMesh || meshFilter.sharedMesh.vertexCount == 0)
                        continue;

                    // Empty mesh that will hold only positions and UV channel 3; DontSave keeps it
                    // out of saved scenes.
                    Mesh mesh = new Mesh();
                    mesh.name = "Grass Additve Mesh";
                    mesh.hideFlags = HideFlags.DontSave;

                    m_MeshRenderers.Add(ren, mesh);
                }
            }

            // Init shader resource
            if (null == s_OffsetMap)
            {
                // Point filtering keeps neighbouring slots from blending; every texel starts at
                // (0.5, 0, 0.5), the rest offset.
                s_OffsetMap = new Texture2D(48, 48, TextureFormat.RGB24, false, false);
                s_OffsetMap.name = "Grass Collide Offset Map";
                s_OffsetMap.filterMode = FilterMode.Point;

                for (int x = 0; x < 48; ++x)
                {
                    for (int y = 0; y < 48; ++y)
                    {
                        s_OffsetMap.SetPixel(x, y, new Color(0.5f, 0, 0.5f));
                    }
                }

                s_OffsetMap.Apply();

                Shader.SetGlobalTexture("_GrassOffsetMap", s_OffsetMap);
            }

            if (null == s_InstanceGroups)
            {
                int maxCompletionThreadsCount = 0;
                int maxIocpThreadsCount = 0;
                ThreadPool.GetMaxThreads(out maxCompletionThreadsCount, out maxIocpThreadsCount);

                // The group count is the first value from ThreadPool.GetMaxThreads, the
                // worker-thread maximum, capped at 8.
                s_InstanceGroups = new List<GrassBehaviour>[Mathf.Min(maxCompletionThreadsCount, 8)];

                for (int i = 0; i < s_InstanceGroups.Length; ++i)
                    s_InstanceGroups[i] = new List<GrassBehaviour>();
            }

            if (null == s_IdList)
            {
                // Starts as the identity list, so the first instances get ids 0, 1, 2 and so on.
                s_IdList = new int[48 * 48];
                for (int i = 0; i < 48 * 48; ++i)
                    s_IdList[i] = i;
            }

            // Without a renderer there is nothing to carry the id, so no slot is used.
            if (m_MeshRenderers.Count == 0)
                return;

            if (m_Id == -1 && s_LoadedCount < 48 * 48 && Application.isPlaying)
            {
                // Generate Id
                m_Id = s_IdList[s_LoadedCount];
                ++s_LoadedCount;

                List<GrassBehaviour> group = s_InstanceGroups[m_Id % s_InstanceGroups.Length];

                Monitor.Enter(group);
                {
                    group.Add(this);
                }
                Monitor.Exit(group);

                m_FrequencyBias = UnityEngine.Random.Range(0.75f, 1.25f);

                // Calc bounding box
                Vector3 center = Vector3.zero;
                // Averaging renderer centres only seeds the box; Encapsulate then grows it to
                // cover every renderer's bounds.
                foreach (MeshRenderer ren in m_MeshRenderers.Keys)
                {
                    center += ren.bounds.center;
                }
                center = center / m_MeshRenderers.Count;
                Bounds bound = new Bounds(center, Vector3.zero);
                foreach (MeshRenderer ren in m_MeshRenderers.Keys)
                {
                    bound.Encapsulate(ren.bounds);
                }
                m_Height_worldSpace = bound.size.y;

                // bottom here holds the top of the box, centre plus half height;
                // m_Bottom_worldSpace is that top minus the full height.
                Vector3 bottom = bound.center;
                bottom.y += bound.extents.y;
                m_Bottom_worldSpace = bottom;
                m_Bottom_worldSpace.y -= Height_worldSpace;

                // Check the bottom point using raycast
                string[] layers = { "SceneGround" };
                int maskLayer = LayerMask.GetMask(layers);
                RaycastHit hitInfo;

                // Casts from the top down through the box height against the SceneGround layer; a
                // hit moves the bottom to the ground point and makes the height the distance to
                // it. Example: a box from y 0 to 1 over ground at y 0.2 gives height 0.8.
                if (Physics.Raycast(bottom, Vector3.down, out hitInfo, Height_worldSpace, maskLayer))
                {
                    m_Height_worldSpace = hitInfo.distance;
                    m_Bottom_worldSpace = hitInfo.point;
                }

                // Host Id into vertex
                float x = (((m_Id % 48) + 0.5f) / 48);
                // Texel centre of the slot in UV units: id 50 gives x = 2.5/48 ≈ 0.052 and z =
                // 1.5/48 ≈ 0.031.
                float z = (((m_Id / 48) + 0.5f) / 48);

                foreach (var kv in m_MeshRenderers)
                {
                    MeshRenderer ren = kv.Key;
                    Mesh mesh = kv.Value;

                    if (null == ren || null == mesh)
                        continue;

                    if (ren.isPartOfStaticBatch)
                        continue;

                    // Copying the positions makes the extra stream's vertex count match the source
                    // mesh, which the per-vertex UV list relies on.
                    mesh.vertices = ren.GetComponent<MeshFilter>().sharedMesh.vertices;
                    List<Vector4> uvs = new List<Vector4>(mesh.vertexCount);

                    for (int i = 0; i < mesh.vertexCount; ++i)
                    {
                        // Every vertex carries the same data: texel coordinate, ground height and
                        // plant height.
                        uvs.Add(new Vector4(x, z, Bottom_worldSpace.y, Height_worldSpace));
                    }

                    mesh.SetUVs(3, uvs);

                    ren.additionalVertexStreams = mesh;
                }
            }
        }

        /// <summary>
        /// Gives a renderer attached after Init by lazy loading the same extra stream Init writes;
        /// it needs a slot id and creates a mesh when the renderer has none or its mesh was
        /// destroyed by DestroyAdditiveMeshLazy.
        /// </summary>
        private void CheckAndUpdateLeafLazy(MeshRenderer ren, MeshFilter filter)
        {
            if (null == ren || null == filter || null == filter.sharedMesh ||
                null == ren.sharedMaterial || null == ren.sharedMaterial.shader)
                return;

            if (m_Id == -1)
                return;

            if (null == m_MeshRenderers)
                m_MeshRenderers = new Dictionary<MeshRenderer, Mesh>();

            Mesh mesh = null;
            m_MeshRenderers.TryGetValue(ren, out mesh);

            if (null == mesh)
            {
                mesh = new Mesh();
                mesh.name = "Grass Additve Mesh";
                mesh.hideFlags = HideFlags.DontSave;
                m_MeshRenderers[ren] = mesh;
            }

            float x = (((m_Id % 48) + 0.5f) / 48);
            float z = (((m_Id / 48) + 0.5f) / 48);

            mesh.vertices = filter.sharedMesh.vertices;
            List<Vector4> uvs = new List<Vector4>(mesh.vertexCount);

            for (int i = 0; i < mesh.vertexCount; ++i)
            {
                uvs.Add(new Vector4(x, z, Bottom_worldSpace.y, Height_worldSpace));
            }

            mesh.SetUVs(3, uvs);

            ren.additionalVertexStreams = mesh;
        }

        /// <summary>
        /// Destroys the renderer's extra mesh but keeps its key with a null value, which
        /// CheckAndUpdateLeafLazy replaces and DestroyAdditiveMeshs skips.
        /// </summary>
        private void DestroyAdditiveMeshLazy(MeshRenderer ren)
        {
            if (null == m_MeshRenderers)
                return;

            Mesh mesh = null;
            m_MeshRenderers.TryGetValue(ren, out mesh);

            if (null != mesh)
            {
                GameObject.DestroyImmediate(mesh);
                m_MeshRenderers[ren] = null;
            }
        }

        public void OnInitAdorningData(AdorningData adorningData, Adorning adorning)
        {
            Init();
        }

        /// <summary>
        /// Either component of the pair may arrive first; the other is fetched from the same
        /// object.
        /// </summary>
        public void OnAdorningLazyLoadingAssetAttached(Component sender)
        {
            if (sender is MeshRenderer)
                CheckAndUpdateLeafLazy(sender as MeshRenderer, sender.GetComponent<MeshFilter>());
            else if (sender is MeshFilter)
                CheckAndUpdateLeafLazy(sender.GetComponent<MeshRenderer>(), sender as MeshFilter);
        }

        public void OnAdorningLazyLoadingAssetDetached(Component sender)
        {
            if (sender is MeshRenderer)
                DestroyAdditiveMeshLazy(sender as MeshRenderer);
        }
        /// <summary>
        /// Writes the four tuning values in a fixed order that UOS_Deserizlize reads back in the
        /// same order.
        /// </summary>
        public virtual void UOS_Serialize(BinaryWriter writer)
        {
            writer.Write(Frequency);
            writer.Write(Resistance);
            writer.Write(AmplitudeGain);
            writer.Write(InterceptGain);
        }

        public virtual void UOS_Deserizlize(BinaryReader reader)
        {
            Frequency = reader.ReadSingle();
            Resistance = reader.ReadSingle();
            AmplitudeGain = reader.ReadSingle();
            InterceptGain = reader.ReadSingle();
        }

        public virtual void UOS_Remap()
        {

        }

        public void UOS_RequestRefAsset(UOSRefAssetData assetData, int loadPriority, Action<UOSRefAssetData> onFinished)
        {

        }

        public void UOS_RemoveRefAsset(UOSRefAssetData assetData)
        {

        }
    }
}
