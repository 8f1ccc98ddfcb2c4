/*
 * Defines the data model for animation events: numeric event kinds, display-name and layer lookup
 * tables, a flag word, and the event record itself. Each AnimationEventStruct keeps its settings
 * as one serialized Parameter string. The string indexer reads and writes single keys through a
 * lazily parsed SDPropertyMap. The Detail property turns those keys into a typed object chosen by
 * func_type. Detail classes load their fields in FromEventStructParameter and write them back key
 * by key in ToEventStructParameter, and each write re-serializes Parameter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimationEventGlobal
{
	/// <summary>
	/// Values are stored as plain ints in AnimationEventStruct.func_type and double as indexes into
	/// ms_EventFunctionNames, so new members must keep the numbering contiguous with that table.
	/// The last four names are aliases with the same values, not new kinds.
	/// </summary>
	public enum EventFuncType
	{
		None = 0,
		SelfEffectTrigger = 1,
		HitEffectTrigger = 2,
		TargetEffectTrigger = 3,
		FlyEffectHitTrigger = 4,
		PauseSeconds = 5,
		AnimSpeedScale = 6,
		AnimFrameRewind = 7,
		/////////// 弃用的动画事件 ////////
		Unused_8 = 8,
		Unused_9 = 9,
		/////////////////////////////////
		HeatBackTrigger = 10,	// 触发击退
		ScriptTrigger = 11,
		ActionCameraTrigger = 12,
		GlobalEffectTrigger = 13,	// 全局特效
		BodyPartVisiableTrigger = 14,	// 身体部件显隐
		BodyPartReattachTrigger = 15,	// 身体部件重挂载
		SelfEffect = SelfEffectTrigger, HitEffect = HitEffectTrigger, TargetEffect = TargetEffectTrigger, FlyEffectHit = FlyEffectHitTrigger,
	}

	/// <summary>
	/// Negative frames mark events fired on state over-time and on state leave instead of at a frame.
	/// </summary>
	public static class DynamicStateTiggerTime
	{
		/// <summary>
		/// Counterparts of these values also appear as frame constants on AnimationEventStruct.
		/// </summary>
		public const int StateOverTime = -2;
		public const int LeaveState = -3;
	}

	public struct EventFlags
	{
		public readonly uint UInt32;
		private EventFlags(uint v) { UInt32 = v; }
		public static readonly EventFlags Default = new EventFlags(0);
		/// <summary>
		/// Holds the same bit value 1 as AnimEventFlag.Repeat.
		/// </summary>
		public static readonly EventFlags MultiTrigger = new EventFlags(1);
	}

	//不配反射函数名称
	public static String[] ms_EventFunctionNames =
	{
		"<null>",
		"触发自身特效",
		"触发受击特效",
		"触发目标特效",
		"触发飞行特效(带受击)",
		"动作暂停",
		"动作速率缩放",
		"动作回帧(弃)",
		"不可用事件8(弃)",
		"不可用事件9(弃)",
		"触发击退",
		"触发脚本事件",
		"动作镜头事件",
		"触发全局特效",
		"身体部件显隐",
		"身体部件重挂载",
	};

	/// <summary>
	/// Parallel to ms_EventLayerNumber: entry i here names the layer whose number is
	/// ms_EventLayerNumber[i], so both arrays must stay the same length and order.
	/// </summary>
	public static String[] ms_EventLayers =
	{
		"CommonLayer",
		"SkillLayer_0",
		"SkillLayer_1",
		"SkillLayer_2",
		"SkillLayer_3",
		"SkillLayer_4",
		"BuffLayer_0",
		"BuffLayer_1",
		"BuffLayer_2",
		"BuffLayer_3",
		"BuffLayer_4",
	};

	/// <summary>
	/// Currently an identity mapping, 0 to 10. FindEventLayerIndex still searches it, so
	/// renumbering a layer needs no change at the call sites.
	/// </summary>
	public static int[] ms_EventLayerNumber =
	{
		0,
		1,
		2,
		3,
		4,
		5,
		6,
		7,
		8,
		9,
		10,
	};

	/// <summary>
	/// Linear search for a layer number. It returns -1 when the number is unknown, so callers must
	/// check before indexing ms_EventLayers.
	/// </summary>
	public static int FindEventLayerIndex(int layer)
	{
		for (int i = 0; i < ms_EventLayerNumber.Length; i++)
		{
			if (layer == ms_EventLayerNumber[i])
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Reverse lookup from display name to func_type value, using exact, case-sensitive string
	/// equality.
	/// </summary>
	public static int FindEventFunctionNamesIndex(String functionName)
	{
		for (int i = 0; i < ms_EventFunctionNames.Length; i++)
		{
			if (functionName == ms_EventFunctionNames[i])
				return i;
		}
		// An unknown name falls back to 0, which is EventFuncType.None, rather than to an error
		// value.
		return 0;
	}

	/// <summary>
	/// Out-of-range values, including negative ones, return the entry for None instead of throwing.
	/// </summary>
	public static string FindEventFunctionName(int index)
	{
		if (index >= 0 && index < ms_EventFunctionNames.Length)
			return ms_EventFunctionNames[index];
		return ms_EventFunctionNames[0];
	}
}

/// <summary>
/// Unpacks and packs the uint flag field of an event. Only bit 0 (Repeat) is defined. Other bits
/// are dropped when UIntToFlags then FlagsToUInt is applied.
/// </summary>
public class AnimEventFlag
{
	public bool repeat;

	public const uint Repeat = (1 << 0);

	public void UIntToFlags(uint flag)
	{
		repeat = 0 != (flag & Repeat);
	}

	public uint FlagsToUInt()
	{
		uint flag = 0;
		if (repeat)
			flag |= Repeat;
		return flag;
	}
}

public class AnimationEventStruct
{
	public const int DYNAMIC_EVENT_ID_BASE = 100000;    // 动态事件产生的动画事件ID全部以该数值为基础
	public const int AnimStateLeaveFrame = -2;
	public const int AnimStateOverTimeFrame = -3;

	public int event_id;
	public string anim_name = "";
	public int frame = -1;
	public int event_layer;
	public int func_type = (int)AnimationEventGlobal.EventFuncType.None;
	public string Parameter = "";
	public uint flag = 0;
	/// <summary>
	/// The default enables bits 0 through 3, which gives 15.
	/// </summary>
	public int quality_mask = (1 << 0) | (1 << 1) | (1 << 2) | (1 << 3);
	public bool editor_delete = false;
	public bool editor_hide = false;

	/// <summary>
	/// The fields below are runtime state used for dynamic events, alongside the serialized fields
	/// above.
	/// </summary>
	public int animNameHash = 0;
	public int dynamicEntityPart;
	public Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> dynamicAction;
	private AnimationEventStructDetail m_detail = null;
	/// <summary>
	/// Built once on first access from the func_type current at that moment. Changing func_type or
	/// Parameter afterwards has no effect until ResetDetail clears the cached object.
	/// </summary>
	public AnimationEventStructDetail Detail
	{
		get
		{
			if (m_detail == null)
			{
				switch (func_type)
				{
					case (int)AnimationEventGlobal.EventFuncType.SelfEffectTrigger:
						m_detail = new SelfEffectTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.HitEffectTrigger:
						m_detail = new HitEffectTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.TargetEffectTrigger:
						m_detail = new TargetEffectTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.FlyEffectHitTrigger:
						m_detail = new FlyEffectHitTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.PauseSeconds:
						m_detail = new PauseSecondsDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.AnimSpeedScale:
						m_detail = new AnimationSpeedScaleDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.AnimFrameRewind:
						m_detail = new AnimFrameRewindDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.HeatBackTrigger:
						m_detail = new BeatBackDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.ScriptTrigger:
						m_detail = new ScriptTriggerDetail();
						break;

					case (int)AnimationEventGlobal.EventFuncType.ActionCameraTrigger:
						m_detail = new ActionCameraTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.GlobalEffectTrigger:
						m_detail = new GlobalEffectTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.BodyPartVisiableTrigger:
						m_detail = new BodyPartVisiableTriggerDetail();
						break;
					case (int)AnimationEventGlobal.EventFuncType.BodyPartReattachTrigger:
						m_detail = new BodyPartReattachTriggerDetail();
						break;

					// None, the two unused kinds and any unknown value get a base detail that only
					// remembers its owner.
					default:
						m_detail = new AnimationEventStructDetail();
						break;
				}

				// Runs after the concrete type is chosen, so the subclass override can read its
				// keys through this struct's indexer.
				m_detail.FromEventStructParameter(this);
			}
			return m_detail;
		}
	}

	public void ResetDetail()
	{
		m_detail = null;
	}

	/// <summary>
	/// Parsed from Parameter only on first use of the indexer. A later direct assignment to
	/// Parameter is not seen by the indexer unless ClearParameter or a new object resets the map.
	/// </summary>
	private SDPropertyMap m_map = null;
	public string this[string key]
	{
		get
		{
			if (m_map == null)
			{
				m_map = new SDPropertyMap();
				m_map.FromString(Parameter);
			}
			return m_map[key];
		}

		// Every set re-serializes the whole map into Parameter. Writing N keys in a row therefore
		// rebuilds the string N times.
		set
		{
			if (m_map == null)
			{
				m_map = new SDPropertyMap();
				m_map.FromString(Parameter);
			}
			m_map[key] = value;
			Parameter = m_map.ToString();
		}
	}

	/// <summary>
	/// Re-parses the cached map from the empty string so the indexer and Parameter stay in step.
	/// </summary>
	public void ClearParameter()
	{
		Parameter = "";
		if (m_map != null)
			m_map.FromString(Parameter);
	}
}

/// <summary>
/// Base of the typed views. FromEventStructParameter binds the owner, and the base
/// ToEventStructParameter writes nothing.
/// </summary>
public class AnimationEventStructDetail
{
	protected AnimationEventStruct m_eventStruct = null;
	public AnimationEventStruct EventStruct
	{
		get { return m_eventStruct; }
	}

	public virtual void FromEventStructParameter(AnimationEventStruct eventStruct)
	{
		m_eventStruct = eventStruct;
	}

	public virtual void ToEventStructParameter(AnimationEventStruct eventStruct)
	{

	}
}

/// <summary>
/// A typed view of a self-effect event. Prefab names are packed into one key separated by '|', and
/// the flags and hold time each use one key.
/// </summary>
public class SelfEffectTriggerDetail : AnimationEventStructDetail
{
	public List<string> EffectPrefabArray = new List<string>();
	public bool AnimEndNotify = false;
	public float HoldTime = 0;
	public bool CheckSelectedTarget = false;
	public bool CheckHitedTarget = false;
	public bool LockCastPosition = false;

	public override void FromEventStructParameter(AnimationEventStruct eventStruct)
	{
		base.FromEventStructParameter(eventStruct);
		EffectPrefabArray.Clear();

		var EffectPrefabArrayStr = eventStruct["EffectPrefabArray"];
		// RemoveEmptyEntries drops blanks, so "a||b" loads as two prefabs, a and b.
		if (!string.IsNullOrEmpty(EffectPrefabArrayStr))
			EffectPrefabArray.AddRange(EffectPrefabArrayStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		// Each Convert call parses the string the indexer returned for its key. The result depends
		// on what that lookup yields when the key is absent.
		AnimEndNotify = Convert.ToBoolean(eventStruct["AnimEndNotify"]);
		HoldTime = Convert.ToSingle(eventStruct["HoldTime"]);
		CheckSelectedTarget = Convert.ToBoolean(eventStruct["CheckSelectedTarget"]);
		CheckHitedTarget = Convert.ToBoolean(eventStruct["CheckHitedTarget"]);
		LockCastPosition = Convert.ToBoolean(eventStruct["LockCastPosition"]);
	}

	/// <summary>
	/// Each assignment goes through the indexer setter, so Parameter is rewritten after every key.
	/// </summary>
	public override void ToEventStructParameter(AnimationEventStruct eventStruct)
	{
		base.ToEventStructParameter(eventStruct);
		// An empty list is written as an empty string, which the loader above turns back into an
		// empty list.
		eventStruct["EffectPrefabArray"] = string.Join("|", EffectPrefabArray.ToArray());
		eventStruct["AnimEndNotify"] = AnimEndNotify.ToString();
		eventStruct["HoldTime"] = HoldTime.ToString();
		eventStruct["CheckSelectedTarget"] = CheckSelectedTarget.ToString();
		eventStruct["CheckHitedTarget"] = CheckHitedTarget.ToString();
		eventStruct["LockCastPosition"] = LockCastPosition.ToString();
	}
}

/// <summary>
/// The same layout as SelfEffectTriggerDetail for the shared keys, plus AffectCount and
/// AlignWithCaster.
/// </summary>
public class TargetEffectTriggerDetail : AnimationEventStructDetail
{
	public List<string> EffectPrefabArray = new List<string>();
	public bool AnimEndNotify = false;
	public float HoldTime = 0;
	public int AffectCount = 0;
	public bool AlignWithCaster = false;

	public override void FromEventStructParameter(AnimationEventStruct eventStruct)
	{
		base.FromEventStructParameter(eventStruct);
		EffectPrefabArray.Clear();
		var EffectPrefabArrayStr = eventStruct["EffectPrefabArray"];
		if (!string.IsNullOrEmpty(EffectPrefabArrayStr))
			EffectPrefabArray.AddRange(EffectPrefabArrayStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		AnimEndNotify = Convert.ToBoolean(eventStruct["AnimEndNotify"]);
		HoldTime = Convert.ToSingle(eventStruct["HoldTime"]);
		// AffectCount is read as a 32-bit integer, while the other keys here are read as booleans
		// or a float.
		AffectCount = Convert.ToInt32(eventStruct["AffectCount"]);
		AlignWithCaster = Convert.ToBoolean(eventStruct["AlignWithCaster"]);
	}

	public override void ToEventStructParameter(AnimationEventStruct eventStruct)
	{
		base.ToEventStructParameter(eventStruct);
		eventStruct["EffectPrefabArray"] = string.Join("|", EffectPrefabArray.ToArray());
		eventStruct["AnimEndNotify"] = AnimEndNotify.ToString();
		eventStruct["HoldTime"] = HoldTime.ToString();
		eventStruct["AffectCount"] = AffectCount.ToString();
		eventStruct["AlignWithCaster"] = AlignWithCaster.ToString();
	}
}
