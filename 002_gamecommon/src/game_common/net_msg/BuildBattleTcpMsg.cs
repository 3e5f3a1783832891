/*
 * Defines the two messages of the battle TCP handshake and registers them with MsgFactory by
 * message id. MsgCreateBattleHandShake carries serverip, serverbindport, crckey, playerid and
 * time, and MsgCreateBattleHandShakeResp carries crckey, playerid and time. Both read by looping
 * over field headers and placing unknown tags in a Lua table created on first use. Both write only
 * the fields that differ from their defaults. The helper classes either copy every field or merge
 * only the non-default ones.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using UnityEngine;


namespace game_common.net_msg
{
public class BuildBattleTcpMsg_register
{
    /// <summary>
    /// Each id passed here equals the MsgId that the matching class sets in its constructor;
    /// changing one without the other breaks that pairing.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<game_common.net_msg.MsgCreateBattleHandShake>(0x2E2293C7); //774017991
        MsgFactory.RegCreator<game_common.net_msg.MsgCreateBattleHandShakeResp>(0x35E0D10E); //903926030
    }
} 
} 

namespace game_common.net_msg
{
    [System.Serializable, ProtoContract(Name = @"MsgCreateBattleHandShake")]
    public class MsgCreateBattleHandShake : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives fields with unknown tags; it is reset to null at the start of every Read.
        /// </summary>
        public LuaTable extend = null;


        /// <summary>
        /// Starts as the empty string, and Write treats that value as absent.
        /// </summary>
        [DefaultValue(""), ProtoMember(1, IsRequired = false, Name = @"serverip", DataFormat = DataFormat.Default)]
        public string serverip = "";

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"serverbindport", DataFormat = DataFormat.TwosComplement)]
        public int serverbindport;

        [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"crckey", DataFormat = DataFormat.TwosComplement)]
        public uint crckey;

        [DefaultValue((uint)0), ProtoMember(4, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        public uint playerid;

        [DefaultValue((uint)0), ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time;
  
        public MsgCreateBattleHandShake():base()
        {
            MsgId = 0x2E2293C7;
        }

        /// <summary>
        /// Fields not present in the stream keep their current values; only unknown tags reach the
        /// Lua helper, which needs LuaManager's environment to exist.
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
                        playerid = reader.ReadUInt32();
                        break;
                    case 5:
                        time = reader.ReadUInt32();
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
        /// Skips every field that is at its default. For example, with serverip set and all numbers
        /// zero, only field 1 is written, as a length-delimited string.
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
            if (playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (time != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(time, writer);
            }
        }     
    }
    /// <summary>
    /// Response message whose fields match the last three fields of the handshake, numbered 1 to 3
    /// here.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgCreateBattleHandShakeResp")]
    public class MsgCreateBattleHandShakeResp : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;

        [DefaultValue((uint)0), ProtoMember(1, IsRequired = false, Name = @"crckey", DataFormat = DataFormat.TwosComplement)]
        public uint crckey;

        [DefaultValue((uint)0), ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        public uint playerid;

        [DefaultValue((uint)0), ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time;
  
        public MsgCreateBattleHandShakeResp():base()
        {
            MsgId = 0x35E0D10E;
        }

        /// <summary>
        /// Same loop as the handshake's Read, for field numbers 1 to 3.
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
                        crckey = reader.ReadUInt32();
                        break;
                    case 2:
                        playerid = reader.ReadUInt32();
                        break;
                    case 3:
                        time = reader.ReadUInt32();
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
        /// A response whose fields are all zero writes no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (crckey != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(crckey, writer);
            }
            if (playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (time != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(time, writer);
            }
        }     
    }
}

namespace game_common.net_msg
{
public class MsgCreateBattleHandShakeHelper
{ 
	/// <summary>
	/// Copies all five fields; serverip is assigned as the same string reference.
	/// </summary>
	public static void Copy(MsgCreateBattleHandShake dest, MsgCreateBattleHandShake src)
    {
	    dest.serverip = src.serverip;
	    dest.serverbindport = src.serverbindport;
	    dest.crckey = src.crckey;
	    dest.playerid = src.playerid;
	    dest.time = src.time;
    } 	
	/// <summary>
	/// Takes serverip only when it is not the empty string, and each number only when it is
	/// non-zero, so dest keeps its own values wherever src is at its default.
	/// </summary>
	public static void Merge(MsgCreateBattleHandShake dest, MsgCreateBattleHandShake src)
    {
   	    if (src.serverip != "")
        {
	        dest.serverip = src.serverip;
        }
	    if (src.serverbindport != 0)
        {
	        dest.serverbindport = src.serverbindport;
        }
   	    if (src.crckey != 0)
        {
	        dest.crckey = src.crckey;
        }
   	    if (src.playerid != 0)
        {
	        dest.playerid = src.playerid;
        }
   	    if (src.time != 0)
        {
	        dest.time = src.time;
        }
    } 
} 
} 

namespace game_common.net_msg
{

public class MsgCreateBattleHandShakeRespHelper
{ 
	public static void Copy(MsgCreateBattleHandShakeResp dest, MsgCreateBattleHandShakeResp src)
    {
	    dest.crckey = src.crckey;
	    dest.playerid = src.playerid;
	    dest.time = src.time;
    } 	
	/// <summary>
	/// The uint fields are compared with 0f; any non-zero uint converts to a non-zero float, so
	/// this gives the same result as a test against 0.
	/// </summary>
	public static void Merge(MsgCreateBattleHandShakeResp dest, MsgCreateBattleHandShakeResp src)
    {
   	    if (src.crckey != 0f)
        {
	        dest.crckey = src.crckey;
        }
   	    if (src.playerid != 0f)
        {
	        dest.playerid = src.playerid;
        }
   	    if (src.time != 0f)
        {
	        dest.time = src.time;
        }
    } 
} 
} 
