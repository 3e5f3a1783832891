/*
 * Registers four message types with MsgFactory under numeric ids and defines
 * PlayerEquipGridAllData, a protobuf sync object holding three optional nested messages. Read
 * decodes a whole message. SyncReadFromStream decodes an update, records each changed field name
 * in mUpdateFieldFlag and then calls DispatchFieldUpdate. Write encodes only the nested messages
 * that are not null. Field numbers other than 1 to 3 are stored in a Lua table, extend, through
 * LuaProtoUtility.
 */
using System;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
    public class PlayerViewData_register
    {
        public static void Register()
        {
            // This id equals the MsgId that the PlayerEquipGridAllData constructor sets, which is
            // also the id passed to LuaProtoUtility when extend is built.
            MsgFactory.RegCreator<PlayerEquipGridAllData>(3347690587u);
            MsgFactory.RegCreator<PlayerBody>(1430179094u);
            MsgFactory.RegCreator<PlayerViewDataRecord>(2214076504u);
            MsgFactory.RegCreator<PlayerChatShowEquipGridAllData>(1784461968u);
        }
    };

#region PlayerEquipGridAllData
[global::System.Serializable, ProtoContract(Name=@"PlayerEquipGridAllData")]
public class PlayerEquipGridAllData : ProtoBuf.Net.SyncObject 
{ 
    /// <summary>
    /// Holds decoded fields whose numbers the switch does not handle; it stays null until such a
    /// field arrives, and Read resets it to null.
    /// </summary>
    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name=@"bag_data", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BagGrid bag_data;

    [ProtoMember(2, IsRequired = false, Name=@"grid_data", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EquipGridData grid_data;

    [ProtoMember(3, IsRequired = false, Name=@"equip_data", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EquipInfo equip_data;
    
    public PlayerEquipGridAllData()
    {
        MsgId = 3347690587;
    }

    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message, which ends the
        // loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            SubItemToken token;
            switch (num)
            {
                case 1:
                    // StartSubItem and EndSubItem bracket each nested read, so the nested reader
                    // stops at the end of this field's length.
                    token = ProtoReader.StartSubItem(reader);
                    // An existing object is reused and read into, so the update lands on its
                    // current values instead of on a fresh object.
                    if (bag_data == null)
                        bag_data = new BagGrid();
                    bag_data.Read(reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The name is recorded so that DispatchFieldUpdate at the end reports this
                    // field as changed by the update.
                    mUpdateFieldFlag.Add("bag_data");
                    break;
                case 2:
                    token = ProtoReader.StartSubItem(reader);
                    if (grid_data == null)
                        grid_data = new EquipGridData();
                    grid_data.SyncReadFromStream(reader);
                    ProtoReader.EndSubItem(token, reader);
                    mUpdateFieldFlag.Add("grid_data");
                    break;
                case 3:
                    token = ProtoReader.StartSubItem(reader);
                    if (equip_data == null)
                        equip_data = new EquipInfo();
                    equip_data.SyncReadFromStream(reader);
                    ProtoReader.EndSubItem(token, reader);
                    mUpdateFieldFlag.Add("equip_data");
                    break;
                default:
                    // The table is created only when the first unknown field arrives, and
                    // SyncReadFieldItem is also given mUpdateFieldFlag for that field.
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
                    break;
            }
        }
        // Runs once, after every field in the update has been applied.
        DispatchFieldUpdate();
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Clearing extend drops unknown fields kept from an earlier message; known nested objects
        // are not cleared, and any that exist are read into.
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            SubItemToken token;
            switch (num)
            {
                case 1:
                    token = ProtoReader.StartSubItem(reader);
                    if (bag_data == null)
                        bag_data = new BagGrid();
                    bag_data.Read(reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 2:
                    token = ProtoReader.StartSubItem(reader);
                    if (grid_data == null)
                        grid_data = new EquipGridData();
                    // Unlike the sync path, this path reads nested objects with Read, records no
                    // field names and calls no DispatchFieldUpdate.
                    grid_data.Read(reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 3:
                    token = ProtoReader.StartSubItem(reader);
                    if (equip_data == null)
                        equip_data = new EquipInfo();
                    equip_data.Read(reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                    break;
            }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A null field is left out of the output entirely, and the contents of extend are not
        // written.
        if (bag_data != null)
        {
            // WireType.String is protobuf's length-delimited type for embedded messages;
            // StartSubItem and EndSubItem write the length prefix around the nested message.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(bag_data, writer);
            bag_data.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (grid_data != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(grid_data, writer);
            grid_data.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (equip_data != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(equip_data, writer);
            equip_data.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
}
#endregion

}
