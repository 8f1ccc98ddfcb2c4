/*
 * Runs in edit mode as well. On each render it casts a ray 10 units down from half a unit above
 * tran. When the ray hits one of the listed scene layers, it writes the hit height plus 0.08 as
 * _ShadowPlaneHeight.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EditorModePlayerShadow : MonoBehaviour
{
	public GameObject playerObj;
	public Transform tran;
	int ShadowQuadReceiverMask = LayerMask.GetMask("SceneGround", "SceneBuilding", "SceneGeneral", "SceneDetail", "Default");

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		
	}

	void OnRenderObject()
	{
		ShadowQuadReceiverMask = LayerMask.GetMask("SceneGround", "SceneBuilding", "SceneGeneral", "SceneDetail", "Default");

		Vector3 playerPos = tran.position;
		// ray tracing.
		Ray ray = new Ray(playerPos + Vector3.up * 0.5f, Vector3.down);
		RaycastHit hit;
		float gdposY = 0;
		// If nothing is hit within the 10-unit ray, which starts 0.5 above the player, the
		// materials keep whatever height they last had.
		if (Physics.Raycast(ray, out hit, 10.0f, ShadowQuadReceiverMask))
		{
			gdposY = hit.point.y;

			foreach (Transform child in tran)
			{
				Renderer[] rds = child.gameObject.GetComponents<Renderer>();
				foreach (Renderer m in rds)
				{
					if (m.sharedMaterials.Length > 0)
					{
						// Only the first shared material of each Renderer on tran's direct
						// children is changed, so every object using that material sees the new
						// height.
						m.sharedMaterials[0].SetFloat("_ShadowPlaneHeight", gdposY + 0.08f);
					}
				}
			}
		}
	}

	void OnPreRender()
	{

	}
}
