/*
 * Defines team messages and helper classes that copy or merge one instance of a message into
 * another. Each message class sets MsgId in its constructor. Its Read fills typed fields by field
 * number and sends unknown numbers to a Lua table in extend, created on first use; its Write omits
 * fields at their default. Each helper's Copy assigns every typed field from src to dest. Merge
 * assigns only the fields whose src value is non-zero, treating zero as absent, as Write does.
 * Neither method touches extend or MsgId.
 */
namespace game_common.net_msg
{
    using System;


    /// <summary>
    /// Copy and Merge for a message with a single playerid field.
    /// </summary>
    public class MsgNoticeTeamerCancelListenSelfHelper
    {
        /// <summary>
        /// Overwrites dest.playerid unconditionally, including with 0.
        /// </summary>
        public static void Copy(MsgNoticeTeamerCancelListenSelf dest, MsgNoticeTeamerCancelListenSelf src)
        {
            dest.playerid = src.playerid;
        }

        /// <summary>
        /// Keeps dest.playerid when src.playerid is 0, so a zero in src can never clear dest.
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
    /// Both methods are empty, so calling them leaves dest unchanged.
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


    public class MsgResponseTeamFormationInfoHelper
    {
        /// <summary>
        /// Overwrites all three fields, zero values included.
        /// </summary>
        public static void Copy(MsgResponseTeamFormationInfo dest, MsgResponseTeamFormationInfo src)
        {
            dest.my_formation_id = src.my_formation_id;
            dest.enemy_formation_id = src.enemy_formation_id;
            dest.is_win = src.is_win;
        }

        /// <summary>
        /// Each field is checked on its own. For example, dest {3, 4, 1} merged with src {0, 7, 0}
        /// becomes {3, 7, 1}.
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
            // is_win is compared to 0 like the ids, so a src value of 0 never replaces a non-zero
            // dest.is_win.
            if (src.is_win != 0)
            {
                dest.is_win = src.is_win;
            }
        }
    }


    /// <summary>
    /// Both methods are empty, so calling them leaves dest unchanged.
    /// </summary>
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
    /// Carries one int, stable_rate, as varint field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamStableExpRateResponse")]
    public class MsgTeamStableExpRateResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="stable_rate", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int stable_rate;

        public MsgTeamStableExpRateResponse()
        {
            base.MsgId = 2583665171u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that only unknown fields from this body end up in extend.
            this.extend = null;
            int num;
            // Loops until ReadFieldHeader returns 0 at the end of the body.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.stable_rate = reader.ReadInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        // The Lua table is created only when a field other than 1 shows up.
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
            // A stable_rate of 0 is not sent, matching DefaultValue(0).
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
        /// A zero stable_rate in src leaves dest unchanged.
        /// </summary>
        public static void Merge(MsgTeamStableExpRateResponse dest, MsgTeamStableExpRateResponse src)
        {
            if (src.stable_rate != 0)
            {
                dest.stable_rate = src.stable_rate;
            }
        }
    }

    /// <summary>
    /// Carries one int, guild_rate, as varint field 1, with the same rules as
    /// MsgTeamStableExpRateResponse.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamGuildExpRateResponse")]
    public class MsgTeamGuildExpRateResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="guild_rate", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int guild_rate;

        public MsgTeamGuildExpRateResponse()
        {
            base.MsgId = 649712404u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that extend reflects only the body being read now.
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
            // A guild_rate of 0 is omitted from the output.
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

        /// <summary>
        /// Only a non-zero src.guild_rate replaces dest.guild_rate.
        /// </summary>
        public static void Merge(MsgTeamGuildExpRateResponse dest, MsgTeamGuildExpRateResponse src)
        {
            if (src.guild_rate != 0)
            {
                dest.guild_rate = src.guild_rate;
            }
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamJumpToTeammateScenePosResponse")]
    public class MsgTeamJumpToTeammateScenePosResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgTeamJumpToTeammateScenePosResponse()
        {
            base.MsgId = 2448506280u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Both methods are empty, since the message has no typed fields.
    /// </summary>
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
    /// Carries one unsigned int, jump_to_playerid, as varint field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgTeamJumpToTeammateScenePosRequest")]
    public class MsgTeamJumpToTeammateScenePosRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Read and written with the UInt32 calls, so values above int.MaxValue stay positive when
        /// they round-trip.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="jump_to_playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint jump_to_playerid;

        public MsgTeamJumpToTeammateScenePosRequest()
        {
            base.MsgId = 3149566006u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset before reading so that stale Lua fields are dropped.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Last occurrence of field 1 wins.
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

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is omitted. For example, 300 writes 0x08 followed by the two varint bytes 0xAC
            // 0x02.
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
            // Copies the id unconditionally, including 0.
            dest.jump_to_playerid = src.jump_to_playerid;
        }

        /// <summary>
        /// A zero src.jump_to_playerid never clears dest.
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
