/*
 * Carries a player's display data: ids and level, two strings, a nested UsingFashionData record,
 * and several int fields for equipped items and their colors. Read loops over field headers and
 * fills scalar fields directly. It decodes field 7 inside a sub-item bounded by StartSubItem and
 * EndSubItem, and routes unknown numbers to the Lua table extend. Write goes through fields 1 to
 * 14 in order and skips ints equal to 0, strings equal to "" and a null nested record. Fields
 * absent on the wire keep whatever value the instance held before Read.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeadShowBase")]
public class MsgHeadShowBase : ProtoBuf.Net.Msg
{
    public MsgHeadShowBase() {MsgId = 347126942;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int player_id = default(int);
  	/// <summary>
  	/// Strings start as "" rather than null. Write tests against "", so an empty name is not sent.
  	/// </summary>
  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  	[global::System.ComponentModel.DefaultValue("")]
  	public string player_name = "";
  	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int career = default(int);
  	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int level = default(int);
  	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  	[global::System.ComponentModel.DefaultValue("")]
  	public string guild_name = "";
  	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int model_id = default(int);
  	/// <summary>
  	/// Stays null until field 7 arrives, so code reading it must check for null.
  	/// </summary>
  	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"using_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
  	[global::System.ComponentModel.DefaultValue(null)]
  	public global::game_common.net_msg.UsingFashionData using_fashion_data = null;
  	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int holy_id = default(int);
  	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int god_weapon_id = default(int);
  	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int wing_id = default(int);
  	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"using_weapon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int using_weapon_fashion_id = default(int);
  	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"using_weapon_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int using_weapon_color = default(int);
  	[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"using_wing_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int using_wing_fashion_id = default(int);
  	[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"using_wing_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int using_wing_color = default(int);

    /// <summary>
    /// Filled only by Read, for field numbers outside 1 to 14.
    /// </summary>
    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Only extend is reset here. An instance read twice keeps earlier values for any field
        // that the second payload omits.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    player_id = reader.ReadInt32();
                    break;
                
                 case 2:
                    player_name = reader.ReadString();
                    break;
                
                 case 3:
                    career = reader.ReadInt32();
                    break;
                
                 case 4:
                    level = reader.ReadInt32();
                    break;
                
                 case 5:
                    guild_name = reader.ReadString();
                    break;
                
                 case 6:
                    model_id = reader.ReadInt32();
                    break;
                
                 case 7:

                 // StartSubItem reads the length prefix of field 7 and returns a token. Until
                 // EndSubItem receives that token, the reader treats the end of this block as the
                 // end of input. That lets the nested Read stop there instead of running on into
                 // fields 8 to 14.
                 var to1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                 // An existing instance is reused. If field 7 appears twice, or the message object
                 // is read again, the block is read into the same UsingFashionData object rather
                 // than a new one.
                 if (using_fashion_data == null)
                 using_fashion_data = new global::game_common.net_msg.UsingFashionData();
                 using_fashion_data.Read(reader);
                 // Must follow the nested Read. It restores the outer bounds so the loop resumes
                 // at the next header of this message.
                 ProtoBuf.ProtoReader.EndSubItem(to1, reader);                    
                    break;
                 case 8:
                    holy_id = reader.ReadInt32();
                    break;
                
                 case 9:
                    god_weapon_id = reader.ReadInt32();
                    break;
                
                 case 10:
                    wing_id = reader.ReadInt32();
                    break;
                
                 case 11:
                    using_weapon_fashion_id = reader.ReadInt32();
                    break;
                
                 case 12:
                    using_weapon_color = reader.ReadInt32();
                    break;
                
                 case 13:
                    using_wing_fashion_id = reader.ReadInt32();
                    break;
                
                 case 14:
                    using_wing_color = reader.ReadInt32();
                    break;
                default:
                {
                    // Unknown field numbers, including any added after field 14, end up here.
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


          // Each scalar is written as a header and then a value. The tag is the field number times
          // 8 plus the wire type, so field 1 as a varint gives tag byte 8, and player_id 300 is
          // sent as 08 AC 02.
          if (player_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);  }
          // Strings use the length-delimited wire type. A player_name of "abc" is sent as tag 18
          // (2 * 8 + 2), length 3, then the three UTF-8 bytes.
          if (player_name != "") {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);  global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);  }
          if (career != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);  }
          if (level != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);  }
          if (guild_name != "") {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);  global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);  }
          if (model_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);  }
          // Only null skips field 7. Any instance is written as a nested block.
          if (using_fashion_data != null) 
      	{
           // The header uses the String (length-delimited) wire type because the nested record
           // travels as a length-prefixed block, so field 7 gets tag 58 (7 * 8 + 2).
           global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);  
           // StartSubItem and EndSubItem must bracket the nested Write exactly. They let the
           // block's length prefix be completed after using_fashion_data.Write has produced the
           // body.
           var to2 =global::ProtoBuf.ProtoWriter.StartSubItem(using_fashion_data, writer);
          using_fashion_data.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(to2, writer);
      	}
          // Fields 8 to 14 follow the nested block in number order. The Read switch accepts fields
          // in any order, so this order is not required for decoding.
          if (holy_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(holy_id, writer);  }
          if (god_weapon_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);  }
          if (wing_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(wing_id, writer);  }
          if (using_weapon_fashion_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);  }
          if (using_weapon_color != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(using_weapon_color, writer);  }
          if (using_wing_fashion_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(using_wing_fashion_id, writer);  }
          // The highest field number is 14, so its varint tag is 112 (14 * 8 + 0). That is below
          // 128, so every tag in this message fits in one byte.
          if (using_wing_color != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(using_wing_color, writer);  }


    }
  
}





}
