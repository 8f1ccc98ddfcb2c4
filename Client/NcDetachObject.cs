/*
 * Attaches to a parent object and passes runtime speed changes and recursive activation on to a
 * separate linked object, so that object follows the parent's effect state.
 */
using UnityEngine;

//에무레이션 이펙트 사용에서 이펙트 오브젝트를 처리하려고 만들었습니다
public class NcDetachObject : NcEffectBehaviour
{
	public GameObject	m_LinkGameObject;
	public static NcDetachObject Create(GameObject parentObj,GameObject linkObject) 
	{
		NcDetachObject detObj = parentObj.AddComponent<NcDetachObject>();
		detObj.m_LinkGameObject = linkObject;
		return detObj;
	}
	public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
		// Speed updates made outside runtime are ignored.
		if( bRuntime==true) 
			NsEffectManager.AdjustSpeedRuntime( m_LinkGameObject, fSpeedRate) ;
	}

	public override void OnSetActiveRecursively(bool bActive)
	{
		if( m_LinkGameObject!=null) {
			NsEffectManager.SetActiveRecursively( m_LinkGameObject, bActive) ;
		}
	}
}
