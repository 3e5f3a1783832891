/*
 * Defines four cross-server messages on protobuf-net and registers their ids with MsgFactory. Each
 * Read loops over field headers until the end of the message and assigns the known field numbers.
 * Unknown numbers go to LuaProtoUtility, which stores them in a Lua table kept in extend. Each
 * Write emits the known fields in field-number order and skips zeros and empty strings. The helper
 * classes either copy or merge two instances of one message type: Copy overwrites every field,
 * while Merge overwrites only fields whose source value is non-default. Neither helper touches
 * extend or MsgId.
 */
using System;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// Each id here equals the MsgId set in the matching constructor, so MsgFactory and the
    /// instance agree on it. All four message types in this file are registered.
    /// </summary>
    public class CrossMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgNotifyClientCrossServer>(93826522);
            MsgFactory.RegCreator<MsgCrossLogin>(3228406880);
            MsgFactory.RegCreator<MsgCrossLoginResult>(1616376625);
            MsgFactory.RegCreator<MsgCrossOverSyncPlayerData>(3031584447);
        }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyClientCrossServer")]
    public partial class MsgNotifyClientCrossServer : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Filled only by Read's default branch, in a table created on the first unknown field
        /// number. Write does not emit it, and the helper Copy and Merge do not carry it over.
        /// </summary>
        public LuaTable extend;
        
        /// <summary>
        /// The integer fields are declared before the strings, not in field-number order. Read's
        /// switch and Write's headers follow the numbers 1 to 8, so declaration order has no effect
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"crosstime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint crosstime;
        
        /// <summary>
        /// gateport is an unsigned varint, so a value such as 8000 takes two bytes. A value of 0
        /// means absent and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gateport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gateport;
        
        /// <summary>
        /// relogincode is this message's only signed field. A negative value is sign-extended to 64
        /// bits on the wire and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"relogincode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int relogincode;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tosceneuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tosceneuid;
        
        
        /// <summary>
        /// The string fields start as "" so that Write skips them on a fresh instance and Merge's
        /// comparison with "" treats them as unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"crosssign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string crosssign = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gateip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gateip = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string serverid = "";
        
        /// <summary>
        /// This MsgId matches the id that CrossMsg_register passes to MsgFactory; Read's
        /// unknown-field branch also hands it to LuaProtoUtility.
        /// </summary>
        public MsgNotifyClientCrossServer()
        {
            MsgId = 93826522;
        }

        /// <summary>
        /// Decodes into the existing instance. Known fields missing from the payload keep whatever
        /// value they held before, while extend is cleared at the start.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            // Clearing extend keeps unknown fields from an earlier decode out of this result.
            extend = null;
            
            int segment;
            // ReadFieldHeader returns the next field number and 0 at the end of the message, which
            // ends the loop. Fields may arrive in any order, for example 6 before 1.
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        playerid = reader.ReadUInt32();
                    }
                        break;
                    case 2:
                    {
                        crosssign = reader.ReadString();
                    }
                        break;
                    case 3:
                    {
                        crosstime = reader.ReadUInt32();
                    }
                        break;
                    case 4:
                    {
                        gateip = reader.ReadString();
                    }
                        break;
                    case 5:
                    {
                        gateport = reader.ReadUInt32();
                    }
                        break;
                    case 6:
                    {
                        serverid = reader.ReadString();
                    }
                        break;
                    case 7:
                    {
                        relogincode = reader.ReadInt32();
                    }
                        break;
                    case 8:
                    {
                        tosceneuid = reader.ReadUInt32();
                    }
                        break;
                    // Any field number other than 1 to 8 lands here instead of failing the decode.
                    // Only this path needs the LuaManager environment.
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        // Created lazily and at most once per Read, so several unknown fields
                        // share one table.
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Emits fields in number order 1 to 8, which interleaves the integer and string fields:
        /// playerid, crosssign, crosstime, gateip, gateport, serverid, relogincode, tosceneuid.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            // An empty crosssign is left out entirely, and a fresh decoder restores it as "".
            if (crosssign != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(crosssign, writer);
            }
            if (crosstime != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(crosstime, writer);
            }
            if (gateip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(gateip, writer);
            }
            if (gateport != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(gateport, writer);
            }
            if (serverid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(serverid, writer);
            }
            // A relogincode of 0 is left out, but any negative value is written, because the check
            // is for inequality with 0 rather than for a positive value.
            if (relogincode != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(relogincode, writer);
            }
            if (tosceneuid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(tosceneuid, writer);
            }
        }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCrossLogin")]
    public partial class MsgCrossLogin : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        /// <summary>
        /// These fields share names with MsgNotifyClientCrossServer but not numbers. tosceneuid is
        /// field 4 here and field 8 there, so values must be moved by name; the bytes of one
        /// message cannot be decoded as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"crosstime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint crosstime;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tosceneuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tosceneuid;
        
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"crosssign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string crosssign = "";
        
        public MsgCrossLogin()
        {
            MsgId = 3228406880;
        }

        /// <summary>
        /// Same pattern as the other Read methods, with four known fields; known fields missing
        /// from the payload keep their previous values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            extend = null;
            
            int segment;
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        playerid = reader.ReadUInt32();
                    }
                        break;
                    case 2:
                    {
                        crosssign = reader.ReadString();
                    }
                        break;
                    case 3:
                    {
                        crosstime = reader.ReadUInt32();
                    }
                        break;
                    case 4:
                    {
                        tosceneuid = reader.ReadUInt32();
                    }
                        break;
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        // The table is built on the first unknown field and reused for any later
                        // ones within the same Read.
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields 1 to 4 in order and skips zeros and the empty crosssign, so a message with
        /// no fields set encodes to an empty body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (crosssign != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(crosssign, writer);
            }
            if (crosstime != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(crosstime, writer);
            }
            if (tosceneuid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(tosceneuid, writer);
            }
        }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCrossLoginResult")]
    public partial class MsgCrossLoginResult : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        /// <summary>
        /// result and relogincode are signed, and the two server ids are unsigned. A result of 0 is
        /// not written and decodes as 0, so on the wire it looks the same as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"logined_server_fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint logined_server_fore_id;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"relogincode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int relogincode;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"orgin_server_fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint orgin_server_fore_id;
        
        public MsgCrossLoginResult()
        {
            MsgId = 1616376625;
        }

        /// <summary>
        /// Assigns the four known fields by number and sends any other number to extend through
        /// LuaProtoUtility.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            extend = null;
            
            int segment;
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        result = reader.ReadInt32();
                    }
                        break;
                    case 2:
                    {
                        logined_server_fore_id = reader.ReadUInt32();
                    }
                        break;
                    case 3:
                    {
                        relogincode = reader.ReadInt32();
                    }
                        break;
                    case 4:
                    {
                        orgin_server_fore_id = reader.ReadUInt32();
                    }
                        break;
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Skips every field that equals its default, so a result of 0 with both server ids at 0
        /// produces an empty body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (logined_server_fore_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(logined_server_fore_id, writer);
            }
            if (relogincode != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(relogincode, writer);
            }
            if (orgin_server_fore_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(orgin_server_fore_id, writer);
            }
        }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCrossOverSyncPlayerData")]
    public partial class MsgCrossOverSyncPlayerData : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        
        /// <summary>
        /// signtime and sign are carried as given. This class neither computes nor checks them; it
        /// only writes them as fields 2 and 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"signtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint signtime;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign = "";
        
        public MsgCrossOverSyncPlayerData()
        {
            MsgId = 3031584447;
        }

        /// <summary>
        /// Reads the three known fields by number; any other number goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            extend = null;
            
            int segment;
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        playerid = reader.ReadUInt32();
                    }
                        break;
                    case 2:
                    {
                        signtime = reader.ReadUInt32();
                    }
                        break;
                    case 3:
                    {
                        sign = reader.ReadString();
                    }
                        break;
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes playerid, signtime and sign in number order and leaves out each one that is 0 or
        /// "".
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (signtime != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(signtime, writer);
            }
            if (sign != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(sign, writer);
            }
        }
    }
    
    /// <summary>
    /// The Copy and Merge helpers work on two existing instances and never allocate a new one; both
    /// arguments must be non-null, because each field is accessed directly.
    /// </summary>
    public class MsgNotifyClientCrossServerHelper
    {
        /// <summary>
        /// Assigns every field without condition, including zeros and empty strings, so dest ends
        /// with the same field values as src. The strings are shared immutable instances, and
        /// extend and MsgId keep dest's values.
        /// </summary>
        public static void Copy(MsgNotifyClientCrossServer dest, MsgNotifyClientCrossServer src)
        {
            dest.playerid = src.playerid;
            dest.crosssign = src.crosssign;
            dest.crosstime = src.crosstime;
            dest.gateip = src.gateip;
            dest.gateport = src.gateport;
            dest.serverid = src.serverid;
            dest.relogincode = src.relogincode;
            dest.tosceneuid = src.tosceneuid;
        }

        /// <summary>
        /// Overwrites a dest field only when the src value is non-default, so src cannot clear a
        /// field. With dest.gateport 8000 and src.gateport 0, dest keeps 8000, while a src.gateport
        /// of 9000 replaces it.
        /// </summary>
        public static void Merge(MsgNotifyClientCrossServer dest, MsgNotifyClientCrossServer src)
        {
            if(src.playerid != 0)
                dest.playerid = src.playerid;
            // The string fields use "" as their unset marker, matching the initial value and the
            // value Write leaves out.
            if(src.crosssign != "")
                dest.crosssign = src.crosssign;
            if(src.crosstime != 0)
                dest.crosstime = src.crosstime;
            if(src.gateip != "")
                dest.gateip = src.gateip;
            if(src.gateport != 0)
                dest.gateport = src.gateport;
            if(src.serverid != "")
                dest.serverid = src.serverid;
            // A negative relogincode counts as set and is copied, because the test is for
            // inequality with 0.
            if(src.relogincode != 0)
                dest.relogincode = src.relogincode;
            if(src.tosceneuid != 0)
                dest.tosceneuid = src.tosceneuid;
        }

    }
    
    /// <summary>
    /// Follows the same Copy and Merge rules as MsgNotifyClientCrossServerHelper, applied to the
    /// four MsgCrossLogin fields.
    /// </summary>
    public class MsgCrossLoginHelper
    {
        /// <summary>
        /// Copies all four fields without condition, including zeros, so a src that was never
        /// filled resets dest to defaults.
        /// </summary>
        public static void Copy(MsgCrossLogin dest, MsgCrossLogin src)
        {
            dest.playerid = src.playerid;
            dest.crosssign = src.crosssign;
            dest.crosstime = src.crosstime;
            dest.tosceneuid = src.tosceneuid;
        }

        /// <summary>
        /// Only non-default src values win. With dest.crosssign "a" and src.crosssign "", dest
        /// keeps "a"; with dest.playerid 5 and src.playerid 7, dest becomes 7.
        /// </summary>
        public static void Merge(MsgCrossLogin dest, MsgCrossLogin src)
        {
            if(src.playerid != 0)
                dest.playerid = src.playerid;
            if(src.crosssign != "")
                dest.crosssign = src.crosssign;
            if(src.crosstime != 0)
                dest.crosstime = src.crosstime;
            if(src.tosceneuid != 0)
                dest.tosceneuid = src.tosceneuid;
        }

    }
}
