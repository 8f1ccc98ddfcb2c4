/*
 * Keeps one hidden, disabled reflection camera per rendering camera, in a dictionary keyed by that
 * camera. One render texture is shared by all of them and rebuilt when m_TextureSize changes. Each
 * OnWillRenderObject first has CreateMirrorObjects ensure that texture and camera exist, then
 * UpdateCameraModes copies the source camera's settings. It then builds the reflection and oblique
 * projection matrices and renders the camera once by hand. OnDisable destroys texture and cameras,
 * and the next render recreates them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Planar mirror: when a camera is about to draw this object, a hidden camera mirrored in the object's
/// plane (position, up normal) renders m_ReflectLayers into a square texture of m_TextureSize, which is
/// handed to the object's materials as _ReflectionTex. Geometry behind the plane is clipped through an
/// oblique near plane moved m_ClipPlaneOffset along the normal.
/// </summary>
[ExecuteInEditMode]
public class MirrorReflection : MonoBehaviour
{
    public bool m_DisablePixelLights = true;
    public int m_TextureSize = 256;
    public float m_ClipPlaneOffset = 0.07f;
    /// <summary>
    /// -1 sets every bit, so all layers are reflected by default.
    /// </summary>
    public LayerMask m_ReflectLayers = -1;

    private Dictionary<Camera, Camera> m_ReflectionCameras = new Dictionary<Camera, Camera>();
    private RenderTexture m_ReflectionTexture;
    /// <summary>
    /// The size the texture was last built with; a mismatch with m_TextureSize triggers a rebuild.
    /// </summary>
    private int m_OldReflectionTextureSize;
    /// <summary>
    /// Static, so while any mirror renders its reflection, every mirror's OnWillRenderObject
    /// returns early.
    /// </summary>
    private static bool s_InsideRendering;

    public void OnWillRenderObject()
    {
        Renderer rend = GetComponent<Renderer>();
        Camera cam = Camera.current;
        if (!enabled || null == rend || null == rend.sharedMaterial || !rend.enabled || null == cam)
        {
            return;
        }
        // The reflection camera's own render would reach this object again.
        if (s_InsideRendering)
        {
            return;
        }
        // Set before the try so the finally always clears it, even if Render throws.
        s_InsideRendering = true;
        try
        {
            Camera reflectionCamera = CreateMirrorObjects(cam);
            Vector3 pos = transform.position;
            Vector3 normal = transform.up;
            UpdateCameraModes(cam, reflectionCamera);

            // The plane n·x + d = 0 is shifted m_ClipPlaneOffset along the normal: normal (0,1,0),
            // position y 2 and offset 0.07 give d = -2.07, a plane at y 2.07.
            float d = -Vector3.Dot(normal, pos) - m_ClipPlaneOffset;
            Vector4 reflectionPlane = new Vector4(normal.x, normal.y, normal.z, d);
            Matrix4x4 reflection = CalculateReflectionMatrix(reflectionPlane);
            Vector3 oldpos = cam.transform.position;
            // The world is mirrored first and then seen through the source camera's view.
            reflectionCamera.worldToCameraMatrix = cam.worldToCameraMatrix * reflection;

            // Uses the reflection camera's view matrix set just above, so this step must follow
            // it; sideSign 1 keeps what lies on the normal's side.
            Vector4 clipPlane = CameraSpacePlane(reflectionCamera, pos, normal, 1.0f);
            reflectionCamera.projectionMatrix = CalculateObliqueMatrix(cam.projectionMatrix, clipPlane);

            // Layer 4 is always removed whatever m_ReflectLayers holds: the default -1 becomes
            // 0xFFFFFFEF.
            reflectionCamera.cullingMask = ~(1 << 4) & m_ReflectLayers.value;
            reflectionCamera.targetTexture = m_ReflectionTexture;
            // Once worldToCameraMatrix is set, Unity renders from it rather than from the
            // transform; the transform is still moved to the mirrored point.
            reflectionCamera.transform.position = reflection.MultiplyPoint(oldpos);
            Vector3 euler = cam.transform.eulerAngles;
            reflectionCamera.transform.eulerAngles = new Vector3(-euler.x, euler.y, euler.z);
            // Renders straight into m_ReflectionTexture while the guard is still set.
            reflectionCamera.Render();

            // sharedMaterials are used, so any other renderer sharing these materials sees the
            // same texture; materials without _ReflectionTex are skipped.
            Material[] materials = rend.sharedMaterials;
            for (int i = 0; i < materials.Length; ++i)
            {
                if (null != materials[i] && materials[i].HasProperty("_ReflectionTex"))
                {
                    materials[i].SetTexture("_ReflectionTex", m_ReflectionTexture);
                }
            }
        }
        finally
        {
            s_InsideRendering = false;
        }
    }

    void OnDisable()
    {
        if (null != m_ReflectionTexture)
        {
            // DestroyImmediate, because this also runs in edit mode, where Destroy is not allowed.
            DestroyImmediate(m_ReflectionTexture);
            m_ReflectionTexture = null;
        }
        foreach (Camera c in m_ReflectionCameras.Values)
        {
            if (null != c)
            {
                DestroyImmediate(c.gameObject);
            }
        }
        // Emptied so the next render builds fresh cameras.
        m_ReflectionCameras.Clear();
    }

    private void UpdateCameraModes(Camera src, Camera dest)
    {
        dest.clearFlags = src.clearFlags;
        dest.backgroundColor = src.backgroundColor;
        dest.farClipPlane = src.farClipPlane;
        dest.nearClipPlane = src.nearClipPlane;
        dest.orthographic = src.orthographic;
        dest.fieldOfView = src.fieldOfView;
        dest.aspect = src.aspect;
        dest.orthographicSize = src.orthographicSize;
    }

    private Camera CreateMirrorObjects(Camera currentCamera)
    {
        if (null == m_ReflectionTexture || m_OldReflectionTextureSize != m_TextureSize)
        {
            if (null != m_ReflectionTexture)
            {
                DestroyImmediate(m_ReflectionTexture);
            }
            // A square texture with a 16-bit depth buffer.
            m_ReflectionTexture = new RenderTexture(m_TextureSize, m_TextureSize, 16);
            m_ReflectionTexture.name = "__MirrorReflection" + GetInstanceID();
            m_ReflectionTexture.hideFlags = HideFlags.DontSave;
            m_OldReflectionTextureSize = m_TextureSize;
        }

        Camera reflectionCamera;
        // A camera destroyed elsewhere compares equal to null, so it is rebuilt too.
        if (!m_ReflectionCameras.TryGetValue(currentCamera, out reflectionCamera) || null == reflectionCamera)
        {
            GameObject go = new GameObject("Mirror Refl Camera id" + GetInstanceID() + " for " + currentCamera.GetInstanceID());
            reflectionCamera = go.AddComponent<Camera>();
            // Disabled so it draws only through the explicit Render call.
            reflectionCamera.enabled = false;
            reflectionCamera.transform.position = transform.position;
            reflectionCamera.transform.rotation = transform.rotation;
            go.hideFlags = HideFlags.HideAndDontSave;
            m_ReflectionCameras[currentCamera] = reflectionCamera;
        }
        return reflectionCamera;
    }

    private static float Sgn(float a)
    {
        if (a > 0.0f) return 1.0f;
        if (a < 0.0f) return -1.0f;
        // Zero maps to 0, so a zero x or y in the clip plane gives 0 for that component of q.
        return 0.0f;
    }

    // The plane (pos, normal) in the camera's view space.
    private Vector4 CameraSpacePlane(Camera cam, Vector3 pos, Vector3 normal, float sideSign)
    {
        // The point is moved m_ClipPlaneOffset along the normal before it is taken into view
        // space.
        Vector3 offsetPos = pos + normal * m_ClipPlaneOffset;
        Matrix4x4 m = cam.worldToCameraMatrix;
        Vector3 cpos = m.MultiplyPoint(offsetPos);
        Vector3 cnormal = m.MultiplyVector(normal).normalized * sideSign;
        return new Vector4(cnormal.x, cnormal.y, cnormal.z, -Vector3.Dot(cpos, cnormal));
    }

    // Replaces the near plane of the projection with clipPlane (view space), keeping the far plane's corner.
    private static Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
    {
        // q is the clip-space corner (sign x, sign y, 1, 1) taken back to view space, the far
        // corner that lies opposite the plane.
        Vector4 q = projection.inverse * new Vector4(Sgn(clipPlane.x), Sgn(clipPlane.y), 1.0f, 1.0f);
        Vector4 c = clipPlane * (2.0f / Vector4.Dot(clipPlane, q));
        // In clip space the near plane is the sum of the third and fourth rows. Setting the third
        // row to c minus the fourth makes that plane c, the clip plane. The scaling by 2 /
        // dot(clipPlane, q) puts the far plane through q.
        projection.m20 = c.x - projection.m30;
        projection.m21 = c.y - projection.m31;
        projection.m22 = c.z - projection.m32;
        projection.m23 = c.w - projection.m33;
        return projection;
    }

    // Reflection about the plane n.x*x + n.y*y + n.z*z + w = 0 (n normalised).
    private static Matrix4x4 CalculateReflectionMatrix(Vector4 plane)
    {
        // Maps p to p - 2(n·p + w)n: for the plane y = 2 (n = (0,1,0), w = -2), a point at y 5
        // goes to y -1.
        Matrix4x4 m = new Matrix4x4();
        m.m00 = 1F - 2F * plane.x * plane.x;
        m.m01 = -2F * plane.x * plane.y;
        m.m02 = -2F * plane.x * plane.z;
        m.m03 = -2F * plane.w * plane.x;

        m.m10 = -2F * plane.y * plane.x;
        m.m11 = 1F - 2F * plane.y * plane.y;
        m.m12 = -2F * plane.y * plane.z;
        m.m13 = -2F * plane.w * plane.y;

        m.m20 = -2F * plane.z * plane.x;
        m.m21 = -2F * plane.z * plane.y;
        m.m22 = 1F - 2F * plane.z * plane.z;
        m.m23 = -2F * plane.w * plane.z;

        m.m30 = 0F;
        m.m31 = 0F;
        m.m32 = 0F;
        m.m33 = 1F;
        return m;
    }
}
