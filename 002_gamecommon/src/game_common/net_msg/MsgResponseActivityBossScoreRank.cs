/*
 * Protobuf message holding a repeated rank_data field (number 1) of nested
 * ActivityBossScoreRankData messages and an int next_reflesh_tick (number 2), with unknown fields
 * collected into extend. Read clears rank_data when it meets field 1 and reads each consecutive
 * entry as a length-delimited sub-message through the element's own Read. Write emits every
 * element before the tick, and skips the tick when it is zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="MsgResponseActivityBossScoreRank")]
    public class MsgResponseActivityBossScoreRank : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(2, IsRequired=false, Name="next_reflesh_tick", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int next_reflesh_tick;
        /// <summary>
        /// Declared after field 2, yet Write sends it first; Read accepts the two fields in either
        /// order.
        /// </summary>
        [ProtoMember(1, Name="rank_data", DataFormat=DataFormat.Default)]
        public List<ActivityBossScoreRankData> rank_data = new List<ActivityBossScoreRankData>();
        
        public MsgResponseActivityBossScoreRank()
        {
            this.MsgId = 3048445333;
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
                        // Re-reads the current field number so the loop below can test whether the
                        // next header repeats it.
                        field = reader.FieldNumber;
                        // Clearing first means rank_data holds only what this message carries. For
                        // example, two back-to-back field-1 entries leave exactly two items.
                        this.rank_data.Clear();
                        do
                        {
                            SubItemToken token;
                            ActivityBossScoreRankData item;
                            // The sub-item token scopes the reader to one element's bytes, and
                            // EndSubItem must be called with it before the next header is read.
                            token = ProtoReader.StartSubItem(reader);
                            item = new ActivityBossScoreRankData();
                            item.Read(reader);
                            this.rank_data.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    
                    case 2:
                        this.next_reflesh_tick = reader.ReadInt32();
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
            if (this.rank_data != null)
            {
                List<ActivityBossScoreRankData> items;
                items = this.rank_data;
                foreach (ActivityBossScoreRankData item in items)
                {
                    // Each element is written as its own field-1 entry, with a length prefix
                    // filled in by the StartSubItem/EndSubItem pair.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token;
                    token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (this.next_reflesh_tick != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.next_reflesh_tick, writer);
            }
            return;
        }
    }
}
