/*
 * Defines the player-setting messages: an empty list request, a setting entry of two unsigned
 * integers, a response carrying a repeated list of entries, and a request wrapping one entry to
 * modify. Register hands each type to MsgFactory.RegCreator with the same id its constructor
 * writes to MsgId. Each Read walks field headers, decodes the known field numbers and sends any
 * other number into a Lua table, extend, created on first need through LuaProtoUtility. Write
 * emits only non-default values. The helper classes give Copy, which mirrors every field, and
 * Merge, which skips zeros.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua; 
using System.ComponentModel;
namespace game_common.net_msg
{
public class SettingMsg_register
{
    /// <summary>
    /// Each id passed here equals the MsgId set by that type's constructor, so changing one means
    /// changing the other.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<MsgRequestPlayerSettingList>(2068669751);
        MsgFactory.RegCreator<PlayerSettingData>(2987266549);
        MsgFactory.RegCreator<MsgResponsePlayerSettingList>(2339873970);
        MsgFactory.RegCreator<MsgRequestModifyPlayerSettingData>(3402271152);
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestPlayerSettingList")]
public class MsgRequestPlayerSettingList : ProtoBuf.Net.Msg
{
    

    public XLua.LuaTable extend;
    public MsgRequestPlayerSettingList()
    {
        MsgId = 2068669751;
    }

    /// <summary>
    /// The message declares no fields, so nothing is decoded or encoded.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSettingData")]
public class PlayerSettingData : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Holds values for field numbers this class does not declare, as decoded by LuaProtoUtility.
    /// It stays null when every field read was known.
    /// </summary>
    public XLua.LuaTable extend;
    /// <summary>
    /// Field 1 is a plain varint. The DefaultValue of 0 matches Write's rule of skipping zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"setting_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint setting_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"setting_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint setting_value;

    public PlayerSettingData()
    {
        MsgId = 2987266549;
    }

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
        // Resetting extend drops unknown fields left from an earlier read. Known fields are not
        // reset, so one absent from the stream keeps its current value, which is 0 on a fresh
        // object.
        extend = null;
        int field = 0;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    setting_id = reader.ReadUInt32();
                    break;
                case 2:
                    setting_value = reader.ReadUInt32();
                    break;
                // On the first unknown field number, a Lua table is created using this message's
                // MsgId. Each unknown field is then read into it along with the field number.
                default:
                    LuaEnv lua_state = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(lua_state.L, lua_state.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(lua_state.L, reader, lua_state.translator, extend, MsgId, field);
                    break;
            }
        }
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A zero is not written. For example, setting_id 5 with setting_value 0 emits only field
        // 1, and a fresh reader then leaves setting_value at its default 0.
        if (setting_id != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(setting_id, writer);
        }
        if (setting_value != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(setting_value, writer);
        }
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePlayerSettingList")]
public class MsgResponsePlayerSettingList : ProtoBuf.Net.Msg
{
    

    public XLua.LuaTable extend;
    /// <summary>
    /// A repeated field 1, with each entry encoded as its own embedded PlayerSettingData message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"settinglist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PlayerSettingData> settinglist = new List<PlayerSettingData>();
  
    public MsgResponsePlayerSettingList()
    {
        MsgId = 2339873970;
    }

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        // The field number is kept so TryReadFieldHeader takes the next header
                        // only when it is field 1 again. Consecutive entries are gathered here,
                        // and any other header is left for the outer loop.
                        int endtag_1 = reader.FieldNumber;
                        // Clearing on entry keeps a reused object from holding entries of an
                        // earlier read.
                        settinglist.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this entry's length-prefixed
                            // bytes, so the entry's own Read loop stops at its end. EndSubItem
                            // must follow to restore the outer position.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            PlayerSettingData new_1 = new PlayerSettingData();
                            new_1.Read(reader);
                            settinglist.Add(new_1);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(endtag_1));
                        break;
                    }
                default:
                    LuaEnv lua_state = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(lua_state.L, lua_state.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(lua_state.L, reader, lua_state.translator, extend, MsgId, field);
                    break;
            }
        }
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Each element is written as a separate length-delimited record under field 1, so three
        // entries yield three field-1 records. An empty list writes nothing.
        if (settinglist != null)
        {
            foreach(PlayerSettingData msg in settinglist)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the entry so its byte length is written as
                // the record's prefix.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                msg.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestModifyPlayerSettingData")]
public class MsgRequestModifyPlayerSettingData : ProtoBuf.Net.Msg
{
    

    public XLua.LuaTable extend;
    /// <summary>
    /// A single embedded entry under field 1. Null means the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerSettingData data;
    public MsgRequestModifyPlayerSettingData()
    {
        MsgId = 3402271152;
    }

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing data object is reused, so if field 1 occurs twice, the later
                        // occurrence overwrites only the fields it carries and the rest keep the
                        // earlier values.
                        if (data == null)
                            data = new PlayerSettingData();
                        data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                default:
                    LuaEnv lua_state = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(lua_state.L, lua_state.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(lua_state.L, reader, lua_state.translator, extend, MsgId, field);
                    break;
            }
        }
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A null data writes nothing, and a fresh reader then leaves data null.
        if (data != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            data.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
}
}

namespace game_common.net_msg
{
public class MsgRequestPlayerSettingListHelper
{
    /// <summary>
    /// There are no fields, so both helpers are no-ops.
    /// </summary>
    public static void Copy(MsgRequestPlayerSettingList dest, MsgRequestPlayerSettingList src)
    {
    }
    
    public static void Merge(MsgRequestPlayerSettingList dest, MsgRequestPlayerSettingList src)
    {
    }
    
}
}

namespace game_common.net_msg
{
public class PlayerSettingDataHelper
{
    public static void Copy(PlayerSettingData dest, PlayerSettingData src)
    {
        dest.setting_id = src.setting_id;
        dest.setting_value = src.setting_value;
    }
    
    /// <summary>
    /// Zero counts as unset: dest.setting_value 3 with src.setting_value 0 stays 3, so Merge cannot
    /// turn a setting back to 0.
    /// </summary>
    public static void Merge(PlayerSettingData dest, PlayerSettingData src)
    {
        if (src.setting_id != 0)
        {
            dest.setting_id = src.setting_id;
        }
        if (src.setting_value != 0)
        {
            dest.setting_value = src.setting_value;
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgResponsePlayerSettingListHelper
{
    public static void Copy(MsgResponsePlayerSettingList dest, MsgResponsePlayerSettingList src)
    {
        dest.settinglist.Clear();
        foreach (PlayerSettingData tempPlayerSettingData in src.settinglist)
        {
            PlayerSettingData newPlayerSettingData = new PlayerSettingData();
            PlayerSettingDataHelper.Copy(newPlayerSettingData, tempPlayerSettingData);
            dest.settinglist.Add(newPlayerSettingData);
        }        
    }
    
    public static void Merge(MsgResponsePlayerSettingList dest, MsgResponsePlayerSettingList src)
    {
        // Merge behaves exactly like Copy for this list: dest's entries are replaced by fresh
        // copies of src's.
        dest.settinglist.Clear();
        foreach (PlayerSettingData tempPlayerSettingData in src.settinglist)
        {
            PlayerSettingData newPlayerSettingData = new PlayerSettingData();
            PlayerSettingDataHelper.Copy(newPlayerSettingData, tempPlayerSettingData);
            dest.settinglist.Add(newPlayerSettingData);
        }        
    }
    
}
}

namespace game_common.net_msg
{
public class MsgRequestModifyPlayerSettingDataHelper
{
    public static void Copy(MsgRequestModifyPlayerSettingData dest, MsgRequestModifyPlayerSettingData src)
    {
        // A null src entry clears dest's entry. Otherwise dest's existing object is reused and
        // every field is overwritten.
        if (src.data == null)
        {
            dest.data = null;
            
        }
        else
        {
            if (dest.data == null)
            {
                dest.data = new PlayerSettingData();
            }
            PlayerSettingDataHelper.Copy(dest.data, src.data);
        }
    }
    
    public static void Merge(MsgRequestModifyPlayerSettingData dest, MsgRequestModifyPlayerSettingData src)
    {
        // A null src entry leaves dest's entry alone. Otherwise the entry is merged field by
        // field, so src's zero fields keep dest's values.
        if (src.data != null)
        {
            if (dest.data == null)
            {
                dest.data = new PlayerSettingData();
            }
            PlayerSettingDataHelper.Merge(dest.data, src.data);
        }
    }
    
}
}
