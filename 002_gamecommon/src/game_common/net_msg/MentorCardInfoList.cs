/*
 * Wraps a repeated list of MentorCardInfoData entries as field 1 of one protobuf message. Read
 * gathers consecutive field-1 entries, reading each one as a length-delimited sub-item through the
 * child's own Read. Write emits a separate field-1 header and length-prefixed body for each
 * element, in list order. Unknown field numbers are collected into a Lua table in the same way as
 * in the element type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/* message MentorCardInfoList { repeated MentorCardInfoData list = 1; }; */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MentorCardInfoList")]
    public class MentorCardInfoList : Msg
    {

        /// <summary>
        /// Lua table holding fields other than field 1 from the last Read; null if none were
        /// present.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Starts empty and not null; an empty list writes no bytes, so on the wire it cannot be
        /// told apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MentorCardInfoData> list = new global::System.Collections.Generic.List<MentorCardInfoData>();


        public MentorCardInfoList()
        {
            this.MsgId = (uint)4078222868;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so a reused instance does not keep unknown fields from an earlier read.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaenv;
                ProtoBuf.SubItemToken token;
                MentorCardInfoData child;
                int tag;
                switch (num)
                {
                    case 1:
                        {
                            // Captures the field number so that TryReadFieldHeader below accepts
                            // only further entries of this same field.
                            tag = reader.FieldNumber;
                            // Clearing happens each time a run of field 1 begins, so the list ends
                            // up holding only the entries of the last contiguous run in the
                            // stream.
                            this.list.Clear();
                            // Example: three back-to-back field-1 entries are read in one pass of
                            // this loop, giving three children. TryReadFieldHeader consumes the
                            // next header only if it matches, and otherwise leaves it for the
                            // outer loop.
                            do
                            {
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes, so the child's Read stops at its own end;
                                // EndSubItem then restores the outer limit.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                child = new MentorCardInfoData();
                                child.Read(reader);
                                this.list.Add(child);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(tag));

                            break;
                        }
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// The null check guards against a caller having assigned null to the list; a list that is
        /// only empty simply writes nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.list != null)
            {
                using (List<MentorCardInfoData>.Enumerator enumerator = this.list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MentorCardInfoData current = enumerator.Current;
                        // Each element gets its own header with wire type String. StartSubItem and
                        // EndSubItem then frame the child's output with its byte length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        current.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
}
