/*
 * A camera image effect that copies m_enableHDR into the camera's allowHDR every frame, in edit
 * mode too. It blits each frame through the base class's material with _exposure set. Disabling
 * forces allowHDR off and clears the global HDR_ON keyword.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[DisallowMultipleComponent]
[ImageEffectAllowedInSceneView]
public class HDR : ImageEffectBase
{
	public bool m_enableHDR = false;
	#region Variables
		
	public float m_exposure = 1.0f;


	Camera m_camera;

	#endregion

	#region Monobehaviour Methods
	protected override void Start()
	{
		m_camera = GetComponent<Camera>();
		base.Start();
	}

	protected virtual void OnEnable()
	{
		if (null == m_camera)
		{
			// OnEnable runs before Start, so the camera may not be cached yet.
			m_camera = GetComponent<Camera>();
		}
		m_camera.allowHDR = m_enableHDR;
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		m_camera.allowHDR = false;
		Shader.DisableKeyword("HDR_ON");
	}

	void Update()
	{	
		if (m_camera == null)
		{
			m_camera = GetComponent<Camera>();
		}
		m_camera.allowHDR = m_enableHDR;
	}

	void OnPreRender()
	{
	}

	void OnPostRender()
	{
	}


	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		material.SetFloat ("_exposure", m_exposure);
		Graphics.Blit(source, destination, material, 0);
	}
	#endregion
}
