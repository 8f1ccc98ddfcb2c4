/*
 * A camera component. In Awake it creates an empty command buffer and a full-screen quad mesh and
 * finds a SceneSky. OnEnable and OnDisable attach and detach that buffer at the camera's
 * after-skybox event. Start builds a material from the Custom/SceneEnvironment shader when none
 * exists yet. OnEnable relies on m_camera and the buffer, which works because Unity runs Awake
 * before OnEnable.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

[RequireComponent(typeof(Camera))]
public class SceneEnvironment : MonoBehaviour
{

	public SceneSky m_sky;

	Material m_environmentMaterial;
	UnityEngine.Rendering.CommandBuffer m_afterSkyBoxCommandBuffer;
	Camera m_camera;
	Mesh m_fullScreenQuadMesh;

	public SceneEnvironment()
	{
	}
    

	void Awake()
	{
		m_afterSkyBoxCommandBuffer = new UnityEngine.Rendering.CommandBuffer();
		m_afterSkyBoxCommandBuffer.name = "After Sky Box CB";
		
		m_camera = GetComponent<Camera>();
		// This replaces any SceneSky assigned in the inspector with the first one found in the
		// scene, or null if there is none.
		m_sky = FindObjectOfType<SceneSky>();
		createFullScreenQuadMesh();

		Matrix4x4 viewMatrix = m_camera.worldToCameraMatrix;
		Matrix4x4 projMatrix = m_camera.projectionMatrix;
		Matrix4x4 vp = viewMatrix * projMatrix;
		Matrix4x4 inv = vp.inverse;
	}

	void createFullScreenQuadMesh()
	{
		m_fullScreenQuadMesh = new Mesh();
		m_fullScreenQuadMesh.name = "SceneEnvironment.FullScreenQuadMesh";
		m_fullScreenQuadMesh.hideFlags = HideFlags.HideAndDontSave;
		
		Vector3 ld = new Vector3(-1.0f, -1.0f, 1.0f);
		Vector3 rd = new Vector3(1.0f, -1.0f, 1.0f);
		Vector3 ru = new Vector3(1.0f, 1.0f, 1.0f);
		Vector3 lu = new Vector3(-1.0f, 1.0f, 1.0f);
		Vector2 luv = new Vector2(0.0f, 0.0f);
		Vector2 ruv = new Vector2(1.0f, 0.0f);
		Vector2 rdv = new Vector2(1.0f, 1.0f);
		Vector2 ldv = new Vector2(0.0f, 1.0f);

		m_fullScreenQuadMesh.vertices = new Vector3[] { ld, rd, ru, lu };
		// UVs pair with vertices by array position, not by variable name: bottom-left gets (0,0),
		// bottom-right (1,0), top-right (1,1) and top-left (0,1).
		m_fullScreenQuadMesh.uv = new Vector2[] { luv, ruv, rdv, ldv };
		// Two triangles, 0-1-2 and 2-3-0, share the diagonal from bottom-left to top-right.
		m_fullScreenQuadMesh.triangles = new int[] { 0, 1, 2, 2, 3, 0 };
		// These very large bounds keep the quad from being frustum-culled wherever it is drawn.
		m_fullScreenQuadMesh.bounds = new Bounds(Vector3.zero, new Vector3(float.MaxValue, float.MaxValue, float.MaxValue));
	}

	void OnEnable()
	{
		m_camera.AddCommandBuffer(UnityEngine.Rendering.CameraEvent.AfterSkybox, m_afterSkyBoxCommandBuffer);
	}

	void OnDisable()
	{
		m_camera.RemoveCommandBuffer(UnityEngine.Rendering.CameraEvent.AfterSkybox, m_afterSkyBoxCommandBuffer);
	}

	void Start()
	{
		if (m_environmentMaterial == null)
		{
			Shader sky = Shader.Find("Custom/SceneEnvironment");
			m_environmentMaterial = new Material(sky);
		}
	}

	public void OnPreRender()
	{
	}
}
