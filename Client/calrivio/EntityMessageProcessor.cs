/*
 * Registers, at most once, the static handlers of seven entity component classes and seven
 * action-module network messages. Each message handler decodes the bytes from the given offset
 * into a fresh message object through Read. It then resolves the entity named by the message's
 * uidEntity through GetSkillEntity and passes the message to the matching method of that entity's
 * SkillSyncEntity. A message whose entity the EntityManager does not know is dropped with no other
 * effect.
 */
using torvefen;

namespace calrivio
{
    /// <summary>
    /// Wires up the entity side once: the static property, event and vote handlers of the entity
    /// components, and the skill messages of the action module, which are decoded here and given
    /// to the SkillSyncEntity of the entity they name.
    /// </summary>
    public static class EntityMessageProcessor
    {
        private static bool s_Registered = false;

        public static void Register()
        {
            if (s_Registered)
            {
                return;
            }
            // The flag is set before the registrations run, so a call made again while they are
            // still running also returns early instead of registering twice.
            s_Registered = true;

            EntityMoveComponent.Register();
            EntityMoveController.Register();
            EntityDodgeComponent.Register();
            AnimatorEventTrigger.Register();
            EntityEffectComponent.Register();
            EntityAvatarComponent.Register();
            SkillSyncEntity.Register();

            int module = (int)MSG_MODULEID.MSG_MODULEID_ACTION;
            NetMessageDispatcher dispatcher = NetMessageDispatcher.Me;
            // Every handler below follows one pattern: decode the bytes from offset to the end of
            // buf, resolve the entity, and skip the message when that gives null.
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_SEND_SKILL_SC, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionSendSkill_SC>(new stMsgActionSendSkill_SC(), buf, offset);
                // GetSkillEntity asks for creation, so the first skill message for an existing
                // entity also creates that entity's SkillSyncEntity.
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnServerUseSkill(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_PREPARE_DAMAGE_S, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionPrepareDamageS>(new stMsgActionPrepareDamageS(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandlePrepareDamage(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_SKILL_FORCE_END, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionSkillForceEnd>(new stMsgActionSkillForceEnd(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandleSkillForceEnd(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_SKILL_FAILED, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionSkillFailed>(new stMsgActionSkillFailed(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandleSkillFailed(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_BREAK_SKILL_S, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionBreakSkillS>(new stMsgActionBreakSkillS(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandleBreakSkill(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_SEARCH_TARGET_SC, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionSearchTargetSC>(new stMsgActionSearchTargetSC(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandleSearchTarget(msg);
            });
            dispatcher.Register(0, 0, module, MSG_ACTIONID.MSG_ACTION_UPDATE_GLOBAL_SKILL_SAVE_DATA, (head, buf, offset) =>
            {
                var msg = Read<stMsgActionUpdateGlobalSkillSaveData>(new stMsgActionUpdateGlobalSkillSaveData(), buf, offset);
                SkillSyncEntity e = GetSkillEntity(msg.uidEntity);
                if (null != e) e.OnHandleUpdateGlobalSkillSaveData(msg);
            });
        }

        /// <summary>
        /// Reads from a ByteBuffer over the rest of buf: for a 64-byte buffer at offset 12 it reads
        /// the last 52 bytes. Because msg has the generic type T, ReadFromBuffer acts on this local
        /// whether T is a class or a struct, and returning msg hands back the filled value.
        /// </summary>
        private static T Read<T>(T msg, byte[] buf, int offset) where T : INetMessage
        {
            msg.ReadFromBuffer(new ByteBuffer(buf, offset, buf.Length - offset));
            return msg;
        }

        private static SkillSyncEntity GetSkillEntity(long uid)
        {
            // An id the manager does not know gives null here, and the caller then drops the
            // message.
            IEntityViewComponent entity = TSingleton<EntityManager>.Me.GetEntityViewComponent(uid);
            return null != entity ? entity.GetSkillSyncEntity(true) : null;
        }
    }
}
