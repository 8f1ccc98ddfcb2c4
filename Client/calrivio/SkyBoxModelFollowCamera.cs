/*
 * Each LateUpdate, the object moves to the position of the first enabled camera that clears to
 * skybox or solid colour and whose culling mask includes the object's layer. With m_updateHeight
 * off, the object keeps its own height.
 */
using UnityEngine;


namespace calrivio
{
	public class SkyBoxModelFollowCamera : MonoBehaviour {

		[SerializeField]
		bool m_updateHeight = true;

		//这里是为了解决天空盒模型消失的问题，之前的解决方案是，没有跟随CAMERA的MODEL的层想修改成CAMERA的剔除层里的数值。这在跟随CAMERA的MODEL的层后如果添加的模型就会有问题，而且天空盒层是要改的？CAMERA不能基于原有的配置来修改剔除层，导致需要判断宠物层，而且需要写错落的层数值！
		void LateUpdate()
		{
			int layer = gameObject.layer;
			foreach( var cam in Camera.allCameras )
			{
				if(!cam.enabled)
					continue;

				#region 修复Bug#169657随机小行星奖励快速吸附一段时间后anyspore和天空盒消失
				if(cam.clearFlags != CameraClearFlags.Skybox && cam.clearFlags != CameraClearFlags.SolidColor){
					continue;
				}
				#endregion

				if( CoreUtility.MaskTst((uint)cam.cullingMask, layer) )
				{
					Vector3 camera_pos = cam.transform.position;
					if (!m_updateHeight)
					{
						camera_pos.y = transform.position.y;
					}
					transform.position = camera_pos;
					return;
				}
			}
		}
	}
}
