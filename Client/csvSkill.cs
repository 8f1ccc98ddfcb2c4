/*
 * Loads skill definitions from the "Skill" table. A definition is looked up by skill id, sub-id
 * and segment id, and these three are packed into one long key for a static cache. On first use
 * Find loads the table, passes Clear to CoreUtility, and builds a SkillProtoData column map. For
 * each row that is found, SkillProtoData.Instance copies the raw columns and then parses the
 * free-form token lists ShowArgs, SegmentControl, Prepares and WaitBreak. From these it sets
 * boolean flags, numeric settings and a WaitBreakMask, so callers can test precomputed fields
 * instead of scanning strings.
 */
using System.Collections.Generic;
public sealed class csvSkill
{
	/// <summary>
	/// These values are the bit arguments passed to MathTools.set_bit when the "move", "skill" and
	/// "combo" WaitBreak tokens are folded into WaitBreakMask.
	/// </summary>
	public const int WaitBreak_move = 1;
	public const int WaitBreak_skill = 2;
	public const int WaitBreak_combo = 3;
	/// <summary>
	/// Holds the column positions for one loaded table, together with the parsing that turns token
	/// lists into derived fields.
	/// </summary>
	private class SkillProtoData
	{
		public int SkillID_index;
		public int SkillSubID_index;
		public int SkillClass_index;
		public int CoolDown_index;
		public int RaiseCondition_index;
		public int Segments_index;
		public int SegmentControl_index;
		public int Prepares_index;
		public int AttackDistance_index;
		public int ShowID_index;
		public int SlashCurveName_index;
		public int ClearFeedback_index;
		public int Invincible_index;
		public int CanMove_index;
		public int Trigger_index;
		public int IsDamage_index;
		public int WaitTime_index;
		public int WaitBreak_index;
		public int Feedback_Back_index;
		public int FeedbackEffectPath_index;
		public int FeedbackForward_index;
		public int FeedbackExtraAnim_index;
		public int FeedbackFlyCurveName_index;
		public int Feedback_Fly_index;
		public int GatherFeedback_index;
		public int DriftArgs_index;
		public int IsTeleport_index;
		public int MoveStepDelay_index;
		public int DashDelay_index;
		public int TeleportDelay_index;
		public int MoveStepSpeed_index;
		public int DashSpeed_index;
		public int Speak_index;
		public int ShowArgs_index;
		public int DontCullExhibit_index;
		public int Combo_index;
		public void Init(calrivio.CsvParser csv)
		{
			this.SkillID_index = csv.getFieldIndex("SkillID");
			this.SkillSubID_index = csv.getFieldIndex("SkillSubID");
			this.SkillClass_index = csv.getFieldIndex("SkillClass");
			this.CoolDown_index = csv.getFieldIndex("CoolDown");
			this.RaiseCondition_index = csv.getFieldIndex("RaiseCondition");
			this.Segments_index = csv.getFieldIndex("Segments");
			this.SegmentControl_index = csv.getFieldIndex("SegmentControl");
			this.Prepares_index = csv.getFieldIndex("Prepares");
			this.AttackDistance_index = csv.getFieldIndex("AttackDistance");
			this.ShowID_index = csv.getFieldIndex("ShowID");
			this.SlashCurveName_index = csv.getFieldIndex("SlashCurveName");
			this.ClearFeedback_index = csv.getFieldIndex("ClearFeedback");
			this.Invincible_index = csv.getFieldIndex("Invincible");
			this.CanMove_index = csv.getFieldIndex("CanMove");
			this.Trigger_index = csv.getFieldIndex("Trigger");
			this.IsDamage_index = csv.getFieldIndex("IsDamage");
			this.WaitTime_index = csv.getFieldIndex("WaitTime");
			this.WaitBreak_index = csv.getFieldIndex("WaitBreak");
			this.Feedback_Back_index = csv.getFieldIndex("Feedback_Back");
			this.FeedbackEffectPath_index = csv.getFieldIndex("FeedbackEffectPath");
			this.FeedbackForward_index = csv.getFieldIndex("FeedbackForward");
			this.FeedbackExtraAnim_index = csv.getFieldIndex("FeedbackExtraAnim");
			this.FeedbackFlyCurveName_index = csv.getFieldIndex("FeedbackFlyCurveName");
			this.Feedback_Fly_index = csv.getFieldIndex("Feedback_Fly");
			this.GatherFeedback_index = csv.getFieldIndex("GatherFeedback");
			this.DriftArgs_index = csv.getFieldIndex("DriftArgs");
			this.IsTeleport_index = csv.getFieldIndex("IsTeleport");
			this.MoveStepDelay_index = csv.getFieldIndex("MoveStepDelay");
			this.DashDelay_index = csv.getFieldIndex("DashDelay");
			this.TeleportDelay_index = csv.getFieldIndex("TeleportDelay");
			this.MoveStepSpeed_index = csv.getFieldIndex("MoveStepSpeed");
			this.DashSpeed_index = csv.getFieldIndex("DashSpeed");
			this.Speak_index = csv.getFieldIndex("Speak");
			this.ShowArgs_index = csv.getFieldIndex("ShowArgs");
			this.DontCullExhibit_index = csv.getFieldIndex("DontCullExhibit");
			this.Combo_index = csv.getFieldIndex("Combo");
		}
		/// <summary>
		/// Reads every column of one row into the skill object. The derived fields are computed
		/// last, from the lists read here.
		/// </summary>
		public void Instance(calrivio.CsvParser csv, int row, csvSkill skill)
		{
			skill.SkillID = csv.getIntEx(row, this.SkillID_index);
			skill.SkillSubID = csv.getIntEx(row, this.SkillSubID_index);
			skill.SkillClass = csv.getIntEx(row, this.SkillClass_index);
			skill.CoolDown = csv.getIntEx(row, this.CoolDown_index);
			skill.RaiseCondition = csv.getIntEx(row, this.RaiseCondition_index);
			skill.Segments = csv.getIntEx(row, this.Segments_index);
			skill.SegmentControl = csv.getStringList(row, this.SegmentControl_index);
			skill.Prepares = csv.getStringList(row, this.Prepares_index);
			skill.AttackDistance = csv.getIntEx(row, this.AttackDistance_index);
			skill.ShowID = csv.getIntEx(row, this.ShowID_index);
			skill.SlashCurveName = csv.getString(row, this.SlashCurveName_index);
			skill.ClearFeedback = csv.getBoolean(row, this.ClearFeedback_index);
			skill.Invincible = csv.getBoolean(row, this.Invincible_index);
			skill.CanMove = csv.getBoolean(row, this.CanMove_index);
			skill.Trigger = csv.getBoolean(row, this.Trigger_index);
			skill.IsDamage = csv.getBoolean(row, this.IsDamage_index);
			skill.WaitTime = csv.getIntEx(row, this.WaitTime_index);
			skill.WaitBreak = csv.getStringList(row, this.WaitBreak_index);
			skill.Feedback_Back = csv.getFloatList(row, this.Feedback_Back_index);
			skill.FeedbackEffectPath = csv.getStringList(row, this.FeedbackEffectPath_index);
			skill.FeedbackForward = csv.getIntEx(row, this.FeedbackForward_index);
			skill.FeedbackExtraAnim = csv.getString(row, this.FeedbackExtraAnim_index);
			skill.FeedbackFlyCurveName = csv.getString(row, this.FeedbackFlyCurveName_index);
			skill.Feedback_Fly = csv.getFloatList(row, this.Feedback_Fly_index);
			skill.GatherFeedback = csv.getIntList(row, this.GatherFeedback_index);
			skill.DriftArgs = csv.getStringList(row, this.DriftArgs_index);
			skill.IsTeleport = csv.getBoolean(row, this.IsTeleport_index);
			skill.MoveStepDelay = csv.getIntEx(row, this.MoveStepDelay_index);
			skill.DashDelay = csv.getIntEx(row, this.DashDelay_index);
			skill.TeleportDelay = csv.getIntEx(row, this.TeleportDelay_index);
			skill.MoveStepSpeed = csv.getIntEx(row, this.MoveStepSpeed_index);
			skill.DashSpeed = csv.getIntEx(row, this.DashSpeed_index);
			skill.Speak = csv.getStringList(row, this.Speak_index);
			skill.ShowArgs = csv.getStringList(row, this.ShowArgs_index);
			skill.DontCullExhibit = csv.getBoolean(row, this.DontCullExhibit_index);
			// getValue gives a handle into the parser's dictionary storage. The value 2147483647
			// (int.MaxValue) means the cell holds no dictionary, and in that case Combo stays
			// null.
			int value = csv.getValue(row, this.Combo_index);
			if (value != 2147483647)
			{
				int dictLength = csv.getDictLength(value);
				skill.Combo = new Dictionary<int, int>(dictLength);
				for (int i = 0; i < dictLength; i++)
				{
					// Entries are copied by index. If a key repeats, the later entry overwrites
					// the earlier one, so Combo can end up with fewer entries than dictLength.
					skill.Combo[csv.getIntDictKey(value, i)] = csv.getIntDictValue(value, i);
				}
			}
			this.analyze_skill_scheme(skill);
		}
		/// <summary>
		/// The four passes each read a different list and write disjoint fields, so their order
		/// does not change the result.
		/// </summary>
		private void analyze_skill_scheme(csvSkill skill)
		{
			this.analyze_ShowArgs(skill);
			this.analyze_SegmentControl(skill);
			this.analyze_Prepares(skill);
			this.analyze_WaitBreak(skill);
		}
		/// <summary>
		/// Only exact token matches set a flag, and unknown or empty tokens are skipped. A flag is
		/// only ever set to true, and it starts false on the fresh object.
		/// </summary>
		private void analyze_Prepares(csvSkill skill)
		{
			if (skill.Prepares != null)
			{
				int i = 0;
				int num = skill.Prepares.Length;
				while (i < num)
				{
					string text = skill.Prepares[i];
					if (!string.IsNullOrEmpty(text))
					{
                        if (text == "equip_need")
                        {
                            skill.Prepares_equip_need = true;
                        }
                        else if (text == "enable_move")
						{
                            skill.Prepares_enable_move = true;
						}
                        else if (text == "auto_approach")
						{
							skill.Prepares_auto_approach = true;
						}
						else if (text == "save_target_pos")
						{
							skill.Prepares_save_target_pos = true;
						}
						else if (text == "save_target_dir")
						{
							skill.Prepares_save_target_dir = true;
						}
						else if (text == "stop_exhibit_on_break")
						{
							skill.Prepares_stop_exhibit_on_break = true;
						}
						else if (text == "clear_ai_path")
						{
							skill.Prepares_clear_ai_path = true;
						}
					}
					i++;
				}
			}
		}
		/// <summary>
		/// Handles two kinds of token. Exact names set boolean flags through the else-if chain.
		/// Prefixed tokens such as segment_hit_, pause_frame_, hide_name_hp_, clear_effect_ and
		/// camera_stiffness carry parameters. If several tokens share a prefix, the last one wins.
		/// </summary>
		private void analyze_ShowArgs(csvSkill skill)
		{
			if (skill.ShowArgs != null)
			{
				int i = 0;
				int num = skill.ShowArgs.Length;
				while (i < num)
				{
					string text = skill.ShowArgs[i];
					if (!string.IsNullOrEmpty(text))
					{
						if (text == "warning")
						{
							skill.ShowArgs_warning = true;
						}
						else if (text == "no_change_forward")
						{
							skill.ShowArgs_no_change_forward = true;
						}
						else if (text == "hide_name_hp")
						{
							skill.ShowArgs_hide_name_hp = true;
						}
						else if (text == "update_targets")
						{
							skill.ShowArgs_update_targets = true;
						}
						else if (text == "ignore_callback")
						{
							skill.ShowArgs_ignore_callback = true;
						}
						else if (text == "fix_pos")
						{
							skill.ShowArgs_fix_pos = true;
						}
						else if (text == "fix_self")
						{
							skill.ShowArgs_fix_self = true;
						}
						else if (text == "no_fix_forward_for_assist")
						{
							skill.ShowArgs_no_fix_forward_for_assist = true;
						}
						else if (text == "clear_skill_target_effect")
						{
							skill.ShowArgs_clear_skill_target_effect = true;
						}
						// The prefix checks do not depend on the exact-name chain. For example,
						// "hide_name_hp_30" matches no exact name but sets ShowArgs_HideNameHPTick
						// to 30, while plain "hide_name_hp" lacks the trailing underscore and sets
						// only the flag.
						if (text.StartsWith("segment_hit_"))
						{
							string s = text.Substring("segment_hit_".Length);
							string[] array = s.Split(new char[]
							{
								'_'
							});
							if (array.Length > 0)
							{
								// TryParse writes 0 when it fails, and the clamp then turns that
								// into 1, so the hit count is at least 1 whenever a segment_hit_
								// token is present.
								int.TryParse(array[0], out skill.ShowArgs_SegmentHitCount);
								if (skill.ShowArgs_SegmentHitCount <= 0)
								{
									skill.ShowArgs_SegmentHitCount = 1;
								}
							}
							if (array.Length > 1)
							{
								// The second part is one-based in the table and is stored
								// zero-based. For example, "segment_hit_3_2" gives count 3 and
								// index 1, while "segment_hit_3" leaves the index at its default
								// of -1.
								int.TryParse(array[1], out skill.ShowArgs_SegmentHitIndex);
								if (skill.ShowArgs_SegmentHitIndex > 0)
								{
									skill.ShowArgs_SegmentHitIndex--;
								}
							}
						}
						if (text.StartsWith("pause_frame_"))
						{
							// If the suffix is not an integer, TryParse stores 0 here.
							int.TryParse(text.Substring("pause_frame_".Length), out skill.ShowArgs_PauseFrame);
						}
						if (text.StartsWith("hide_name_hp_"))
						{
							int.TryParse(text.Substring("hide_name_hp_".Length), out skill.ShowArgs_HideNameHPTick);
						}
						if (text.StartsWith("clear_effect_"))
						{
							string text2 = text.Substring("clear_effect_".Length);
							string[] array2 = text2.Split(new char[]
							{
								'_'
							});
							// The token needs exactly two parts. For example, "clear_effect_105_2"
							// gives skill id 105 and segment 2. If either value is not positive,
							// both fields are reset to -1, and any other number of parts leaves
							// both fields unchanged.
							if (2 == array2.Length)
							{
								int.TryParse(array2[0], out skill.ShowArgs_ClearEffectKeySkillId);
								int.TryParse(array2[1], out skill.ShowArgs_ClearEffectKeySegment);
								if (skill.ShowArgs_ClearEffectKeySkillId <= 0 || skill.ShowArgs_ClearEffectKeySegment <= 0)
								{
									skill.ShowArgs_ClearEffectKeySkillId = -1;
									skill.ShowArgs_ClearEffectKeySegment = -1;
								}
							}
						}
						if (text.StartsWith("camera_stiffness"))
						{
							skill.ShowArgs_has_camera_stiffness = true;
							// The whole token, prefix included, is kept as the setting, and the
							// bool records that one was seen.
							skill.ShowArgs_camera_stiffness = text;
						}
					}
					i++;
				}
			}
		}
		/// <summary>
		/// Sets one flag per recognized exact token and ignores empty or unknown ones.
		/// </summary>
		private void analyze_SegmentControl(csvSkill skill)
		{
			if (skill.SegmentControl != null)
			{
				int i = 0;
				int num = skill.SegmentControl.Length;
				while (i < num)
				{
					string text = skill.SegmentControl[i];
					if (!string.IsNullOrEmpty(text))
					{
						if (text == "go_background")
						{
							skill.SegmentControl_go_background = true;
						}
						else if (text == "launch_freeze_id_on_finish")
						{
							skill.SegmentControl_launch_freeze_id_on_finish = true;
						}
						else if (text == "show_combo_hint_on_button")
						{
							skill.SegmentControl_show_combo_hint_on_button = true;
						}
						else if (text == "no_launch_freeze_id")
						{
							skill.SegmentControl_no_launch_freeze_id = true;
						}
						else if (text == "check_background")
						{
							skill.SegmentControl_check_background = true;
						}
					}
					i++;
				}
			}
		}
		/// <summary>
		/// Builds WaitBreakMask by accumulating bits on top of its current value, which is zero on
		/// a fresh object.
		/// </summary>
		private void analyze_WaitBreak(csvSkill skill)
		{
			if (skill.WaitBreak != null)
			{
				int i = 0;
				int num = skill.WaitBreak.Length;
				while (i < num)
				{
					string text = skill.WaitBreak[i];
					if (text == "move")
					{
						// Unknown tokens are ignored, and so are null entries, because == on
						// strings handles null.
						skill.WaitBreakMask = MathTools.set_bit(skill.WaitBreakMask, WaitBreak_move);
					}
					else if (text == "skill")
					{
						skill.WaitBreakMask = MathTools.set_bit(skill.WaitBreakMask, WaitBreak_skill);
					}
					else if (text == "combo")
					{
						skill.WaitBreakMask = MathTools.set_bit(skill.WaitBreakMask, WaitBreak_combo);
					}
					i++;
				}
			}
		}
	}
	private static csvSkill.SkillProtoData protoData;
	private static calrivio.CsvParser csv;
	/// <summary>
	/// Keyed by the packed long from Find rather than by a tuple, which avoids allocating a key
	/// object on each lookup.
	/// </summary>
	private static Dictionary<long, csvSkill> cachedTable = new Dictionary<long, csvSkill>();
	public int SkillID;
	public int SkillSubID;
	public int SkillClass;
	public int CoolDown;
	public int RaiseCondition;
	public int Segments;
	public string[] SegmentControl;
	public string[] Prepares;
	public int AttackDistance;
	public int ShowID;
	public string SlashCurveName;
	public bool ClearFeedback;
	public bool Invincible;
	public bool CanMove;
	public bool Trigger;
	public bool IsDamage;
	public int WaitTime;
	public string[] WaitBreak;
	public float[] Feedback_Back;
	public string[] FeedbackEffectPath;
	public int FeedbackForward;
	public string FeedbackExtraAnim;
	public string FeedbackFlyCurveName;
	public float[] Feedback_Fly;
	public int[] GatherFeedback;
	public string[] DriftArgs;
	public bool IsTeleport;
	public int MoveStepDelay;
	public int DashDelay;
	public int TeleportDelay;
	public int MoveStepSpeed;
	public int DashSpeed;
	public string[] Speak;
	public string[] ShowArgs;
	/// <summary>
	/// These initializers are the values when no matching ShowArgs token exists: a hit count of 1,
	/// no hit index, and no clear-effect key, shown by -1.
	/// </summary>
	public int ShowArgs_SegmentHitCount = 1;
	public int ShowArgs_SegmentHitIndex = -1;
	public int ShowArgs_ClearEffectKeySkillId = -1;
	public int ShowArgs_ClearEffectKeySegment = -1;
	public string ShowArgs_camera_stiffness = "";
	public bool DontCullExhibit;
	public Dictionary<int, int> Combo;
	public uint WaitBreakMask;
	public bool SegmentControl_go_background;
	public bool SegmentControl_launch_freeze_id_on_finish;
	public bool SegmentControl_show_combo_hint_on_button;
	public bool SegmentControl_no_launch_freeze_id;
	public bool SegmentControl_check_background;
	public bool Prepares_equip_need;
	public bool Prepares_enable_move;
	public bool Prepares_auto_approach;
	public bool Prepares_save_target_pos;
	public bool Prepares_save_target_dir;
	public bool Prepares_stop_exhibit_on_break;
	public bool Prepares_clear_ai_path;
	public bool ShowArgs_warning;
	public bool ShowArgs_no_change_forward;
	public bool ShowArgs_hide_name_hp;
	public bool ShowArgs_update_targets;
	public bool ShowArgs_ignore_callback;
	public bool ShowArgs_fix_pos;
	public bool ShowArgs_fix_self;
	public bool ShowArgs_no_fix_forward_for_assist;
	public bool ShowArgs_clear_skill_target_effect;
	public int ShowArgs_PauseFrame;
	public int ShowArgs_ChangeRes;
	public int ShowArgs_HideNameHPTick;
	public bool ShowArgs_has_camera_stiffness;
	public static void Clear()
	{
		csvSkill.cachedTable.Clear();
		csvSkill.protoData = null;
		csvSkill.csv = null;
	}
	/// <summary>
	/// Unlike the single-id tables, this lookup does not log a miss; it only caches null.
	/// </summary>
	public static csvSkill Find(int skillId, int skillSubId, int SegId)
	{
		if (csvSkill.csv == null)
		{
			csvSkill.csv = calrivio.CsvParser.GetTable("Skill");
			if (csvSkill.csv == null)
			{
				return null;
			}
            CoreUtility.SetCsvCacheClear("Skill", new System.Action(Clear));
			csvSkill.protoData = new csvSkill.SkillProtoData();
			csvSkill.protoData.Init(csvSkill.csv);
		}
		// skillId is multiplied as a long, so the key does not overflow int. For example, (12, 3,
		// 2) gives (120000 + 3) * 100 + 2 = 12000302. Distinct triples give distinct keys only
		// while skillSubId stays within 0–9999 and SegId within 0–99.
		long num = (skillId * 10000L + skillSubId) * 100L + SegId;
		csvSkill result = null;
		if (csvSkill.cachedTable.TryGetValue(num, out result))
		{
			return result;
		}
		// The row is matched on the three values in this order.
		int num2 = csvSkill.csv.find(new object[]
		{
			skillId,
			skillSubId,
			SegId
		});
		if (num2 < 0)
		{
			csvSkill.cachedTable[num] = null;
			return null;
		}
		result = new csvSkill();
		csvSkill.cachedTable[num] = result;
		csvSkill.protoData.Instance(csvSkill.csv, num2, result);
		return result;
	}
	public string debugGetSkillInfoString()
	{
		// Uses the Segments column read from the row, not the SegId passed to Find.
		return string.Format("{0}_{1}_{2}", this.SkillID, this.SkillSubID, this.Segments);
	}
}
