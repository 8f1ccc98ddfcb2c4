using System.Collections.Generic;
using UnityEngine;
using calrivio;

/// <summary>
/// Something an effect can aim at. The point and rotation may depend on the body part and
/// virtual node asked for; the default is this object's own pose.
/// </summary>
public class SDEffectTarget : MonoBehaviour
{
	public virtual Vector3 TargetPosition(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
	{
		return transform.position;
	}

	public virtual Quaternion TargetRotation(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
	{
		return transform.rotation;
	}
}

/// <summary>
/// A fixed point in the world used when an effect has no entity to aim at.
/// </summary>
public class SDEffectFixedTarget : SDEffectTarget
{
	public Vector3 Position;

	public override Vector3 TargetPosition(EntityBodyPart bodyPart, EntityTargetVirtualNodeEnum node)
	{
		return Position;
	}
}

/// <summary>
/// An entity as effect target: it aims at the entity's virtual nodes and forwards events to it.
/// The entity view component is one.
/// </summary>
public class SDEntityTargetEffect_ : SDEffectTarget
{
	public virtual long EntityId
	{
		get { return 0; }
	}

	public static SDEntityTargetEffect_ Find(long entityId)
	{
		if (0 == entityId)
		{
			return null;
		}
		return TSingleton<EntityManager>.Me.GetEntityViewComponent(entityId) as SDEntityTargetEffect_;
	}

	public virtual void SendEventToEntity(int eventId, IEventArgs args)
	{
	}
}

/// <summary>
/// Root of a tracked effect instance. MakeTrackID gives it the id the effect triggers keep;
/// ReStart (re)binds it and lists it in _LIST, where FindEntityEffectTracker looks it up.
/// </summary>
public class SDEntityEffectTracker : MonoBehaviour, ISDEntityEffectTracker
{
	public static List<SDEntityEffectTracker> _LIST = new List<SDEntityEffectTracker>();
	private static long s_NextTrackID = 0;

	public long TrackID { get; private set; }
	public long CasterId;
	public long TargetId;
	public long EntityID { get; set; }
	public EntityBodyPart BodyPart = EntityBodyPart.Skeleton;
	public bool CanRecycle = true;
	public int EffectDestroyEvent;
	public object UserData;

	public int DestroyEvent
	{
		get { return EffectDestroyEvent; }
	}

	public object userData
	{
		get { return UserData; }
	}

	public long casterID
	{
		get { return CasterId; }
		set { CasterId = value; }
	}

	public EntityBodyPart bodyPart
	{
		get { return BodyPart; }
		set { BodyPart = value; }
	}

	public long MakeTrackID()
	{
		TrackID = ++s_NextTrackID;
		return TrackID;
	}

	/// <summary>
	/// False when the tracker cannot run (its object is inactive in the hierarchy).
	/// </summary>
	public virtual bool ReStart()
	{
		if (!_LIST.Contains(this))
		{
			_LIST.Add(this);
		}
		return gameObject.activeInHierarchy;
	}

	public void DestroyEffect(bool autoDestruct, float destroyTime = 0.2f, bool smoothHide = true)
	{
		_LIST.Remove(this);
		if (!autoDestruct)
		{
			return;
		}
		if (CanRecycle)
		{
			GResources.RecycleGameObject(gameObject);
		}
		else
		{
			GameObject.Destroy(gameObject, smoothHide ? destroyTime : 0f);
		}
	}

	protected IEntityViewComponent FindEntity()
	{
		return 0 == EntityID ? null : TSingleton<EntityManager>.Me.GetEntityViewComponent(EntityID);
	}

	protected static Transform FindNode(IEntityViewComponent entity, EntityBodyPart part, string nodeName)
	{
		if (null == entity)
		{
			return null;
		}
		if (null != entity.CachedEntityAvatar && !string.IsNullOrEmpty(nodeName))
		{
			Transform t = entity.CachedEntityAvatar.GetVirtualNode(part, nodeName);
			if (null != t)
			{
				return t;
			}
		}
		return entity.transform;
	}

	protected virtual void OnDestroy()
	{
		_LIST.Remove(this);
	}
}

/// <summary>
/// Hangs the effect on a virtual node of the entity EntityID (ORIGIN: the entity itself, keeping
/// the world pose it was given).
/// </summary>
public class SDEffectBindToVirtualNode : SDEntityEffectTracker
{
	public EntityTargetVirtualNodeEnum m_AttachVirtualNode = EntityTargetVirtualNodeEnum.ORIGIN;

	public override bool ReStart()
	{
		bool ok = base.ReStart();
		RebindToAttachNode();
		return ok;
	}

	public void RebindToAttachNode()
	{
		IEntityViewComponent entity = FindEntity();
		if (null == entity)
		{
			return;
		}
		if (m_AttachVirtualNode == EntityTargetVirtualNodeEnum.ORIGIN)
		{
			transform.SetParent(entity.transform, true);
			return;
		}
		string nodeName = EntityBodyPartUtil.YWZ_GetVirtualNodeName(m_AttachVirtualNode);
		if (string.IsNullOrEmpty(nodeName) && (int)m_AttachVirtualNode < EntityUtil.CommonVirtualNodeName.Length)
		{
			nodeName = EntityUtil.CommonVirtualNodeName[(int)m_AttachVirtualNode];
		}
		Transform node = FindNode(entity, BodyPart, nodeName);
		transform.SetParent(node, false);
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
	}
}

/// <summary>
/// Hangs the effect on the bone BoneName of the entity EntityID; with JustFollowAttachNode it
/// stays unparented and only follows the bone's position.
/// </summary>
public class SDEffectBindToBone : SDEntityEffectTracker
{
	public string BoneName = "";
	public bool JustFollowAttachNode = false;

	private Transform m_Node;

	public override bool ReStart()
	{
		bool ok = base.ReStart();
		m_Node = FindNode(FindEntity(), BodyPart, BoneName);
		if (null != m_Node && !JustFollowAttachNode)
		{
			transform.SetParent(m_Node, false);
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
		}
		return ok;
	}

	void LateUpdate()
	{
		if (JustFollowAttachNode && null != m_Node)
		{
			transform.position = m_Node.position;
		}
	}
}

/// <summary>
/// A flying effect: it leaves Origin and moves at Speed towards Target. On arrival it tells
/// Origin (FlyEffectArrived_EndPoint, and FlyEffect_StrikeEntity when the target is an entity)
/// and ends.
/// </summary>
public class SDEffectGoalOrientTracker : SDEntityEffectTracker
{
	public EntityViewComponent Origin;
	public SDEffectTarget Target;
	public EntityTargetVirtualNodeEnum TargetNode = EntityTargetVirtualNodeEnum._effece_;
	public float Speed = 20f;
	public float ArriveDistance = 0.1f;

	private bool m_Flying = false;

	public override bool ReStart()
	{
		bool ok = base.ReStart();
		m_Flying = ok;
		return ok;
	}

	void Update()
	{
		if (!m_Flying || null == Target)
		{
			return;
		}
		Vector3 goal = Target.TargetPosition(BodyPart, TargetNode);
		Vector3 pos = transform.position;
		Vector3 delta = goal - pos;
		float step = Speed * Time.deltaTime;
		if (delta.magnitude <= Mathf.Max(step, ArriveDistance))
		{
			transform.position = goal;
			m_Flying = false;
			OnArrived();
			return;
		}
		transform.rotation = Quaternion.LookRotation(delta);
		transform.position = pos + delta.normalized * step;
	}

	private void OnArrived()
	{
		if (null != Origin)
		{
			var strike = Target as EntityViewComponent;
			if (null != strike)
			{
				var se = new EntityEffectStrikeEntityEvent();
				se.TrackID = TrackID;
				se.StrikeTargetId = strike.EntityID;
				Origin.TriggerEvent(EntityEvent.FlyEffect_StrikeEntity, se);
			}
			var e = new EntityEffectTrackEvent();
			e.TrackID = TrackID;
			Origin.TriggerEvent(EntityEvent.FlyEffectArrived_EndPoint, e);
		}
		DestroyEffect(true);
	}
}

/// <summary>
/// A chain between a body part of Origin and Target: it sits on the origin and faces the target,
/// stretched along its z axis to their distance.
/// </summary>
public class SDChainEffect : MonoBehaviour
{
	public EntityBodyPart BodyPart = EntityBodyPart.Skeleton;
	public EntityViewComponent Origin;
	public SDEffectTarget Target;
	public EntityTargetVirtualNodeEnum OriginNode = EntityTargetVirtualNodeEnum._right_hand_;
	public EntityTargetVirtualNodeEnum TargetNode = EntityTargetVirtualNodeEnum._effece_;

	void LateUpdate()
	{
		if (null == Origin || null == Target)
		{
			return;
		}
		Vector3 from = Origin.TargetPosition(BodyPart, OriginNode);
		Vector3 to = Target.TargetPosition(BodyPart, TargetNode);
		Vector3 delta = to - from;
		transform.position = from;
		if (delta.sqrMagnitude > 1e-6f)
		{
			transform.rotation = Quaternion.LookRotation(delta);
			Vector3 scale = transform.localScale;
			scale.z = delta.magnitude;
			transform.localScale = scale;
		}
	}
}
