/*
 * Defines the ShenYin sync messages, and Register passes ShenYinGridData and ShenYinData to
 * MsgFactory.RegCreator. ShenYinGridData holds one level, which can be decoded as a whole message
 * through Read or as an incremental update through SyncReadFromStream. The sync path records the
 * name of each decoded known field in mUpdateFieldFlag and calls DispatchFieldUpdate once after
 * the loop ends. Unknown field numbers go to the Lua table extend on both paths.
 */
using System;
using ProtoBuf;
using XLua; 
using System.ComponentModel;
namespace game_common.net_msg
{
public class ShenYin_register
{
    public static void Register()
    {
        MsgFactory.RegCreator<ShenYinGridData>(15932379);
        MsgFactory.RegCreator<ShenYinData>(1629024632);
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShenYinGridData")]
public class ShenYinGridData : ProtoBuf.Net.SyncObject
{
    

    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level;
    public ShenYinGridData()
    {
        MsgId = 15932379;
    }

    /// <summary>
    /// Unlike Read, this path does not clear extend, so unknown fields from successive updates are
    /// added to the table built by earlier reads.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {
        int field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    level = reader.ReadInt32();
                    // The recorded name is the field's string name, so it must stay in step with
                    // the field if it is renamed.
                    mUpdateFieldFlag.Add("level");
                    break;
                default:
                    LuaEnv lua_state = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(lua_state.L, lua_state.translator, MsgId);
                    LuaProtoUtility.SyncReadFieldItem(lua_state.L, reader, lua_state.translator, extend, MsgId, field, mUpdateFieldFlag);
                    break;
            }
        }
        // This is called once per batch, after every field is read, so an update that carries no
        // fields still reaches it.
        DispatchFieldUpdate();
    }

    /// <summary>
    /// A full read resets extend and records no update flags, unlike SyncReadFromStream.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    level = reader.ReadInt32();
                    break;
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
        // A level of 0 is not written, so a reader keeps its existing or default value.
        if (level != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
    }
}
}
