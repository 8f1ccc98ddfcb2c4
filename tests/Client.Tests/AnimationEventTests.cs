using System;
using System.IO;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class AnimationEventTests
    {
        static AnimationEventStruct Script(int id, int frame, string arg, int qualityMask = 15)
        {
            var e = new AnimationEventStruct { event_id = id, anim_name = "attack", frame = frame, quality_mask = qualityMask, func_type = (int)AnimationEventGlobal.EventFuncType.ScriptTrigger };
            e["Method"] = "OnAnimScript";
            e["Arg3"] = arg;
            return e;
        }

        [Fact]
        public void EventListFileFiresEachScriptEventOnceInItsFrameWindow()
        {
            LuaState L = GameHost.Start().GetMainState();
            string root = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N"));
            string oldRoot = Resources.RootPath;
            const long id = 95001;
            try
            {
                var authored = new AnimationEventStructList();
                authored.Events.Add(Script(1, 15, "a"));
                authored.Events.Add(Script(2, 45, "b"));
                authored.Events.Add(Script(3, 30, "never", 0));
                authored.Events.Add(new AnimationEventStruct { event_id = 4, anim_name = "idle", frame = 1, func_type = (int)AnimationEventGlobal.EventFuncType.ScriptTrigger });
                Directory.CreateDirectory(Path.Combine(root, "anims"));
                File.WriteAllBytes(Path.Combine(root, "anims", "hero.bytes"), authored.SaveEvents());
                Resources.RootPath = root;
                AnimationEventStructList list = AnimationEventStructManager.Me.AddEventList("anims/hero", Resources.Load<TextAsset>("anims/hero"));
                Assert.Equal(4, list.Events.Count);
                Assert.Equal(2, list.GetEventByClipNameHash(Animator.StringToHash("attack")).Count - 1);
                Assert.Same(list, AnimationEventStructManager.Me.FindEventList("anims/hero"));

                L.DoString("fired = '' function OnAnimScript(id, ctx, a3) fired = fired .. a3 end");
                EntityView.CreateEntityView(id, new[] { "AvatarPart", "AnimatorPart", "EffectPart" }, Vector3.zero, "Default");
                AnimatorEventTrigger trigger = EntityManager.Me.GetEntityComponent<AnimatorEventTrigger>(id);
                trigger.PlayVirtualAnimation(EntityBodyPart.Skeleton, "attack", 0f, 2f, list);
                for (int i = 0; i < 4; i++) EngineLoop.RunFrame(0.1f);
                Assert.Equal("", (string)L["fired"]);
                EngineLoop.RunFrame(0.1f);
                Assert.Equal("a", (string)L["fired"]);
                for (int i = 0; i < 30; i++) EngineLoop.RunFrame(0.1f);
                Assert.Equal("ab", (string)L["fired"]);
                // a play that starts half-way fires only what lies ahead
                trigger.PlayVirtualAnimation(EntityBodyPart.Skeleton, "attack", 0.5f, 2f, list);
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.1f);
                Assert.Equal("abb", (string)L["fired"]);
            }
            finally
            {
                Resources.RootPath = oldRoot;
                GameHost.Stop(id);
                Directory.Delete(root, true);
            }
        }
    }
}
