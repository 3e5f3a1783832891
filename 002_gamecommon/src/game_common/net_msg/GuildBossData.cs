/*
 * Maps a guild boss status message between the protobuf wire format and plain public fields, with
 * thirteen numbered fields: twelve int32 values and one repeated GuildBossRank sub-message. Read
 * walks the incoming fields in a loop and dispatches on each field number, handing any number it
 * does not know to a Lua table in extend through LuaProtoUtility. Write emits each non-zero int32
 * and each list entry in field-number order. The numbers in the ProtoMember attributes, the case
 * labels in Read and the headers in Write must stay identical for a field to survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace game_common.net_msg {

  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossData")]
  public partial class GuildBossData : ProtoBuf.Net.Msg  {
  		public GuildBossData() : base()
  		{
  		    // MsgId identifies this message type; Read passes it to LuaProtoUtility when it
  		    // creates and fills the extend table.
  		    MsgId = 3689190508;
  		}
    /// <summary>
    /// Holds the fields whose numbers Read does not recognize, and stays null when none arrived in
    /// the last Read.
    /// </summary>
    public XLua.LuaTable extend;
      public override void Read(ProtoBuf.ProtoReader reader)
      {
          // Reset so unknown fields from an earlier Read on the same instance are dropped; the
          // typed fields are not reset, so a field absent from the stream keeps whatever value it
          // had before.
          extend = null;
          int fieldNumber;
          // ReadFieldHeader returns the next field number, or 0 at the end of the current message,
          // which ends the loop.
          while((fieldNumber = reader.ReadFieldHeader()) > 0)
          {
              switch(fieldNumber)
              {       
                  case 1:
                      has_called = reader.ReadInt32(); break;
                  case 2:
                      boss_level = reader.ReadInt32(); break;
                  case 3:
                      is_killed = reader.ReadInt32(); break;
                  // Field 4 is a repeated embedded message in which each entry is
                  // length-delimited; TryReadFieldHeader consumes the next header only when it
                  // carries the same field number, so consecutive entries are read in one pass.
                  case 4:
                     { int field = reader.FieldNumber;
                    guild_boss_rank.Clear();
                    do {
                      // StartSubItem limits the reader to this entry's length prefix, and the
                      // token it returns must be handed to EndSubItem, which moves the reader past
                      // the entry.
                      var x = pb.ProtoReader.StartSubItem(reader);
                      var item = new global::game_common.net_msg.GuildBossRank();
                     item.Read(reader);
                     guild_boss_rank.Add(item); 
                      pb.ProtoReader.EndSubItem(x, reader);
                     } while (reader.TryReadFieldHeader(field)); 
                     } break;
                  case 5:
                      hurt = reader.ReadInt32(); break;
                  case 6:
                      nbox_left = reader.ReadInt32(); break;
                  case 7:
                      sbox_left = reader.ReadInt32(); break;
                  case 8:
                      nbox_id = reader.ReadInt32(); break;
                  case 9:
                      sbox_id = reader.ReadInt32(); break;
                  case 10:
                      call_boss_count = reader.ReadInt32(); break;
                  case 11:
                      call_boss_time = reader.ReadInt32(); break;
                  case 12:
                      call_level = reader.ReadInt32(); break;
                  case 13:
                      dead_time = reader.ReadInt32(); break;
                  // Unknown field numbers land here instead of being skipped: the Lua table is
                  // created on the first one, and each value is read into it under MsgId and the
                  // field number.
                  default:
                      XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                      if(extend == null) {
                          extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                      break;
              }
          }
      }
      
      /// <summary>
      /// Zero values are omitted, matching DefaultValue(0) on each field, so a zero reads back as 0
      /// only because a new instance starts at 0. Example: has_called = 5 is written as tag byte
      /// 0x08 ((1 &lt;&lt; 3) | 0 for Variant) followed by 0x05.
      /// </summary>
      public override void Write(ProtoBuf.ProtoWriter writer)
      {      
            if (has_called != 0) {
              pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(has_called, writer);
          }    
            if (boss_level != 0) {
              pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(boss_level, writer);
          }    
            if (is_killed != 0) {
              pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(is_killed, writer);
          }    
            // A null or empty list writes nothing. Each entry gets its own header with
            // WireType.String, the length-delimited type, so every field 4 entry starts with tag
            // 0x22 ((4 << 3) | 2).
            if (guild_boss_rank != null) {
              foreach(var x in guild_boss_rank)
              {
                  pb.ProtoWriter.WriteFieldHeader(4, pb.WireType.String, writer);
                  // StartSubItem opens a length-delimited block, x.Write fills its body, and
                  // EndSubItem closes it with the token, so the three calls must stay paired in
                  // this order.
                  var token = pb.ProtoWriter.StartSubItem(x, writer);x.Write(writer);
                  pb.ProtoWriter.EndSubItem(token, writer);
              }
          }    
            if (hurt != 0) {
              pb.ProtoWriter.WriteFieldHeader(5, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(hurt, writer);
          }    
            if (nbox_left != 0) {
              pb.ProtoWriter.WriteFieldHeader(6, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(nbox_left, writer);
          }    
            if (sbox_left != 0) {
              pb.ProtoWriter.WriteFieldHeader(7, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(sbox_left, writer);
          }    
            if (nbox_id != 0) {
              pb.ProtoWriter.WriteFieldHeader(8, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(nbox_id, writer);
          }    
            if (sbox_id != 0) {
              pb.ProtoWriter.WriteFieldHeader(9, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(sbox_id, writer);
          }    
            if (call_boss_count != 0) {
              pb.ProtoWriter.WriteFieldHeader(10, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_boss_count, writer);
          }    
            if (call_boss_time != 0) {
              pb.ProtoWriter.WriteFieldHeader(11, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_boss_time, writer);
          }    
            if (call_level != 0) {
              pb.ProtoWriter.WriteFieldHeader(12, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_level, writer);
          }    
            if (dead_time != 0) {
              pb.ProtoWriter.WriteFieldHeader(13, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(dead_time, writer);
          }        }
  
    /// <summary>
    /// TwosComplement stores the int32 as a plain varint, so small positive values take one byte
    /// while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_called", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_called;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_level;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_killed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_killed;

    /// <summary>
    /// Initialized here so Read's Clear and Write's loop work on a freshly constructed message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"guild_boss_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::game_common.net_msg.GuildBossRank> guild_boss_rank = new scg::List<global::game_common.net_msg.GuildBossRank>();
      
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hurt;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nbox_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbox_left;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sbox_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sbox_left;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nbox_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbox_id;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sbox_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sbox_id;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"call_boss_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_boss_count;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"call_boss_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_boss_time;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"call_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_level;

    /// <summary>
    /// Field 13 is the highest number handled; any larger number goes into extend.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dead_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dead_time;
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
