/*
 * Defines protobuf messages that serialize themselves field by field through ProtoReader and
 * ProtoWriter, along with static helpers that copy or merge instances of related types. Read walks
 * field headers until the reader reports none left. It stores known field numbers in typed fields
 * and hands any other number to LuaProtoUtility, which collects it into a Lua table created on
 * demand and kept in extend. Write emits only fields that differ from their default, so a zero or
 * an empty list never appears on the wire. Each helper's Copy assigns every field, while Merge
 * assigns only non-zero scalars and rebuilds lists from deep copies.
 * OpenServerCarnivalMsg_register pairs numeric ids with message types in MsgFactory.
 */
namespace game_common.net_msg
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;
  using ProtoBuf.Net;

  /// <summary>
  /// Carries three int fields, each encoded as a varint. The MsgId set in the constructor is also
  /// what Read passes to LuaProtoUtility when it builds the extend table for this message.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseTakeCarnivalGuild")]
  public  class MsgResponseTakeCarnivalGuild : ProtoBuf.Net.Msg
  {
    public MsgResponseTakeCarnivalGuild()
    {
      // MsgId is assigned per instance, so any object created with new carries it before Read or
      // Write runs.
      this.MsgId = 4027636309;
    }
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private int _left_num = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"left_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int left_num
    {
      get { return _left_num; }
      set { _left_num = value; }
    }

    /// <summary>
    /// Holds fields that the switch in Read does not recognise. It stays null when every incoming
    /// field is known, and Write does not serialise it.
    /// </summary>
    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Only extend is reset here. id, status and left_num keep their previous values when a
      // reused instance reads a stream that omits them, which is how a zero written by Write
      // arrives.
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, and
      // that ends the loop.
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          // Every field number without a case lands here, whatever its wire type. The Lua table is
          // created on the first such field only, so later unknown fields accumulate in the same
          // table.
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            // If the same number occurs twice, the later value overwrites the earlier one, so the
            // last value on the wire wins.
            _id = reader.ReadInt32();
            break;
          case 2:
            _status = reader.ReadInt32();
            break;
          case 3:
            _left_num = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // Zeros are skipped. With id = 0, status = 2 and left_num = 0, only field 2 is written, as
      // header byte 0x10 followed by value byte 0x02.
      if (id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
      // Negative ints still go out as varints sign-extended to 64 bits, so status = -1 costs ten
      // bytes after its header.
      if (status != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
      }
      if (left_num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(left_num, writer);
      }
    }
  }
  

  /// <summary>
  /// Both methods have empty bodies, so calling them leaves dest unchanged.
  /// </summary>
  public class MsgRequestCarnivalGuildHelper
  {
    public static void Copy(MsgRequestCarnivalGuild dest, MsgRequestCarnivalGuild src)
    {
    }
    
    public static void Merge(MsgRequestCarnivalGuild dest, MsgRequestCarnivalGuild src)
    {
    }
  }

  public class CarnivalGuildHelper
  {
    /// <summary>
    /// Copy overwrites all three fields, zeros included, so afterwards dest matches src field for
    /// field.
    /// </summary>
    public static void Copy(CarnivalGuild dest, CarnivalGuild src)
    {
      dest.id = src.id;
      dest.status = src.status;
      dest.left_num = src.left_num;
    }
    
    /// <summary>
    /// Merge treats zero as unset. With dest.status = 3 and src.status = 0, dest keeps 3, so Merge
    /// can never clear a field back to zero.
    /// </summary>
    public static void Merge(CarnivalGuild dest, CarnivalGuild src)
    {
      if (src.id != default(int))
      {
        dest.id = src.id;
      }
      if (src.status != default(int))
      {
        dest.status = src.status;
      }
      if (src.left_num != default(int))
      {
        dest.left_num = src.left_num;
      }
    }
  }

  public class MsgResponseCarnivalGuildHelper
  {
    /// <summary>
    /// Replaces dest's list with new CarnivalGuild objects filled by CarnivalGuildHelper.Copy, so
    /// later edits to src's items do not reach dest. An empty src list leaves dest's list empty.
    /// </summary>
    public static void Copy(MsgResponseCarnivalGuild dest, MsgResponseCarnivalGuild src)
    {
      dest.carnival_guild_list.Clear();
      foreach (CarnivalGuild carnival_guild_listItem in src.carnival_guild_list)
      {
        var carnival_guild_listCopy = new CarnivalGuild();
        CarnivalGuildHelper.Copy(carnival_guild_listCopy, carnival_guild_listItem);
        dest.carnival_guild_list.Add(carnival_guild_listCopy);
      }
    }
    
    /// <summary>
    /// The list is handled exactly as in Copy. Dest's existing entries are discarded rather than
    /// merged element by element.
    /// </summary>
    public static void Merge(MsgResponseCarnivalGuild dest, MsgResponseCarnivalGuild src)
    {
      dest.carnival_guild_list.Clear();
      foreach (CarnivalGuild carnival_guild_listItem in src.carnival_guild_list)
      {
        var carnival_guild_listCopy = new CarnivalGuild();
        CarnivalGuildHelper.Copy(carnival_guild_listCopy, carnival_guild_listItem);
        dest.carnival_guild_list.Add(carnival_guild_listCopy);
      }
    }
  }

  public class MsgRequestTakeCarnivalGuildHelper
  {
    /// <summary>
    /// The single id field is copied unconditionally, including zero.
    /// </summary>
    public static void Copy(MsgRequestTakeCarnivalGuild dest, MsgRequestTakeCarnivalGuild src)
    {
      dest.id = src.id;
    }
    
    /// <summary>
    /// An id of 0 in src leaves dest.id as it was.
    /// </summary>
    public static void Merge(MsgRequestTakeCarnivalGuild dest, MsgRequestTakeCarnivalGuild src)
    {
      if (src.id != default(int))
      {
        dest.id = src.id;
      }
    }
  }

  public class MsgResponseTakeCarnivalGuildHelper
  {
    /// <summary>
    /// Copies all three fields, using the same pattern as CarnivalGuildHelper.Copy.
    /// </summary>
    public static void Copy(MsgResponseTakeCarnivalGuild dest, MsgResponseTakeCarnivalGuild src)
    {
      dest.id = src.id;
      dest.status = src.status;
      dest.left_num = src.left_num;
    }
    
    /// <summary>
    /// Each field is taken from src only when non-zero. For example, src = {id 7, status 0,
    /// left_num 0} changes only dest.id.
    /// </summary>
    public static void Merge(MsgResponseTakeCarnivalGuild dest, MsgResponseTakeCarnivalGuild src)
    {
      if (src.id != default(int))
      {
        dest.id = src.id;
      }
      if (src.status != default(int))
      {
        dest.status = src.status;
      }
      if (src.left_num != default(int))
      {
        dest.left_num = src.left_num;
      }
    }
  }

  public class OpenServerCarnivalMsg_register
  {
    /// <summary>
    /// For the types whose constructors are shown here, each id equals the MsgId that constructor
    /// sets. For example, PlayerCarnivalReward pairs with 1689930652, so the two numbers must
    /// change together.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<PlayerCarnivalReward>(1689930652);
        MsgFactory.RegCreator<MsgRequestCarnivialManor>(2799305831);
        MsgFactory.RegCreator<MsgResponseCarnivialManor>(2006788969);
        MsgFactory.RegCreator<MsgRequestTakeCarnivialManor>(2165726943);
        MsgFactory.RegCreator<MsgResponseTakeCarnivialManor>(473174961);
    }
  }

  /// <summary>
  /// Used on its own and as the element type of MsgResponseCarnivialManor.reward_list, where each
  /// instance is read and written as a nested sub-item.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PlayerCarnivalReward")]
  public  class PlayerCarnivalReward : ProtoBuf.Net.Msg
  {
    public PlayerCarnivalReward()
    {
      this.MsgId = 1689930652;
    }
    
    private int _reward_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }
    private int _is_take = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_take", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int is_take
    {
      get { return _is_take; }
      set { _is_take = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Clears extend before reading; reward_id and is_take keep prior values when they are absent
      // from the stream.
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          // An unknown field read in between two known ones does not disturb them, because the
          // switch handles each header on its own.
          case 1:
            _reward_id = reader.ReadInt32();
            break;
          case 2:
            _is_take = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // With reward_id = 5 and is_take = 0, the body is just header 0x08 and value 0x05.
      if (reward_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
      }
      if (is_take != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_take, writer);
      }
    }
  }
  
  /// <summary>
  /// Declares no fields. Write emits an empty body, and Read neither consumes from the reader nor
  /// resets extend.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestCarnivialManor")]
  public  class MsgRequestCarnivialManor : ProtoBuf.Net.Msg
  {
    public MsgRequestCarnivialManor()
    {
      this.MsgId = 2799305831;
    }
    

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
  
  /// <summary>
  /// Holds a repeated list of PlayerCarnivalReward, written as field 1 with one length-delimited
  /// entry per element.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseCarnivialManor")]
  public  class MsgResponseCarnivialManor : ProtoBuf.Net.Msg
  {
    public MsgResponseCarnivialManor()
    {
      this.MsgId = 2006788969;
    }
    
    /// <summary>
    /// The list is readonly and created with the object, so the property never returns null and
    /// callers fill it in place rather than assigning a new list.
    /// </summary>
    private readonly List<PlayerCarnivalReward> _reward_list = new List<PlayerCarnivalReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PlayerCarnivalReward> reward_list
    {
      get { return _reward_list; }
    }
    

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            // Remembers this field's number so the do-while can keep consuming consecutive entries
            // that share it.
            int field_number_reward_list = reader.FieldNumber;
            // Clearing at the start of the run makes the list hold only the entries this read
            // produced, not ones left over from earlier use of the instance.
            _reward_list.Clear();
            do
            {
              // StartSubItem bounds the reader to this entry's length, so the nested Read stops at
              // the entry's end instead of running into the next field.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var instance = new PlayerCarnivalReward();
              instance.Read(reader);
              _reward_list.Add(instance);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(field_number_reward_list));
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // Each element gets its own header with wire type String (length-delimited). StartSubItem
      // and EndSubItem wrap the element's Write so its length is recorded. An empty list writes
      // nothing at all.
      if (reward_list != null) {
        foreach (var instance in reward_list)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
          instance.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Declares a single reward_id field, so a reward_id of 0 produces an empty body.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestTakeCarnivialManor")]
  public  class MsgRequestTakeCarnivialManor : ProtoBuf.Net.Msg
  {
    public MsgRequestTakeCarnivialManor()
    {
      this.MsgId = 2165726943;
    }
    
    private int _reward_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Resets extend; reward_id is overwritten only when field 1 is present.
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            _reward_id = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (reward_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
      }
    }
  }

  /// <summary>
  /// Has the same single-field shape as the request above and its own MsgId.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseTakeCarnivialManor")]
  public  class MsgResponseTakeCarnivialManor : ProtoBuf.Net.Msg
  {
    public MsgResponseTakeCarnivialManor()
    {
      this.MsgId = 473174961;
    }
    
    private int _reward_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            _reward_id = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // Writes header 0x08 and a varint for any non-zero reward_id; for 300 that is 0x08 0xAC
      // 0x02.
      if (reward_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
      }
    }
  }
  

  /// <summary>
  /// Called per element by MsgResponseCarnivialManorHelper to deep-copy reward_list entries.
  /// </summary>
  public class PlayerCarnivalRewardHelper
  {
    public static void Copy(PlayerCarnivalReward dest, PlayerCarnivalReward src)
    {
      dest.reward_id = src.reward_id;
      dest.is_take = src.is_take;
    }
    
    /// <summary>
    /// With src.is_take = 0, dest.is_take keeps whatever it held, even if that is 1.
    /// </summary>
    public static void Merge(PlayerCarnivalReward dest, PlayerCarnivalReward src)
    {
      if (src.reward_id != default(int))
      {
        dest.reward_id = src.reward_id;
      }
      if (src.is_take != default(int))
      {
        dest.is_take = src.is_take;
      }
    }
  }

  /// <summary>
  /// Both methods have empty bodies, so they leave dest unchanged.
  /// </summary>
  public class MsgRequestCarnivialManorHelper
  {
    public static void Copy(MsgRequestCarnivialManor dest, MsgRequestCarnivialManor src)
    {
    }
    
    public static void Merge(MsgRequestCarnivialManor dest, MsgRequestCarnivialManor src)
    {
    }
  }

  public class MsgResponseCarnivialManorHelper
  {
    /// <summary>
    /// Builds a fresh PlayerCarnivalReward for every src element, keeping the src order, so the two
    /// lists share no objects.
    /// </summary>
    public static void Copy(MsgResponseCarnivialManor dest, MsgResponseCarnivialManor src)
    {
      dest.reward_list.Clear();
      foreach (PlayerCarnivalReward reward_listItem in src.reward_list)
      {
        var reward_listCopy = new PlayerCarnivalReward();
        PlayerCarnivalRewardHelper.Copy(reward_listCopy, reward_listItem);
        dest.reward_list.Add(reward_listCopy);
      }
    }
    
    /// <summary>
    /// Identical to Copy: dest's previous list contents are dropped rather than combined with
    /// src's.
    /// </summary>
    public static void Merge(MsgResponseCarnivialManor dest, MsgResponseCarnivialManor src)
    {
      dest.reward_list.Clear();
      foreach (PlayerCarnivalReward reward_listItem in src.reward_list)
      {
        var reward_listCopy = new PlayerCarnivalReward();
        PlayerCarnivalRewardHelper.Copy(reward_listCopy, reward_listItem);
        dest.reward_list.Add(reward_listCopy);
      }
    }
  }

  public class MsgRequestTakeCarnivialManorHelper
  {
    public static void Copy(MsgRequestTakeCarnivialManor dest, MsgRequestTakeCarnivialManor src)
    {
      // Copies reward_id even when it is zero.
      dest.reward_id = src.reward_id;
    }
    
    public static void Merge(MsgRequestTakeCarnivialManor dest, MsgRequestTakeCarnivialManor src)
    {
      // A zero reward_id in src leaves dest's value in place.
      if (src.reward_id != default(int))
      {
        dest.reward_id = src.reward_id;
      }
    }
  }

  public class MsgResponseTakeCarnivialManorHelper
  {
    public static void Copy(MsgResponseTakeCarnivialManor dest, MsgResponseTakeCarnivialManor src)
    {
      // Copies reward_id unconditionally.
      dest.reward_id = src.reward_id;
    }
    
    public static void Merge(MsgResponseTakeCarnivialManor dest, MsgResponseTakeCarnivialManor src)
    {
      // Only a non-zero reward_id overwrites dest.
      if (src.reward_id != default(int))
      {
        dest.reward_id = src.reward_id;
      }
    }
  }
  

  /// <summary>
  /// Element helper that OpenServerCarnivalHelper uses for carnival_guild_list.
  /// </summary>
  public class ServiceCarnivalGuildHelper
  {
    public static void Copy(ServiceCarnivalGuild dest, ServiceCarnivalGuild src)
    {
      dest.id = src.id;
      dest.take_num = src.take_num;
    }
    
    /// <summary>
    /// Zero id or take_num in src leaves the matching dest field as it was.
    /// </summary>
    public static void Merge(ServiceCarnivalGuild dest, ServiceCarnivalGuild src)
    {
      if (src.id != default(int))
      {
        dest.id = src.id;
      }
      if (src.take_num != default(int))
      {
        dest.take_num = src.take_num;
      }
    }
  }

  public class PlayerCarnivalManorHelper
  {
    /// <summary>
    /// Copies all three fields, including player_id, which is a ulong.
    /// </summary>
    public static void Copy(PlayerCarnivalManor dest, PlayerCarnivalManor src)
    {
      dest.player_id = src.player_id;
      dest.reward_id = src.reward_id;
      dest.is_take = src.is_take;
    }
    
    public static void Merge(PlayerCarnivalManor dest, PlayerCarnivalManor src)
    {
      // player_id is compared with default(ulong), so only a non-zero id replaces dest's.
      if (src.player_id != default(ulong))
      {
        dest.player_id = src.player_id;
      }
      if (src.reward_id != default(int))
      {
        dest.reward_id = src.reward_id;
      }
      if (src.is_take != default(int))
      {
        dest.is_take = src.is_take;
      }
    }
  }

  public class OpenServerCarnivalHelper
  {
    /// <summary>
    /// Rebuilds both of dest's lists in src order, each element a new object filled by its element
    /// helper's Copy. The lists are handled independently, so one can end empty while the other
    /// does not.
    /// </summary>
    public static void Copy(OpenServerCarnival dest, OpenServerCarnival src)
    {
      dest.carnival_guild_list.Clear();
      foreach (ServiceCarnivalGuild carnival_guild_listItem in src.carnival_guild_list)
      {
        var carnival_guild_listCopy = new ServiceCarnivalGuild();
        ServiceCarnivalGuildHelper.Copy(carnival_guild_listCopy, carnival_guild_listItem);
        dest.carnival_guild_list.Add(carnival_guild_listCopy);
      }
      dest.player_manor_list.Clear();
      foreach (PlayerCarnivalManor player_manor_listItem in src.player_manor_list)
      {
        var player_manor_listCopy = new PlayerCarnivalManor();
        PlayerCarnivalManorHelper.Copy(player_manor_listCopy, player_manor_listItem);
        dest.player_manor_list.Add(player_manor_listCopy);
      }
    }
    
    /// <summary>
    /// Like Copy, it clears and refills both lists; the element helpers' Merge, which skips zeros,
    /// is not used here.
    /// </summary>
    public static void Merge(OpenServerCarnival dest, OpenServerCarnival src)
    {
      dest.carnival_guild_list.Clear();
      foreach (ServiceCarnivalGuild carnival_guild_listItem in src.carnival_guild_list)
      {
        var carnival_guild_listCopy = new ServiceCarnivalGuild();
        ServiceCarnivalGuildHelper.Copy(carnival_guild_listCopy, carnival_guild_listItem);
        dest.carnival_guild_list.Add(carnival_guild_listCopy);
      }
      dest.player_manor_list.Clear();
      foreach (PlayerCarnivalManor player_manor_listItem in src.player_manor_list)
      {
        var player_manor_listCopy = new PlayerCarnivalManor();
        PlayerCarnivalManorHelper.Copy(player_manor_listCopy, player_manor_listItem);
        dest.player_manor_list.Add(player_manor_listCopy);
      }
    }
  }
}
