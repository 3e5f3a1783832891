/*
 * Registers four UDP-related message creators with MsgFactory by id and defines the
 * MsgCreatUdpHandShake message. That message carries serverip, serverbindport, crckey and
 * identityid. Its Read loops over field headers and sends unknown tags to a Lua table built on
 * first use, and its Write emits only the fields that differ from their defaults.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using UnityEngine;


namespace game_common.net_msg
{
public class BuildUdpMsg_register
{
    /// <summary>
    /// The id registered for MsgCreatUdpHandShake equals the MsgId its constructor sets, so the two
    /// must be changed together.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<game_common.net_msg.MsgCreatUdpHandShake>(0x1A23C1E0); //438551008
        MsgFactory.RegCreator<game_common.net_msg.MsgCreatUdpHandShakeResp>(0x5F9279A3); //1603434915
        MsgFactory.RegCreator<game_common.net_msg.MsgNeedUdpShakeResp>(0x141E87AB); //337545131
        MsgFactory.RegCreator<game_common.net_msg.MsgUdpConnectClose>(0x31B4B1A3); //833925539
    }
} 
} 

namespace game_common.net_msg
{
[System.Serializable, ProtoContract(Name = @"MsgCreatUdpHandShake")]
public class MsgCreatUdpHandShake : ProtoBuf.Net.Msg
{
    public LuaTable extend = null;

    [DefaultValue(""), ProtoMember(1, IsRequired = false, Name = @"serverip", DataFormat = DataFormat.Default)]
    public string serverip = "";

    [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"serverbindport", DataFormat = DataFormat.TwosComplement)]
    public int serverbindport;

    [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"crckey", DataFormat = DataFormat.TwosComplement)]
    public uint crckey;

    [DefaultValue((uint)0), ProtoMember(4, IsRequired = false, Name = @"identityid", DataFormat = DataFormat.TwosComplement)]
    public uint identityid;

    public MsgCreatUdpHandShake():base()
    {
        MsgId = 0x1A23C1E0;
    }
    /// <summary>
    /// Resets extend, then fills only the fields found in the stream; fields that are absent keep
    /// their current values.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {		            
                case 1:
                    serverip = reader.ReadString();
                    break;
                case 2:
                    serverbindport = reader.ReadInt32();
                    break;
                case 3:
                    crckey = reader.ReadUInt32();
                    break;
                case 4:
                    identityid = reader.ReadUInt32();
                    break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                    break;
            }
        }
    }

    /// <summary>
    /// An object with an empty serverip and zero numbers writes nothing; identityid 7 with
    /// everything else at default would produce only field 4, as a varint.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if (serverip != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(serverip, writer);
        }
        if (serverbindport != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverbindport, writer);
        }
        if (crckey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(crckey, writer);
        }
        if (identityid != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(identityid, writer);
        }
    }     
}
} 
