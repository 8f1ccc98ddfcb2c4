/*
 * Declares the interface a network message uses to read itself from and write itself to a
 * ByteBuffer, and the integer IDs of action messages. The IDs are compile-time constants that are
 * neither ordered nor contiguous.
 */
using calrivio;

namespace torvefen
{
    public interface INetMessage
    {
        /// <summary>
        /// Fills this message's fields from buf. WriteToBuffer is the matching call that writes
        /// them out.
        /// </summary>
        void ReadFromBuffer(ByteBuffer buf);

        void WriteToBuffer(ByteBuffer buf);
    }

    public static class MSG_ACTIONID
    {
        /// <summary>
        /// The compiler folds 3*75 into the constant 225.
        /// </summary>
        public const int MSG_ACTION_CLIENT_3D_MOVE_SC = 3*75;

        public const int MSG_ACTION_SEND_SKILL_SC = 248; // 普通攻击技能  会引起客户端执行攻击动作

        // 新技能系统协议
        public const int MSG_ACTION_SEND_SKILL_CS = 247; // 客户端主动发起的技能

        public const int MSG_ACTION_SKILL_HIT_INFO_S = 231; // ///< 技能命中
        public const int MSG_ACTION_PREPARE_DAMAGE_S = 233; // ///< 伤害单次结果

        public const int MSG_ACTION_BREAK_SKILL_S = 243;      // 技能中断

        public const int MSG_ACTION_SEARCH_AND_TRIGGER_CS = 249;

        // 技能执行失败
        public const int MSG_ACTION_SKILL_FAILED = 16;

        public const int MSG_ACTION_SKILL_FORCE_END = 277;          // 通知技能对象强制结束

        /// <summary>
        /// SEARCH_TARGET (31) and SEARCH_TARGET_SC (242) are distinct IDs, so each needs its own
        /// handling.
        /// </summary>
        public const int MSG_ACTION_SEARCH_TARGET = 31;
        public const int MSG_ACTION_SEARCH_TARGET_SC = 242;     // for server client.

        public const int MSG_ACTION_PREPARE_CURE_EFFECT_S = 254; // 治疗效果
        public const int MSG_ACTION_PREPARE_DAMAGE_EFFECT_S = 259; // 伤害效果

        public const int MSG_ACTION_UPDATE_GLOBAL_SKILL_SAVE_DATA = 305;

        public const int MSG_ACTION_CLEAR_FEEDBACK = 284;
    }
}
