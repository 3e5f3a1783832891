/*
 * Defines two messages built on observer ids. The request has a signed observerid as field 1, and
 * the server message has beobserverid as field 1 and observerid as field 2. Read in both walks
 * field headers until ReadFieldHeader returns zero or less and assigns the known ids. It routes
 * any other field number to LuaProtoUtility.ReadFieldItem, which stores it in a Lua table created
 * in extend on first need. Write outputs each id only when it is non-zero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestObserver")]
    [Serializable]
    public class MsgRequestObserver : Msg
    {
        /// <summary>
        /// Null after Read unless an unknown field number turned up.
        /// </summary>
        public LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="observerid", DataFormat=DataFormat.TwosComplement)]
        public int observerid;

        public MsgRequestObserver()
        {
            this.MsgId = 3105265896u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                // Any number but 1 takes the Lua path, and continue skips the assignment below;
                // field 1 falls through to ReadInt32.
                if (num != 1)
                {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                    continue;
                }
                this.observerid = reader.ReadInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is omitted, so an observerid of 0 and a missing field decode alike. A negative
            // id costs ten bytes as a sign-extended varint.
            if (this.observerid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.observerid, writer);
            }
        }
    }

    [ProtoContract(Name="MsgServerObserver")]
    [Serializable]
    public class MsgServerObserver : Msg
    {
        /// <summary>
        /// Holds fields numbered other than 1 and 2, and stays null otherwise.
        /// </summary>
        public LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="beobserverid", DataFormat=DataFormat.TwosComplement)]
        public int beobserverid;
        /// <summary>
        /// Here observerid sits on field 2, not field 1 as in MsgRequestObserver, so the two
        /// classes do not share a field layout.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="observerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int observerid;

        public MsgServerObserver()
        {
            this.MsgId = 1647474466u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                // break leaves the switch only, and the while loop then reads the next header.
                switch (num)
                {
                    case 1:
                        this.beobserverid = reader.ReadInt32();
                        break;

                    case 2:
                        this.observerid = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.beobserverid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.beobserverid, writer);
            }
            // A beobserverid of 5 and an observerid of 7 encode as 0x08 0x05 0x10 0x07.
            if (this.observerid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.observerid, writer);
            }
        }
    }
}
