/*
 * Drives two visual effects for one entity: a sole effect object kept attached under the entity,
 * and short-lived footprint effects spawned at its position. SetEntity must come before
 * SetFootPrint, and SetFootPrint must succeed before UpdateFootPrint does anything. After that,
 * UpdateFootPrint is polled and decides each time whether the sole effect plays and whether a new
 * print is due. Both effects load through asynchronous callbacks, so flags and counters are set
 * before the load and checked or rolled back when it returns. Static fields are shared by every
 * instance: the main-player entity and a global live-print count that caps prints scene-wide.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
	public class EntityFootPrintManager
	{
		protected bool m_bInitialized;

		protected FootEffectStatus m_effectState;

		protected FootEffectStatus m_soleEffectState;

		protected FootEffectStatus m_printEffectState;

		protected bool m_bShowingFootSole;

		protected bool m_bCanShowFootSole;

		protected bool m_bCanShowFootPrint;

		protected bool m_bLoadingFootSole;

		protected int m_curPrintEffectNum;

		protected float m_fLastPrintCreateTick;

		protected IEntityViewComponent m_entity;

		protected GameObject m_footSoleEffectObj;

		protected string m_footPrintEffect = "";

		protected string m_footSoleEffect = "";

		protected int m_nMaxShowPrintNum = 3;

		protected float m_fPrintShowInterval = 2f;

		protected Vector3 m_lastPrintEffectPos = Vector3.zero;

		/// <summary>
		/// Neither context ID is read anywhere in this class.
		/// </summary>
		protected static string FootPrintContextID = "FootPrintContextID_";

		protected static string FootSoleContextID = "FootSoleContextID";

		protected static IEntityViewComponent sHeroEntity = null;

		protected static int sMaxShowPrintNum = 32;

		/// <summary>
		/// Live prints across all instances, capped by sMaxShowPrintNum; incremented and
		/// decremented together with each instance's m_curPrintEffectNum.
		/// </summary>
		protected static int sCurTotalPrintNum = 0;

		/// <summary>
		/// Distance bands from the hero used by ShowPrintOptimizeCheck; farther prints are dropped
		/// more aggressively.
		/// </summary>
		protected static float[] sShowPrintDistCP = new float[3] { 16f, 24f, 36f };

		public bool Enabled
		{
			set
			{
				if (value)
				{
					m_effectState = FootEffectStatus.on;
					return;
				}
				DestroyFootSoleEffect();
				m_effectState = FootEffectStatus.off;
			}
		}

		public bool EnableSoleEffect
		{
			set
			{
				if (value)
				{
					m_soleEffectState = FootEffectStatus.on;
					return;
				}
				m_soleEffectState = FootEffectStatus.off;
				StopFootSoleEffect();
			}
		}

		public bool EnabledPrintEffect
		{
			set
			{
				if (value)
				{
					m_printEffectState = FootEffectStatus.on;
				}
				else
				{
					m_printEffectState = FootEffectStatus.off;
				}
			}
		}

		public int MaxShowPrintNum
		{
			set
			{
				m_nMaxShowPrintNum = value;
			}
		}

		public float PrintShowInterval
		{
			set
			{
				m_fPrintShowInterval = value;
			}
		}

		/// <summary>
		/// A main-player entity also becomes the shared hero that distance checks in
		/// ShowPrintOptimizeCheck measure from.
		/// </summary>
		public void SetEntity(IEntityViewComponent entity)
		{
			if (entity.IsMainPlayer)
			{
				sHeroEntity = entity;
			}
			m_entity = entity;
		}

		/// <summary>
		/// Both resource names are required; if either is empty, m_bInitialized is left as it was
		/// and the overall state becomes unknown. Sub-states explicitly switched off are kept, and
		/// only unknown ones default to on. A lite-mode entity gets onLiteMode, which
		/// UpdateFootPrint treats as disabled.
		/// </summary>
		public void SetFootPrint(string footSoleRes, string footPrintRes, int maxShowPrintNum, float showPrintInterval)
		{
			if (string.IsNullOrEmpty(footPrintRes) || string.IsNullOrEmpty(footSoleRes))
			{
				Debug.LogError("SetFootPrint: ResFileName is Empty!");
				m_effectState = FootEffectStatus.unknown;
				return;
			}
			m_footPrintEffect = footPrintRes;
			m_footSoleEffect = footSoleRes;
			m_bLoadingFootSole = false;
			m_nMaxShowPrintNum = maxShowPrintNum;
			m_fPrintShowInterval = showPrintInterval;
			// Drops any sole object loaded from the previous resource so the next play loads the
			// new one.
			DestroyFootSoleEffect();
			if (m_soleEffectState == FootEffectStatus.unknown)
			{
				m_soleEffectState = FootEffectStatus.on;
			}
			if (m_printEffectState == FootEffectStatus.unknown)
			{
				m_printEffectState = FootEffectStatus.on;
			}
			m_effectState = (m_entity.LiteMode ? FootEffectStatus.onLiteMode : FootEffectStatus.on);
			m_bInitialized = true;
		}

		public void OnEntitySkeletonDeatched()
		{
			StopFootSoleEffect();
		}

		/// <summary>
		/// Only the hero's teardown resets the shared print count to zero and clears the shared
		/// hero.
		/// </summary>
		public void OnDestroy()
		{
			if (m_entity != null && m_entity == sHeroEntity)
			{
				sCurTotalPrintNum = 0;
				sHeroEntity = null;
			}
			DestroyFootSoleEffect();
			m_footPrintEffect = "";
			m_footSoleEffect = "";
			m_nMaxShowPrintNum = 3;
			m_curPrintEffectNum = 0;
			m_fPrintShowInterval = 2f;
			m_fLastPrintCreateTick = 0f;
			m_lastPrintEffectPos = Vector3.zero;
			m_soleEffectState = FootEffectStatus.unknown;
			m_printEffectState = FootEffectStatus.unknown;
			m_effectState = FootEffectStatus.unknown;
			m_bInitialized = false;
			m_entity = null;
		}

		public void UpdateFootPrint()
		{
			// Does nothing unless the state is exactly on and the game state equals 3.
			if (!m_bInitialized || m_effectState != FootEffectStatus.on || EntityView.GameState != 3)
			{
				return;
			}
			if (EntityView.CrowdedTogetherFlag != 0)
			{
				if (m_bShowingFootSole)
				{
					DestroyFootSoleEffect();
				}
				return;
			}
			m_bCanShowFootPrint = true;
			m_bCanShowFootSole = true;
			// Lite mode, a nonzero move type or skill, jump and knock-back follow modes suppress
			// both effects.
			if (m_entity.LiteMode || m_entity.CachedEntityMover.EntityMoveType != 0 || m_entity.CachedEntityMover.FollowMode == EntityFollowMode.SkillMove || m_entity.CachedEntityMover.FollowMode == EntityFollowMode.KungFuJumping || m_entity.CachedEntityMover.FollowMode == EntityFollowMode.BeatBack)
			{
				m_bCanShowFootPrint = false;
				m_bCanShowFootSole = false;
			}
			if (m_soleEffectState == FootEffectStatus.on && m_bCanShowFootSole)
			{
				PlayFootSoleEffect();
			}
			else
			{
				StopFootSoleEffect();
			}
			// Print gating comes after the sole handling, so these early returns never affect the
			// sole effect.
			if (m_curPrintEffectNum >= m_nMaxShowPrintNum)
			{
				return;
			}
			// With an interval of 2 and a last print at time 10, the next print can start only
			// once unscaledTime reaches 12.
			if (m_fLastPrintCreateTick + m_fPrintShowInterval > Time.unscaledTime)
			{
				return;
			}
			// Follow mode None suppresses prints but not the sole effect, which was already
			// handled above.
			if (m_entity.CachedEntityMover.FollowMode == EntityFollowMode.None)
			{
				m_bCanShowFootPrint = false;
			}
			if (m_printEffectState == FootEffectStatus.on && m_bCanShowFootPrint)
			{
				PlayFootPrintEffect();
			}
		}

		private void DestroyFootSoleEffect()
		{
			if (m_footSoleEffectObj != null)
			{
				GResources.RecycleGameObject(m_footSoleEffectObj);
				m_footSoleEffectObj = null;
			}
			m_bShowingFootSole = false;
		}

		private void StopFootSoleEffect()
		{
			if (m_bShowingFootSole && m_footSoleEffectObj != null)
			{
				m_footSoleEffectObj.SetActive(false);
			}
			m_bShowingFootSole = false;
		}

		/// <summary>
		/// m_bShowingFootSole is set true even while the object is still loading, so repeated calls
		/// return early instead of requesting again.
		/// </summary>
		private void PlayFootSoleEffect()
		{
			if (m_bShowingFootSole || string.IsNullOrEmpty(m_footSoleEffect))
			{
				return;
			}
			EntityBodyPartObject bodyPart = m_entity.CachedEntityAvatar.GetBodyPart(EntityBodyPart.Skeleton, false);
			if (bodyPart != null && !(bodyPart.obj == null))
			{
				if (m_footSoleEffectObj == null)
				{
					// m_bLoadingFootSole keeps a second asynchronous load from starting while one
					// is pending.
					if (m_bLoadingFootSole)
					{
						return;
					}
					m_bLoadingFootSole = true;
					string footSoleEffect = m_footSoleEffect;
					EntityView.CreateEffect(footSoleEffect, delegate(string path, GameObject obj, object ud)
					{
						m_bLoadingFootSole = false;
						// A load for a resource replaced by SetFootPrint in the meantime is
						// recycled.
						if (m_footSoleEffect != path)
						{
							GResources.RecycleGameObject(obj);
						}
						else if (!(null == obj))
						{
							if (m_entity == null || !m_entity.gameObject)
							{
								GResources.RecycleGameObject(obj);
							}
							else if (!m_bCanShowFootSole)
							{
								GResources.RecycleGameObject(obj);
							}
							else
							{
								if (m_footSoleEffectObj != null)
								{
									GResources.RecycleGameObject(m_footSoleEffectObj);
									m_footSoleEffectObj = null;
								}
								obj.transform.SetParent(m_entity.gameObject.transform, false);
								CoreUtility.clearLocalTransform(obj.transform);
								CoreUtility.setGameObject_layer(obj.transform, m_entity.gameObject.layer);
								m_footSoleEffectObj = obj;
								// If StopFootSoleEffect ran while loading, the object arrives
								// hidden and is reactivated by the next play.
								if (!m_bShowingFootSole)
								{
									m_footSoleEffectObj.SetActive(false);
								}
							}
						}
					}, null, false);
				}
				else if (!m_footSoleEffectObj.activeSelf)
				{
					m_footSoleEffectObj.SetActive(true);
				}
				m_bShowingFootSole = true;
			}
		}

		/// <summary>
		/// Returns true to skip the print. The global cap and a minimum spacing of 0.8 from the
		/// last print apply to all entities, and past those the main player always gets its print.
		/// Another entity's print is measured from the hero: beyond 36 it is skipped; above 24 it
		/// is skipped when more than 16 prints exist or on a coin flip; above 16 it is skipped only
		/// when more than 16 exist. Example: at 20 units with 17 live prints, it is skipped.
		/// </summary>
		private bool ShowPrintOptimizeCheck(Vector3 destPos)
		{
			if (m_entity == null || sHeroEntity == null || sHeroEntity.entityView == null || sCurTotalPrintNum >= sMaxShowPrintNum)
			{
				return true;
			}
			float num = Vector3.Distance(m_lastPrintEffectPos, destPos);
			if (num < 0.8f)
			{
				return true;
			}
			if (m_entity.IsMainPlayer)
			{
				return false;
			}
			int num2 = sShowPrintDistCP.Length;
			num = Vector3.Distance(sHeroEntity.entityView.position, destPos);
			if (num > sShowPrintDistCP[num2 - 1])
			{
				return true;
			}
			if (num > sShowPrintDistCP[num2 - 2])
			{
				if (sCurTotalPrintNum > sMaxShowPrintNum / 2 || UnityEngine.Random.Range(0f, 1f) > 0.5f)
				{
					return true;
				}
			}
			else if (num > sShowPrintDistCP[num2 - 3] && sCurTotalPrintNum > sMaxShowPrintNum / 2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false on any failure so the caller undoes its count increment. On success, the
		/// auto-destruct callback does that decrement once the print expires.
		/// </summary>
		private bool InitPrintEffectObj(GameObject obj, Vector3 pos)
		{
			if (null == obj)
			{
				return false;
			}
			if (m_entity == null || !m_entity.gameObject)
			{
				GResources.RecycleGameObject(obj);
				return false;
			}
			CoreUtility.setGameObject_layer(obj.transform, m_entity.gameObject.layer);
			obj.transform.position = pos;
			IAutoDestruct component = obj.GetComponent<IAutoDestruct>();
			if (component == null)
			{
				Debug.LogErrorFormat("this prefab should add NcAutoDestruct component! {0}", obj.name);
				return false;
			}
			component.AutoDestructCallback = delegate
			{
				m_curPrintEffectNum--;
				sCurTotalPrintNum--;
			};
			return true;
		}

		private void PlayFootPrintEffect()
		{
			if (string.IsNullOrEmpty(m_footPrintEffect) || m_entity == null || null == m_entity.gameObject)
			{
				return;
			}
			// printPos is captured so the callback places the print where it was decided, not
			// where the entity has moved since.
			Vector3 printPos = m_entity.entityView.position;
			if (!ShowPrintOptimizeCheck(printPos))
			{
				// Counts, position and time are recorded before the asynchronous load so later
				// frames already respect the caps and interval.
				m_curPrintEffectNum++;
				sCurTotalPrintNum++;
				m_lastPrintEffectPos = printPos;
				m_fLastPrintCreateTick = Time.unscaledTime;
				string footPrintEffect = m_footPrintEffect;
				EntityView.CreateEffect(footPrintEffect, delegate(string path, GameObject obj, object ud)
				{
					if (!InitPrintEffectObj(obj, printPos))
					{
						m_curPrintEffectNum--;
						sCurTotalPrintNum--;
					}
				}, null, false);
			}
		}
	}
}
