/*
 * Holds one prepared damage record whose public fields form its wire layout, read and written in
 * one fixed order, with the skill id handled by SkillId. The four properties wrap private fields
 * that never reach the buffer. They hold only values that local code sets after decoding, and they
 * start at defaults on every decoded record. Records appear as array elements inside the
 * prepare-damage, damage-effect and cure-effect batch messages.
 */
namespace torvefen
{
    public class MsgActionPrepareDamage : INetMessage
    {
        public ulong uidWho;
        public SkillId skillId;
        public byte byProgressSegment;
        public int server_no;
        public ulong src;
        public int deltaHP;
        public int equalHP;
        public byte resultType;
        public byte deadType;
        public byte deadEffect;
        public byte deadEffectID;
        public uint nServerTick;
        public byte feedback;
        public short recovert;
        public bool bForbidBloodText;
        public bool bIsExtraDamage;
        public int damage_type;

        /// <summary>
        /// Backing fields for the properties below; ReadFromBuffer leaves them untouched, so a
        /// freshly read record has false and zeros here.
        /// </summary>
        private bool m_is_last_hit_triggered;
        private int m_leftDeltaHP;
        private int m_hitIndex;
        private int m_hitCount;

        public bool is_last_hit_triggered
        {
            get { return m_is_last_hit_triggered; }
            set { m_is_last_hit_triggered = value; }
        }

        public int leftDeltaHP
        {
            get { return m_leftDeltaHP; }
            set { m_leftDeltaHP = value; }
        }

        public int hitIndex
        {
            get { return m_hitIndex; }
            set { m_hitIndex = value; }
        }

        public int hitCount
        {
            get { return m_hitCount; }
            set { m_hitCount = value; }
        }

        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidWho = buf.ReadUInt64();
            // skillId is a struct field, so calling ReadFromBuffer on it updates this record's
            // value in place; the new SkillId only clears it first.
            skillId = new SkillId();
            skillId.ReadFromBuffer(buf);
            byProgressSegment = buf.ReadByte();
            server_no = buf.ReadInt();
            src = buf.ReadUInt64();
            deltaHP = buf.ReadInt();
            equalHP = buf.ReadInt();
            resultType = buf.ReadByte();
            deadType = buf.ReadByte();
            deadEffect = buf.ReadByte();
            deadEffectID = buf.ReadByte();
            nServerTick = buf.ReadUInt();
            feedback = buf.ReadByte();
            // recovert is read as Int16 to match its short type; reading a wider value here would
            // shift every field after it.
            recovert = buf.ReadInt16();
            bForbidBloodText = buf.ReadBool();
            bIsExtraDamage = buf.ReadBool();
            damage_type = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteUInt64(uidWho);
            // Write mirrors Read field for field; a field added to one method must be added at the
            // same position in the other, or the peer misreads everything after it.
            skillId.WriteToBuffer(buf);
            buf.WriteByte(byProgressSegment);
            buf.WriteInt(server_no);
            buf.WriteUInt64(src);
            buf.WriteInt(deltaHP);
            buf.WriteInt(equalHP);
            buf.WriteByte(resultType);
            buf.WriteByte(deadType);
            buf.WriteByte(deadEffect);
            buf.WriteByte(deadEffectID);
            buf.WriteUInt(nServerTick);
            buf.WriteByte(feedback);
            buf.WriteInt16(recovert);
            buf.WriteBool(bForbidBloodText);
            buf.WriteBool(bIsExtraDamage);
            buf.WriteInt(damage_type);
        }
        #endregion
    }
}
