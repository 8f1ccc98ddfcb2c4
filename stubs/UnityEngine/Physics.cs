// Stand-in for the host engine's physics (Physics queries, colliders, rigidbodies, character controller):
// no simulation, so queries hit nothing; components keep what is set on them.
using System;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    [Flags] public enum MeshColliderCookingOptions { None = 0, InflateConvexMesh = 1, CookForFasterSimulation = 2, EnableMeshCleaning = 4, WeldColocatedVertices = 8 }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>
        /// Every collider type except BoxCollider keeps this zero-size box at the transform
        /// position. In the engine, bounds is the world-space box that encloses the collider's
        /// actual shape.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        /// <summary>
        /// This always misses and leaves hitInfo at default, so hitInfo.collider is null. The
        /// engine tests the ray against this collider's shape.
        /// </summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>
        /// The box is scaled by lossyScale but not rotated, so a rotated BoxCollider gets a box
        /// aligned to the world axes at its unrotated size. The engine returns the box that
        /// encloses the rotated collider.
        /// </summary>
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
        public MeshColliderCookingOptions cookingOptions { get; set; } = MeshColliderCookingOptions.CookForFasterSimulation | MeshColliderCookingOptions.EnableMeshCleaning | MeshColliderCookingOptions.WeldColocatedVertices;
        public float skinWidth { get; set; } = 0.01f;
    }

    // Move applies the whole motion (nothing blocks it) and reports no collision.
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public float skinWidth { get; set; } = 0.08f;
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }

    public class ControllerColliderHit
    {
        public CharacterController controller { get; internal set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }

    public static class Physics
    {
        private const float Inf = float.PositiveInfinity;
        private const int DL = -5;
        private const int AllLayers = -1;
        private const QueryTriggerInteraction UG = QueryTriggerInteraction.UseGlobal;
        /// <summary>
        /// RaycastAll, SphereCastAll, CapsuleCastAll and BoxCastAll all hand back this same empty
        /// array instance on every call, where the engine allocates a new result array each time.
        /// </summary>
        private static readonly RaycastHit[] s_NoHits = new RaycastHit[0];
        private static readonly Collider[] s_NoColliders = new Collider[0];

        public static bool autoSimulation { get; set; } = true;
        public static bool autoSyncTransforms { get; set; } = true;
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesHitBackfaces { get; set; }
        public static float interCollisionDistance { get; set; }
        public static float interCollisionStiffness { get; set; }
        public static bool interCollisionSettingsToggle { get; set; }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static bool SphereCast(Ray ray, float radius, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static bool BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, Quaternion orientation = default(Quaternion), float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, out RaycastHit hitInfo, Quaternion orientation = default(Quaternion), float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] BoxCastAll(Vector3 center, Vector3 halfExtents, Vector3 direction, Quaternion orientation = default(Quaternion), float maxDistance = Inf, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoHits; }
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static bool CheckBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default(Quaternion), int layermask = DL, QueryTriggerInteraction queryTriggerInteraction = UG) { return false; }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoColliders; }
        public static Collider[] OverlapCapsule(Vector3 point0, Vector3 point1, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoColliders; }
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default(Quaternion), int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = UG) { return s_NoColliders; }
        /// <summary>
        /// This returns the query point unchanged for every collider. The engine moves a point that
        /// lies outside the collider onto its surface.
        /// </summary>
        public static Vector3 ClosestPoint(Vector3 point, Collider collider, Vector3 position, Quaternion rotation) { return point; }
        /// <summary>
        /// This never reports overlap, giving a zero direction and a zero distance even for
        /// colliders that intersect. The engine computes the separation vector.
        /// </summary>
        public static bool ComputePenetration(Collider colliderA, Vector3 positionA, Quaternion rotationA, Collider colliderB, Vector3 positionB, Quaternion rotationB, out Vector3 direction, out float distance) { direction = Vector3.zero; distance = 0f; return false; }
        public static void RebuildBroadphaseRegions(Bounds worldBounds, int subdivisions) { }
        /// <summary>
        /// Stepping the simulation does nothing here, so rigidbody velocities never move
        /// transforms, gravity never applies, and no contact or trigger messages are ever raised.
        /// </summary>
        public static void Simulate(float step) { }
        public static void SyncTransforms() { }
    }
}
