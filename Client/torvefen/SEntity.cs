/*
 * Defines the wire formats for skill casting, targeting, hits, movement, failure and damage batch
 * messages. Every type implements INetMessage, and each type's ReadFromBuffer and WriteToBuffer
 * touch its serialized fields in the same order, so the two must change together. Nested records
 * are delegated: SkillId inside the trigger, failure and force-end messages, SkillContext inside
 * both send-skill messages, and SkillHitInfo inside the hit message, which in turn reads
 * SkillTargetHitInfo records. Variable-length parts are a count followed by that many items. Read
 * sizes the array from the count, and Write loops over the count field rather than the array
 * length.
 */
using System.Security.Cryptography;
using UnityEngine;
using calrivio;

namespace torvefen
{
    /// <summary>
    /// Two 16-bit halves of a skill identity, written as id then subId with no prefix; as a struct
    /// it is embedded by value in the types that contain it.
    /// </summary>
    public struct SkillId:INetMessage
    {
        public ushort id;
        public ushort subId;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            id = buf.ReadUInt16();
            subId = buf.ReadUInt16();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteUInt16(id);
            buf.WriteUInt16(subId);
        }
        #endregion
    }

    /// <summary>
    /// Trigger record embedded in stMsgActionSearchAndTrigger_CS: its SkillId comes first, then
    /// user and target ids, cursor position and three int fields.
    /// </summary>
    public struct SKILL_TRIGGER_INFO : INetMessage
    {
        public SkillId id;
        public long user;
        public long target;
        public Vector3 cursor_pos;
        public int trigger_index;
        public int tick;
        public int server_no;

        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            id = new SkillId();
            // id is a field, so ReadFromBuffer mutates it directly; if id became a property, the
            // call would fill a temporary copy and leave id at its default.
            id.ReadFromBuffer(buf);
            user = buf.ReadInt64();
            target = buf.ReadInt64();
            cursor_pos = buf.ReadVector3();
            trigger_index = buf.ReadInt();
            tick = buf.ReadInt();
            server_no = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            // Written in the same order Read consumes, starting with the two ushorts of the
            // SkillId.
            id.WriteToBuffer(buf);
            buf.WriteInt64(user);
            buf.WriteInt64(target);
            buf.WriteVector3(cursor_pos);
            buf.WriteInt(trigger_index);
            buf.WriteInt(tick);
            buf.WriteInt(server_no);
        }
        #endregion
    }

    /// <summary>
    /// Skill-cast context carried inside both stMsgActionSendSkill_CS and stMsgActionSendSkill_SC,
    /// so any layout change here shifts both messages. Positions and directions travel as separate
    /// floats in x, y, z order rather than as Vector3 values.
    /// </summary>
    public class SkillContext : INetMessage
    {
        public long uidOperator;
        public long uidTarget;
        public float selectx;//客户端自己寻的目标的位置
        public float selecty;//客户端自己寻的目标的位置
        public float selectz;//客户端自己寻的目标的位置
        public float dirx;
        public float diry;
        public float dirz;
        public float savedx;
        public float savedy;
        public float savedz;
        public float jsdirx;//摇杆的方向
        public float jsdiry;
        public float jsdirz;
        public float fForwardAngle;
        public ushort skillId;
        public ushort skillSubId;
        public short originalID;//客户端基础技能普通攻击时为正常普通攻击，连击切技能为原技能ID短连击切技能其他技能，无连击
        public uint server_no;
        public byte result;
        public byte wait_index;  //等待序号，从1开始计算，和语音一致
        public short attackRange;
        public uint tick;
        public uint arrived_tick;
        public bool bUseTankPower; // 使用坦克大招

        public bool is_new_skill;
        public bool is_combo;
        /// <summary>
        /// These initializers matter only for locally built instances; ReadFromBuffer overwrites
        /// both flags from the buffer.
        /// </summary>
        public bool is_pos_base_on_client = false;
        public bool is_prepare_notstopmove = false;


        #region INetMessages 成员

        /// <summary>
        /// Fifteen floats come first, in declaration order from selectx through fForwardAngle,
        /// before any integer field.
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidOperator = buf.ReadInt64();
            uidTarget = buf.ReadInt64();
            selectx = buf.ReadFloat();
            selecty = buf.ReadFloat();
            selectz = buf.ReadFloat();
            dirx = buf.ReadFloat();
            diry = buf.ReadFloat();
            dirz = buf.ReadFloat();
            savedx = buf.ReadFloat();
            savedy = buf.ReadFloat();
            savedz = buf.ReadFloat();
            jsdirx = buf.ReadFloat();
            jsdiry = buf.ReadFloat();
            jsdirz = buf.ReadFloat();
            fForwardAngle = buf.ReadFloat();
            // Skill id and sub id travel as two bare ushorts here rather than through SkillId,
            // though in the same id-then-subId order.
            skillId = buf.ReadUInt16();
            skillSubId = buf.ReadUInt16();
            originalID = buf.ReadInt16();
            server_no = buf.ReadUInt();
            result = buf.ReadByte();
            wait_index = buf.ReadByte();
            attackRange = buf.ReadInt16();
            tick = buf.ReadUInt();
            arrived_tick = buf.ReadUInt();
            bUseTankPower = buf.ReadBool();
            is_new_skill = buf.ReadBool();
            is_combo = buf.ReadBool();
            is_pos_base_on_client = buf.ReadBool();
            is_prepare_notstopmove = buf.ReadBool();
        }

        /// <summary>
        /// Mirrors ReadFromBuffer exactly, ending with the five bool flags in declaration order.
        /// </summary>
        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidOperator);
            buf.WriteInt64(uidTarget);
            buf.WriteFloat(selectx);
            buf.WriteFloat(selecty);
            buf.WriteFloat(selectz);
            buf.WriteFloat(dirx);
            buf.WriteFloat(diry);
            buf.WriteFloat(dirz);
            buf.WriteFloat(savedx);
            buf.WriteFloat(savedy);
            buf.WriteFloat(savedz);
            buf.WriteFloat(jsdirx);
            buf.WriteFloat(jsdiry);
            buf.WriteFloat(jsdirz);
            buf.WriteFloat(fForwardAngle);
            buf.WriteUInt16(skillId);
            buf.WriteUInt16(skillSubId);
            buf.WriteInt16(originalID);
            buf.WriteUInt(server_no);
            buf.WriteByte(result);
            buf.WriteByte(wait_index);
            buf.WriteInt16(attackRange);
            buf.WriteUInt(tick);
            buf.WriteUInt(arrived_tick);
            buf.WriteBool(bUseTankPower);
            buf.WriteBool(is_new_skill);
            buf.WriteBool(is_combo);
            buf.WriteBool(is_pos_base_on_client);
            buf.WriteBool(is_prepare_notstopmove);
        }
        #endregion
    }

    /// <summary>
    /// One hit batch from an operator: a fixed header followed by targetNum SkillTargetHitInfo
    /// records; targetLeft is carried as plain data and sizes nothing.
    /// </summary>
    public class SkillHitInfo : INetMessage
    {
        public int index;   //序列号
        public int server_no; //编号
        public int nDynamicWaitTime; //动态表现的等待命中的时间
        public byte byProgressSegment; //技能表现的进度
        public bool bIsPreCheck; //是否是预先计算
        public long uidOperator;
        public float targetPosX;
        public float targetPosY;
        public float targetPosZ;
        public ushort skillId;
        public ushort skillSubId;
        public int hitTicks;
        public short targetNum;
        public short targetLeft;
        public byte byFeedbackType;
        public int moveTick; //执行这次打击前的移动表现时间
        public float revised_speed;//服务器告诉客户端修正后的速度

        public SkillTargetHitInfo[] targets;
        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            index = buf.ReadInt();
            server_no = buf.ReadInt();
            nDynamicWaitTime = buf.ReadInt();
            byProgressSegment = buf.ReadByte();
            bIsPreCheck = buf.ReadBool();
            uidOperator = buf.ReadInt64();
            targetPosX = buf.ReadFloat();
            targetPosY = buf.ReadFloat();
            targetPosZ = buf.ReadFloat();
            skillId = buf.ReadUInt16();
            skillSubId = buf.ReadUInt16();
            hitTicks = buf.ReadInt();
            targetNum = buf.ReadInt16();
            targetLeft = buf.ReadInt16();
            byFeedbackType = buf.ReadByte();
            moveTick = buf.ReadInt();
            revised_speed = buf.ReadFloat();
            // targetNum is a 16-bit count read from the buffer; zero gives an empty array and no
            // records are read, and a negative value makes the allocation throw OverflowException.
            targets = new SkillTargetHitInfo[targetNum];
            for (int i = 0; i < targetNum; ++i)
            {
                // Each slot gets its own class instance, so the elements of targets never share
                // state.
                SkillTargetHitInfo info = new SkillTargetHitInfo();
                info.ReadFromBuffer(buf);
                targets[i] = info;
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt(index);
            buf.WriteInt(server_no);
            buf.WriteInt(nDynamicWaitTime);
            buf.WriteByte(byProgressSegment);
            buf.WriteBool(bIsPreCheck);
            buf.WriteInt64(uidOperator);
            buf.WriteFloat(targetPosX);
            buf.WriteFloat(targetPosY);
            buf.WriteFloat(targetPosZ);
            buf.WriteUInt16(skillId);
            buf.WriteUInt16(skillSubId);
            buf.WriteInt(hitTicks);
            buf.WriteInt16(targetNum);
            buf.WriteInt16(targetLeft);
            buf.WriteByte(byFeedbackType);
            buf.WriteInt(moveTick);
            buf.WriteFloat(revised_speed);
            // Loops over targetNum, not targets.Length; targetNum larger than the array throws
            // mid-write, and with targetNum 2 and a three-element array only the first two records
            // are written.
            for (int i = 0; i < targetNum; ++i)
            {
                targets[i].WriteToBuffer(buf);
            }
        }
        #endregion

        /// <summary>
        /// Builds a new Vector3 on every read; since Vector3 is a struct, changing the returned
        /// value does not touch targetPosX, targetPosY or targetPosZ.
        /// </summary>
        public Vector3 targetPos
        {
            get { return new Vector3(targetPosX, targetPosY, targetPosZ); }
        }
    }

    /// <summary>
    /// Per-target result inside SkillHitInfo; its fields go on the wire in declaration order from
    /// uidTarget through bMoveStepButNoMove.
    /// </summary>
    public class SkillTargetHitInfo : INetMessage
    {
        public long uidTarget;
        public ushort skillId;
        public ushort skillLevel;
        public byte byProgressSegment;
        public float dstposX;
        public float dstposY;
        public float dstposZ;
        public byte resistType;
        public byte feedbackType;
        public int recovert;
        public int intensity;
        public int acc;
        public int result;
        public bool bIsHit;
        public int moveTick;
        public bool bMoveStep; 
        public bool bMoveStepButNoMove;
        /// <summary>
        /// Neither read nor written, so it holds only what local code assigns and stays zero on a
        /// decoded record.
        /// </summary>
        public long uid_user; //触发被动技能的攻击者

        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidTarget = buf.ReadInt64();
            skillId = buf.ReadUInt16();
            skillLevel = buf.ReadUInt16();
            byProgressSegment = buf.ReadByte();
            dstposX = buf.ReadFloat();
            dstposY = buf.ReadFloat();
            dstposZ = buf.ReadFloat();
            resistType = buf.ReadByte();
            feedbackType = buf.ReadByte();
            // recovert is an int here but a short in MsgActionPrepareDamage, so the two fields do
            // not share a wire width.
            recovert = buf.ReadInt();
            intensity = buf.ReadInt();
            acc = buf.ReadInt();
            result = buf.ReadInt();
            bIsHit = buf.ReadBool();
            moveTick = buf.ReadInt();
            bMoveStep = buf.ReadBool();
            bMoveStepButNoMove = buf.ReadBool();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidTarget);
            buf.WriteUInt16(skillId);
            buf.WriteUInt16(skillLevel);
            buf.WriteByte(byProgressSegment);
            buf.WriteFloat(dstposX);
            buf.WriteFloat(dstposY);
            buf.WriteFloat(dstposZ);
            buf.WriteByte(resistType);
            buf.WriteByte(feedbackType);
            buf.WriteInt(recovert);
            buf.WriteInt(intensity);
            buf.WriteInt(acc);
            buf.WriteInt(result);
            buf.WriteBool(bIsHit);
            buf.WriteInt(moveTick);
            buf.WriteBool(bMoveStep);
            buf.WriteBool(bMoveStepButNoMove);
        }
        #endregion

        /// <summary>
        /// Same copy semantics as SkillHitInfo.targetPos: each access returns a fresh Vector3.
        /// </summary>
        public Vector3 dstpos
        {
            get { return new Vector3(dstposX, dstposY, dstposZ); }
        }
    }


    /// <summary>
    /// Move request with three header bytes, then nPathLen single floats; the count is of floats,
    /// not points, so how coordinates are grouped is up to the code filling pPath.
    /// </summary>
    public class SMsgAction3DMoveInfo_CS : INetMessage//客户端给服务器
    {
        public uint dwTimeMark;
        public uint dwZoneID;
        public byte bFlag;  //标志位，现在0表示直接进入传送瞬移，1则等待技能动作播放完成再传送消息
        public byte bLongPathMove;
        public byte bJoystick;
        public short nPathLen;
        public float[] pPath;
        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            dwTimeMark = buf.ReadUInt();
            dwZoneID = buf.ReadUInt();
            bFlag = buf.ReadByte();
            bLongPathMove = buf.ReadByte();
            bJoystick = buf.ReadByte();
            nPathLen = buf.ReadInt16();
            // A zero nPathLen gives an empty path; a negative one throws OverflowException at
            // allocation before any float is read.
            pPath = new float[nPathLen];
            for (int i = 0; i < nPathLen; ++i)
            {
                pPath[i] = buf.ReadFloat();
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteUInt(dwTimeMark);
            buf.WriteUInt(dwZoneID);
            buf.WriteByte(bFlag);
            buf.WriteByte(bLongPathMove);
            buf.WriteByte(bJoystick);
            // nPathLen must not exceed pPath.Length; with nPathLen 4 and a six-float array, only
            // the first four floats are sent.
            buf.WriteInt16(nPathLen);
            for (int i = 0; i < nPathLen; ++i)
            {
                buf.WriteFloat(pPath[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Has the same bFlag, nPathLen and pPath tail as the _CS message, but the header is uidEntity
    /// and bIsInFastRun instead of time mark, zone and input bytes, so the two are not
    /// interchangeable.
    /// </summary>
    public class SMsgAction3DMoveInfo_SC : INetMessage //服务器给客户端
    {

        public long uidEntity;
        public byte bFlag;
        public bool bIsInFastRun;
        public short nPathLen;
        public float[] pPath;
        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            bFlag = buf.ReadByte();
            bIsInFastRun = buf.ReadBool();
            nPathLen = buf.ReadInt16();
            // The path length again comes from the buffer and directly sizes the float array.
            pPath = new float[nPathLen];
            for (int i = 0; i < nPathLen; ++i)
            {
                pPath[i] = buf.ReadFloat();
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteByte(bFlag);
            buf.WriteBool(bIsInFastRun);
            buf.WriteInt16(nPathLen);
            for (int i = 0; i < nPathLen; ++i)
            {
                buf.WriteFloat(pPath[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Failure report with no variable-length part: entity id, SkillId, operator id, then result,
    /// cancelCD and server_no as ints.
    /// </summary>
    public struct stMsgActionSkillFailed : INetMessage
    {
        public long uidEntity;
        public SkillId skillId;
        public long uidOperator;
        public int result;
        public int cancelCD;
        public int server_no;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            // skillId is a struct field filled in place; the new SkillId only zeroes it before
            // reading.
            skillId = new SkillId();
            skillId.ReadFromBuffer(buf);
            uidOperator = buf.ReadInt64();
            result = buf.ReadInt();
            cancelCD = buf.ReadInt();
            server_no = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            skillId.WriteToBuffer(buf);
            buf.WriteInt64(uidOperator);
            buf.WriteInt(result);
            buf.WriteInt(cancelCD);
            buf.WriteInt(server_no);
        }
        #endregion
    }

    /// <summary>
    /// Fixed three-field message: entity id, a move-break flag and a server number.
    /// </summary>
    public struct stMsgActionBreakSkillS : INetMessage
    {
        public long uidEntity;
        public bool bBreakOnMove;
        public int server_no;

        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            bBreakOnMove = buf.ReadBool();
            server_no = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteBool(bBreakOnMove);
            buf.WriteInt(server_no);
        }
        #endregion
    }

    /// <summary>
    /// Shares the uidEntity and SkillId prefix with stMsgActionSkillFailed but goes straight to
    /// result and cancelCD, so a buffer written by one cannot be parsed as the other.
    /// </summary>
    public struct stMsgActionSkillForceEnd : INetMessage
    {
        public long uidEntity;
        public SkillId skillId;
        public int result;
        public int cancelCD;

        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            skillId = new SkillId();
            skillId.ReadFromBuffer(buf);
            result = buf.ReadInt();
            cancelCD = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            skillId.WriteToBuffer(buf);
            buf.WriteInt(result);
            buf.WriteInt(cancelCD);
        }
        #endregion
    }


    /// <summary>
    /// Client cast request: a full SkillContext, a client-computed destination, then nTargetNum
    /// 64-bit target ids.
    /// </summary>
    public class stMsgActionSendSkill_CS : INetMessage //客户端发起技能
    {
        public SkillContext context;
        public Vector3 clientCalcDriftDest;
        public int nTargetNum;
        public long[] szTargets;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            context = new SkillContext();
            context.ReadFromBuffer(buf);
            clientCalcDriftDest = buf.ReadVector3();
            nTargetNum = buf.ReadInt();
            // nTargetNum comes straight from the buffer and sizes szTargets; a negative count
            // throws OverflowException before any id is read.
            szTargets = new long[nTargetNum];
            for (int i = 0; i < nTargetNum; ++i)
            {
                szTargets[i] = buf.ReadInt64();
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            context.WriteToBuffer(buf);
            buf.WriteVector3(clientCalcDriftDest);
            // nTargetNum must not exceed szTargets.Length; a larger value throws
            // IndexOutOfRangeException partway through, after earlier fields are already in the
            // buffer.
            buf.WriteInt(nTargetNum);
            for (int i = 0; i < nTargetNum; ++i)
            {
                buf.WriteInt64(szTargets[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Search-and-trigger request: an embedded SKILL_TRIGGER_INFO, a progress segment byte, two
    /// positions, then a target id list under the same count rule as the send-skill messages.
    /// </summary>
    public class stMsgActionSearchAndTrigger_CS : INetMessage
    {
        public SKILL_TRIGGER_INFO trigger;
        public byte byProgressSegment;
        public Vector3 saved_pos;
        public Vector3 clientCalcDriftDest;
        public int nTargetNum;
        public long[] szTargets;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            // trigger is a struct field, so its ReadFromBuffer fills it in place; the new instance
            // only zeroes it first.
            trigger = new SKILL_TRIGGER_INFO();
            trigger.ReadFromBuffer(buf);
            byProgressSegment = buf.ReadByte();
            saved_pos = buf.ReadVector3();
            clientCalcDriftDest = buf.ReadVector3();
            nTargetNum = buf.ReadInt();
            szTargets = new long[nTargetNum];
            for (int i = 0; i < nTargetNum; ++i)
            {
                szTargets[i] = buf.ReadInt64();
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            trigger.WriteToBuffer(buf);
            buf.WriteByte(byProgressSegment);
            buf.WriteVector3(saved_pos);
            buf.WriteVector3(clientCalcDriftDest);
            buf.WriteInt(nTargetNum);
            for (int i = 0; i < nTargetNum; ++i)
            {
                buf.WriteInt64(szTargets[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Server form of the cast message: uidEntity comes before the same SkillContext, then three
    /// position floats and the target list.
    /// </summary>
    public class stMsgActionSendSkill_SC : INetMessage
    {
        public long uidEntity;
        public SkillContext context;
        public float svrposx;//服务器计算到的最终位置
        public float svrposy;//服务器计算到的最终位置
        public float svrposz;//服务器计算到的最终位置
        public int nTargetNum;
        public long[] szTargets;

        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            context = new SkillContext();
            // A fresh SkillContext is created on every read, so a decoded message never shares its
            // context with another one.
            context.ReadFromBuffer(buf);
            svrposx = buf.ReadFloat();
            svrposy = buf.ReadFloat();
            svrposz = buf.ReadFloat();
            nTargetNum = buf.ReadInt(); //searched targets num
            szTargets = new long[nTargetNum];
            for (int i = 0; i < nTargetNum; ++i)
            {
                szTargets[i] = buf.ReadInt64(); //searched targets
            }
        }

        /// <summary>
        /// The count rule for szTargets applies here as in the client message.
        /// </summary>
        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            context.WriteToBuffer(buf);
            buf.WriteFloat(svrposx);
            buf.WriteFloat(svrposy);
            buf.WriteFloat(svrposz);
            buf.WriteInt(nTargetNum); //searched targets num
            for (int i = 0; i < nTargetNum; ++i)
            {
                buf.WriteInt64(szTargets[i]); //searched targets
            }
        }
        #endregion
    }

    /// <summary>
    /// Search result: entity, progress segment, server number and saved position come before the
    /// target list, with no trigger record or drift destination, unlike
    /// stMsgActionSearchAndTrigger_CS.
    /// </summary>
    public class stMsgActionSearchTargetSC : INetMessage
    {
        public long uidEntity;
        public byte byProgressSegment;
        public int nServerNo;
        public Vector3 saved_pos;
        public int nTargetNum;
        public long[] szTargets;

        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            byProgressSegment = buf.ReadByte();
            nServerNo = buf.ReadInt();
            saved_pos = buf.ReadVector3();
            nTargetNum = buf.ReadInt();
            // A zero count yields an empty szTargets array rather than null.
            szTargets = new long[nTargetNum];
            for (int i = 0; i < nTargetNum; ++i)
            {
                szTargets[i] = buf.ReadInt64();
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteByte(byProgressSegment);
            buf.WriteInt(nServerNo);
            buf.WriteVector3(saved_pos);
            buf.WriteInt(nTargetNum);
            for (int i = 0; i < nTargetNum; ++i)
            {
                buf.WriteInt64(szTargets[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// 技能打击单个实体的信息
    /// </summary>
    public struct stMsgActionSkillHitInfoS : INetMessage
    {
        public long uidEntity;
        /// <summary>
        /// context is a class reference inside a struct, so copying this struct copies only the
        /// reference, and both copies share one SkillHitInfo.
        /// </summary>
        public SkillHitInfo context;
        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            context = new SkillHitInfo();
            // The new SkillHitInfo consumes its header and every target record, so uidEntity is
            // the only field outside the nested batch.
            context.ReadFromBuffer(buf);
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            // context must be non-null; a default-constructed struct has a null context, and
            // writing it throws NullReferenceException after uidEntity is already written.
            context.WriteToBuffer(buf);
        }
        #endregion
    }

    /// <summary>
    /// Fixed-layout position save: entity id, three position floats, then a zone id read with
    /// ReadInt.
    /// </summary>
    public struct stMsgActionUpdateGlobalSkillSaveData : INetMessage
    {
        public long uidEntity;

        public float posx;
        public float posy;
        public float posz;

        public int nZoneID;

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            posx = buf.ReadFloat();
            posy = buf.ReadFloat();
            posz = buf.ReadFloat();

            nZoneID = buf.ReadInt();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteFloat(posx);
            buf.WriteFloat(posy);
            buf.WriteFloat(posz);

            buf.WriteInt(nZoneID);
        }
    }

    /// <summary>
    /// Per-attacker entry inside stMsgActionClearFeedback; as a struct, each array slot holds its
    /// own copy.
    /// </summary>
    public struct stClearFeedback : INetMessage
    {
        public long uidAttacker;
        public int server_no;
        public byte byProgressSegment;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidAttacker = buf.ReadInt64();
            server_no = buf.ReadInt();
            byProgressSegment = buf.ReadByte();
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidAttacker);
            buf.WriteInt(server_no);
            buf.WriteByte(byProgressSegment);
        }
        #endregion
    }

    /// <summary>
    /// Skill id and level as two ushorts, a progress segment byte, then nCount stClearFeedback
    /// entries.
    /// </summary>
    public class stMsgActionClearFeedback : INetMessage
    {
        public ushort wSkillID;
        public ushort wSkillLevel;
        public byte byProgressSegment;
        public int nCount;
        public stClearFeedback[] szAttacker;
        #region INetMessages 成员

        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            wSkillID = buf.ReadUInt16();
            wSkillLevel = buf.ReadUInt16();
            byProgressSegment = buf.ReadByte();
            nCount = buf.ReadInt();
            // A negative nCount throws OverflowException here, and zero gives an empty array.
            szAttacker = new stClearFeedback[nCount];
            for (int i = 0; i < nCount; ++i)
            {
                // The struct is filled in a local first; the assignment below copies the whole
                // value into szAttacker[i].
                stClearFeedback tmp = new stClearFeedback();
                tmp.ReadFromBuffer(buf);
                szAttacker[i] = tmp;
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteUInt16(wSkillID);
            buf.WriteUInt16(wSkillLevel);
            buf.WriteByte(byProgressSegment);
            buf.WriteInt(nCount);
            for (int i = 0; i < nCount; ++i)
            {
                // An array element is a variable, so WriteToBuffer runs on the slot itself rather
                // than on a copy; nCount must not exceed the array length.
                szAttacker[i].WriteToBuffer(buf);
            }
        }
        #endregion
    }

    /// <summary>
    /// Batch of MsgActionPrepareDamage records for one entity: uidEntity, server_no and
    /// nProgressSegment, then nCount records, each in the layout MsgActionPrepareDamage defines.
    /// </summary>
    public class stMsgActionPrepareDamageS : INetMessage
    {
        public long uidEntity;
        public uint server_no; 
        public int nProgressSegment;
        public int nCount;
        public MsgActionPrepareDamage[] data;
        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            server_no = buf.ReadUInt();
            // The batch segment is read with ReadInt here, while each record carries its own
            // byProgressSegment read as a byte.
            nProgressSegment = buf.ReadInt();
            nCount = buf.ReadInt();
            data = new MsgActionPrepareDamage[nCount];
            for (int i = 0; i < nCount; ++i)
            {
                // Each record is a new instance, so its hit-tracking properties start at false and
                // zeros after reading.
                MsgActionPrepareDamage tmp = new MsgActionPrepareDamage();
                tmp.ReadFromBuffer(buf);
                data[i] = tmp;
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteUInt(server_no);
            buf.WriteInt(nProgressSegment);
            buf.WriteInt(nCount);
            // nCount must not exceed data.Length, and every element up to nCount must be non-null.
            for (int i = 0; i < nCount; ++i)
            {
                data[i].WriteToBuffer(buf);
            }
        }
        #endregion
    }

    /// <summary>
    /// Header is only uidEntity and nCount, with no server number or progress segment, unlike
    /// stMsgActionPrepareDamageS.
    /// </summary>
    public class stMsgActionPrepareDamageEffectS : INetMessage
    {
        
        public long uidEntity;
        public int nCount;
        public MsgActionPrepareDamage[] data;

        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            nCount = buf.ReadInt();
            
            data = new MsgActionPrepareDamage[nCount];
            for (int i = 0; i < nCount; ++i)
            {
                MsgActionPrepareDamage tmp = new MsgActionPrepareDamage();
                tmp.ReadFromBuffer(buf);
                data[i] = tmp;
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteInt(nCount);
            
            for (int i = 0; i < nCount; ++i)
            {
                data[i].WriteToBuffer(buf);
            }
        }
        #endregion
    }
    /// <summary>
    /// Same record type and same wire layout as stMsgActionPrepareDamageEffectS, so a buffer
    /// written by either type parses as the other.
    /// </summary>
    public class stMsgActionPrepareCureEffectS : INetMessage
    {

        public long uidEntity;
        public int nCount;
        public MsgActionPrepareDamage[] data;

        #region INetMessages 成员

        /// <summary>
        /// 从二进制缓冲中读出消息
        /// </summary>
        public void ReadFromBuffer(calrivio.ByteBuffer buf)
        {
            uidEntity = buf.ReadInt64();
            nCount = buf.ReadInt();
            data = new MsgActionPrepareDamage[nCount];
            for (int i = 0; i < nCount; ++i)
            {
                MsgActionPrepareDamage tmp = new MsgActionPrepareDamage();
                tmp.ReadFromBuffer(buf);
                data[i] = tmp;
            }
        }

        public void WriteToBuffer(calrivio.ByteBuffer buf)
        {
            buf.WriteInt64(uidEntity);
            buf.WriteInt(nCount);

            for (int i = 0; i < nCount; ++i)
            {
                data[i].WriteToBuffer(buf);
            }
        }
        #endregion
    }
    
}
