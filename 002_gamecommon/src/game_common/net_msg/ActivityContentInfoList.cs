/*
 * Protobuf message wrapping a repeated field 1 of ActivityContentInfo entries, each encoded as a
 * nested length-delimited sub-message. Read and Write hand each element to ActivityContentInfo's
 * own Read and Write inside StartSubItem/EndSubItem brackets. Unknown fields go to the extend Lua
 * table, as in the element type.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="ActivityContentInfoList")]
    public class ActivityContentInfoList : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, Name="lists", DataFormat=DataFormat.Default)]
        public List<ActivityContentInfo> lists = new List<ActivityContentInfo>();
        
        public ActivityContentInfoList()
        {
            this.MsgId = 672367805u;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The list is cleared before filling, then the loop keeps reading while
                        // the next header repeats the same field number. For example, three
                        // consecutive field-1 entries produce three items in one pass through this
                        // case.
                        field = reader.FieldNumber;
                        this.lists.Clear();
                        do
                        {
                            SubItemToken token;
                            ActivityContentInfo info;
                            // StartSubItem limits the reader to the element's length-prefixed
                            // bytes, so the element's header loop stops at its end. EndSubItem
                            // must follow to restore the outer position.
                            token = ProtoReader.StartSubItem(reader);
                            info = new ActivityContentInfo();
                            info.Read(reader);
                            this.lists.Add(info);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.lists != null)
            {
                List<ActivityContentInfo> items;
                items = this.lists;
                foreach (ActivityContentInfo info in items)
                {
                    // Each element gets its own header, and StartSubItem/EndSubItem let the writer
                    // fill in the length prefix after the element's fields are written. An empty
                    // list writes nothing.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token;
                    token = ProtoWriter.StartSubItem(info, writer);
                    info.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            return;
        }
    }
}
