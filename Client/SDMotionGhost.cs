/*
 * Shows temporary copies of an entity's meshes for a set time. Start finds the entity the effect
 * is attached to and records the start time. The copies spawn at once, or from LateUpdate after
 * m_fDelayTime. LateUpdate then ends the effect through DoEnd once the animation timer passes
 * m_fDurationTime. SpawnGhosts, ClearGhosts and the replay reset share m_GhostsGameObjs and
 * m_bGhostsSpawned, so a replay can spawn a fresh set.
 */
using UnityEngine;
using System.Collections.Generic;
using calrivio;

public class SDMotionGhost : NcEffectAniBehaviour
{
	public float m_fDelayTime;
	public float m_fDurationTime;
	[SerializeField]
	private GameObject	m_PartGhostTemplate;

	protected float m_fStartTime;
	/// <summary>
	/// Id of the entity whose meshes are copied; 0 means none, and DoEnd and OnDisable set it back
	/// to 0.
	/// </summary>
	protected long AttachEntity;

	protected bool m_bGhostsSpawned;
	protected List<GameObject> m_GhostsGameObjs;

	public bool m_bRestartTest;

	public bool m_bAutoDestruct = true;

	public override void OnResetReplayStage(bool bClearOldParticle)
	{
		base.OnResetReplayStage(bClearOldParticle);

		// Old copies are removed and the spawned flag cleared before ResetAnimation reruns Start,
		// so the replay spawns a new set.
		ClearGhosts();
		m_bGhostsSpawned = false;
		ResetAnimation();
	}

	public override void ResetAnimation()
	{
		// With a positive delay the timer is cleared before the base reset; LateUpdate calls
		// InitAnimationTimer again once the delay has passed.
		if (0.0f < m_fDelayTime)
		{
			m_Timer = null;
		}
		base.ResetAnimation();

		if (!enabled)
		{
			this.enabled = true;
		}

		// Start is called directly, since Unity does not rerun Start when a component that already
		// started is enabled again.
		Start();
	}

	void Start()
	{
		// Lookup order is a target effect in the parents, then a tracker on this object, then a
		// tracker in the parents, whose id is resolved with Find; with no match the effect ends at
		// once.
		SDEntityTargetEffect_ entity = GetComponentInParent<SDEntityTargetEffect_>();
		if (null != entity)
		{
			AttachEntity = entity.EntityId;
		}
		else
		{
			var tracker = GetComponent<SDEntityEffectTracker>();
			if (null != tracker)
			{
				AttachEntity = tracker.EntityID;
			}
			else
			{
				tracker = GetComponentInParent<SDEntityEffectTracker>();
				if (null != tracker)
				{
					AttachEntity = tracker.EntityID;
				}
			}

			entity = SDEntityTargetEffect_.Find(AttachEntity);
		}

		if (null == entity)
		{
			AttachEntity = 0;
			DoEnd();
			return;
		}

		m_fStartTime = NcEffectAniBehaviour.GetEngineTime();
		if(m_fDelayTime <= 0)
		{
			InitAnimationTimer();
			SpawnGhosts();
		}
	}

	protected virtual void LateUpdate()
	{
		// A zero start time means Start never reached the timing step, so nothing runs.
		if (m_fStartTime == 0)
		{
			return;
		}

		if (!IsStartAnimation()			// 시작전 일 경우
			&& m_fDelayTime != 0)		// Delay 가 0 일 경우 제외
		{
			// Example: a start of 10.0 and a delay of 0.5 spawn the copies on the first LateUpdate
			// at engine time 10.5 or later.
			if (GetEngineTime() < (m_fStartTime + m_fDelayTime))
			{
				return;
			}

			InitAnimationTimer();
			SpawnGhosts();
		}
		else
		{
			// Example: with m_fDurationTime 2, the effect ends on the first LateUpdate where the
			// timer reads more than 2.
			if (m_Timer.GetTime() > m_fDurationTime)
			{
				DoEnd();
			}
		}
	}


	void OnDisable()
	{
		AttachEntity = 0;
	}

	protected override void OnDestroy()
	{
		ClearGhosts();
		base.OnDestroy();
	}

	void DoEnd()
	{
		AttachEntity = 0;

		ClearGhosts();

		this.enabled = false;
		if (!IsEndAnimation())
		{
			this.OnEndAnimation();
		}
		if (m_bAutoDestruct)
		{
			// In replay state the object is only deactivated, so it stays in place for
			// OnResetReplayStage.
			if (m_bReplayState)
			{
				SetActiveRecursively(gameObject, false);
			}
			else
			{
				Destroy(this.gameObject);
			}
		}
	}

	/// <summary>
	/// Instantiates one unparented object from the template per mesh the entity returns for
	/// RequestMeshes and copies each node's world pose; lossyScale can go into localScale because
	/// the copy has no parent.
	/// </summary>
	void SpawnGhosts()
	{
		if (m_bGhostsSpawned)
		{
			return;
		}
		ClearGhosts();

		m_bGhostsSpawned = true;
		if (null == m_PartGhostTemplate)
		{
			return;
		}

		SDEntityTargetEffect_ entity = SDEntityTargetEffect_.Find(AttachEntity);
		if (null == entity)
		{
			return;
		}

		var evt = new EntityEffectGetMeshesEvent();
		entity.SendEventToEntity((int)EntityEvent.RequestMeshes, evt);

		m_bGhostsSpawned = true;

		if (evt.Infos == null || evt.Infos.Length == 0)
		{
			return;
		}

		m_GhostsGameObjs = new List<GameObject>();

		for (int i = 0; i < evt.Infos.Length; i++)
		{
			var info = evt.Infos[i];
			var go = Object.Instantiate(m_PartGhostTemplate);
			m_GhostsGameObjs.Add(go);

			go.transform.position = info.node.position;
			go.transform.rotation = info.node.rotation;
			go.transform.localScale = info.node.lossyScale;

			MeshFilter mf = go.GetComponent<MeshFilter>();
			mf.sharedMesh = info.mesh;

			MeshRenderer mr = go.GetComponent<MeshRenderer>();
			mr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            mr.receiveShadows = false;

			if (!string.IsNullOrEmpty(info.assetPath))
			{
				// The mesh asset path is registered on this effect's own game object, not on the
				// copy.
				AssetRefComponent.GetOrAttach(gameObject).DontRecycle.AssignSubAsset(
				  this, typeof(Mesh), info.assetPath, "SDMotionGhost.ReferencedMesh");
			}
		}
	}

	void ClearGhosts()
	{
		if (m_GhostsGameObjs != null)
		{
			for (int i = 0; i < m_GhostsGameObjs.Count; i++)
			{
				var go = m_GhostsGameObjs[i];
				if (null != go)
				{
					var mf = go.GetComponent<MeshFilter>();
					// Only meshes carrying all HideAndDontSave flags are destroyed along with the
					// copy; other meshes are left as they are.
					if (mf != null && mf.sharedMesh != null 
						&& (mf.sharedMesh.hideFlags & HideFlags.HideAndDontSave) == HideFlags.HideAndDontSave)
					{
						Object.Destroy(mf.sharedMesh);
						mf.sharedMesh = null;
					}

					GResources.DestroyGameObject(go);
				}
			}
			m_GhostsGameObjs.Clear();
		}
	}
}
