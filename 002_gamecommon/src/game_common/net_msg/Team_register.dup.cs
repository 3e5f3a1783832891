    /*
     * Defines four protobuf messages, each with its own Read and Write over ProtoBuf's reader and
     * writer. Read loops over field headers until the reader reports 0 or -1. Each known field
     * number fills its typed field, and every other number goes to LuaProtoUtility, which stores
     * it in a Lua table in extend. That table is created from LuaManager's shared Lua environment
     * and keyed by MsgId. Write puts out only typed fields that are non-zero, as varints, and
     * writes nothing from extend, so unknown fields that were read in are not sent on.
     */
    using System;

namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name="MsgNoticeTeamerCancelListenSelf")]
    public class MsgNoticeTeamerCancelListenSelf : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown fields from the last Read, kept in a Lua table; stays null when every field read
        /// was known.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// Only extend is reset at the start. playerid keeps whatever it held when the incoming
        /// data has no field 1, so a reused instance can carry a stale id.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                // The switch below dispatches on the field number, not on position. A repeated tag
                // 1 just overwrites playerid with the later value.
                int num = reader.ReadFieldHeader();
                switch (num)
                {
                    case -1:
                    case 0:
                        return;

                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            // The table is created at most once per Read, on the first unknown
                            // field, and later unknown fields add to the same table.
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// A playerid of 0 is left out entirely; Read then leaves playerid untouched, which is 0 on
        /// a new instance.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
    }

    /// <summary>
    /// Has no typed fields, so Read routes every field it meets into extend.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestTeamFormationInfo")]
    public class MsgRequestTeamFormationInfo : ProtoBuf.Net.Msg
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

        /// <summary>
        /// Writes an empty message: nothing in extend is put back on the wire.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries three int fields under tags 1 to 3; Read fills them in whatever order the tags
    /// arrive.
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
        /// Each field is written only when non-zero, in tag order 1, 2, 3. For example,
        /// my_formation_id 5 with the others 0 puts out only tag 1. A negative value is still
        /// written, as a ten-byte varint under protobuf's int32 encoding.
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

    /// <summary>
    /// Works like MsgRequestTeamFormationInfo: every incoming field goes to extend, and Write sends
    /// an empty body.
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
}
