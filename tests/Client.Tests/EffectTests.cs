/*
 * Checks that body-part visibility triggers in animation events hide avatar parts, either for a
 * set duration or until the virtual animation stops. The entity view is created under GameHost. A
 * second test checks that calrivioGameObjectSpawner makes exactly its Number of child copies. Hide
 * builds one such trigger event at frame 3 of "skill".
 */
using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class EffectTests
    {
        static AnimationEventStruct Hide(int id, EntityBodyPart part, float duration, bool untilAnimEnd)
        {
            var e = new AnimationEventStruct { event_id = id, anim_name = "skill", frame = 3, func_type = (int)AnimationEventGlobal.EventFuncType.BodyPartVisiableTrigger };
            // The detail fields are written into the event struct before the hash is set and
            // ResetDetail is called.
            new BodyPartVisiableTriggerDetail { BodyPart = (int)part, Hiden = true, DuraTime = duration, AnimEndShow = untilAnimEnd }.ToEventStructParameter(e);
            e.animNameHash = Animator.StringToHash("skill");
            e.ResetDetail();
            return e;
        }

        [Fact]
        public void AnimationEventsHidePartsUntilTheirTimeOrTheAnimationEnds()
        {
            GameHost.Start();
            const long id = 96001;
            try
            {
                EntityView.CreateEntityView(id, new[] { "AvatarPart", "AnimatorPart", "EffectPart" }, Vector3.zero, "Default");
                AnimatorEventTrigger trigger = EntityManager.Me.GetEntityComponent<AnimatorEventTrigger>(id);
                EntityAvatarComponent avatar = EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(id);
                var list = new AnimationEventStructList();
                list.Events.Add(Hide(1, EntityBodyPart.RWeaponPart, 0.5f, false));
                // Duration −1 with AnimEndShow true is the case expected to stay hidden until the
                // animation is stopped.
                list.Events.Add(Hide(2, EntityBodyPart.ElfPart, -1f, true));
                trigger.PlayVirtualAnimation(EntityBodyPart.Skeleton, "skill", 0f, 3f, list);
                // Right after play nothing is hidden yet, because the event only fires once a
                // frame runs.
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.RWeaponPart));

                EngineLoop.RunFrame(0.2f);
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.RWeaponPart));
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.ElfPart));
                // Six more 0.1 s frames bring the total to 0.8 s, past the weapon's 0.5 s. The elf
                // part stays hidden because it waits for the stop instead.
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.1f);
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.RWeaponPart));
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.ElfPart));
                trigger.StopVirtualAnimation(EntityBodyPart.Skeleton, "skill");
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.ElfPart));
            }
            finally
            {
                // Stops the host and removes entity 96001.
                GameHost.Stop(id);
            }
        }

        [Fact]
        public void SpawnerPlacesExactlyItsNumberOfCopies()
        {
            EngineLoop.Reset();
            try
            {
                var spawner = new GameObject("spawner").AddComponent<calrivioGameObjectSpawner>();
                spawner.FXSpawn = new GameObject("spark");
                spawner.m_Space = Space.Self;
                spawner.Number = 3;
                // Five frames run but only 3 children exist, so the spawner does not keep spawning
                // past Number.
                for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.05f);
                Assert.Equal(3, spawner.transform.childCount);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
