/*
 * Places, scales and starts effect objects for an EntityEffectTrigger, resets them for replay, and
 * moves the camera onto an action follow frame. In BindEffectTrackerAndStart, an optional lifetime
 * is set, every SDChainEffect child is configured, and the root SDEntityEffectTracker is filled. A
 * placement routine is then picked by the tracker's type before RestartTracker runs.
 * RestartTracker records the tracker's TrackID on the trigger, and RebindEffects later uses those
 * ids to find the trackers again. StartActionCameraFrame caches the previous camera frame on the
 * trigger, and StopActionCameraFrame restores it.
 */
namespace calrivio
{
	using System.Collections.Generic;
	using UnityEngine;
	
	public class RocketEffectClient : IRocketEffect
	{
		public RocketEffectClient()
		{
			
		}
		
		/// <summary>
		/// When the first NcEffectBehaviour found is not yet in replay state, the hierarchy is
		/// deactivated and every NcEffectBehaviour, inactive ones included, is switched to replay
		/// state. XffectComponent and XWeaponTrail children are deactivated in either case.
		/// RunReplayEffect is the matching second step.
		/// </summary>
		public void SetReplayEffect(GameObject obj)
		{
			NcEffectBehaviour nc_eff = obj.GetComponentInChildren<NcEffectBehaviour>();
			if (nc_eff && !nc_eff.replayState)
			{
				NsEffectManager.SetActiveRecursively(obj, false);
				foreach( NcEffectBehaviour eff in obj.GetComponentsInChildren<NcEffectBehaviour>(true))
				{
					eff.OnSetReplayState();
				}
			}
			foreach( Xft.XffectComponent eff in obj.GetComponentsInChildren<Xft.XffectComponent>(true))
			{
				eff.DeActive();
			}
			foreach( Xft.XWeaponTrail eff in obj.GetComponentsInChildren<Xft.XWeaponTrail>(true))
			{
				eff.Deactivate();
			}
		}
		
		/// <summary>
		/// Particle systems are stopped with their particles cleared before Play, and trails are
		/// cleared, so nothing left over from the previous run is drawn.
		/// </summary>
		public void RunReplayEffect(GameObject obj)
		{
			NsEffectManager.SetActiveRecursively(obj, true);
			foreach( NcEffectBehaviour eff in obj.GetComponentsInChildren<NcEffectBehaviour>(true))
			{
				eff.OnResetReplayStage(true);
			}
			foreach( ParticleSystem partic in obj.GetComponentsInChildren<ParticleSystem>(true) )
			{
				partic.Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
				partic.Play();
			}
			foreach (TrailRenderer trail in obj.GetComponentsInChildren<TrailRenderer>(true))
			{
				trail.Clear();			
			}
			foreach( Xft.XffectComponent eff in obj.GetComponentsInChildren<Xft.XffectComponent>(true))
			{
				eff.Active();
			}
			foreach( Xft.XWeaponTrail eff in obj.GetComponentsInChildren<Xft.XWeaponTrail>(true))
			{
				eff.Activate();
			}
		}
		
		public void OnRecycleExternalPlugins(GameObject obj)
		{
			foreach( NcEffectBehaviour eff in obj.GetComponentsInChildren<NcEffectBehaviour>() )
			{		
				eff.OnRecycle();
			}
		}
		
		/// <summary>
		/// True when the renderer's own object or any ancestor carries an NcAutoDestruct or an
		/// SDEntityEffectTracker.
		/// </summary>
		public bool IsExhibit(Renderer render)
		{
			return null != render.GetComponentInParent<NcAutoDestruct>() || null != render.GetComponentInParent<SDEntityEffectTracker>();
		}
		
		public void BindEffectTrackerAndStart(EntityEffectTrigger trigger, GameObject effect, EffectOptionParameter opt)
		{
			// A HoldTime of 0.01 or less leaves the lifetime untouched. Otherwise an existing
			// NcAutoDestruct takes the new lifetime, or one is created with it.
			if (opt.HoldTime > 0.01f)
			{
				NcAutoDestruct auto_destruct = effect.GetComponent<NcAutoDestruct>();
				if (null == auto_destruct)
				{
					auto_destruct = NcAutoDestruct.CreateAutoDestruct(effect, opt.HoldTime, 0.15f, true, false);
				}
				else
				{
					auto_destruct.m_fLifeTime = opt.HoldTime;
				}
			}
			SDChainEffect[] sd_chains = effect.GetComponentsInChildren<SDChainEffect>(true);
			foreach(SDChainEffect sd_chain in sd_chains)
			{
				SetSDChianTracker(trigger, sd_chain, opt);
			}
			
			SDEntityEffectTracker sd_effect = effect.GetComponent<SDEntityEffectTracker>();
			if (null != sd_effect)
			{
				sd_effect.MakeTrackID();
				sd_effect.CasterId = opt.CasterId;
				sd_effect.TargetId = opt.TargetId;
				// Common triggers take the body part from the options, and others use the
				// trigger's action body part. SetSDChianTracker makes the same choice.
				if (trigger.isCommonTrigger)
					sd_effect.BodyPart = opt.BodyPart;
				else
					sd_effect.BodyPart = trigger.ActionBodyPart;
				
				// Trackers of effects whose owner is not the main player are marked non-recyclable
				// when EntityManager reports isDestoryForMemory. RestartTracker then skips the
				// replay reset for them.
				if (null != trigger.EntityEffect && null != trigger.EntityEffect.Owner && !trigger.EntityEffect.Owner.IsMainPlayer && TSingleton<EntityManager>.Me.isDestoryForMemory())
				{
					sd_effect.CanRecycle = false;
				}				
			}			
			
			// The is checks are false for null. Effects without a tracker, or with a tracker of
			// another type, therefore go to SetDefaultEffectTracker, which positions the effect
			// object itself.
			if (sd_effect is SDEffectGoalOrientTracker)
			{
				SetGoalOrientTracker(trigger, sd_effect as SDEffectGoalOrientTracker, opt);
			}
			else if (sd_effect is SDEffectBindToVirtualNode)
			{
				SetBindToVirtualNodeTracker(trigger, sd_effect as SDEffectBindToVirtualNode, opt);
			}
			else if (sd_effect is SDEffectBindToBone)
			{
				SetBindToBoneTracker(trigger, sd_effect as SDEffectBindToBone, opt);
			}
			else
			{
				SetDefaultEffectTracker(trigger, effect, opt);
			}
			
			if (null != sd_effect)
			{
				RestartTracker(trigger, sd_effect, opt);			
			}			
		}

		protected void SetGoalOrientTracker(EntityEffectTrigger trigger, SDEffectGoalOrientTracker tracker, EffectOptionParameter opt)
		{
			if (null == tracker.Origin)
			{
				tracker.Origin = trigger.EntityEffect.Owner as EntityViewComponent;
				tracker.transform.localScale = trigger.EntityEffect.Owner.transform.localScale;
			}
			else
			{
				tracker.transform.position = trigger.EntityEffect.Owner.transform.position;
				tracker.transform.rotation = trigger.EntityEffect.Owner.transform.rotation;
			}
			
			float scale = 1.0f;
			if (trigger.EntityEffect.EntityAvatar)
			{
				EntityBodyPartObject body_part = trigger.EntityEffect.EntityAvatar.GetBodyPart(EntityBodyPart.Body);
				if (null != body_part)
					scale = body_part.scale;
			}
			
			tracker.transform.localScale = Vector3.one * scale; 
				
			#region Set Target
			
			// A target is set only when none exists or it is the debug Me target. With no target
			// id, or with a forced position, an SDEffectFixedTarget is placed one unit above
			// TargetPosition, and the same fallback applies when the id has no view component. For
			// example, TargetPosition (3, 0, 5) gives a fixed target at (3, 1, 5).
			if (null == tracker.Target || tracker.Target == SDEffectDebugTarget.Me)
			{
				if (opt.ForceTargetAsPosition || opt.TargetId == 0)
				{
					SDEffectFixedTarget fix_target = tracker.gameObject.AddComponent<SDEffectFixedTarget>();
					fix_target.Position = opt.TargetPosition + Vector3.up;
					tracker.Target = fix_target;
				}
				else
				{
					tracker.Target = TSingleton<EntityManager>.Me.GetEntityViewComponent(opt.TargetId) as EntityViewComponent;
					if (null == tracker.Target)
					{
						SDEffectFixedTarget fix_target = tracker.gameObject.AddComponent<SDEffectFixedTarget>();
						fix_target.Position = opt.TargetPosition + Vector3.up;
						tracker.Target = fix_target;
					}
				}
			}
			
			#endregion
		}

		protected void SetBindToVirtualNodeTracker(EntityEffectTrigger trigger, SDEffectBindToVirtualNode tracker, EffectOptionParameter opt)
		{
			// A forced position places the tracker in world space with EntityID 0. Otherwise the
			// tracker is tied to the owner's EntityID.
			if (opt.ForceTargetAsPosition)
			{
				tracker.transform.position = opt.TargetPosition;
				tracker.EntityID = 0;
			}
			else
			{
				tracker.EntityID = trigger.EntityEffect.Owner.EntityID;
			}
			
			// The scale is the owner's Body part scale unless OverrideScale is positive. For
			// example, body scale 1.2 with OverrideScale 2 gives a uniform scale of 2.
			if (opt.ForceTargetAsPosition || tracker.m_AttachVirtualNode == EntityTargetVirtualNodeEnum.ORIGIN)
			{
				float scale = trigger.EntityEffect.Owner.GetEntityComponent<EntityAvatarComponent>().GetBodyPart(EntityBodyPart.Body).scale;
				
				if (opt.OverrideScale > 0)
				{
					scale = opt.OverrideScale;
				}
				
				tracker.transform.localScale = Vector3.one * scale;
			}
			
			// A nonzero CastPosition moves trackers attached to ORIGIN, even after a forced
			// TargetPosition was applied above.
			if (tracker.m_AttachVirtualNode == EntityTargetVirtualNodeEnum.ORIGIN && opt.CastPosition != Vector3.zero)
			{
				tracker.transform.position = opt.CastPosition;
			}
		}

		protected void SetBindToBoneTracker(EntityEffectTrigger trigger, SDEffectBindToBone tracker, EffectOptionParameter opt)
		{
			tracker.EntityID = trigger.EntityEffect.Owner.EntityID;
			//DONT USE "tracker.BoneName = "
			
			if (tracker.JustFollowAttachNode && opt.OverrideScale > 0)
			{
				tracker.transform.localScale = Vector3.one * opt.OverrideScale;
			}
		}

		protected void SetDefaultEffectTracker(EntityEffectTrigger trigger, GameObject effect, EffectOptionParameter opt)
		{
			// Position comes from a forced TargetPosition, else from CastPosition when nonzero,
			// else from the owner. Rotation follows the owner only when the position is not
			// forced.
			if (opt.ForceTargetAsPosition)
			{
				effect.transform.position = opt.TargetPosition;
			}
			else
			{
				effect.transform.rotation = trigger.EntityEffect.Owner.transform.rotation;
				if (opt.CastPosition != Vector3.zero)
				{
					effect.transform.position = opt.CastPosition;
				}
				else
				{
					effect.transform.position = trigger.EntityEffect.Owner.transform.position;
				}
			}
			
			// A positive OverrideScale wins over the body scale. For example, OverrideScale 0 with
			// body scale 0.8 gives 0.8.
			float scale = 1.0f;
			if (opt.OverrideScale > 0)
			{
				scale = opt.OverrideScale;
			}
			else if (trigger.EntityEffect.EntityAvatar)
			{
				EntityBodyPartObject body_part = trigger.EntityEffect.EntityAvatar.GetBodyPart(EntityBodyPart.Body);
				if (null != body_part)
					scale = body_part.scale;
			}
			
			effect.transform.localScale = Vector3.one * scale;
		}

		protected void SetSDChianTracker(EntityEffectTrigger trigger, SDChainEffect tracker, EffectOptionParameter opt)
		{
			if (trigger.isCommonTrigger)
				tracker.BodyPart = opt.BodyPart;
			else
				tracker.BodyPart = trigger.ActionBodyPart;
			
			if (null == tracker.Origin)
			{
				tracker.Origin = trigger.EntityEffect.Owner as EntityViewComponent;
			}
			
			#region Set Target
			
			// The fallback matches SetGoalOrientTracker, except that the fixed target sits exactly
			// at TargetPosition without the one-unit lift.
			if (null == tracker.Target)
			{
				if (opt.ForceTargetAsPosition || opt.TargetId == 0)
				{
					SDEffectFixedTarget fix_target = tracker.gameObject.AddComponent<SDEffectFixedTarget>();
					fix_target.Position = opt.TargetPosition;
					tracker.Target = fix_target;
				}
				else
				{
					tracker.Target = TSingleton<EntityManager>.Me.GetEntityViewComponent(opt.TargetId) as EntityViewComponent;
					if (null == tracker.Target)
					{
						SDEffectFixedTarget fix_target = tracker.gameObject.AddComponent<SDEffectFixedTarget>();
						fix_target.Position = opt.TargetPosition;
						tracker.Target = fix_target;
					}
				}
			}
			
			#endregion	
		}

		protected void RestartTracker(EntityEffectTrigger trigger, SDEntityEffectTracker tracker, EffectOptionParameter opt)
		{
			tracker.EffectDestroyEvent = opt.EffectDestroyEvent;
			tracker.UserData = opt.EffectUserData;
			
			// Everything inside this block runs only when ReStart returns true. The UI layer step
			// after it runs either way.
			if (tracker.ReStart())
			{
				// A tracker at the root of the hierarchy is kept across scene loads. A parented
				// one asks the nearest ParticleDepth2 above it to reset the particle sort order.
				if (null == tracker.transform.parent)
				{
					GameObject.DontDestroyOnLoad(tracker.gameObject);
				}
				else
				{
					ParticleDepth2 particle_dpeth = tracker.transform.GetComponentInParent<ParticleDepth2>();
					if (null != particle_dpeth)
					{
						particle_dpeth.ResetParticleSortOrder();
					}				
				}
			
				if (tracker.CanRecycle)
				{
					RecycleSystem.SetReplayEffect(tracker.gameObject);
					RecycleSystem.RunReplayEffect(tracker.gameObject);
				}
				
				trigger.AddEffectTrack(tracker.TrackID);
				
				// For target effects, the TrackID is also added to the caster's trigger, which is
				// found by body part and animation hash.
				TargetEffectTriggerDetail target_effectDetail = opt.anim_event_detail as TargetEffectTriggerDetail;
				if (null != target_effectDetail)
				{
					EntityEffectComponent caster_effect = TSingleton<EntityManager>.Me.GetEntityComponent<EntityEffectComponent>(opt.CasterId);
					if (null != caster_effect)
					{
						EntityEffectTrigger caster_trigger = caster_effect.FindEffectTrigger(opt.BodyPart, opt.AnimNameHash);
						if (null != caster_trigger)
						{
							caster_trigger.AddEffectTrack(tracker.TrackID);
						}
						
						if (target_effectDetail.AlignWithCaster)
						{
							if (tracker is SDEffectBindToVirtualNode)
							{
								(tracker as SDEffectBindToVirtualNode).transform.rotation = caster_effect.Owner.transform.rotation;
							}
						}
					}
				}
				
				FlyEffectHitTriggerDetail flyeffect_detail = opt.anim_event_detail as FlyEffectHitTriggerDetail;
				if (null != flyeffect_detail)
				{
					// Keyed by TrackID, so a later entry with the same id replaces the earlier
					// one.
					trigger.FlyEffectHitCache[tracker.TrackID] = new FlyEffectHitCacheStruct { detail = flyeffect_detail, HitCount = flyeffect_detail.RunningHitCount, HitIndex = flyeffect_detail.RunningHitIndex, OptionParameter = opt };
				}
			}	

			SDEffectBindToVirtualNode bind_node = tracker as SDEffectBindToVirtualNode;
			// The check is an inclusive enum range, so any attach node declared between TEXT_HEAD
			// and TEXT_HEAD_RUN also puts the hierarchy on the UI layer.
			if (bind_node && EntityTargetVirtualNodeEnum.TEXT_HEAD <= bind_node.m_AttachVirtualNode && bind_node.m_AttachVirtualNode <= EntityTargetVirtualNodeEnum.TEXT_HEAD_RUN)
			{
				CoreUtility.setGameObject_layer(tracker.transform, LayerMask.NameToLayer("UI"));
			}
		}

		public void StartActionCameraFrame(EntityEffectTrigger trigger)
		{
			// Without a virtual node named camera for the action body part, the camera stays
			// unchanged.
			Transform tr = trigger.EntityEffect.Owner.GetEntityComponent<EntityAvatarComponent>().GetVirtualNode(trigger.ActionBodyPart, "camera");
			if (null == tr ) return;
			
			CameraFrameFollowTransform frame = CoreUtility.AttachUniqueComponent<CameraFrameFollowTransform>(tr.gameObject);
			// The current frame and its auto-update flag are cached before switching so that
			// StopActionCameraFrame can restore them.
			trigger.CachedCameraFrame = CameraController.CurrentFrame;
			trigger.CachedCameraFrameUpdate = CameraController.AutoUpdate;
			CameraController.SetCameraFrame(frame, true);
		}

		public void StopActionCameraFrame(EntityEffectTrigger trigger)
		{
			CameraFrame frame = CameraController.CurrentFrame;
			if (null != frame && frame.Mode == CameraMode.FOLLOW)
			{
				CameraFrameFollowTransform frame_follow = frame as CameraFrameFollowTransform;
				// This acts only when the current follow frame is an object named camera under
				// this trigger's effect component, so another trigger's frame is left alone. With
				// no cached frame, the camera frame is cleared.
				if (frame_follow.name == "camera" && trigger.EntityEffect == frame_follow.GetComponentInParent<EntityEffectComponent>())
				{
					if (null != trigger.CachedCameraFrame)
					{
						CameraController.SetCameraFrame(trigger.CachedCameraFrame, trigger.CachedCameraFrameUpdate);
						trigger.CachedCameraFrame = null;
						trigger.CachedCameraFrameUpdate = false;
					}
					else
					{
						CameraController.SetCameraFrame(null, false);
					}
				}
			}

		}

		public void FreezeActionCameraFrame(EntityEffectTrigger trigger)
		{
			CameraFrame frame = CameraController.CurrentFrame;
			if (null != frame && frame.Mode == CameraMode.FOLLOW)
			{
				CameraFrameFollowTransform frame_follow = frame as CameraFrameFollowTransform;
				if (frame_follow.name == "camera" && trigger.EntityEffect == frame_follow.GetComponentInParent<EntityEffectComponent>())
				{
					// The frame is cleared, but the cached frame is neither restored nor cleared
					// and stays on the trigger.
					CameraController.SetCameraFrame(null, false);
				}
			}
		}

		public void RebindEffects(List<EntityEffectTrigger> triggers)
		{
			foreach( EntityEffectTrigger trigger in triggers )
			{
				// Each recorded TrackID is looked up linearly in SDEntityEffectTracker._LIST. Ids
				// with no live tracker are skipped, and only virtual-node trackers are
				// re-attached.
				for(int i = 0; i < trigger.EffectTrackList.Count; ++i)
				{
					SDEntityEffectTracker effect = SDEntityEffectTracker._LIST.Find(item => {
						return item.TrackID == trigger.EffectTrackList[i]; 
					});
					
					if (null != effect)
					{
						SDEffectBindToVirtualNode bind_bone = effect as SDEffectBindToVirtualNode;
						if (null != bind_bone)
						{
							bind_bone.RebindToAttachNode();
						}
					}
				}
			}
		}
	}
}
