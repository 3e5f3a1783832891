namespace game_common.net_msg
{
    using System;

    /// <summary>
    /// Carries one player id. Fields the class does not declare land in the Lua table "extend"
    /// rather than being dropped.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgNoticeTeamerCancelListenSelf")]
    public class MsgNoticeTeamerCancelListenSelf : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields with unrecognised numbers, keyed under this message's MsgId. It stays null
        /// when every field read was known, so callers must check for null.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// The attribute default of 0 matches the check in Write, so a zero id is never put on the
        /// wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// Reads fields until the end of the message. A header of 0 or -1 ends the loop, and any
        /// field number without a case is handed to Lua.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset first so that a reused instance does not keep unknown fields from an earlier
            // read.
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                switch (num)
                {
                    case -1:
                    case 0:
                        return;

                    case 1:
                        // A missing field leaves playerid at whatever it held before, because Read
                        // never clears known fields.
                        this.playerid = reader.ReadUInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        // The table is created lazily on the first unknown field, so messages that
                        // have none cost no Lua allocation.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        // The helper has to consume the field's payload; if it did not, the next
                        // ReadFieldHeader would be misaligned.
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Only non-zero fields are written, so a receiver cannot tell a zero from an absent value.
        /// Fields in extend are not written back.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero id is skipped and decodes on the other side as 0.
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
    }

    /// <summary>
    /// Copy and Merge move only declared fields; extend is never carried over.
    /// </summary>
    public class MsgNoticeTeamerCancelListenSelfHelper
    {
        public static void Copy(MsgNoticeTeamerCancelListenSelf dest, MsgNoticeTeamerCancelListenSelf src)
        {
            dest.playerid = src.playerid;
        }

        /// <summary>
        /// Merge treats 0 as "not set", so it can never overwrite dest with a real zero value. Use
        /// Copy for that.
        /// </summary>
        public static void Merge(MsgNoticeTeamerCancelListenSelf dest, MsgNoticeTeamerCancelListenSelf src)
        {
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
        }
    }

    /// <summary>
    /// This message has no declared fields, so every field it receives goes into extend and Write
    /// always produces an empty body.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestTeamFormationInfo")]
    public class MsgRequestTeamFormationInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        /// <summary>
        /// Same loop as the other messages, with no known cases: any field number other than 0 or
        /// -1 is routed to Lua.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                switch (num)
                {
                    case -1:
                    case 0:
                        return;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Empty on purpose: a request with no fields, and extend is not serialised.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No-op helpers kept so that every message has a matching Copy and Merge pair.
    /// </summary>
    public class MsgRequestTeamFormationInfoHelper
    {
        public static void Copy(MsgRequestTeamFormationInfo dest, MsgRequestTeamFormationInfo src)
        {
        }

        public static void Merge(MsgRequestTeamFormationInfo dest, MsgRequestTeamFormationInfo src)
        {
        }
    }

    /// <summary>
    /// None of the three ints is sent when it is 0, so for example is_win == 0 and an absent is_win
    /// read the same.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgResponseTeamFormationInfo")]
    public class MsgResponseTeamFormationInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="my_formation_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int my_formation_id;
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="enemy_formation_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int enemy_formation_id;
        [System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, Name="is_win", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int is_win;

        /// <summary>
        /// Fields may come in any order; a field number that repeats overwrites the earlier value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                switch (num)
                {
                    case -1:
                    case 0:
                        return;

                    case 1:
                        this.my_formation_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.enemy_formation_id = reader.ReadInt32();
                        break;

                    case 3:
                        this.is_win = reader.ReadInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are written in ascending field number, and each one only when it is non-zero.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.my_formation_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.my_formation_id, writer);
            }
            if (this.enemy_formation_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.enemy_formation_id, writer);
            }
            if (this.is_win != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.is_win, writer);
            }
        }
    }

    public class MsgResponseTeamFormationInfoHelper
    {
        public static void Copy(MsgResponseTeamFormationInfo dest, MsgResponseTeamFormationInfo src)
        {
            dest.my_formation_id = src.my_formation_id;
            dest.enemy_formation_id = src.enemy_formation_id;
            dest.is_win = src.is_win;
        }

        /// <summary>
        /// A field set to 0 in src leaves dest unchanged. For example, merging is_win 0 over is_win
        /// 1 keeps 1.
        /// </summary>
        public static void Merge(MsgResponseTeamFormationInfo dest, MsgResponseTeamFormationInfo src)
        {
            if (src.my_formation_id != 0)
            {
                dest.my_formation_id = src.my_formation_id;
            }
            if (src.enemy_formation_id != 0)
            {
                dest.enemy_formation_id = src.enemy_formation_id;
            }
            if (src.is_win != 0)
            {
                dest.is_win = src.is_win;
            }
        }
    }

    /// <summary>
    /// Has no declared fields; its body is always empty on write.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamExpRateRequest")]
    public class MsgTeamExpRateRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                switch (num)
                {
                    case -1:
                    case 0:
                        return;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    public class MsgTeamExpRateRequestHelper
    {
        public static void Copy(MsgTeamExpRateRequest dest, MsgTeamExpRateRequest src)
        {
        }

        public static void Merge(MsgTeamExpRateRequest dest, MsgTeamExpRateRequest src)
        {
        }
    }

    /// <summary>
    /// Unlike the messages above, the constructor assigns a fixed MsgId, which the extend table
    /// uses as its schema key.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamStableExpRateResponse")]
    public class MsgTeamStableExpRateResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="stable_rate", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int stable_rate;

        public MsgTeamStableExpRateResponse()
        {
            // This must equal the id the message is registered and decoded under elsewhere; a
            // mismatch would key extend to the wrong schema.
            base.MsgId = 2583665171u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            // Stops on any header that is not positive, which covers both the 0 and -1 end markers
            // handled by the switch form above.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.stable_rate = reader.ReadInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // 0 is the default, so a stable_rate of 0 is not sent at all.
            if (this.stable_rate != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.stable_rate, writer);
            }
        }
    }

    public class MsgTeamStableExpRateResponseHelper
    {
        public static void Copy(MsgTeamStableExpRateResponse dest, MsgTeamStableExpRateResponse src)
        {
            dest.stable_rate = src.stable_rate;
        }

        /// <summary>
        /// A source rate of 0 is treated as unset and does not overwrite dest.
        /// </summary>
        public static void Merge(MsgTeamStableExpRateResponse dest, MsgTeamStableExpRateResponse src)
        {
            if (src.stable_rate != 0)
            {
                dest.stable_rate = src.stable_rate;
            }
        }
    }

    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamGuildExpRateResponse")]
    public class MsgTeamGuildExpRateResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="guild_rate", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int guild_rate;

        /// <summary>
        /// The fixed MsgId is the key passed to CreateLuaTable and ReadFieldItem for unknown
        /// fields.
        /// </summary>
        public MsgTeamGuildExpRateResponse()
        {
            base.MsgId = 649712404u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.guild_rate = reader.ReadInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.guild_rate != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.guild_rate, writer);
            }
        }
    }

    public class MsgTeamGuildExpRateResponseHelper
    {
        public static void Copy(MsgTeamGuildExpRateResponse dest, MsgTeamGuildExpRateResponse src)
        {
            dest.guild_rate = src.guild_rate;
        }

        public static void Merge(MsgTeamGuildExpRateResponse dest, MsgTeamGuildExpRateResponse src)
        {
            if (src.guild_rate != 0)
            {
                dest.guild_rate = src.guild_rate;
            }
        }
    }

    /// <summary>
    /// Read and Write are both empty, so incoming bytes are never consumed and extend stays at its
    /// default.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamJumpToTeammateScenePosResponse")]
    public class MsgTeamJumpToTeammateScenePosResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgTeamJumpToTeammateScenePosResponse()
        {
            // This must stay in step with the id the message is sent and received under.
            base.MsgId = 2448506280u;
        }

        /// <summary>
        /// Does not iterate the reader; it relies on the message having no body.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    public class MsgTeamJumpToTeammateScenePosResponseHelper
    {
        public static void Copy(MsgTeamJumpToTeammateScenePosResponse dest, MsgTeamJumpToTeammateScenePosResponse src)
        {
        }

        public static void Merge(MsgTeamJumpToTeammateScenePosResponse dest, MsgTeamJumpToTeammateScenePosResponse src)
        {
        }
    }

    /// <summary>
    /// Carries the id of the teammate to jump to; an id of 0 is not sent.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamJumpToTeammateScenePosRequest")]
    public class MsgTeamJumpToTeammateScenePosRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="jump_to_playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint jump_to_playerid;

        public MsgTeamJumpToTeammateScenePosRequest()
        {
            base.MsgId = 3149566006u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.jump_to_playerid = reader.ReadUInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// An unsigned id is written as a varint, so large values round-trip without a sign
        /// problem.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.jump_to_playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.jump_to_playerid, writer);
            }
        }
    }

    public class MsgTeamJumpToTeammateScenePosRequestHelper
    {
        public static void Copy(MsgTeamJumpToTeammateScenePosRequest dest, MsgTeamJumpToTeammateScenePosRequest src)
        {
            dest.jump_to_playerid = src.jump_to_playerid;
        }

        /// <summary>
        /// A source id of 0 is treated as unset.
        /// </summary>
        public static void Merge(MsgTeamJumpToTeammateScenePosRequest dest, MsgTeamJumpToTeammateScenePosRequest src)
        {
            if (src.jump_to_playerid != 0)
            {
                dest.jump_to_playerid = src.jump_to_playerid;
            }
        }
    }
}
