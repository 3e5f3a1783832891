/*
 * Defines protobuf messages whose Read and Write overrides do their own field-by-field encoding
 * with protobuf-net's ProtoReader and ProtoWriter. Each constructor sets MsgId before any Read,
 * because Read passes it to LuaProtoUtility for any field number it does not recognise. Those
 * fields are decoded into a Lua table that is created on first use and cleared at the start of
 * every Read. Repeated team fields are read as consecutive runs of MobaTeamerData sub-messages.
 * Write skips null lists, null sub-messages and zero scalars, so an omitted field and a zero read
 * back the same.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
  /// <summary>
  /// Holds two rosters of MobaTeamerData, red_team_list in field 1 and blue_team_list in field 2,
  /// plus int32 fields 3 (match_finish_time) and 4 (game_type).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaMatchFinishInfo")]
  public class MsgResponseMobaMatchFinishInfo : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Collects fields that Read has no case for, decoded into Lua. It stays null unless the
    /// current Read meets such a field, because Read resets it on entry.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// A repeated field: every member is its own length-delimited entry tagged 1 on the wire. The
    /// list starts non-null, and Write also skips it if null is assigned later.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"red_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MobaTeamerData> red_team_list = new List<MobaTeamerData>();
    [global::ProtoBuf.ProtoMember(2, Name = @"blue_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MobaTeamerData> blue_team_list = new List<MobaTeamerData>();
    /// <summary>
    /// Zero is both the initial value and the value Write leaves out, so a sent 0 and an absent
    /// field give the same result here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"match_finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int match_finish_time = 0;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int game_type = 0;

    /// <summary>
    /// The MsgId set here is passed by Read to CreateLuaTable and ReadFieldItem when an unknown
    /// field arrives, so it must be in place before any Read.
    /// </summary>
    public MsgResponseMobaMatchFinishInfo()
    {
       MsgId = 40620213; //MsgResponseMobaMatchFinishInfo
    }

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
        // Reset first, so Lua fields from an earlier Read of this instance do not carry over into
        // this one.
        extend = null;
        int i;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop; the switch is
        // the loop's whole body.
        while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // The field number is kept so the inner loop only takes further headers with that
                // number. For example, headers 1,1,1,3 add three members, then TryReadFieldHeader
                // fails on 3 and leaves it for the outer switch.
                int redFieldNumber = reader.FieldNumber;
                // Clearing drops members left from an earlier Read of this instance before the new
                // run is appended.
                this.red_team_list.Clear();
                do
                {
                    // Each member is length-delimited. StartSubItem bounds reading to that length,
                    // and EndSubItem moves back to the enclosing message once team.Read has
                    // finished.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    game_common.net_msg.MobaTeamerData team = new game_common.net_msg.MobaTeamerData();
                    team.Read(reader);
                   red_team_list.Add(team);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(redFieldNumber));
                break;
            case (int)2:
                // Same pattern as field 1: record the number, clear the list, then read the run of
                // consecutive blue entries.
                int blueFieldNumber = reader.FieldNumber;
                this.blue_team_list.Clear();
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    game_common.net_msg.MobaTeamerData team = new game_common.net_msg.MobaTeamerData();
                    team.Read(reader);
                   blue_team_list.Add(team);

                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(blueFieldNumber));
                break;
            case (int)3:
               // A plain int32 varint (TwosComplement), so negative values arrive in their
               // sign-extended form and are narrowed back to int.
               match_finish_time= reader.ReadInt32();
                break;
            case (int)4:
                 game_type=reader.ReadInt32();
                break;
            default:
                // Any other field number goes to Lua. The table is created only for the first such
                // field in this Read, and ReadFieldItem then decodes field i into it.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }  
      
    }
    
    /// <summary>
    /// Writes fields in number order 1 to 4, matching the numbers Read switches on.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.red_team_list != null)
          {
            foreach (var redTeam in red_team_list)
            {
                // The header byte is (1 << 3) | 2 = 0x0A, meaning field 1, length-delimited. It is
                // written once per member, so three members give three tagged entries and an empty
                // list gives none.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix, and EndSubItem fills it in after
                // redTeam.Write has written its bytes. Each member needs one matching pair.
                global::ProtoBuf.SubItemToken token =
                    global::ProtoBuf.ProtoWriter.StartSubItem(redTeam, writer);
                redTeam.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
          if (this.blue_team_list != null)
          {
            foreach (var blueTeam in blue_team_list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token =
                        global::ProtoBuf.ProtoWriter.StartSubItem(blueTeam, writer);
                blueTeam.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
          // A zero time is not written. The reader's initial 0 covers an absent field.
          if (this.match_finish_time != 0)
          {
            // The header is (3 << 3) | 0 = 0x18. A negative value such as -1 is written as a
            // 10-byte varint, because int32 is sign-extended to 64 bits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.match_finish_time, writer);
          }
          if (this.game_type != 0)
          {
            // The header is (4 << 3) | 0 = 0x20; a zero game_type writes nothing.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.game_type, writer);
          }
    }
    
    
  }

  /// <summary>
  /// Holds a single MobaTeamerData as an optional sub-message in field 1, with no list around it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaMatchFinishInfoUpdate")]
  public class MsgResponseMobaMatchFinishInfoUpdate : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Has the same role as in the other messages: unknown fields decoded into Lua, reset at the
    /// start of each Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Null means absent. Write then emits nothing, and Read only creates the object when field 1
    /// arrives.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MobaTeamerData player_data = null;
    public MsgResponseMobaMatchFinishInfoUpdate()
    {
       // Must be set before Read, since the Lua fallback is keyed by MsgId.
       MsgId = 3017304509; //MsgResponseMobaMatchFinishInfoUpdate
    }
    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int) 1:
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // An existing player_data is read into rather than replaced. A second field 1 in
                // the same message, or a reused instance, therefore reaches the same object.
                if (this.player_data == null)
                {
                    this.player_data = new game_common.net_msg.MobaTeamerData();
                }
                this.player_data.Read(reader);
                // Closing the sub-item returns the reader to the outer message, so the next
                // ReadFieldHeader sees this message's fields again.
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                break;
            default:
                // Unknown field numbers go to a Lua table created once per Read for this MsgId.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        // The header 0x0A plus a length prefix is written only when player_data is set.
        if (this.player_data != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The length prefix is reserved here and filled by EndSubItem after player_data.Write.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.player_data, writer);
            this.player_data.Write(writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
    }
    
  }

  /// <summary>
  /// Holds one team_list roster in field 1 and match_finish_time in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaReadyToFightData")]
  public class MsgResponseMobaReadyToFightData : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Stores unrecognised fields in Lua; it is null until the first one in the current Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, Name = @"team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.MobaTeamerData> team_list = new List<game_common.net_msg.MobaTeamerData>();
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"match_finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int match_finish_time = 0;
    public MsgResponseMobaReadyToFightData()
    {
       // Read's Lua fallback uses this id, so it has to be set before decoding.
       MsgId = 3534430404; //MsgResponseMobaReadyToFightData
    }
    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
            // teamList holds the current field number (1), not a list. It lets TryReadFieldHeader
            // take only adjacent field-1 headers.
            int teamList = reader.FieldNumber;
            // Removes members left from a previous Read before appending this run.
            this.team_list.Clear();
            do
            {
                // Each MobaTeamerData is length-delimited. Reading stays inside its bounds until
                // EndSubItem.
                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var team = new game_common.net_msg.MobaTeamerData();
                team.Read(reader);
               team_list.Add(team);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(teamList));
            break;
            case (int)2:
                this.match_finish_time = reader.ReadInt32();
                break;
            default:
                // Field numbers other than 1 and 2 are decoded into the lazily created Lua table
                // for this MsgId.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.team_list != null)
          {
            foreach (var team in team_list)
            {
                // A field-1 length-delimited header (0x0A) is written per member, so member order
                // is kept on the wire.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token =
                    global::ProtoBuf.ProtoWriter.StartSubItem(team, writer);
                team.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
          // Only a non-zero time is sent, with header (2 << 3) | 0 = 0x10.
          if (this.match_finish_time != 0)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.match_finish_time, writer);
          }
    }
    
  }

  /// <summary>
  /// Holds a single optional MobaTeamerData in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaReadyToFightDataUpdate")]
  public class MsgResponseMobaReadyToFightDataUpdate : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Holds unknown fields in Lua; it is reset at each Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// A null value is skipped by Write. Read allocates the object only when field 1 is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MobaTeamerData player_data = null;

    public MsgResponseMobaReadyToFightDataUpdate()
    {
       // Needed before Read, because the Lua helpers take MsgId to build and fill extend.
       MsgId = 3226877106; //MsgResponseMobaReadyToFightDataUpdate
    }
    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Reuses an already present player_data, so repeated field-1 entries are read into
                // the same object.
                if (this.player_data == null)
                {
                    this.player_data = new game_common.net_msg.MobaTeamerData();
                }
                this.player_data.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              
                break;
            default:
                // Other field numbers go to the Lua table, which is created on the first one in
                // this Read.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        // Nothing is written for a null player_data, so the receiver's Read leaves its own value
        // as it was.
        if (this.player_data != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The length of the nested bytes is patched in by EndSubItem once player_data.Write
            // returns.
            global::ProtoBuf.SubItemToken token =
                        global::ProtoBuf.ProtoWriter.StartSubItem(this.player_data, writer);
            this.player_data.Write(writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
    }
    
  }

  /// <summary>
  /// Holds an unsigned player_id in field 1 and an int32 progress in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaEnterProgress")]
  public class MsgResponseMobaEnterProgress : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Keeps any field other than 1 or 2 in Lua; it is null until one appears in the current Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Declared uint and read with ReadUInt32, so values run from 0 to 4294967295 and none is
    /// negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public uint player_id = 0;

    /// <summary>
    /// A plain int32 in field 2. Zero is not written, so an absent field and 0 read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progress = 0;

    public MsgResponseMobaEnterProgress()
    {
       // Set before Read, which passes it to the Lua fallback.
       MsgId = 3508862514; //MsgResponseMobaEnterProgress
    }
    
    #region Read and Write Methods

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // Unsigned read, matching WriteUInt32 in Write.
                this.player_id = reader.ReadUInt32();
                break;
            case (int)2:
                this.progress = reader.ReadInt32();
                break;
            default:
                // Unknown numbers are decoded into a Lua table created once per Read.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        // A zero player_id is left out; progress below follows the same rule.
        if(player_id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Unsigned varint with no sign extension. For example, 300 is written as bytes 0xAC
            // 0x02 after the header 0x08.
            global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
        }
        if(progress != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // The header is (2 << 3) | 0 = 0x10. A negative progress would take 10 bytes as a
            // sign-extended varint.
            global::ProtoBuf.ProtoWriter.WriteInt32(this.progress, writer);
        }
    }

    #endregion
  }

  /// <summary>
  /// Holds the red_team_list (field 1) and blue_team_list (field 2) rosters plus game_type in field
  /// 3, without a finish time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMobaEnterFightInfo")]
  public class MsgResponseMobaEnterFightInfo : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Stores unrecognised fields in Lua, reset on each Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Each red member is its own field-1 length-delimited entry. Read clears the list before each
    /// run.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"red_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.MobaTeamerData> red_team_list = new List<game_common.net_msg.MobaTeamerData>();

    /// <summary>
    /// Each blue member is its own field-2 entry, with header byte 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"blue_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.MobaTeamerData> blue_team_list = new List<game_common.net_msg.MobaTeamerData>();

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int game_type = 0;
    
    
    public MsgResponseMobaEnterFightInfo()
    {
       // Read's Lua fallback is keyed by this id, so it is assigned at construction.
       MsgId = 3176415007; //MsgResponseMobaEnterFightInfo
    }
    
    #region Read and Write Methods

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // Only adjacent headers with this number are taken by the inner loop. A different
                // header ends the run and goes back to the switch.
                int redFieldNumber = reader.FieldNumber;
                // Clearing first means the list holds only the members of this run.
                this.red_team_list.Clear();
                do
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    game_common.net_msg.MobaTeamerData team = new game_common.net_msg.MobaTeamerData();
                    team.Read(reader);
                   red_team_list.Add(team);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(redFieldNumber));
                break;
            case (int)2:
                // Same pattern for blue: keep number 2, clear, then read the consecutive members.
                int blueFieldNumber = reader.FieldNumber;
                this.blue_team_list.Clear();
                do
                {
                    // StartSubItem and EndSubItem bound each member's bytes so team.Read stops at
                    // its end.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    game_common.net_msg.MobaTeamerData team = new game_common.net_msg.MobaTeamerData();
                    team.Read(reader);
                   blue_team_list.Add(team);

                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(blueFieldNumber));
                break;
            case (int)3:
                game_type=reader.ReadInt32();
                break;
            default:
                // Numbers other than 1 to 3 are decoded into the Lua table, which is created on
                // first need.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }  
      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.red_team_list != null)
          {
            foreach (var redTeam in red_team_list)
            {
                // Writes header 0x0A once per red member, then the member inside a length-prefixed
                // sub-item.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token =
                    global::ProtoBuf.ProtoWriter.StartSubItem(redTeam, writer);
                redTeam.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
          if (this.blue_team_list != null)
          {
            foreach (var blueTeam in blue_team_list)
            {
                // Writes header 0x12 once per blue member. An empty list writes nothing, and Read
                // then leaves blue_team_list as it was.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token =
                        global::ProtoBuf.ProtoWriter.StartSubItem(blueTeam, writer);
                blueTeam.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
          // A zero game_type is omitted; otherwise the header is 0x18 followed by an int32 varint.
          if (this.game_type != 0)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.game_type, writer);
          }
    }
    

    #endregion
  }

  /// <summary>
  /// Holds a single int32 moba_equip_id in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestBuyMobaEquip")]
  public class MsgRequestBuyMobaEquip : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Receives any fields other than 1 as Lua values during Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Zero is never sent. An id of 0 gives an empty body, and the receiving Read leaves the field
    /// at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"moba_equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moba_equip_id = 0;
    

    public MsgRequestBuyMobaEquip()
    {
       // Must be set before Read, since CreateLuaTable and ReadFieldItem take it.
       MsgId = 3254777759; //MsgRequestBuyMobaEquip
    }

    #region Read and Write Methods

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // A plain int32 varint; negative ids would have been sign-extended on the wire.
                this.moba_equip_id = reader.ReadInt32();
                break;
            default:
                // Field numbers other than 1 go to the Lua table, which is created at most once
                // per Read.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if(moba_equip_id != 0)
        {
            // The header is (1 << 3) | 0 = 0x08, then the id as a varint. For example, 5 gives
            // bytes 0x08 0x05.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.moba_equip_id, writer);
        }
    }

    #endregion
  }

  /// <summary>
  /// Holds a single int32 result in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseBuyMobaEquip")]
  public class MsgResponseBuyMobaEquip : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Has the same Lua holder for unknown fields as the other messages, reset on each Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// A result of 0 is not sent, so the receiver sees 0 both when 0 was set and when the field is
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result = 0;

    public MsgResponseBuyMobaEquip()
    {
       // Read's Lua fallback depends on this id being set first.
       MsgId = 814231492; //MsgResponseBuyMobaEquip
    }

    #region Read and Write Methods

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // A plain int32 varint read.
                this.result = reader.ReadInt32();
                break;
            default:
               
                // Numbers other than 1 are decoded into extend, which is created on the first one
                // in this Read.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if(result != 0)
        {
            // The header is 0x08, then the result as a varint; a negative result takes 10 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
        }
    }

    #endregion
  }

  /// <summary>
  /// Holds an unsigned target_uid in field 1 and int32 add_money and add_exp in fields 2 and 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoticeMobaKillObj")]
  public class MsgNoticeMobaKillObj : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Collects fields numbered other than 1 to 3 as Lua values during Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Declared uint and read with ReadUInt32, so the value cannot be negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public uint target_uid = 0;

    /// <summary>
    /// Zero is left out by Write. Negative amounts are allowed by the int type and sent
    /// sign-extended.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"add_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_money = 0;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_exp = 0;

    public MsgNoticeMobaKillObj()
    {
       // Set before Read, which hands it to the Lua helpers.
       MsgId = 912310783; //MsgNoticeMobaKillObj
    }
    
    #region Read and Write Methods

    public override void Read (global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i) {
            case (int)1:
                // Unsigned read, matching WriteUInt32 in Write.
                this.target_uid = reader.ReadUInt32();
                break;
            case (int)2:
                this.add_money = reader.ReadInt32();
                break;
            case (int)3:
                this.add_exp = reader.ReadInt32();
                break;
            default:
                // Other field numbers go into the Lua table, which is created once per Read.
                var LuaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                   extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);    
                break;
        }
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        // Each of the three fields is written only when non-zero. A notice with all three at 0 has
        // an empty body.
        if(target_uid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The header is 0x08, then an unsigned varint with no sign extension.
            global::ProtoBuf.ProtoWriter.WriteUInt32(this.target_uid, writer);
        }
        if(add_money != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // The header is (2 << 3) | 0 = 0x10, then add_money as an int32 varint.
            global::ProtoBuf.ProtoWriter.WriteInt32(this.add_money, writer);
        }
        if(add_exp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // The header is (3 << 3) | 0 = 0x18. For example, add_exp = 150 gives bytes 0x18 0x96
            // 0x01.
            global::ProtoBuf.ProtoWriter.WriteInt32(this.add_exp, writer);
        }
    }

    #endregion
  }
}
