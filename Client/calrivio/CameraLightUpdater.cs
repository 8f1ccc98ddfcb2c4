/*
 * Publishes this object's backward direction in world space as the global shader vector
 * _CameraLightDir before each render.
 */
using UnityEngine;

namespace calrivio
{
	/// <summary>
	/// 更新Shader中的光方向，以实现查找阴影效果。
	/// </summary>
	[ExecuteInEditMode]
	public class CameraLightUpdater : MonoBehaviour
	{
		private void OnPreRender()
		{
			Vector3 lightDir = this.transform.TransformDirection(0, 0, -1);
			Shader.SetGlobalVector("_CameraLightDir", lightDir);
		}
	}
}
