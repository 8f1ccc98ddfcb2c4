/*
 * Holds the parameters of one skill animation and effect request as public fields. The two Lua
 * table setters turn Lua array tables of target IDs into C# long arrays.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
	public class EntitySkillEffectContext
	{
		public string ContextId = "";

		public string Tag = "";

		public string AnimName = "";

		public int BodyPart;

		public float transitionDuration;

		public float normalizedTime;

		public int AnimStateLayer;

		public float SimAnimFixedTime = -1f;

		public int EventLayerMask;

		public bool RevertToStandAnim;

		public long[] TargetList;

		public long[] HitedTargetList;

		public Vector3 TargetPosition = Vector3.zero;

		public bool ForceTargetAsPosition;

		public string[] ExtraEffectList;

		public float OverrideScale = -1f;

		public int LoadedOutTime;

		public int HitedFlag;

		public bool DontCullExhibit;

		public UnityAction onAnimStateLeaved;

		public UnityAction onAnimStateOvered;

		public Color HitedSlashColor = Color.black;

		public string HitedSlashCurveName = "";

		public string SpecificAnimEventPath = "";

		public int SkillId;

		public int SkillSubId;

		public uint SkillServerNo;

		public int SkillSegment;

		public bool EnableActionCamera;

		/// <summary>
		/// Reads indices 1 through Length, following Lua's 1-based arrays, and drops zero IDs; for
		/// example {5, 0, 7} gives [5, 7]. Each assignment replaces TargetList with a new array.
		/// </summary>
		public LuaTable TargetTable
		{
			set
			{
				List<long> list = new List<long>();
				int length = value.Length;
				for (int i = 1; i <= length; i++)
				{
					long item = value.CheckLongI(i);
					if (0 != item)
					{
						list.Add(item);
					}
				}
				TargetList = list.ToArray();
			}
		}

		/// <summary>
		/// Same conversion as TargetTable, but it fills HitedTargetList.
		/// </summary>
		public LuaTable HitedTargetTable
		{
			set
			{
				List<long> list = new List<long>();
				int length = value.Length;
				for (int i = 1; i <= length; i++)
				{
					long item = value.CheckLongI(i);
					if (0 != item)
					{
						list.Add(item);
					}
				}
				HitedTargetList = list.ToArray();
			}
		}
	}
}
