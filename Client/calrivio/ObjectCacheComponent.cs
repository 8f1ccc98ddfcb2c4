/*
 * Pools GameObjects by asset path under this component's transform, and falls back to GResources
 * when a pool is empty or an object is not a child here. FetchGameObject pops from the end of an
 * asset's list. FetchGameObjectAsync either uses that object or asks GResources to load one.
 * RecycleGameObject passes child objects and the shared dictionary to
 * RecycleSystem.PrepareRecycleGameObject, then deactivates them. SetMaxCacheCount sets the cap for
 * one path, or for every list when the path is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
	public class ObjectCacheComponent : IRecyclableComponent
	{
		private int m_AllObjectMaxCacheCount = 20;
		private Dictionary<string, RecycledGameObjectList> m_GameObjectCache = new Dictionary<string, RecycledGameObjectList>(50);

		protected override void OnRecycle()
		{
			base.OnRecycle();
			
			// Recycling this component always throws, and the node path in the message names the
			// object.
			throw new System.Exception("ObjectCacheComponent can't be recycled : " + transform.GetNodePath());
		}

		public void SetMaxCacheCount(string assetPath, int count)
		{
			// Counts of zero or below are ignored.
			if (count <= 0)
			{
				return;
			}
			if (string.IsNullOrEmpty(assetPath))
			{
				m_AllObjectMaxCacheCount = count;
				foreach (var kvp in m_GameObjectCache)
				{
					kvp.Value.maxCount = count;
				}
			}
			else
			{
				RecycledGameObjectList list = null;
				m_GameObjectCache.TryGetValue(assetPath, out list);
				// Only a path that has no list yet gets this count; a list that already exists
				// keeps its current maxCount.
				if(list == null)
				{
					list = new RecycledGameObjectList();
					m_GameObjectCache[assetPath] = list;
					list.maxCount = count;
				}
			}
		}

		public GameObject FetchGameObject(string assetPath)
		{
			RecycledGameObjectList list = null;
			m_GameObjectCache.TryGetValue(assetPath, out list);
			if(list == null || list.list.Count == 0)
			{
				return null;
			}
			// Walking from the end lets RemoveAt drop destroyed entries without shifting the
			// indexes still to visit. Destroyed Unity objects compare equal to null. The first
			// live object is removed and returned.
			for (int i = list.list.Count - 1; i >= 0; --i)
			{
				GameObject go = list.list[i];
				if(null == go)
				{
					list.list.RemoveAt(i);
					continue;
				}
				list.list.RemoveAt(i);
				return go;
			}
			return null;
		}

		[LuaInterface.NoToLuaAttribute]
		public void FetchGameObjectAsync(string assetPath, GameObjectFetchCallback callback, System.Object userData, int priority)
		{
			GameObject go = FetchGameObject(assetPath);
			if(null == go)
			{
				GResources.FetchGameObjectAsync(assetPath, callback, userData, priority, false);
			}
			else
			{
				callback.Invoke(assetPath, go, userData);
			}
		}
		public void FetchGameObjectAsync(string assetPath, LuaFunction callback, string userData, int priority)
		{
			GameObject go = FetchGameObject(assetPath);
			if(null == go)
			{
				GResources.FetchGameObjectAsync(assetPath, callback, userData, priority);
			}
			else
			{
				callback.Call<string, GameObject, string>(assetPath, go, userData);
			}
		}

		public void RecycleGameObject(GameObject obj)
		{
			if(null == obj)
			{
				return;
			}
			// Objects outside this pool's hierarchy are handed to GResources.RecycleGameObject
			// instead.
			if(!obj.transform.IsChildOf(transform))
			{
				// 不是缓存池的子节点，不回收
				GResources.RecycleGameObject(obj);
				return;
			}

			int recycleResult = RecycleSystem.PrepareRecycleGameObject(obj, m_GameObjectCache);
			if(recycleResult == 0)
			{
				// 直接回收
				return;
			}
			// For result 1, the object's AssetRefComponent path, if it has one, gets the cap held
			// in m_AllObjectMaxCacheCount.
			if(recycleResult == 1 && m_AllObjectMaxCacheCount != 0)
			{
				// 新建类型，检查该资源初始化时是否已经设定最大缓存数量
				AssetRefComponent assetRC = AssetRefComponent.Get(obj);
				if (null != assetRC && !string.IsNullOrEmpty(assetRC.thisAssetPath))
				{
					SetMaxCacheCount(assetRC.thisAssetPath, m_AllObjectMaxCacheCount);
				}
			}

			obj.SetActive(false);
		}
	}
}
