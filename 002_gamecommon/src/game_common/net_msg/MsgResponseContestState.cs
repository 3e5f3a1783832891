/*
 * Protobuf message with five int fields and a repeated int field, take_reward. Read walks the
 * headers and assigns fields 1, 2 and 4 to 6 directly. It accepts field 3 in both the packed form
 * (one length-delimited block of varints) and the unpacked form (one header per value). Unknown
 * field numbers go to the Lua table extend. Write sends the non-zero ints and always writes
 * take_reward unpacked, one header per element.
 */
using XLua;
using ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseContestState")]
public class MsgResponseContestState : ProtoBuf.Net.Msg
{
    public MsgResponseContestState() {MsgId = 4060486189;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int win_cnt = default(int);
  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int left_change = default(int);
  	/// <summary>
  	/// Has no default attribute. It starts as an empty list, and Read appends to it.
  	/// </summary>
  	[global::ProtoBuf.ProtoMember(3, Name=@"take_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	public List<int> take_reward = new List<int>();
  	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int next_match_time = default(int);
  	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int guild_win_cnt = default(int);
  	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"match_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int match_cnt = default(int);

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Only extend is reset. Scalar fields from a prior Read stay as they were when their field
        // is absent.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    win_cnt = reader.ReadInt32();
                    break;
                
                 case 2:
                    left_change = reader.ReadInt32();
                    break;
                
                 case 3:
                             // Packed repeated fields arrive with the String wire type, so any
                             // other wire type here means single varint entries.
                             if (reader.WireType != ProtoBuf.WireType.String)
                            {

                                // Loops while the next header is again field 3, so three separate
                                // entries such as 5, 7 and 9 are read in one pass.
                                var p = reader.FieldNumber;
                                do
                                {
                                    take_reward.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(p));
                            }
                            else
                            {
                                // Packed form: for the values 5 and 7 the bytes are tag 26 (3 * 8
                                // + 2), length 2, then 5 and 7. The loop reads varints until the
                                // sub-item is used up.
                                var to1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    take_reward.Add(reader.ReadInt32());
                                }
                                // Closes the packed block and restores the outer bounds before the
                                // next header.
                                ProtoBuf.ProtoReader.EndSubItem(to1, reader);
                            } 
                    break;
                 case 4:
                    next_match_time = reader.ReadInt32();
                    break;
                
                 case 5:
                    guild_win_cnt = reader.ReadInt32();
                    break;
                
                 case 6:
                    match_cnt = reader.ReadInt32();
                    break;
                default:
                {
                    // Fields numbered above 6 land in the Lua table instead of any declared field.
                    var l = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);

                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, fieldNumber);
                    break;
                }
             }
        }
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {


          // Zero values are omitted, so a win_cnt of 0 looks the same on the wire as a missing
          // field.
          if (win_cnt != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);  }
          if (left_change != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(left_change, writer);  }

          // Never packed on output: the values 5 and 7 become tag 24, 5, tag 24, 7. The first
          // branch of Read decodes this form.
          if (take_reward != null)
    		{
      			var  r0 = take_reward;
      			foreach (var p1 in  r0)
      			{
        			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
         			global::ProtoBuf.ProtoWriter.WriteInt32(p1, writer);
      			}
    		}
          // Fields 4 to 6 follow the repeated field so that the bytes appear in field-number
          // order. Read does not depend on that order.
          if (next_match_time != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(next_match_time, writer);  }
          if (guild_win_cnt != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(guild_win_cnt, writer);  }
          if (match_cnt != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(match_cnt, writer);  }


    }
  
}





}
