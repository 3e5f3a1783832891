/*
 * Carries a list of MsgRefineryList entries as repeated field 1 and reads and writes itself
 * directly against protobuf-net's ProtoReader and ProtoWriter. Read puts field 1 into refine_info
 * and hands every other field number to LuaProtoUtility along with the extend Lua table. Write
 * emits only refine_info.
 */
using XLua;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "MsgCheckRefineryResponse")]
public class MsgCheckRefineryResponse : ProtoBuf.Net.Msg
{
    [ProtoMember(1, Name = "refine_info", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<MsgRefineryList> refine_info = new List<MsgRefineryList>();

    /// <summary>
    /// Reset to null on every Read and created only when the stream holds a field number other than
    /// 1, so it stays null for messages with known fields only.
    /// </summary>
    public LuaTable extend;

    public MsgCheckRefineryResponse()
    {
        // Same id that RefineryMsg_register passes to MsgFactory.RegCreator for this type.
        MsgId = 537414871U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            int key = tag;
            if(key != 1)
            {
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if(extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
            }
            else
            {
                int fieldNumber = reader.FieldNumber;
                // Cleared when a run of field-1 entries starts, so a Read replaces the list
                // instead of appending to it. The do-while then reads one entry per consecutive
                // field-1 header.
                refine_info.Clear();
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    MsgRefineryList msgRefineryList = new MsgRefineryList();
                    msgRefineryList.Read(reader);
                    refine_info.Add(msgRefineryList);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if(refine_info != null)
        {
            List<MsgRefineryList>.Enumerator enumerator = refine_info.GetEnumerator();
            while(enumerator.MoveNext())
            {
                MsgRefineryList current = enumerator.Current;
                // Each entry gets its own field-1 header and a length-delimited sub-item, which is
                // the layout Read consumes. An empty list writes nothing.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                current.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
}
