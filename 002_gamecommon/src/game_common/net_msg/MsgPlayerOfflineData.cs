/*
 * Converts an offline player record to and from protobuf wire format by hand, using the field
 * numbers its ProtoMember attributes declare. Read loops over field headers, stores fields 1 to 12
 * into their members and passes any other number into the Lua table held in extend. Write emits
 * those twelve fields in ascending number, skipping ints equal to 0 and strings equal to "". The
 * MsgId set by the constructor is what Read passes when the Lua table is created and filled. Every
 * member is a flat int or string, with no nested messages or lists.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using XLua;
using game_common.net_msg;

namespace game_common.net_msg
{
  [ProtoBuf.ProtoContract(Name = @"MsgPlayerOfflineData")]
  [System.Serializable]
  public class MsgPlayerOfflineData : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Reset to null by each Read and created only when a field number outside 1 to 12 appears.
    /// Write does not use it.
    /// </summary>
    public XLua.LuaTable extend;

    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int playerid;

    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int career;

    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"modelid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int modelid;

    [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fightpoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int fightpoint;

    [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int level;

    [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"logouttime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int logouttime;

    [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"guildid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int guildid;

    [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"contribution", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int contribution;

    [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"weekcontribution", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int weekcontribution;

    [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"totalcontribution", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int totalcontribution;

    /// <summary>
    /// Carries field 2 but is declared after the ints. Write still sends it between playerid (1)
    /// and career (3).
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string name = "";

    [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"guildname", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string guildname = "";

    /// <summary>
    /// Read passes this MsgId to LuaProtoUtility when it builds and fills extend.
    /// </summary>
    public MsgPlayerOfflineData()
    {
      MsgId = 1985478190;
    }

    /// <summary>
    /// Reads until ReadFieldHeader returns 0 or less. Only extend is reset. Fields absent from the
    /// stream keep their previous values. For example, reading a message that holds only playerid
    /// into an instance whose level is 20 leaves level at 20.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      extend = null;
      int num = 0;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
      // String fields 2 and 9 use ReadString, and every other known number uses ReadInt32,
      // matching the wire types Write uses.
      switch (num)
        {
          case 1:
            this.playerid = reader.ReadInt32();
            break;
          case 2:
            this.name = reader.ReadString();
            break;
          case 3:
            this.career = reader.ReadInt32();
            break;
          case 4:
            this.modelid = reader.ReadInt32();
            break;
          case 5:
            this.fightpoint = reader.ReadInt32();
            break;
          case 6:
            this.level = reader.ReadInt32();
            break;
          case 7:
            this.logouttime = reader.ReadInt32();
            break;
          case 8:
            this.guildid = reader.ReadInt32();
            break;
          case 9:
            this.guildname = reader.ReadString();
            break;
          case 10:
            this.contribution = reader.ReadInt32();
            break;
          case 11:
            this.weekcontribution = reader.ReadInt32();
            break;
          case 12:
            this.totalcontribution = reader.ReadInt32();
            break;
          // Every number without a case goes to the Lua table. ReadFieldItem is given the reader,
          // extend, MsgId and the field number.
          default:
            var lua = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
            break;
        }
      }
    }

    /// <summary>
    /// Skips members at their default. For example, guildid = 0 and guildname = "" produce no
    /// bytes, and a reader starting from a new instance then gets those same defaults back.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.playerid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.playerid, writer);
      }
      if (this.name != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(this.name, writer);
      }
      if (this.career != (int)0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.career, writer);
      }
      if (this.modelid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.modelid, writer);
      }
      if (this.fightpoint != (int)0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.fightpoint, writer);
      }
      if (this.level != (int)0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.level, writer);
      }
      if (this.logouttime != (int)0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.logouttime, writer);
      }
      if (this.guildid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.guildid, writer);
      }
      if (this.guildname != "")
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        ProtoWriter.WriteString(this.guildname, writer);
      }
      if (this.contribution != (int)0)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.contribution, writer);
      }
      if (this.weekcontribution != (int)0)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.weekcontribution, writer);
      }
      if (this.totalcontribution != (int)0)
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.totalcontribution, writer);
      }
    }
  }
}
