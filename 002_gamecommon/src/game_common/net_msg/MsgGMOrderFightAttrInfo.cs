/*
 * Defines the message that carries three EntityFightAttr groups as fields 1 to 3, each encoded as
 * a nested length-delimited sub-message. Its MsgId is the same id Gm_register uses for it. Read
 * and Write follow the pattern of the other messages: known fields are handled by number, unknown
 * ones go into the Lua table in extend, and only non-null groups are written.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgGMOrderFightAttrInfo"), Serializable]
    public class MsgGMOrderFightAttrInfo : Msg
    {
        /// <summary>
        /// Holds unknown fields read from the stream; Write does not send it back out.
        /// </summary>
        public LuaTable extend;

        public MsgGMOrderFightAttrInfo()
        {
            // Same id that Gm_register passes to RegCreator for this type.
            this.MsgId = 705053932;
        }

        /// <summary>
        /// When a group is already set, Read is called on that existing instance rather than on a
        /// fresh one, so reusing a message object fills the old EntityFightAttr in place.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldHeader;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldHeader)
                {
                    case 1:
                    {
                        SubItemToken token;
                        // The StartSubItem and EndSubItem pair, using the same token, bounds the
                        // nested Read to the sub-message's bytes and then returns the reader to
                        // the outer message.
                        token = ProtoReader.StartSubItem(reader);
                        if (this.base_fight_attr == null)
                        {
                            this.base_fight_attr = new EntityFightAttr();
                        }
                        this.base_fight_attr.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token2;
                        token2 = ProtoReader.StartSubItem(reader);
                        if (this.combat_fight_attr == null)
                        {
                            this.combat_fight_attr = new EntityFightAttr();
                        }
                        this.combat_fight_attr.Read(reader);
                        ProtoReader.EndSubItem(token2, reader);
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token3;
                        token3 = ProtoReader.StartSubItem(reader);
                        if (this.final_fight_attr == null)
                        {
                            this.final_fight_attr = new EntityFightAttr();
                        }
                        this.final_fight_attr.Read(reader);
                        ProtoReader.EndSubItem(token3, reader);
                        break;
                    }
                    default:
                    {
                        LuaEnv lua;
                        LuaManager manager;
                        // As in the other messages, the Lua environment is fetched only when a
                        // field number other than 1 to 3 appears.
                        manager = LuaManager.Instance;
                        lua = manager.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, base.MsgId, fieldHeader);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each non-null group is written as a WireType.String header, tag bytes 0x0A, 0x12 and
        /// 0x1A for fields 1 to 3, followed by its length-prefixed contents; a null group writes
        /// nothing.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            SubItemToken token;
            if (this.base_fight_attr != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem receives the object being written, and EndSubItem completes the
                // length prefix once the nested Write has finished.
                token = ProtoWriter.StartSubItem(this.base_fight_attr, writer);
                this.base_fight_attr.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.combat_fight_attr != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(this.combat_fight_attr, writer);
                this.combat_fight_attr.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.final_fight_attr != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                token = ProtoWriter.StartSubItem(this.final_fight_attr, writer);
                this.final_fight_attr.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// A null default marks a group as absent, which matches the null checks in Write.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="base_fight_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr base_fight_attr;

        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="combat_fight_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr combat_fight_attr;

        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="final_fight_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr final_fight_attr;
    }
}
