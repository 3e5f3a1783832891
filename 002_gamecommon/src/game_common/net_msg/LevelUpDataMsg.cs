/*
 * Defines level-up reward messages that read and write themselves field by field through
 * ProtoReader and ProtoWriter. LevelUpData holds a repeated list of LevelUpRewardData entries, and
 * LevelUpPlayerRewardData pairs an unsigned player id with a repeated list of unsigned reward ids.
 * Every field is a uint sent as a varint, and a scalar field is written only when it is non-zero.
 * Undeclared field numbers go into a Lua table on each object, and LevelUpData_register pairs
 * these types with MsgFactory ids.
 */
namespace game_common.net_msg
{
  using System;
  using System.Collections.Generic;
  using System.Net.Sockets;
  using System.ComponentModel;
  using ProtoBuf;


  [global::ProtoBuf.ProtoContract(Name="LevelUpRewardData")]
  [System.SerializableAttribute()]
  public class LevelUpRewardData : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint reward_id;

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint num;

    public XLua.LuaTable extend;
      
    public LevelUpRewardData()
    {
      this.MsgId = 890911901;
    }
    
    /// <summary>
    /// A reward_id or num absent from the stream keeps its current value; extend is rebuilt each
    /// time.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.reward_id = reader.ReadUInt32();
            break;
          case 2: 
            this.num = reader.ReadUInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// reward_id=7 with num=0 writes only field 1.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.reward_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.reward_id, writer);
      }
      if(this.num != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.num, writer);
      }
    }
  }

  [global::ProtoBuf.ProtoContract(Name="LevelUpData")]
  [System.SerializableAttribute()]
  public class LevelUpData : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Repeated field 1; each element travels as a length-delimited LevelUpRewardData.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="reward_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::game_common.net_msg.LevelUpRewardData> reward_data = new global::System.Collections.Generic.List<global::game_common.net_msg.LevelUpRewardData>();

    public XLua.LuaTable extend;
      
    public LevelUpData()
    {
      this.MsgId = 939281639;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            // The field number is kept so the loop stops as soon as a different field follows, and
            // the list is cleared so a reused object is refilled rather than extended.
            var fieldNumber_reward_data = reader.FieldNumber;
            this.reward_data.Clear();
            do
            {
              // The token confines LevelUpRewardData.Read to one entry's bytes.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new global::game_common.net_msg.LevelUpRewardData();
              item.Read(reader);
              this.reward_data.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(fieldNumber_reward_data));
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.reward_data != null)
      {
        foreach(var item in this.reward_data)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token_reward_data = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_reward_data, writer);
        }
      }
    }
  }

  [global::ProtoBuf.ProtoContract(Name="LevelUpPlayerRewardData")]
  [System.SerializableAttribute()]
  public class LevelUpPlayerRewardData : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint player_id;

    /// <summary>
    /// Repeated varint field 2, starting as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<uint> reward_id = new global::System.Collections.Generic.List<uint>();

    public XLua.LuaTable extend;
      
    public LevelUpPlayerRewardData()
    {
      this.MsgId = 696517349;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.player_id = reader.ReadUInt32();
            break;
          case 2: 
            // Accepts both encodings of a repeated varint: packed, where field 2 is one
            // length-delimited block of varints, and unpacked, where each value has its own field
            // 2 header.
            if(reader.WireType == ProtoBuf.WireType.String)
            {
              var token_reward_id = ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue returns true until the block's bytes are used up, so a packed block
              // holding 3 and 5 adds both values.
              while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                this.reward_id.Add(reader.ReadUInt32());
              ProtoBuf.ProtoReader.EndSubItem(token_reward_id, reader);
            }
            else
            {
              // In the unpacked form, the current header has already been read, so the first value
              // is taken directly and later ones only while field 2 repeats.
              var fieldNumber_reward_id = reader.FieldNumber;
              do
              {
                this.reward_id.Add(reader.ReadUInt32());
              }while(reader.TryReadFieldHeader(fieldNumber_reward_id));
            }
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Write always produces the unpacked form, one header per reward id, and an empty list writes
    /// no field 2.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.player_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
      }
      if(this.reward_id != null)
      {
        foreach(var item in this.reward_id)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
        }
      }
    }
  }

  public class LevelUpData_register
  {
    /// <summary>
    /// The first three ids equal the MsgId values set in the constructors in this file, so each
    /// pair must change together.
    /// </summary>
    public static void Register()
    {
      MsgFactory.RegCreator<LevelUpRewardData>(890911901);
      MsgFactory.RegCreator<LevelUpData>(939281639);
      MsgFactory.RegCreator<LevelUpPlayerRewardData>(696517349);
      MsgFactory.RegCreator<LevelUpRankReward>(1360015391);
    }
  }

}
