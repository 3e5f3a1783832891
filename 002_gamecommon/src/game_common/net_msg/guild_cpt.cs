/*
 * Guild-related network messages, each a protobuf message class that serialises itself by hand
 * through protobuf-net's ProtoReader and ProtoWriter instead of relying on the attributes alone.
 * Every class follows the same pattern. The constructor stamps a MsgId. Read pulls field headers
 * until the stream reports none left and assigns each known field number to its member. Write
 * emits only members that differ from their default. GuildCptSidesDataList and
 * GuildCptTopListDataList carry GuildCptSidesData and GuildCptTopListData rows as repeated nested
 * messages. Field numbers a class doesn't know are handed to LuaProtoUtility, which stores them in
 * that object's extend table inside the shared Lua environment from LuaManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using game_common.net_msg;

namespace game_common.net_msg {
  /// <summary>
  /// Carries one guild's invasion state: three scalar counters or ids, a repeated list of
  /// InvaderInfo sub-messages under field 4, and two more integers under fields 5 and 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildInvadeData")]
  public class GuildInvadeData : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  /// <summary>
	  /// IsRequired is false and the declared default is 0, which matches Write: a value of 0 is
	  /// never put on the wire, so a reader can't tell an explicit 0 from an absent field.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invader_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int invader_num = default(int);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guild_scene_id = default(int);
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_scene_line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guild_scene_line = default(int);
    
    /// <summary>
    /// Created non-null at construction so Read can call Clear and Add on it without a null check;
    /// Write tolerates null but then sends no entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"invader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<game_common.net_msg.InvaderInfo> invader_info = new System.Collections.Generic.List<game_common.net_msg.InvaderInfo>();
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"daily_invade_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int daily_invade_times = default(int);
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_success_defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int is_success_defense = default(int);

    /// <summary>
    /// Each instance gets its MsgId here, before any Read, because Read passes this.MsgId to
    /// LuaProtoUtility when it builds or fills the extend table for unknown fields.
    /// </summary>
    public GuildInvadeData()
    {
        MsgId = 1529372849;
    }    

      /// <summary>
      /// Read fills this object in place from the reader's current position until ReadFieldHeader
      /// reports no further field. Fields missing from the stream keep whatever value the object
      /// already held, so a fresh instance keeps its defaults for them.
      /// </summary>
      public override void Read(ProtoReader reader) {
         // Cleared first so that unknown fields collected by an earlier Read on the same object
         // don't linger alongside the new ones.
         this.extend = null;


            while (true)
            {
                // Returns the field number of the next tag and records its wire type on the
                // reader; every case below must then consume exactly that field's value.
                int i = reader.ReadFieldHeader();
                // A result of zero or less means the end of this message (or of the enclosing
                // sub-item), which is the only way out of the loop.
                if (i <= 0)
                      break;
                switch (i)
                {
                    // Fields 1 to 3 are plain varint int32s; TwosComplement means negatives are
                    // sent as 10-byte varints rather than zigzag, so the other side must use the
                    // same int32 encoding.
                    case 1:
                        invader_num = reader.ReadInt32();
                        break;
                    case 2:
                        guild_scene_id = reader.ReadInt32();
                        break;
                    case 3:
                        guild_scene_line = reader.ReadInt32();
                        break;
                    case 4:
                        // The field number is kept so that the do-while below can keep taking
                        // consecutive repeats of field 4 without going back through the switch.
                        int num = reader.FieldNumber;
                        (this.invader_info).Clear();
                        // Each pass reads one length-delimited InvaderInfo; the list is emptied
                        // just before so entries left from an earlier Read don't mix with the new
                        // ones.
                        do
                        {
                            // Narrows the reader to the sub-message's length; the returned token
                            // has to go back to EndSubItem to restore the outer limit.
                            ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.InvaderInfo invader_info_subitem_instance = new game_common.net_msg.InvaderInfo();
                            // The nested Read runs its own header loop, which stops at the
                            // sub-item boundary because ReadFieldHeader returns 0 there.
                            invader_info_subitem_instance.Read(reader);
                            (this.invader_info).Add(invader_info_subitem_instance);
                            // Pops back out to the outer message; leaving this out would leave the
                            // reader confined to the sub-item's bounds.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(num));
                        break;
                    case 5:
                        daily_invade_times = reader.ReadInt32();
                        break;
                    case 6:
                        is_success_defense = reader.ReadInt32();
                        break;
                    // Any field number not declared above, for example 7, lands here rather than
                    // being skipped, so fields added later can reach the Lua side.
                    default:
                        {
                            // The Lua state comes from the LuaManager singleton, so this path
                            // needs that environment to exist whenever a message with unknown
                            // fields is read.
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            // The table is created lazily, on the first unknown field only; a
                            // message with no unknown fields leaves extend null.
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            // Reads the value for field i from the reader into extend, using MsgId
                            // to tell LuaProtoUtility which message the field belongs to.
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Write emits declared fields in ascending field-number order and never touches extend, so
      /// anything held only in that table isn't sent by this method.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            // Default-valued scalars are skipped: invader_num = 0 writes nothing, while
            // invader_num = 3 writes a field 1 varint header followed by the value 3.
            if (invader_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(invader_num, writer);
            }
            if (guild_scene_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_scene_id, writer);
            }
            if (guild_scene_line != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_scene_line, writer);
            }
            // A null or empty list writes nothing; otherwise each element becomes its own field 4
            // entry, matching the repeat loop in Read.
            if (invader_info != null)
            {
                    foreach (game_common.net_msg.InvaderInfo msgSubitem in invader_info)
                    { 
                        // Nested messages use the length-delimited wire type, which protobuf names
                        // String.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem wrap the element's own Write so the writer
                        // can fill in the length prefix for that sub-message.
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(msgSubitem, writer);
                        msgSubitem.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }
            if (daily_invade_times != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(daily_invade_times, writer);
            }
            if (is_success_defense != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_success_defense, writer);
            }        
     }
  }  

  /// <summary>
  /// One pairing of two guilds, red and blue, each with an id and a name, plus a winning guild's
  /// name, with the winner given by name only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCptSidesData")]
  public class GuildCptSidesData : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int red_guild_id = default(int);
    
    /// <summary>
    /// Strings default to "" rather than null, which is what Write compares against before sending
    /// field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"red_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string red_guild_name = "";
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"blue_guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int blue_guild_id = default(int);
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blue_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string blue_guild_name = "";
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"win_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string win_guild_name = "";

    /// <summary>
    /// MsgId is stamped here for the same reason as in the other classes: Read hands it to
    /// LuaProtoUtility for unknown fields.
    /// </summary>
    public GuildCptSidesData()
    {
        MsgId = 2304741690;
    }    

      /// <summary>
      /// Reads fields 1 to 5 in any order they arrive; a repeated scalar or string field simply
      /// overwrites the earlier value.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        red_guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        // Field 2 is length-delimited UTF-8 text read as a whole string; the same
                        // applies to fields 4 and 5.
                        red_guild_name = reader.ReadString();
                        break;
                    case 3:
                        blue_guild_id = reader.ReadInt32();
                        break;
                    case 4:
                        blue_guild_name = reader.ReadString();
                        break;
                    case 5:
                        win_guild_name = reader.ReadString();
                        break;
                    // Unknown fields go to the lazily created extend table, exactly as in
                    // GuildInvadeData.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Ids are skipped when 0 and names are skipped when equal to "", so an instance with only
      /// win_guild_name set produces a single field 5 entry.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (red_guild_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(red_guild_id, writer);
            }
            // The comparison is with the empty string literal, so only exactly "" counts as
            // default here.
            if (red_guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(red_guild_name, writer);
            }
            if (blue_guild_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(blue_guild_id, writer);
            }
            if (blue_guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(blue_guild_name, writer);
            }
            if (win_guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(win_guild_name, writer);
            }        
     }
  }  

  /// <summary>
  /// Wraps a repeated list of GuildCptSidesData under field 1 together with two int32 values,
  /// occor_time and end_time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCptSidesDataList")]
  public class GuildCptSidesDataList : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  /// <summary>
	  /// Each element is one nested GuildCptSidesData message; the list starts empty and non-null.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<game_common.net_msg.GuildCptSidesData> datas = new System.Collections.Generic.List<game_common.net_msg.GuildCptSidesData>();
    
    /// <summary>
    /// Plain int32 with a default of 0; the value isn't converted or checked anywhere in this
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occor_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int occor_time = default(int);
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time = default(int);

    public GuildCptSidesDataList()
    {
        // Stamped before Read so the extend path has a MsgId to pass.
        MsgId = 788195131;
    }    

      /// <summary>
      /// Same header loop as the other classes; the only repeated field is datas, which is read as
      /// nested messages.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    // Consecutive field 1 entries are gathered by the do-while into datas after
                    // clearing it; each entry runs GuildCptSidesData.Read inside its own sub-item.
                    case 1:
                        int num = reader.FieldNumber;
                        (this.datas).Clear();
                        do
                        {
                            // The token pairs with EndSubItem below; without that pairing the
                            // outer message's reads would stay limited to the sub-item's length.
                            ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.GuildCptSidesData datas_subitem_instance = new game_common.net_msg.GuildCptSidesData();
                            // The nested Read resets that row's own extend and fills its fields
                            // from the sub-item only.
                            datas_subitem_instance.Read(reader);
                            (this.datas).Add(datas_subitem_instance);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(num));
                        break;
                    case 2:
                        occor_time = reader.ReadInt32();
                        break;
                    case 3:
                        end_time = reader.ReadInt32();
                        break;
                    // Unknown field numbers in the list wrapper go to this object's extend table,
                    // not to any row's.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Writes every row as a field 1 sub-message first, then the two times if they are non-zero.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            // An empty list contributes no bytes, so a reader sees no field 1 at all and keeps an
            // empty datas.
            if (datas != null)
            {
                    foreach (game_common.net_msg.GuildCptSidesData msgSubitem in datas)
                    { 
                        // One header per element: two rows give two separate field 1 entries, each
                        // with its own length prefix.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(msgSubitem, writer);
                        msgSubitem.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }
            // A time of 0 isn't written, so on the receiving side 0 and absent look the same.
            if (occor_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(occor_time, writer);
            }
            if (end_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
            }        
     }
  }  

  /// <summary>
  /// One entry of a ranking list: an int rank_id, a guild name, and two int values named level and
  /// score.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCptTopListData")]
  public class GuildCptTopListData : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  /// <summary>
	  /// Written only when non-zero, so a rank_id of 0 is never sent.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rank_id = default(int);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string guild_name = "";
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level = default(int);
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score = default(int);

    public GuildCptTopListData()
    {
        // The MsgId set here is the key used when unknown fields are placed in extend.
        MsgId = 592711733;
    }    

      /// <summary>
      /// Fields 1 to 4 map directly onto the members; anything else goes to the Lua side.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        rank_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        level = reader.ReadInt32();
                        break;
                    case 4:
                        score = reader.ReadInt32();
                        break;
                    // Unknown fields are stored under this row's own extend table, created on the
                    // first such field.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Emits only non-default values in field order 1 to 4; a row with every member at its
      /// default writes zero bytes.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (rank_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank_id, writer);
            }
            // guild_name is sent only when it isn't the empty string.
            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            if (score != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
            }        
     }
  }  

  /// <summary>
  /// Same layout as GuildCptSidesDataList, but its rows are GuildCptTopListData entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCptTopListDataList")]
  public class GuildCptTopListDataList : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  /// <summary>
	  /// Repeated nested messages under field 1, starting as an empty list.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<game_common.net_msg.GuildCptTopListData> datas = new System.Collections.Generic.List<game_common.net_msg.GuildCptTopListData>();
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occor_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int occor_time = default(int);
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time = default(int);

    public GuildCptTopListDataList()
    {
        // MsgId for this wrapper, used by LuaProtoUtility in the default branch of Read.
        MsgId = 1134106087;
    }    

      /// <summary>
      /// Reads the row list and the two time fields; missing fields keep their current values.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        // Records field 1 so that TryReadFieldHeader below can take each following
                        // field 1 row without re-entering the switch.
                        int num = reader.FieldNumber;
                        (this.datas).Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.GuildCptTopListData datas_subitem_instance = new game_common.net_msg.GuildCptTopListData();
                            // Each row parses itself within the bounds set by StartSubItem and
                            // stops at the sub-item end.
                            datas_subitem_instance.Read(reader);
                            (this.datas).Add(datas_subitem_instance);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(num));
                        break;
                    case 2:
                        occor_time = reader.ReadInt32();
                        break;
                    case 3:
                        end_time = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Rows go first, each as its own length-delimited field 1, followed by the non-zero times.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            // Null and empty lists both produce no field 1 entries.
            if (datas != null)
            {
                    foreach (game_common.net_msg.GuildCptTopListData msgSubitem in datas)
                    { 
                        // Sub-messages use the length-delimited wire type String, which is what
                        // the reader expects before StartSubItem.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(msgSubitem, writer);
                        msgSubitem.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }
            if (occor_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(occor_time, writer);
            }
            if (end_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
            }        
     }
  }  

  /// <summary>
  /// One reward item: item_id, item_num, an int is_bind, and an owner name, all optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRewardItemInfo")]
  public class GuildRewardItemInfo : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_id = default(int);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num = default(int);
    
    /// <summary>
    /// Sent as a plain int32 rather than a bool, and skipped when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int is_bind = default(int);
    
    /// <summary>
    /// The member name is spelled ownner_name, and the wire name uses the same spelling, so both
    /// sides must keep it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ownner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string ownner_name = "";

    public GuildRewardItemInfo()
    {
        // MsgId used by Read's unknown-field path.
        MsgId = 3975336262;
    }    

      /// <summary>
      /// Each known number sets one member; repeats of the same number leave the last value read.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        item_id = reader.ReadInt32();
                        break;
                    case 2:
                        item_num = reader.ReadInt32();
                        break;
                    case 3:
                        is_bind = reader.ReadInt32();
                        break;
                    case 4:
                        ownner_name = reader.ReadString();
                        break;
                    // Unknown field numbers are collected into extend instead of being discarded.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Skips 0 integers and the empty owner name, so a plain item with only an id and a count
      /// writes just fields 1 and 2.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
            }
            if (item_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item_num, writer);
            }
            if (is_bind != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_bind, writer);
            }
            // Length-delimited string written only when it differs from "".
            if (ownner_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(ownner_name, writer);
            }        
     }
  }  

  /// <summary>
  /// A pair of ints: guild_activity_type under field 1 and gift_num under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildGiftInfo")]
  public class GuildGiftInfo : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guild_activity_type = default(int);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gift_num = default(int);

    public GuildGiftInfo()
    {
        // MsgId is fixed per class and passed to LuaProtoUtility whenever Read meets an unknown
        // field.
        MsgId = 2006262334;
    }    

      /// <summary>
      /// Reads the two ints and routes anything else to extend.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        guild_activity_type = reader.ReadInt32();
                        break;
                    case 2:
                        gift_num = reader.ReadInt32();
                        break;
                    // Unknown fields create extend on first use and are then read into it.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// With gift_num = 0 only field 1 is written, provided guild_activity_type is non-zero; with
      /// both at 0 the message is empty.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (guild_activity_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_activity_type, writer);
            }
            // Sent only when non-zero, like every scalar here.
            if (gift_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(gift_num, writer);
            }        
     }
  }  

  /// <summary>
  /// One task entry: index, task_id, process and total_process, all int32 values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDailyTask")]
  public class GuildDailyTask : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int index = default(int);
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int task_id = default(int);
    
    /// <summary>
    /// process and total_process are read and written independently; nothing here checks one
    /// against the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int process = default(int);
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int total_process = default(int);

    public GuildDailyTask()
    {
        // MsgId is set before Read so the Lua extension table can be keyed to this class.
        MsgId = 3881755424;
    }    

      /// <summary>
      /// Reads fields 1 to 4; fields not present keep their previous values.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                        index = reader.ReadInt32();
                        break;
                    case 2:
                        task_id = reader.ReadInt32();
                        break;
                    case 3:
                        process = reader.ReadInt32();
                        break;
                    case 4:
                        total_process = reader.ReadInt32();
                        break;
                    // Field numbers above 4 go to the lazily created extend table.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Writes the four ints in field order, each only when non-zero.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
            }
            if (task_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
            }
            if (process != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(process, writer);
            }
            // A total_process of 0 is indistinguishable from an absent one on the wire.
            if (total_process != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(total_process, writer);
            }        
     }
  }  

  /// <summary>
  /// Holds a repeated list of ints under field 1 and a repeated list of ServiceMsgHeadShowBase
  /// sub-messages under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRank")]
  public class GuildRank : ProtoBuf.Net.Msg {
		
		
		/// <summary>
		/// extend is an extended table to store your new fields, please put your new protocol fields in this table in lua.
		/// </summary>
		public XLua.LuaTable extend;
	
	  /// <summary>
	  /// Repeated varint int32s; Read accepts them packed or unpacked, while Write always sends
	  /// them unpacked.
	  /// </summary>
	  [global::ProtoBuf.ProtoMember(1, Name=@"value_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> value_list = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Each element is a nested ServiceMsgHeadShowBase message read through that type's own Read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"head_show_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ServiceMsgHeadShowBase> head_show_list = new System.Collections.Generic.List<ServiceMsgHeadShowBase>();

    public GuildRank()
    {
        // MsgId set here, later used by the extend path in Read.
        MsgId = 3520971768;
    }    

      /// <summary>
      /// Handles two repeated fields whose encodings differ: packed or unpacked ints for field 1
      /// and nested messages for field 2.
      /// </summary>
      public override void Read(ProtoReader reader) {
         this.extend = null;


            while (true)
            {
                int i = reader.ReadFieldHeader();
                if (i <= 0)
                      break;
                switch (i)
                {
                    case 1:
                      // A length-delimited field 1 means the packed form: one header followed by a
                      // block holding several varints.
                      if (reader.WireType == global::ProtoBuf.WireType.String) {
                        // The sub-item limits reading to the packed block's length so the loop
                        // below stops at its end.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Keeps reading varints while bytes remain in the block; a block holding 5
                        // then 7 adds 5 and 7 in that order.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                          (this.value_list).Add(reader.ReadInt32());
                        }
                        // Restores the outer message bounds after the packed block.
                        ProtoReader.EndSubItem(token, reader);
                      }
                      else {
                        // Unpacked form: each int has its own field 1 header, so the field number
                        // is kept for TryReadFieldHeader.
                        int num = reader.FieldNumber;
                        // Reads the value for the header already taken, then continues while the
                        // next header is field 1 again.
                        do
                        {
                            int value_list_1 = reader.ReadInt32();
                            (this.value_list).Add(value_list_1);
                        } while (reader.TryReadFieldHeader(num));
                      }
                        break;
                    case 2:
                        // A separate name from num because all switch sections share one scope and
                        // num is declared in case 1.
                        int num1 = reader.FieldNumber;
                        (this.head_show_list).Clear();
                        // Clears head_show_list, then reads each consecutive field 2 entry as a
                        // sub-item, one list element per entry.
                        do
                        {
                            ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            ServiceMsgHeadShowBase head_show_list_subitem_instance = new ServiceMsgHeadShowBase();
                            head_show_list_subitem_instance.Read(reader);
                            (this.head_show_list).Add(head_show_list_subitem_instance);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(num1));
                        break;
                    // Numbers other than 1 and 2 are passed to LuaProtoUtility under this object's
                    // MsgId.
                    default:
                        {
                            LuaEnv lua = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, i);
                            break;
                        }
                }
            }        
        

      }
  
      /// <summary>
      /// Writes all ints first and then all sub-messages, each list element as its own field entry.
      /// </summary>
      public override void Write(ProtoWriter writer) {

        
            if (value_list != null)
            {
                   // Unpacked output: [5, 7] becomes field 1 varint 5 followed by field 1 varint
                   // 7, which the else branch in Read accepts.
                   foreach(int value_list_1 in value_list) {
                        // Unlike the scalar members of the other classes, list elements equal to 0
                        // are still written, because only the list itself is checked.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(value_list_1, writer);
                   }
            }
            if (head_show_list != null)
            {
                    // Each element is written length-delimited under field 2, with StartSubItem
                    // and EndSubItem producing its length prefix.
                    foreach (ServiceMsgHeadShowBase msgSubitem in head_show_list)
                    { 
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(msgSubitem, writer);
                        msgSubitem.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }        
     }
  }  
}
