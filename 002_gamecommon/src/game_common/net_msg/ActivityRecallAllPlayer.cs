/*
 * Decodes and encodes a protobuf message holding two repeated int32 lists, recall_player and
 * back_player, by hand through ProtoReader and ProtoWriter. Read accepts each list in packed form
 * (one length-delimited block of varints) and in unpacked form (one header per value). It routes
 * any field number other than 1 or 2 into a Lua table, extend, built lazily from the Lua
 * environment. Write always emits the lists unpacked and never writes extend, so unknown fields
 * kept on read are not sent back out.
 */
using System;
using System.Collections.Generic;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityRecallAllPlayer")]
	public  class ActivityRecallAllPlayer : Msg
	{
	
		[global::ProtoBuf.ProtoMember(1, Name = @"recall_player", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> recall_player = new List<int>();
	
		[global::ProtoBuf.ProtoMember(2, Name = @"back_player", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> back_player = new List<int>();

        public LuaTable extend;

        public ActivityRecallAllPlayer()
        {
	        // MsgId identifies this message type and is also passed to LuaProtoUtility whenever
	        // unknown fields are stored in extend.
	        MsgId = (uint)3342576700;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
		    // extend is reset on every Read so unknown fields from an earlier decode of a reused
		    // instance do not linger. The two lists are not cleared, so decoded values are
		    // appended to whatever they already hold.
		    extend = null;
		    int num;
		    // ReadFieldHeader returns 0 at the end of the message, or at the end of an enclosing
		    // sub-item, which ends the loop.
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
			        // A wire type other than String means the unpacked form. One varint is read,
			        // then TryReadFieldHeader consumes the next header only if it has the same
			        // field number. For example, the run 1:5, 1:7, 1:9 lands as [5, 7, 9] in a
			        // single pass of this case.
			        if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
					    int num2 = reader.FieldNumber;
    				    do
	    				    recall_player.Add(reader.ReadInt32());
    				    while (reader.TryReadFieldHeader(num2));
				    }
				    else
				    {
                        // In packed form the sub-item limits reading to the block's declared
                        // length, and HasSubValue turns false at its end, so values of the next
                        // field are never taken into this list.
                        SubItemToken stoken = ProtoReader.StartSubItem(reader);
					    while (ProtoReader.HasSubValue(WireType.Variant, reader))
						    recall_player.Add(reader.ReadInt32());
					    ProtoReader.EndSubItem(stoken, reader);
				    }
				    break;
			    case 2:
			        if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
					    int num2 = reader.FieldNumber;
    				    do
	    				    back_player.Add(reader.ReadInt32());
    				    while (reader.TryReadFieldHeader(num2));
				    }
				    else
				    {
                        SubItemToken stoken = ProtoReader.StartSubItem(reader);
					    while (ProtoReader.HasSubValue(WireType.Variant, reader))
						    back_player.Add(reader.ReadInt32());
					    ProtoReader.EndSubItem(stoken, reader);
				    }
				    break;
				default:
                    // Any other field number is read into extend, which is created on the first
                    // such field only; a message without unknown fields leaves extend null.
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    // Each value gets its own header with the Variant wire type, which is the unpacked
		    // form that Read handles in its first branch. An empty list writes nothing at all.
		    if (recall_player != null)
		    {
			    List<int> list = recall_player;
    			    foreach (int current in list) {
    				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
	    			    global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
    			    }
		    }
		    if (back_player != null)
		    {
			    List<int> list = back_player;
    			    foreach (int current in list) {
    				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
	    			    global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
    			    }
		    }
        }
    }
}
