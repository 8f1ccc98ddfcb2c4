/*
 * Base MonoBehaviour whose public Recycle call runs the overridable OnRecycle hook.
 */
using LuaInterface;
using UnityEngine;

// 基于unity 框架的 可回收物体的组件
public class IRecyclableComponent : MonoBehaviour
{
	[NoToLua]
	public void Recycle() {
		OnRecycle ();
	}

	protected virtual void OnRecycle() {
	}
}
