/*
 * Defines StarEquipAttr, the value type of StarEquip's extendattr map, made of two signed 32-bit
 * varints: attr_id as field 1 and attr_value as field 2. Read, SyncReadFromStream and Write follow
 * the same pattern as the other messages, and unknown field numbers are stored in the extend Lua
 * table.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="StarEquipAttr"), Serializable]
    public class StarEquipAttr : SyncObject
    {
        [ProtoMember(1, IsRequired=false, Name="attr_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int attr_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="attr_value", DataFormat=DataFormat.TwosComplement)]
        public int attr_value;
        /// <summary>
        /// Holds fields numbered other than 1 or 2; Read clears it and SyncReadFromStream does not.
        /// </summary>
        public XLua.LuaTable extend;

        public StarEquipAttr()
        {
            base.MsgId = 2791165685u;
        }

        public override void Read(ProtoReader reader)
        {
            int num;
            // A field missing from the stream keeps its previous value, which is how StarEquip can
            // read into an existing StarEquipAttr in place.
            this.extend = null;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.attr_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.attr_value = reader.ReadInt32();
                        break;

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each of the two known fields adds its name to mUpdateFieldFlag when read; unknown ones
        /// pass the set on to SyncReadFieldItem.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.attr_id = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("attr_id");
                        break;

                    case 2:
                        this.attr_value = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("attr_value");
                        break;

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num, base.mUpdateFieldFlag);
                        break;
                    }
                }
            }
            // Called once after the loop, even when the stream held no fields.
            base.DispatchFieldUpdate();
        }

        public override void Write(ProtoWriter writer)
        {
            // Example: attr_id 5 with attr_value 0 writes only field 1's header and the varint 5.
            if (this.attr_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.attr_id, writer);
            }
            if (this.attr_value != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.attr_value, writer);
            }
        }
    }
}
