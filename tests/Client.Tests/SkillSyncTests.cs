/*
 * Checks how server damage messages for skills reach an entity. Receive serializes one damage
 * entry and hands it to NetMessageDispatcher the way a network message arrives. The source
 * entity's SkillSyncEntity parks the hit until CheckUnusedDamage flushes it, unless the source is
 * in lite mode. The hit is then applied through the stubbed Lua EntitySkillSyncUtil, which records
 * the new HP and the blood text.
 */
using System;
using calrivio;
using LuaInterface;
using torvefen;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class SkillSyncTests
    {
        static void Receive(long attacker, uint serverNo, long target, int delta, int hp)
        {
            // One entry in one progress segment: the source hits target, which loses delta and is
            // left at hp.
            var msg = new stMsgActionPrepareDamageS { uidEntity = attacker, server_no = serverNo, nProgressSegment = 1, nCount = 1 };
            msg.data = new[] { new MsgActionPrepareDamage { uidWho = (ulong)target, src = (ulong)attacker, server_no = (int)serverNo, byProgressSegment = 1, deltaHP = delta, equalHP = hp, resultType = (byte)emAttackResult.AttackResult_Damage } };
            var bb = new ByteBuffer();
            msg.WriteToBuffer(bb);
            byte[] body = bb.ToBytes();
            // The body is placed after 6 leading bytes, and the offset 6 tells OnRecv where it
            // starts.
            var buf = new byte[body.Length + 6];
            Array.Copy(body, 0, buf, 6, body.Length);
            var head = new SGameMsgHead();
            head.KeyModule = (ushort)MSG_MODULEID.MSG_MODULEID_ACTION;
            head.KeyAction = (ushort)MSG_ACTIONID.MSG_ACTION_PREPARE_DAMAGE_S;
            // as CLuaConnection hands a MODE 2 message to C#
            NetMessageDispatcher.Me.OnRecv(head, buf, 6);
        }

        [Fact]
        public void ServerDamageReachesTheHeroAndItsBloodTextGoesToLua()
        {
            LuaState L = GameHost.Start().GetMainState();
            const long monster = 93001, hero = 93002;
            try
            {
                L.DoString(@"
                    calrivio.NetMessageProcessor.Me:Init()
                    shown = {}
                    heroEntity = {}
                    EntitySkillSyncUtil = {
                        SetHPAndUpdateBattleTick = function(e, hp, tick) e.hp = hp end,
                        AddBloodItem = function(uid, isHero, result, delta, kind) table.insert(shown, tostring(isHero) .. ':' .. delta) end,
                    }");
                EntityView attacker = EntityView.CreateEntityView(monster, new[] { "AvatarPart" }, Vector3.zero, "Default");
                EntityView target = EntityView.CreateEntityView(hero, new[] { "AvatarPart" }, new Vector3(3, 0, 0), "Default");
                EntityView.SetMainPlayer(hero);
                target.SetLogicEntity(L.GetTable("heroEntity"));

                // parked until the hit animation calls back, then flushed when the skill ends
                Receive(monster, 7, hero, 120, 380);
                // This source has no entity view. Its hit is not parked on the monster's skills,
                // and the hero's HP stays unset, so this zero-HP hit is not applied.
                Receive(94000, 7, hero, 999, 0);
                SkillSyncEntity skills = attacker.GetSkillSyncEntity(false);
                Assert.Single(skills.async_damages);
                Assert.Null(L["heroEntity.hp"]);
                // Flushing server number 7 applies the parked hit and sets hp to 380.
                skills.CheckUnusedDamage(7);
                Assert.Empty(skills.async_damages);
                Assert.Equal(380.0, Convert.ToDouble(L["heroEntity.hp"]));

                // a creature shown in lite mode takes the damage at once
                attacker.LiteMode = true;
                Receive(monster, 8, hero, 50, 330);
                Assert.Equal(330.0, Convert.ToDouble(L["heroEntity.hp"]));
                // The blood text reaches Lua after a frame. Its first entry marks the hero and the
                // 120 delta of the flushed hit.
                EngineLoop.RunFrame(0.2f);
                L.DoString("count, first = #shown, shown[1]");
                Assert.True(Convert.ToInt32(L["count"]) >= 1);
                Assert.Equal("true:120", (string)L["first"]);
            }
            finally
            {
                GameHost.Stop(monster, hero);
            }
        }

        [Fact]
        public void HitRecordsOfLaterServerNumbersDoNotCollide()
        {
            var skills = new SkillSyncEntity();
            // A hit is found again only with the same first four values. Changing the fourth
            // value, or using another source number, finds nothing.
            skills.RecordEntityViewTargetHited(705, 327, 4, 1, 3);
            Assert.True(skills.IsEntityViewTargetHited(705, 327, 4, 1));
            Assert.False(skills.IsEntityViewTargetHited(705, 327, 4, 2));
            Assert.False(skills.IsEntityViewTargetHited(5000, 0, 0, 0));
        }
    }
}
