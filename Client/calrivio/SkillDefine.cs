/*
 * Defines enums for skill hit feedback kinds, attack result kinds with aliased values, reasons a
 * skill is broken, feedback facing rules and skill classes.
 */
namespace calrivio
{
	public enum emAttackFeedback
	{
		AttackFeedback_Null = 0,
		AttackFeedback_Stiff,
		AttackFeedback_Fall,
		AttackFeedback_Back,
		AttackFeedback_Fly,
		AttackFeedback_MoveStep,
		AttackFeedback_Dash,
		AttackFeedback_DashMove,
		AttackFeedback_Gather,
		AttackFeedback_Teleport,
		/// <summary>
		/// AttackFeedback_Max is 10, one past AttackFeedback_Teleport (9).
		/// </summary>
		AttackFeedback_Max,
	}

	public enum emAttackResult
	{
		AttackResult_Cure = 0,
		AttackResult_Damage,
		AttackResult_Fatal,
		AttackResult_Magic_Damage,
		AttackResult_Magic_Fatal,
		AttackResult_Resist,
		AttackResult_Hedge,
		AttackResult_Immune,
		AttackResult_Revive,
		AttackResult_FaBao,
		AttackResult_HeavyBlow,
		AttackResult_Control,
		AttackResult_Unknow,
		MaxAttackResultType,
		/// <summary>
		/// Miss (14) and Absorb (15) are numbered after MaxAttackResultType (13), not before it.
		/// </summary>
		AttackResult_Miss,
		AttackResult_Absorb,
		/// <summary>
		/// These are aliases: AttackResult_Null equals AttackResult_Unknow (12), and
		/// AttackResult_BasicMax equals MaxAttackResultType (13).
		/// </summary>
		AttackResult_Null = AttackResult_Unknow,
		AttackResult_BasicMax = MaxAttackResultType,
	}

	public enum emBreakSkillType
	{
		None = 0,
		HitFeedback,
		CreatueDie,
	}

	public enum emFeedbackForward
	{
		emFeedbackForward_FaceToCaster = 0,
		emFeedbackForward_NoAdjust,
		emFeedbackForward_FaceToSourceCaster,
		/// <summary>
		/// This is an alias for FaceToCaster, so both names hold 0.
		/// </summary>
		emFeedbackForward_FaceToSkillCaster = emFeedbackForward_FaceToCaster,
	}

	public enum emSkillClass
	{
		emSkillClass_Null = 0,
		emSkillClass_PersonNormalMain,
		emSkillClass_PersonNormalSub,
		emSkillClass_PersonMain,
		emSkillClass_MonsterSkill,
		emSkillClass_PersonSub,
		emSkillClass_PetMain,
		emSkillClass_Max,
	}
}
