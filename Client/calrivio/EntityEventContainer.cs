/*
 * Defines entity event payloads whose fields can be read by name, and a per-entity registry that
 * dispatches those payloads to handlers and voters. Each payload class overrides the IEventArgs
 * getters, and in a few cases the setters, with exact string comparisons against field names. On a
 * match it returns its own field; otherwise it defers to its parent. A lookup therefore walks up
 * the class chain until some level answers or the IEventArgs default applies.
 * SDEntityMaterialChangeInfo describes a material tint that callers apply per material through
 * ChangeMaterial, with the behaviour chosen by its State. EntityEventContainer keeps delegates
 * keyed by integer IDs and fires events either at once through TriggerEvent or later through the
 * PostEvent queue, which DispatchPostEvent drains, routing each event to EntityViewEvent and then
 * to the container's own handlers.
 */
using calrivio;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for entity event args. Each subclass exposes its fields by name through the IEventArgs
/// getters and falls back to the base class for unknown names.
/// </summary>
public class EntityEventBase : IEventArgs
{
	/// <summary>
	/// The entity the event concerns, readable under the name "EntityId" both as a decimal string
	/// and as a long.
	/// </summary>
	public long EntityId;

	/// <summary>
	/// Names are compared exactly and with case. Any other name goes to the IEventArgs
	/// implementation together with the caller's default.
	/// </summary>
	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "EntityId")
		{
			result = this.EntityId.ToString();
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override long GetInt64(string name, long defVal = 0L)
	{
		long result;
		if (name == "EntityId")
		{
			result = this.EntityId;
		}
		else
		{
			result = base.GetInt64(name, defVal);
		}
		return result;
	}
}

/// <summary>
/// Adds a track ID to the entity ID. TrackID is answered only by GetString here, so
/// GetInt64("TrackID") falls through to EntityEventBase and then to IEventArgs.
/// </summary>
public class EntityEffectTrackEvent : EntityEventBase
{
	public long TrackID;

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "TrackID")
		{
			result = this.TrackID.ToString();
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}
}

/// <summary>
/// Each tint channel (rim, add colour, blend colour, alpha) has a value and a Changed flag.
/// ChangeMaterial writes only the flagged channels, so an unflagged channel keeps whatever the
/// material already holds.
/// </summary>
public class SDEntityMaterialChangeInfo
{
	public const string ShaderVariable_Alpha = "_Alpha";

	public const string ShaderVariable_BaseRimIntensity = "";

	public const string ShaderVariable_SecondRimColor = "_SecondRimColor";

	public const string ShaderVariable_SecondRimWidth = "_SecondRimWidth";

	public const string ShaderVariable_SecondAddColor = "_SecondAddColor";

	public const string ShaderVariable_SecondRimIntensity = "_SecondRimIntensity";

	public const string ShaderVariable_SecondBlendColor = "_SecondBlendColor";

	/// <summary>
	/// Unity's render queue value where the transparent range begins. ChangeMaterial compares
	/// against it on Start.
	/// </summary>
	public const int kTransparentRenderQueue = 3000;

	/// <summary>
	/// Chooses the path in ChangeMaterial. None is never tested, so it takes the same path as
	/// Looping: values are applied and the queue is left alone.
	/// </summary>
	public SDEntityMaterialChangeInfo.State state;

	public Color RimColor = Color.white;

	public bool RimChanged;

	public float RimWidth;

	public Color AddColor = Color.black;

	public bool AddColorChanged;

	public Color BlendColor = Color.white;

	public bool BlendColorChanged;

	/// <summary>
	/// Defaults to 1, so with AlphaChanged set and no Alpha given, the written alpha equals the
	/// multiplier.
	/// </summary>
	public float Alpha = 1f;

	public bool AlphaChanged;

	public int AlphaRenderQuque = 3000;

	/// <summary>
	/// End resets each changed channel to neutral (black rim, black add, white blend, alpha equal
	/// to the multiplier). Start and Looping apply the configured values.
	/// </summary>
	public void ChangeMaterial(Material mat, float alphaMultiplier)
	{
		// End writes neutral values for the flagged channels and returns early, so none of the
		// code below runs for End. For example, an entity alpha of 0.6 leaves _Alpha at 0.6, not
		// 1.
		if (this.state == SDEntityMaterialChangeInfo.State.End)
		{
			mat.SetFloat("", 1f);
			if (this.RimChanged)
			{
				mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondRimColor, Color.black);
				mat.SetFloat(SDEntityMaterialChangeInfo.ShaderVariable_SecondRimWidth, 0f);
			}
			if (this.AddColorChanged)
			{
				mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondAddColor, Color.black);
			}
			if (this.BlendColorChanged)
			{
				mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondBlendColor, Color.white);
			}
			if (this.AlphaChanged)
			{
				mat.SetFloat(SDEntityMaterialChangeInfo.ShaderVariable_Alpha, alphaMultiplier);
			}
			return;
		}
		// Start and Looping write the configured fields for each flagged channel. Calling Looping
		// again on the same material writes the same values.
		if (this.RimChanged)
		{
			if (this.state == SDEntityMaterialChangeInfo.State.Start)
			{
				mat.SetFloat("", 0f);
			}
			mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondRimColor, this.RimColor);
			mat.SetFloat(SDEntityMaterialChangeInfo.ShaderVariable_SecondRimWidth, this.RimWidth);
		}
		if (this.AddColorChanged)
		{
			mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondAddColor, this.AddColor);
		}
		if (this.BlendColorChanged)
		{
			mat.SetColor(SDEntityMaterialChangeInfo.ShaderVariable_SecondBlendColor, this.BlendColor);
		}
		if (this.AlphaChanged)
		{
			// Only on Start, a material below queue 3000 is moved to AlphaRenderQuque so it
			// renders after opaque geometry while fading. Looping keeps whatever queue it has.
			if (this.state == SDEntityMaterialChangeInfo.State.Start && mat.renderQueue < kTransparentRenderQueue)
			{
				mat.renderQueue = this.AlphaRenderQuque;
			}
			// Final alpha is the configured Alpha times the entity alpha, so 0.5 × 0.8 gives 0.4.
			mat.SetFloat(SDEntityMaterialChangeInfo.ShaderVariable_Alpha, this.Alpha * alphaMultiplier);
		}
	}

	/// <summary>
	/// Phases of a tint as read by ChangeMaterial. Only Start and End are tested there.
	/// </summary>
	public enum State
	{
		None,
		Start,
		Looping,
		End
	}
}

/// <summary>
/// Overrides no getter, so info can be read only by code that holds the concrete type.
/// </summary>
public class EntityEffectChangeEntityMaterialEvent : EntityEventBase
{
	public SDEntityMaterialChangeInfo info;
}

/// <summary>
/// The offsets start at zero. The two vector offsets are read through GetVector3, and the single
/// scale value is read through GetFloat.
/// </summary>
public class EntityEffectChangeTransformEvent : EntityEventBase
{
	public Vector3 PositionOffset = Vector3.zero;

	public Vector3 RotationOffset = Vector3.zero;

	public float ScaleOffset;

	public override Vector3 GetVector3(string name)
	{
		Vector3 result;
		if ("PositionOffset" == name)
		{
			result = this.PositionOffset;
		}
		else if ("RotationOffset" == name)
		{
			result = this.RotationOffset;
		}
		else
		{
			result = base.GetVector3(name);
		}
		return result;
	}

	public override float GetFloat(string name, float default_value = 0f)
	{
		float result;
		if ("ScaleOffset" == name)
		{
			result = this.ScaleOffset;
		}
		else
		{
			result = base.GetFloat(name, default_value);
		}
		return result;
	}
}

/// <summary>
/// Overrides no getter, and Infos has no initialiser, so it is null until assigned and reachable
/// only through the concrete type.
/// </summary>
public class EntityEffectGetMeshesEvent : EntityEventBase
{
	public EntityEffectGetMeshesEvent.MeshInfo[] Infos;

	/// <summary>
	/// As a struct, an entry copied out of Infos and then changed leaves the array element as it
	/// was.
	/// </summary>
	public struct MeshInfo
	{
		public Mesh mesh;

		public Transform node;

		public string assetPath;
	}
}

/// <summary>
/// A string lookup checks StrikeTargetId here, then TrackID, then EntityId, before reaching
/// IEventArgs. GetInt64 goes straight from here to EntityEventBase, because the track event has no
/// GetInt64 override.
/// </summary>
public class EntityEffectStrikeEntityEvent : EntityEffectTrackEvent
{
	public long StrikeTargetId;

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "StrikeTargetId")
		{
			result = this.StrikeTargetId.ToString();
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override long GetInt64(string name, long defVal = 0L)
	{
		long result;
		if (name == "StrikeTargetId")
		{
			result = this.StrikeTargetId;
		}
		else
		{
			result = base.GetInt64(name, defVal);
		}
		return result;
	}
}

/// <summary>
/// Members nested in eventStruct are read through the dotted keys "eventStruct.Parameter" and
/// "eventStruct.func_type". Other members are read by their field names.
/// </summary>
public class EntityAnimatorEvent : EntityEventBase
{
	public Animator animator;

	public int animNameHash;

	public EntityBodyPart bodyPart;

	public AnimationEventStruct eventStruct;

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "eventStruct.Parameter")
		{
			// A null eventStruct yields an empty string, not the caller's default_value.
			if (this.eventStruct == null)
			{
				result = "";
			}
			else
			{
				result = this.eventStruct.Parameter;
			}
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if (name == "animNameHash")
		{
			result = this.animNameHash;
		}
		else if (name == "bodyPart")
		{
			// The enum is returned as its integer value, the same way every bodyPart getter in
			// this file does it.
			result = (int)this.bodyPart;
		}
		else if (name == "eventStruct.func_type")
		{
			// With no eventStruct the result is 0, not default_value.
			if (this.eventStruct == null)
			{
				result = 0;
			}
			else
			{
				result = this.eventStruct.func_type;
			}
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}

	/// <summary>
	/// The Animator is returned as object, so callers must cast it.
	/// </summary>
	public override object GetObject(string name)
	{
		object result;
		if (name == "animator")
		{
			result = this.animator;
		}
		else
		{
			result = base.GetObject(name);
		}
		return result;
	}
}

/// <summary>
/// assetPath starts empty, so GetString("assetPath") returns null only if null is assigned.
/// </summary>
public class EntityPartAttachEvent : EntityEventBase
{
	public EntityBodyPart bodyPart;

	public string assetPath = "";

	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if (name == "bodyPart")
		{
			result = (int)this.bodyPart;
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}

	/// <summary>
	/// An enum cast does not validate its value, so any integer is stored in bodyPart as given.
	/// </summary>
	public override void SetInteger(string name, int value)
	{
		if (name == "bodyPart")
		{
			this.bodyPart = (EntityBodyPart)value;
		}
		// Unlike the other setters, this also forwards "bodyPart" to the base class.
		base.SetInteger(name, value);
	}

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "assetPath")
		{
			result = this.assetPath;
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}
}

/// <summary>
/// Describes one hit on a target. HitIndex starts at -1, the same unassigned marker the hit cache
/// types use, and TargetId can be read as a string or as a long.
/// </summary>
public class EntityEffectHitTargetEvent : EntityEventBase
{
	public long TargetId;

	public string ContextId = "";

	public EntitySkillEffectContext SkillEffectContext;

	public bool BeatBack;

	public bool BeatHurt;

	public bool Missed;

	public int HitCount;

	public int HitIndex = -1;

	/// <summary>
	/// ContextId is returned as stored, and it starts empty.
	/// </summary>
	public override string GetString(string name, string default_value = "")
	{
		string result;
		if ("TargetId" == name)
		{
			result = this.TargetId.ToString();
		}
		else if ("ContextId" == name)
		{
			result = this.ContextId;
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override long GetInt64(string name, long default_val = 0L)
	{
		long result;
		if ("TargetId" == name)
		{
			result = this.TargetId;
		}
		else
		{
			result = base.GetInt64(name, default_val);
		}
		return result;
	}

	/// <summary>
	/// Each of the three flags is read by its exact field name. Any other name falls through to the
	/// base with default_value.
	/// </summary>
	public override bool GetBool(string name, bool default_value = false)
	{
		bool result;
		if ("BeatBack" == name)
		{
			result = this.BeatBack;
		}
		else if ("BeatHurt" == name)
		{
			result = this.BeatHurt;
		}
		else if ("Missed" == name)
		{
			result = this.Missed;
		}
		else
		{
			result = base.GetBool(name, default_value);
		}
		return result;
	}

	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if ("HitCount" == name)
		{
			result = this.HitCount;
		}
		else if ("HitIndex" == name)
		{
			result = this.HitIndex;
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}

	public override object GetObject(string name)
	{
		object result;
		if ("SkillEffectContext" == name)
		{
			result = this.SkillEffectContext;
		}
		else
		{
			result = base.GetObject(name);
		}
		return result;
	}
}

/// <summary>
/// GetObject returns the arrays by reference, so a handler that changes one changes it for every
/// handler that runs later for the same event.
/// </summary>
public class EntityEnterOrExitAreaEvent : EntityEventBase
{
	public int[] EnterAreaID;

	public int[] ExitAreaID;

	public override object GetObject(string name)
	{
		object result;
		if ("EnterAreaID" == name)
		{
			result = this.EnterAreaID;
		}
		else if ("ExitAreaID" == name)
		{
			result = this.ExitAreaID;
		}
		else
		{
			result = base.GetObject(name);
		}
		return result;
	}
}

public class EntityExhibitEvent : EntityEventBase
{
	public EntitySkillEffectContext ExhibitContext;

	public override object GetObject(string name)
	{
		object result;
		if (name == "ExhibitContext")
		{
			result = this.ExhibitContext;
		}
		else
		{
			result = base.GetObject(name);
		}
		return result;
	}
}

/// <summary>
/// remove, mode and reason each have a getter and a setter override, so a handler can change the
/// values that later handlers of the same event will read.
/// </summary>
public class ChangeMoveControllerForbidEvent : EntityEventBase
{
	public bool remove;

	public string mode = "";

	public string reason = "";

	public override bool GetBool(string name, bool default_value = false)
	{
		bool result;
		if (name == "remove")
		{
			result = this.remove;
		}
		else
		{
			result = base.GetBool(name, default_value);
		}
		return result;
	}

	/// <summary>
	/// Names other than "remove" go to the base setter, unlike EntityPartAttachEvent, which
	/// forwards every name.
	/// </summary>
	public override void SetBool(string name, bool value)
	{
		if (name == "remove")
		{
			this.remove = value;
		}
		else
		{
			base.SetBool(name, value);
		}
	}

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "mode")
		{
			result = this.mode;
		}
		else if (name == "reason")
		{
			result = this.reason;
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override void SetString(string name, string value)
	{
		if (name == "mode")
		{
			this.mode = value;
		}
		else if (name == "reason")
		{
			this.reason = value;
		}
		else
		{
			base.SetString(name, value);
		}
	}
}

/// <summary>
/// RequestCode has no initialiser, so GetString("RequestCode") returns null until it is set,
/// whereas the other string fields in this file start empty.
/// </summary>
public class EntityMoveFollowPathArrivedEvent : EntityEventBase
{
	public string RequestCode;

	public int lastFollowMode;

	public bool beInterrupt;

	public override string GetString(string name, string default_value = "")
	{
		string result;
		if (name == "RequestCode")
		{
			result = this.RequestCode;
		}
		else
		{
			result = base.GetString(name, default_value);
		}
		return result;
	}

	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if (name == "lastFollowMode")
		{
			result = this.lastFollowMode;
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}

	public override bool GetBool(string name, bool default_value = false)
	{
		bool result;
		if (name == "beInterrupt")
		{
			result = this.beInterrupt;
		}
		else
		{
			result = base.GetBool(name, default_value);
		}
		return result;
	}
}

public class EntityDodgeDashToShowyEvent : EntityEventBase
{
	public float ShowyInitSpeedH;

	public float ShowyInitSpeedV;

	/// <summary>
	/// Both speeds are read through GetFloat by their field names. Any other name goes to the base
	/// with default_value.
	/// </summary>
	public override float GetFloat(string name, float default_value = 0f)
	{
		float result;
		if ("ShowyInitSpeedH" == name)
		{
			result = this.ShowyInitSpeedH;
		}
		else if ("ShowyInitSpeedV" == name)
		{
			result = this.ShowyInitSpeedV;
		}
		else
		{
			result = base.GetFloat(name, default_value);
		}
		return result;
	}
}

public class EntityDodgeHitGroundEvent : EntityEventBase
{
	public DodgeFinishReason dodgeFinishReason;

	/// <summary>
	/// The finish reason is returned as the enum's integer value.
	/// </summary>
	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if (name == "dodgeFinishReason")
		{
			result = (int)this.dodgeFinishReason;
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}
}

/// <summary>
/// The ID arrays are handed out by reference through GetObject, like the area ID arrays above.
/// </summary>
public class BatchUpdateTitleEvent : EntityEventBase
{
	public long[] TitleShowList;

	public long[] TitleHideList;

	public override object GetObject(string name)
	{
		object result;
		if ("TitleShowList" == name)
		{
			result = this.TitleShowList;
		}
		else if ("TitleHideList" == name)
		{
			result = this.TitleHideList;
		}
		else
		{
			result = base.GetObject(name);
		}
		return result;
	}
}

public class EntityBodyPartVisiableChanged : EntityEventBase
{
	public EntityBodyPart bodyPart;

	public bool visiable;

	public override int GetInteger(string name, int default_value = 0)
	{
		int result;
		if (name == "bodyPart")
		{
			result = (int)this.bodyPart;
		}
		else
		{
			result = base.GetInteger(name, default_value);
		}
		return result;
	}

	public override bool GetBool(string name, bool default_value = false)
	{
		bool result;
		// The visibility flag is looked up by its field name "visiable".
		if (name == "visiable")
		{
			result = this.visiable;
		}
		else
		{
			result = base.GetBool(name, default_value);
		}
		return result;
	}
}

namespace calrivio
{
	/// <summary>
	/// Per-entity event and vote registry. Both dispatch paths stop recursing at depth 30 and
	/// isolate handler exceptions.
	/// </summary>
	public class EntityEventContainer
	{
		/// <summary>
		/// The guard uses &gt;, so 31 nested calls run and the 32nd is refused. The first call
		/// checks 0 &gt; 30 and leaves the counter at 1, and call k checks k − 1.
		/// </summary>
		private const int MAX_CALL_DEPTH = 30;

		/// <summary>
		/// One multicast delegate per event ID. After its last handler is unregistered, an entry
		/// can remain with a null value.
		/// </summary>
		private Dictionary<int, UtilEventHandler> m_Events = new Dictionary<int, UtilEventHandler>();

		/// <summary>
		/// Posted events in posting order. OnShutDown clears handlers and voters but leaves this
		/// queue as it is.
		/// </summary>
		private Queue<EntityEventContainer.PostEventData> m_EventPostQueue = new Queue<EntityEventContainer.PostEventData>();

		private Dictionary<int, UtilVoteHandler> m_Votes = new Dictionary<int, UtilVoteHandler>();

		/// <summary>
		/// The counters are separate, so a vote check inside an event handler does not use up event
		/// depth, and the reverse holds too.
		/// </summary>
		private int m_EventCallDepth;

		private int m_VoteCallDepth;

		public void RegisterEvent(int eventID, UtilEventHandler handler)
		{
			UtilEventHandler utilEventHandler = null;
			this.m_Events.TryGetValue(eventID, out utilEventHandler);
			// A missing key and a null entry left behind by UnregisterEvent are handled the same
			// way.
			if (utilEventHandler == null)
			{
				utilEventHandler = handler;
				this.m_Events[eventID] = utilEventHandler;
			}
			else
			{
				// Removing before adding means a handler registered twice is called only once.
				utilEventHandler -= handler;
				// Because of the remove-then-add, registering a handler again moves it to the end
				// of the invocation order.
				utilEventHandler += handler;
				this.m_Events[eventID] = utilEventHandler;
			}
		}

		/// <summary>
		/// Removing a handler that is not registered leaves the delegate unchanged, and unknown IDs
		/// are ignored.
		/// </summary>
		public void UnregisterEvent(int eventID, UtilEventHandler handler)
		{
			UtilEventHandler utilEventHandler = null;
			this.m_Events.TryGetValue(eventID, out utilEventHandler);
			if (utilEventHandler != null)
			{
				utilEventHandler -= handler;
				this.m_Events[eventID] = utilEventHandler;
			}
		}

		/// <summary>
		/// Removes handlers only. Events already in the post queue stay queued.
		/// </summary>
		public void ClearAllEvent()
		{
			this.m_Events.Clear();
		}

		public void TriggerEvent(int eventID, IEventArgs arg)
		{
			// Nested triggers beyond 30 levels are dropped with a logged stack trace rather than
			// overflowing the stack.
			if (this.m_EventCallDepth > EntityEventContainer.MAX_CALL_DEPTH)
			{
				Debug.LogErrorFormat("Entity Event Call Depth Error : \n{0}", new object[]
				{
					StackTraceUtility.ExtractStackTrace()
				});
				return;
			}
			// Counts nested TriggerEvent calls on this container, including calls started from
			// inside a handler.
			this.m_EventCallDepth++;
			UtilEventHandler utilEventHandler = null;
			this.m_Events.TryGetValue(eventID, out utilEventHandler);
			if (utilEventHandler != null)
			{
				// The invocation list is taken up front, so handlers that register or unregister
				// during dispatch do not affect this round. An exception in one handler is logged
				// and the remaining handlers still run.
				Delegate[] invocationList = utilEventHandler.GetInvocationList();
				for (int i = 0; i < invocationList.Length; i++)
				{
					UtilEventHandler utilEventHandler2 = (UtilEventHandler)invocationList[i];
					try
					{
						utilEventHandler2(arg);
					}
					catch (Exception ex)
					{
						// Only the message and the stack trace are logged, and the exception is
						// not rethrown.
						Debug.LogError(ex.Message + "\n" + ex.StackTrace);
					}
				}
			}
			// The depth is decremented after the loop. Exceptions are caught per handler, so the
			// count stays balanced.
			this.m_EventCallDepth--;
		}

		/// <summary>
		/// Queued, not run. Handlers are invoked only when DispatchPostEvent drains the queue.
		/// </summary>
		public void PostEvent(int eventId, IEventArgs arg)
		{

                // The args object is stored by reference, so changes made to it before dispatch
                // are visible to the handlers.
                EntityEventContainer.PostEventData item = new EntityEventContainer.PostEventData
                {
                    eventId = eventId,
                    args = arg
                };
			this.m_EventPostQueue.Enqueue(item);
		}

		/// <summary>
		/// Uses the same scheme as RegisterEvent: a duplicate is not called twice, and
		/// re-registering moves the voter to the end of the order.
		/// </summary>
		public void RegisterVote(int eventID, UtilVoteHandler handler)
		{
			UtilVoteHandler utilVoteHandler = null;
			this.m_Votes.TryGetValue(eventID, out utilVoteHandler);
			if (utilVoteHandler == null)
			{
				utilVoteHandler = handler;
				this.m_Votes[eventID] = utilVoteHandler;
			}
			else
			{
				utilVoteHandler -= handler;
				utilVoteHandler += handler;
				this.m_Votes[eventID] = utilVoteHandler;
			}
		}

		/// <summary>
		/// Leaves a null entry once the last voter is removed. CheckVote treats that entry as
		/// having no voters.
		/// </summary>
		public void UnregisterVote(int eventID, UtilVoteHandler handler)
		{
			UtilVoteHandler utilVoteHandler = null;
			this.m_Votes.TryGetValue(eventID, out utilVoteHandler);
			if (utilVoteHandler != null)
			{
				utilVoteHandler -= handler;
				this.m_Votes[eventID] = utilVoteHandler;
			}
		}

		public void ClearAllVote()
		{
			this.m_Votes.Clear();
		}

		/// <summary>
		/// All voters must approve, and the first false stops the check. With no voters the result
		/// is true. Exceeding the depth limit counts as a veto, and a voter that throws is treated
		/// as approving.
		/// </summary>
		public bool CheckVote(int eventID, IEventArgs arg)
		{
			// Unlike TriggerEvent, exceeding the depth limit here produces a result, and that
			// result is false.
			if (this.m_VoteCallDepth > EntityEventContainer.MAX_CALL_DEPTH)
			{
				Debug.LogErrorFormat("Entity Vote Call Depth Error : \n{0}", new object[]
				{
					StackTraceUtility.ExtractStackTrace()
				});
				return false;
			}
			this.m_VoteCallDepth++;
			// An ID whose entry is null also approves, because the result starts as true and the
			// loop never runs.
			bool result = true;
			UtilVoteHandler utilVoteHandler = null;
			this.m_Votes.TryGetValue(eventID, out utilVoteHandler);
			if (utilVoteHandler != null)
			{
				Delegate[] invocationList = utilVoteHandler.GetInvocationList();
				for (int i = 0; i < invocationList.Length; i++)
				{
					UtilVoteHandler utilVoteHandler2 = (UtilVoteHandler)invocationList[i];
					try
					{
						if (!utilVoteHandler2(arg))
						{
							result = false;
							break;
						}
					}
					catch (Exception ex)
					{
						Debug.LogError(ex.Message + "\n" + ex.StackTrace);
					}
				}
			}
			this.m_VoteCallDepth--;
			return result;
		}

		/// <summary>
		/// Clears handlers and voters but not the post queue or the depth counters.
		/// </summary>
		public void OnShutDown()
		{
			this.ClearAllEvent();
			this.ClearAllVote();
		}

		/// <summary>
		/// The queue is drained until empty, so events posted by handlers during the drain are also
		/// dispatched in this call. View listeners receive each event before the container's own
		/// handlers.
		/// </summary>
		public void DispatchPostEvent(IEntityViewComponent entityview)
		{
			while (this.m_EventPostQueue.Count > 0)
			{
				// Each event is removed before it is dispatched. A handler may post more events,
				// and the loop keeps running until none remain.
				EntityEventContainer.PostEventData postEventData = this.m_EventPostQueue.Dequeue();
				EntityViewEvent.TriggerEvent(entityview, postEventData.eventId, postEventData.args);
				this.TriggerEvent(postEventData.eventId, postEventData.args);
			}
		}

		/// <summary>
		/// Pairs an event ID with its args. As a struct, it is copied into and out of the queue.
		/// </summary>
		private struct PostEventData
		{
			public int eventId;

			public IEventArgs args;
		}
	}
}
