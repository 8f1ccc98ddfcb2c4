/*
 * Drives an entity's reaction to being hit: rate-limited hit effects, a random hurt animation, and
 * an additive slash tint that fades along a curve. Each reaction is gated by one bit of the
 * owner's EntityHitedFlag: 1 for effects, 4 for the slash and 2 for hurt animations.
 * TriggerHitedSlash stores a start time, curve and color, and Update then calls
 * ProcessHitSlashExhibit every frame, which tints the avatar's cached renderers until the curve's
 * last key time has passed. The trigger can also destroy tracked effects that match a destroy
 * event and body part, and push material color changes onto the avatar. Data classes carry per-hit
 * options and cached hit details.
 */
using System;
using System.Collections.Generic;
using calrivio;
using UnityEngine;

namespace calrivio
{
	public class EntityCommonEffectTrigger : EntityEffectTrigger
	{
		/// <summary>
		/// Minimum real-time gap, in seconds, between two hit effects.
		/// </summary>
		protected const float HIT_EFFECT_TRIGGER_INTERVAL = 0.3f;

		protected AnimationCurve m_HitedSlashCurve;

		protected Color m_HitedSlashColor;

		protected float m_LastHitEffectTriggerTime;

		protected string m_PlayingHurtAnim = "";

		/// <summary>
		/// A negative value means no slash is running; ProcessHitSlashExhibit sets it back to -1
		/// when the curve ends.
		/// </summary>
		protected float m_BeginSlashTime = -1f;

		public EntityCommonEffectTrigger(EntityEffectComponent compEffect, EntitySkillEffectContext context)
			: base(compEffect, context)
		{
			this.m_PlayingHurtAnim = "";
			this.m_BeginSlashTime = -1f;
		}

		public override bool isCommonTrigger
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// A tracker matches when its destroy event equals Event, Param is null or equals its user
		/// data, and bodyPart is its own part or its direct parent part.
		/// </summary>
		public void ForceEffectDestoryEx(EntityBodyPart bodyPart, int Event, object Param)
		{
			List<ISDEntityEffectTracker> list = new List<ISDEntityEffectTracker>();
			foreach (long num in this.m_EffectTrackContainer)
			{
				ISDEntityEffectTracker entityEffectTracker = ClientHelper.FindEntityEffectTracker(num);
				if (entityEffectTracker != null && entityEffectTracker.DestroyEvent == Event && (Param == null || Param.Equals(entityEffectTracker.userData)) && (entityEffectTracker.bodyPart == bodyPart || EntityAvatarComponent.IsDirectParentPart(bodyPart, entityEffectTracker.bodyPart)))
				{
					list.Add(entityEffectTracker);
				}
			}
			// Matches are collected first because removing from m_EffectTrackContainer while
			// looping over it would break the enumeration.
			foreach (ISDEntityEffectTracker isdentityEffectTracker in list)
			{
				this.m_FlyEffectHitCache.Remove(isdentityEffectTracker.TrackID);
				this.m_EffectTrackContainer.Remove(isdentityEffectTracker.TrackID);
				isdentityEffectTracker.DestroyEffect(true, 0.2f, true);
			}
		}

		public override void Update()
		{
			base.Update();
			// Runs after the base update so the slash tint is refreshed every frame.
			this.ProcessHitSlashExhibit();
		}

		public void TriggerHitedEffect(List<string> hurtEffectArray, EffectOptionParameter opt)
		{
			int entityHitedFlag = this.m_EntityEffect.Owner.Property.EntityHitedFlag;
			if ((entityHitedFlag & 1) == 0)
			{
				return;
			}
			float realtimeSinceStartup = Time.realtimeSinceStartup;
			// Throttle: at most one hit effect per 0.3 s of real time, so a hit at 10.0 s blocks
			// further hits until 10.3 s.
			if (realtimeSinceStartup - this.m_LastHitEffectTriggerTime < HIT_EFFECT_TRIGGER_INTERVAL)
			{
				return;
			}
			this.m_LastHitEffectTriggerTime = realtimeSinceStartup;
			// Low-quality effects are ignored when either the global quality level or the entity's
			// exhibit quality is 0.
			bool bIgnoreLowQuality = QualitySettingHelper.qualityLevel == 0 || this.m_EntityEffect.Owner.Property.ExhibitQualityLevel == 0;
			opt.ForceCommonTrigger = true;
			opt.m_SkillEffectPrefabType = SkillEffectPrefabType.HitedEffect;
			base.TriggerEffect(hurtEffectArray, opt, 0, bIgnoreLowQuality);
		}

		public void TriggerHitedSlash(string curveName, Color slashColor, EffectOptionParameter opt)
		{
			int entityHitedFlag = this.m_EntityEffect.Owner.Property.EntityHitedFlag;
			if ((entityHitedFlag & 4) == 0)
			{
				return;
			}
			this.m_BeginSlashTime = Time.time;
			// An empty curve name falls back to the effect component's default slash curve.
			if (!string.IsNullOrEmpty(curveName))
			{
				this.m_HitedSlashCurve = EntityUtil.CheckHitSlashIntensityCurve(curveName);
			}
			else
			{
				this.m_HitedSlashCurve = this.m_EntityEffect.HitedSlashCurve;
			}
			// Black means no color was given, so the owner's property color is used instead; a
			// black color also stops ProcessHitSlashExhibit from running.
			if (slashColor != Color.black)
			{
				this.m_HitedSlashColor = slashColor;
				return;
			}
			Vector3 propColor = this.m_EntityEffect.Owner.Property.HitedSlashColor;
			this.m_HitedSlashColor = new Color(propColor.x, propColor.y, propColor.z);
		}

		public void TriggerHitedHurtAnim(List<string> hurtAnims, bool hitBack, EffectOptionParameter opt)
		{
			int entityHitedFlag = this.m_EntityEffect.Owner.Property.EntityHitedFlag;
			if ((entityHitedFlag & 2) == 0)
			{
				return;
			}
			this.PlayHurtAnimations(hurtAnims, hitBack);
		}

		public void PlayHurtAnimation(string hurt_anim)
		{
			// The main player never plays hurt animations.
			if (this.m_EntityEffect.Owner.IsMainPlayer)
			{
				return;
			}
			if (string.IsNullOrEmpty(hurt_anim))
			{
				return;
			}
			EntityAvatarComponent entityComponent = this.m_EntityEffect.Owner.GetEntityComponent<EntityAvatarComponent>();
			if (entityComponent == null)
			{
				return;
			}
			// Other components can veto the hurt animation through this vote.
			if (!this.m_EntityEffect.Owner.CheckVote(EntityVote.AtPlayHurtAnimation, new EntityEventBase()))
			{
				return;
			}
			// The same animation plays twice, once on the whole body (NIL) and once on the weapon
			// part.
			EntitySkillEffectContext entitySkillEffectContext = new EntitySkillEffectContext();
			entitySkillEffectContext.AnimName = hurt_anim;
			entitySkillEffectContext.RevertToStandAnim = true;
			entitySkillEffectContext.BodyPart = (int)EntityBodyPart.NIL;
			this.m_EntityEffect.PlayExhibit(entitySkillEffectContext);
			EntitySkillEffectContext entitySkillEffectContext2 = new EntitySkillEffectContext();
			entitySkillEffectContext2.AnimName = hurt_anim;
			entitySkillEffectContext2.RevertToStandAnim = true;
			entitySkillEffectContext2.BodyPart = (int)EntityBodyPart.WEAPON;
			this.m_EntityEffect.PlayExhibit(entitySkillEffectContext2);
		}

		public void PlayHurtAnimations(List<string> hurt_anims, bool hitBack)
		{
			if (hurt_anims == null || hurt_anims.Count <= 0)
			{
				return;
			}
			// The int overload excludes the upper bound, so three animations give an index of 0, 1
			// or 2.
			int index = UnityEngine.Random.Range(0, hurt_anims.Count);
			if (index >= 0 && index < hurt_anims.Count)
			{
				this.PlayHurtAnimation(hurt_anims[index]);
			}
		}

		private void ProcessHitSlashExhibit()
		{
			if (this.m_EntityEffect.Owner.LiteMode)
			{
				return;
			}
			// At least two keys are needed because the last key's time sets the slash duration.
			if (this.m_BeginSlashTime < 0f || this.m_HitedSlashCurve == null || this.m_HitedSlashCurve.length < 2 || Color.black == this.m_HitedSlashColor)
			{
				return;
			}
			float time = Time.time;
			float time2 = this.m_HitedSlashCurve[this.m_HitedSlashCurve.length - 1].time;
			// Example: a slash that starts at 5.0 s on a curve whose last key is at 0.4 s clears
			// the tint once Time.time passes 5.4 s.
			if (time > this.m_BeginSlashTime + time2)
			{
				this.SetSkinMeshRendererAdditiveColor(Color.black);
				this.m_BeginSlashTime = -1f;
				return;
			}
			// The curve is sampled at the elapsed time and scales only RGB, not alpha; t = 0.5
			// turns (1, 0.2, 0) into (0.5, 0.1, 0).
			float t = this.m_HitedSlashCurve.Evaluate(time - this.m_BeginSlashTime);
			Color col = this.m_HitedSlashColor;
			col.r *= t;
			col.g *= t;
			col.b *= t;
			this.SetSkinMeshRendererAdditiveColor(col);
		}

		private void SetSkinMeshRendererAdditiveColor(Color col)
		{
			if (this.m_EntityEffect.EntityAvatar == null)
			{
				return;
			}
			List<Renderer> cachedAlphaAffectRenderers = this.m_EntityEffect.EntityAvatar.cachedAlphaAffectRenderers;
			for (int i = 0; i < cachedAlphaAffectRenderers.Count; i++)
			{
				Renderer renderer = cachedAlphaAffectRenderers[i];
				if (!(null == renderer))
				{
					// In Unity, Renderer.material returns a per-renderer material instance, so the
					// shared material is left unchanged.
					Material material = renderer.material;
					if (!(null == material))
					{
						material.SetColor("_SecondAddColor", col);
					}
				}
			}
		}

		public void ChangeEntityMaterialColor(SDEntityMaterialChangeInfo changInfo)
		{
			if (changInfo == null)
			{
				return;
			}
			if (this.m_EntityEffect.EntityAvatar == null)
			{
				return;
			}
			// In lite mode only the End state is applied, so entities can still return to their
			// normal look.
			if (changInfo.state != SDEntityMaterialChangeInfo.State.End && this.m_EntityEffect.Owner.LiteMode)
			{
				return;
			}
			List<Renderer> cachedAlphaAffectRenderers = this.m_EntityEffect.EntityAvatar.cachedAlphaAffectRenderers;
			float entityAlpha = this.m_EntityEffect.Owner.Property.EntityAlpha;
			for (int i = 0; i < cachedAlphaAffectRenderers.Count; i++)
			{
				Renderer renderer = cachedAlphaAffectRenderers[i];
				if (!(null == renderer))
				{
					// Renderer.materials returns instance copies of every material slot.
					Material[] materials = renderer.materials;
					for (int j = 0; j < materials.Length; j++)
					{
						Material material = materials[j];
						if (!(null == material))
						{
							changInfo.ChangeMaterial(material, entityAlpha);
							// The render queue is restored only when the change ends and the
							// entity is fully opaque (alpha at least 1).
							if (changInfo.state == SDEntityMaterialChangeInfo.State.End && entityAlpha >= 1f)
							{
								EntityUtil.RestoreEntityMaterialRenderQueue(material);
							}
						}
					}
					// At End, the material instances are registered with the nearest
					// AssetRefComponent in the parent chain, if one exists.
					if (changInfo.state == SDEntityMaterialChangeInfo.State.End)
					{
						AssetRefComponent parent = AssetRefComponent.GetInParent(renderer.gameObject);
						if (parent)
						{
							parent.AddRuntimeObjects(materials);
						}
					}
				}
			}
		}
	}

	public class FlyEffectHitCacheStruct
	{
		public FlyEffectHitTriggerDetail detail;
		public EffectOptionParameter OptionParameter;
		public int HitCount;
		/// <summary>
		/// Defaults to -1 until a hit index is assigned.
		/// </summary>
		public int HitIndex = -1;
	}

	public class CacheHitEffect
	{
		public long CasterId;
		public HitEffectTriggerDetail detail;
		public float TriggerTime;
		public EffectOptionParameter OptionParameter;
		public int HitCount;
		public int HitIndex = -1;
	}

	public class EffectOptionParameter
	{
		public Vector3 TargetPosition = Vector3.zero;
		public float OverrideScale = -1f;
		public string ContextId = "";
		public Vector3 CastPosition = Vector3.zero;
		public float HoldTime;
		public long CasterId;
		public long TargetId;
		public bool ForceTargetAsPosition;
		public AnimationEventStructDetail anim_event_detail;
		public long OwnerId;
		public EntityBodyPart BodyPart;
		public int AnimNameHash;
		public float LoadEndTime;
		public int EffectDestroyEvent;
		public object EffectUserData;
		public bool ForceCommonTrigger;
		public SkillEffectPrefabType m_SkillEffectPrefabType;

		public EffectOptionParameter Clone()
		{
			// MemberwiseClone makes a shallow copy, so reference fields such as anim_event_detail
			// and EffectUserData are shared with the original.
			return base.MemberwiseClone() as EffectOptionParameter;
		}
	}
}
