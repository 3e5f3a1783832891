/*
 * Defines four protobuf message types with hand-written Read and Write methods. Each method reads
 * or writes its declared fields by tag number. Read hands any tag that its switch does not list to
 * LuaProtoUtility, which stores the value in a Lua table kept in the extend field; that table is
 * created from LuaManager's Lua environment the first time such a tag appears. Write emits a
 * declared field only when it differs from its default (zero, empty string or null array), and it
 * does not write extend. KeyDataSync adds a second read path, SyncReadFromStream, which records
 * the name of each field it reads and then calls DispatchFieldUpdate once.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
/// <summary>
/// Eight optional fields, tags 1 to 8: seven int32 varints and one string.
/// </summary>
[Serializable , ProtoContract(Name=@"OperationData")]
public class OperationData : ProtoBuf.Net.Msg
{
    /// <summary>
    /// MsgId is set here and passed to every LuaProtoUtility call, so the Lua helpers handle
    /// unknown tags according to this message id.
    /// </summary>
    public OperationData() {
        MsgId = 2897782993;
    }

    /// <summary>
    /// Holds values for tags outside 1 to 8. It stays null when a message carries no such tag.
    /// </summary>
    public LuaTable extend;
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"forbiddenchat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int forbiddenchat;
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"forbiddenlogin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int forbiddenlogin;
    
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instructor_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int instructor_type;
    
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instructor_start_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int instructor_start_time;
    
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instructor_end_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int instructor_end_time;
    
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gm_license", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gm_license;
    
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"forbidden_chat_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int forbidden_chat_time;
    
    /// <summary>
    /// Starts as "" so that it matches both its DefaultValue and the != "" test in Write; a field
    /// left at "" is never written.
    /// </summary>
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"forbidden_chat_reason", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string forbidden_chat_reason = "";
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {        
        // Cleared on every Read so that a reused instance does not keep unknown fields from an
        // earlier message. Declared fields are not cleared, so a tag missing from the stream
        // leaves the previous value in place.
        extend = null;
        int field_id = -1;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. If a tag
        // appears twice, the later value overwrites the earlier one.
        while ((field_id = reader.ReadFieldHeader()) > 0)
        {
            switch (field_id)
            {
                // Tags 1 to 7 are read as TwosComplement varints, matching the Variant wire type
                // that Write uses for them.
                case 1: forbiddenchat = reader.ReadInt32(); break;
                case 2: forbiddenlogin = reader.ReadInt32(); break;
                case 3: instructor_type = reader.ReadInt32(); break;
                case 4: instructor_start_time = reader.ReadInt32(); break;
                case 5: instructor_end_time = reader.ReadInt32(); break;
                case 6: gm_license = reader.ReadInt32(); break;
                case 7: forbidden_chat_time = reader.ReadInt32(); break;
                case 8: forbidden_chat_reason = reader.ReadString(); break;
                default:
                    // The Lua environment is fetched only when an unknown tag appears, so messages
                    // made of known tags never touch LuaManager.
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        // The table is created only once per Read, so several unknown tags all end
                        // up in the same table.
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    // Must consume the field's payload; otherwise the next ReadFieldHeader would
                    // start reading in the middle of this field's data.
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_id);
                break;
            }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A value of 0 is skipped. For example, forbiddenchat = 0 writes no bytes at all, and the
        // receiver simply keeps its default of 0.
        if (forbiddenchat != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(forbiddenchat, writer);
        }
        if (forbiddenlogin != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(forbiddenlogin, writer);
        }
        if (instructor_type != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(instructor_type, writer);
        }
        if (instructor_start_time != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(instructor_start_time, writer);
        }
        if (instructor_end_time != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(instructor_end_time, writer);
        }
        if (gm_license != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(gm_license, writer);
        }
        if (forbidden_chat_time != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(forbidden_chat_time, writer);
        }
        // Compared with "" rather than checked for null, so only the exact empty string is
        // omitted.
        if (forbidden_chat_reason != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(forbidden_chat_reason, writer);
        }
    }
    
}

/// <summary>
/// Declares only tags 1 and 3. A tag 2 arriving on the wire is therefore not dropped but routed
/// through the default branch into extend.
/// </summary>
[Serializable , ProtoContract(Name=@"LoginPackagePlayerData")]
public class LoginPackagePlayerData : ProtoBuf.Net.Msg
{
    public LoginPackagePlayerData() {
        MsgId = 882320493;
    }

    public LuaTable extend;
    
    /// <summary>
    /// A null array means the field is absent. This differs from an empty array.
    /// </summary>
    [System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerdata", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] playerdata;
    
    [System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activitydata", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] activitydata;
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {        
        extend = null;
        int field_id = -1;
        while ((field_id = reader.ReadFieldHeader()) > 0)
        {
            switch (field_id)
            {
                // ReadBytes reads a length-delimited payload and assigns a new array to the field.
                case 1: playerdata = reader.ReadBytes(); break;
                case 3: activitydata = reader.ReadBytes(); break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_id);
                break;
            }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Only null is skipped. An empty array new byte[0] is still written, as the field header
        // followed by a zero length.
        if (playerdata != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(playerdata, writer);
        }
        if (activitydata != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(activitydata, writer);
        }
    }
    
}

/// <summary>
/// Combines one opaque byte payload with three string fields: device, platformid and ip.
/// </summary>
[Serializable , ProtoContract(Name=@"LoginUpdateData")]
public class LoginUpdateData : ProtoBuf.Net.Msg
{
    public LoginUpdateData() {
        MsgId = 3580612564;
    }

    public LuaTable extend;
    
    /// <summary>
    /// Stored as raw bytes; this class does not parse them.
    /// </summary>
    [System.ComponentModel.DefaultValue(default(byte[]))]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operatedata", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] operatedata;
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"device", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string device = "";
    
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platformid", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string platformid = "";
    
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ip", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string ip = "";
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {        
        extend = null;
        int field_id = -1;
        while ((field_id = reader.ReadFieldHeader()) > 0)
        {
            switch (field_id)
            {
                case 1: operatedata = reader.ReadBytes(); break;
                case 2: device = reader.ReadString(); break;
                case 3: platformid = reader.ReadString(); break;
                case 4: ip = reader.ReadString(); break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_id);
                break;
            }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Null check as for the other byte fields: an empty non-null array is still sent.
        if (operatedata != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(operatedata, writer);
        }
        // Each string is written only when it is non-empty. Because the defaults are "", an unset
        // field costs no bytes.
        if (device != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(device, writer);
        }
        if (platformid != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(platformid, writer);
        }
        if (ip != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(ip, writer);
        }
    }
    
}

/// <summary>
/// Derives from SyncObject, which supplies mUpdateFieldFlag and DispatchFieldUpdate.
/// </summary>
[Serializable , ProtoContract(Name=@"KeyDataSync")]
public class KeyDataSync : ProtoBuf.Net.SyncObject
{
    /// <summary>
    /// MsgId is set here and is used both for the Lua table and for the field-by-field sync calls.
    /// </summary>
    public KeyDataSync() {
        MsgId = 2245917445;
    }

    public LuaTable extend;
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"int_value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int int_value;
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"str_value", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string str_value = "";
    
    /// <summary>
    /// Reads a partial update. Unlike Read, it does not reset extend, so unknown fields from
    /// earlier updates stay in the existing Lua table and new ones are merged into it.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {        
        int field_id = -1;
        while ((field_id = reader.ReadFieldHeader()) > 0)
        {
            switch (field_id)
            {
                // After assigning a value, each case adds that field's name to mUpdateFieldFlag.
                // Those names are what DispatchFieldUpdate later sees as changed.
                case 1: int_value = reader.ReadInt32(); mUpdateFieldFlag.Add("int_value"); break;
                case 2: str_value = reader.ReadString(); mUpdateFieldFlag.Add("str_value"); break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    // Receives mUpdateFieldFlag so that unknown fields can also be recorded as
                    // updated.
                    LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_id, mUpdateFieldFlag);
                break;
            }
        }
        // Called only after the loop, so every field in the update is already assigned before the
        // change is dispatched. An update with no fields still reaches this call.
        DispatchFieldUpdate();
    }
    
    /// <summary>
    /// Reads a full message without recording field names and without dispatching.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {        
        extend = null;
        int field_id = -1;
        while ((field_id = reader.ReadFieldHeader()) > 0)
        {
            switch (field_id)
            {
                case 1: int_value = reader.ReadInt32(); break;
                case 2: str_value = reader.ReadString(); break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_id);
                break;
            }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Uses the same default-skipping rule as the message classes: an int_value of 0 is not
        // written.
        if (int_value != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(int_value, writer);
        }
        // An empty str_value is not written, so a receiver reading with SyncReadFromStream gets no
        // entry for it.
        if (str_value != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str_value, writer);
        }
    }
    
}


}
