/*
 * Converts a player snapshot between its in-memory fields and the protobuf wire format by hand,
 * following the same field numbers the ProtoMember attributes declare. Read walks the stream's
 * field headers and copies each known number into its member. It merges nested DyeData and
 * UsingFashionData into instances that already exist, rebuilds the TwelveAnimalsTaskList list from
 * consecutive entries, and passes every other field number to a Lua table kept in extend. Write
 * emits the known members in ascending field number and skips ints equal to 0, strings equal to ""
 * and null nested messages, so default values cost no bytes. The MsgId set in the constructor is
 * what Read passes along when it creates and fills the Lua table for unknown fields.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using XLua;
using game_common.net_msg;

namespace game_common.net_msg
{
  [ProtoBuf.ProtoContract(Name = @"ClusterPlayerData")]
  [System.Serializable]
  public class ClusterPlayerData : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Holds fields whose numbers this class has no case for. Read sets it to null at the start of
    /// each call and creates it only when the first such field arrives, so it stays null after
    /// reading a message made only of known fields. Write never reads it.
    /// </summary>
    public XLua.LuaTable extend;

    /// <summary>
    /// The field number in each attribute is the wire identity, and Read and Write repeat it as
    /// literal case labels and header numbers. Renumbering a member therefore means changing its
    /// attribute, its case in Read and its header in Write together. No member here uses number 3.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int playerid;

    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int career;

    [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"modelid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int modelid;

    [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fightpoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int fightpoint;

    [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int level;

    [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int hp;

    [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"fullhp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int fullhp;

    [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"isonline", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int isonline;

    [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"guild_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int guild_id;

    [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mapid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int mapid;

    [ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"isdungeon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int isdungeon;

    [ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"lineid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int lineid;

    [ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"sex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int sex;

    [ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"sceneid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int sceneid;

    [ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"use_offer_token_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int use_offer_token_num;

    [ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"offer_award_task_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int offer_award_task_id;

    [ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"offer_award_task_owner_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int offer_award_task_owner_id;

    [ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"arena_cup", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int arena_cup;

    /// <summary>
    /// Null until a field 22 arrives or a caller assigns it. Write sends field 22 whenever this is
    /// non-null, so even a default-valued instance still produces a field 22 entry.
    /// </summary>
    [ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"dyedata", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public game_common.net_msg.DyeData dyedata;

    [ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"is_in_fight_dungeon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int is_in_fight_dungeon;

    [ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"formation_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int formation_id;

    [ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"twelve_animals_task_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int twelve_animals_task_id;

    [ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"wing_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int wing_id;

    [ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"show_home", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int show_home;

    [ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"camp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int camp;

    [ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"lock_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int lock_state;

    /// <summary>
    /// Handled like dyedata: it is reused by Read when already set, and written only when non-null.
    /// </summary>
    [ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"using_fashion_data", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public game_common.net_msg.UsingFashionData using_fashion_data;

    [ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"head_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int head_id;

    [ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"vip_lv", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int vip_lv;

    [ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"god_weapon_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int god_weapon_id;

    [ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"transfer_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int transfer_level;

    [ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"title_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int title_id;

    [ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"wish_data", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int wish_data;

    [ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"combat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int combat;

    /// <summary>
    /// Declared after the int members but carrying number 1, so Write sends it first. The ""
    /// initializer matches the DefaultValue, and "" is the value Write treats as absent.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string name = "";

    [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string guild_name = "";

    /// <summary>
    /// Unlike the other members, this has no IsRequired or DefaultValue. The list starts empty, and
    /// an empty list writes nothing, so a reader cannot tell an empty list from a missing one.
    /// </summary>
    [ProtoBuf.ProtoMember(26, Name = @"twelve_animals_task_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.TwelveAnimalsTaskList> twelve_animals_task_list = new List<game_common.net_msg.TwelveAnimalsTaskList>();

    [ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"account_name", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string account_name = "";

    /// <summary>
    /// Read hands this MsgId to LuaProtoUtility when it creates and fills extend.
    /// </summary>
    public ClusterPlayerData()
    {
      MsgId = 3027188261;
    }

    /// <summary>
    /// Decodes fields until ReadFieldHeader returns 0 or less. Only extend is reset up front.
    /// Members whose field does not appear in the stream keep whatever they held before the call.
    /// For example, reading a message that carries only level into an instance whose hp is 50
    /// leaves hp at 50.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      extend = null;
      int num = 0;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
      // Each case must read with the wire type Write uses for that number. That is ReadInt32 for
      // the variant fields, ReadString for 1, 12 and 27, and a sub-item for 22, 26 and 32.
      switch (num)
        {
          case 1:
            this.name = reader.ReadString();
            break;
          case 2:
            this.playerid = reader.ReadInt32();
            break;
          case 4:
            this.career = reader.ReadInt32();
            break;
          case 5:
            this.modelid = reader.ReadInt32();
            break;
          case 6:
            this.fightpoint = reader.ReadInt32();
            break;
          case 7:
            this.level = reader.ReadInt32();
            break;
          case 8:
            this.hp = reader.ReadInt32();
            break;
          case 9:
            this.fullhp = reader.ReadInt32();
            break;
          case 10:
            this.isonline = reader.ReadInt32();
            break;
          case 11:
            this.guild_id = reader.ReadInt32();
            break;
          case 12:
            this.guild_name = reader.ReadString();
            break;
          case 13:
            this.mapid = reader.ReadInt32();
            break;
          case 14:
            this.isdungeon = reader.ReadInt32();
            break;
          case 15:
            this.lineid = reader.ReadInt32();
            break;
          case 16:
            this.sex = reader.ReadInt32();
            break;
          case 17:
            this.sceneid = reader.ReadInt32();
            break;
          case 18:
            this.use_offer_token_num = reader.ReadInt32();
            break;
          case 19:
            this.offer_award_task_id = reader.ReadInt32();
            break;
          case 20:
            this.offer_award_task_owner_id = reader.ReadInt32();
            break;
          case 21:
            this.arena_cup = reader.ReadInt32();
            break;
          case 22:
            // StartSubItem reads the length prefix and confines the reader to the nested message
            // until EndSubItem. An existing dyedata is reused rather than replaced, so its fields
            // that are absent from this sub-message keep their earlier values.
            var subItem_22 = ProtoReader.StartSubItem(reader);
            if (this.dyedata == null)
                this.dyedata = new game_common.net_msg.DyeData();
            this.dyedata.Read(reader);
            ProtoReader.EndSubItem(subItem_22, reader);
            break;
          case 23:
            this.is_in_fight_dungeon = reader.ReadInt32();
            break;
          case 24:
            this.formation_id = reader.ReadInt32();
            break;
          case 25:
            this.twelve_animals_task_id = reader.ReadInt32();
            break;
          case 26:
            // num_26 keeps the current field number so that TryReadFieldHeader keeps consuming
            // entries while the next header is also 26. For example, three back-to-back field-26
            // entries become three list items in one pass. The Clear before the loop means each
            // such run replaces the list's previous contents.
            int num_26 = reader.FieldNumber;
            twelve_animals_task_list.Clear();
            do
            {
                var subItem_26 = ProtoReader.StartSubItem(reader);
                // A new item is created per entry, unlike the single nested fields, so list
                // entries never share an instance.
                game_common.net_msg.TwelveAnimalsTaskList twelve_animals_task_list_item = new game_common.net_msg.TwelveAnimalsTaskList();
                twelve_animals_task_list_item.Read(reader);
                twelve_animals_task_list.Add(twelve_animals_task_list_item);
                ProtoReader.EndSubItem(subItem_26, reader);
            }
            while (reader.TryReadFieldHeader(num_26));
            break;
          case 27:
            this.account_name = reader.ReadString();
            break;
          case 28:
            this.wing_id = reader.ReadInt32();
            break;
          case 29:
            this.show_home = reader.ReadInt32();
            break;
          case 30:
            this.camp = reader.ReadInt32();
            break;
          case 31:
            this.lock_state = reader.ReadInt32();
            break;
          case 32:
            // Follows the same merge-into-existing pattern as field 22: nested fields that are
            // absent keep the values of an instance already present.
            var subItem_32 = ProtoReader.StartSubItem(reader);
            if (this.using_fashion_data == null)
                this.using_fashion_data = new game_common.net_msg.UsingFashionData();
            this.using_fashion_data.Read(reader);
            ProtoReader.EndSubItem(subItem_32, reader);
            break;
          case 33:
            this.head_id = reader.ReadInt32();
            break;
          case 34:
            this.vip_lv = reader.ReadInt32();
            break;
          case 35:
            this.god_weapon_id = reader.ReadInt32();
            break;
          case 36:
            this.transfer_level = reader.ReadInt32();
            break;
          case 37:
            this.title_id = reader.ReadInt32();
            break;
          case 38:
            this.wish_data = reader.ReadInt32();
            break;
          case 39:
            this.combat = reader.ReadInt32();
            break;
          // Every number without a case lands here, for example 3 or any number above 39.
          // ReadFieldItem is given the reader, extend, MsgId and the field number for that one
          // field.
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
    /// Emits the known members in ascending field number, each as a header followed by its value. A
    /// member at its default is skipped. For example, level = 0 writes nothing, while level = 35
    /// writes a field 7 header with variant wire type followed by 35. A negative value such as hp =
    /// -1 is still sent, and as a plain int32 varint it takes ten bytes.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.name != "")
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(this.name, writer);
      }
      if (this.playerid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.playerid, writer);
      }
      if (this.career != (int)0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.career, writer);
      }
      if (this.modelid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.modelid, writer);
      }
      if (this.fightpoint != (int)0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.fightpoint, writer);
      }
      if (this.level != (int)0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.level, writer);
      }
      if (this.hp != (int)0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.hp, writer);
      }
      if (this.fullhp != (int)0)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.fullhp, writer);
      }
      if (this.isonline != (int)0)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.isonline, writer);
      }
      if (this.guild_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.guild_id, writer);
      }
      if (this.guild_name != "")
      {
        ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
        ProtoWriter.WriteString(this.guild_name, writer);
      }
      if (this.mapid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.mapid, writer);
      }
      if (this.isdungeon != (int)0)
      {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.isdungeon, writer);
      }
      if (this.lineid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.lineid, writer);
      }
      if (this.sex != (int)0)
      {
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.sex, writer);
      }
      if (this.sceneid != (int)0)
      {
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.sceneid, writer);
      }
      if (this.use_offer_token_num != (int)0)
      {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.use_offer_token_num, writer);
      }
      if (this.offer_award_task_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.offer_award_task_id, writer);
      }
      if (this.offer_award_task_owner_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.offer_award_task_owner_id, writer);
      }
      if (this.arena_cup != (int)0)
      {
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.arena_cup, writer);
      }
      // WireType.String is protobuf's length-delimited type. StartSubItem and EndSubItem bracket
      // the nested Write so that the length ends up before the sub-message's bytes.
      if (this.dyedata != null)
      {
        ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
        var token_22 = ProtoWriter.StartSubItem(this.dyedata, writer);
        this.dyedata.Write(writer);
        ProtoWriter.EndSubItem(token_22, writer);
      }
      if (this.is_in_fight_dungeon != (int)0)
      {
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.is_in_fight_dungeon, writer);
      }
      if (this.formation_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.formation_id, writer);
      }
      if (this.twelve_animals_task_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.twelve_animals_task_id, writer);
      }
      // Each item gets its own field 26 header and sub-item, which produces the consecutive run
      // that Read collects through TryReadFieldHeader. An empty list emits nothing here.
      if (this.twelve_animals_task_list != null)
      {
        foreach (var item_26 in this.twelve_animals_task_list)
        {
          ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
          var token_26 = ProtoWriter.StartSubItem(item_26, writer);
          item_26.Write(writer);
          ProtoWriter.EndSubItem(token_26, writer);
        }
      }
      // Written after the list so that the order stays ascending (26 then 27), even though this
      // member is declared after twelve_animals_task_list in a different order from the ints.
      if (this.account_name != "")
      {
        ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
        ProtoWriter.WriteString(this.account_name, writer);
      }
      if (this.wing_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.wing_id, writer);
      }
      if (this.show_home != (int)0)
      {
        ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.show_home, writer);
      }
      if (this.camp != (int)0)
      {
        ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.camp, writer);
      }
      if (this.lock_state != (int)0)
      {
        ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.lock_state, writer);
      }
      // Mirrors the dyedata block: the header and sub-item are written only when the member is
      // non-null.
      if (this.using_fashion_data != null)
      {
        ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
        var token_32 = ProtoWriter.StartSubItem(this.using_fashion_data, writer);
        this.using_fashion_data.Write(writer);
        ProtoWriter.EndSubItem(token_32, writer);
      }
      if (this.head_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.head_id, writer);
      }
      if (this.vip_lv != (int)0)
      {
        ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.vip_lv, writer);
      }
      if (this.god_weapon_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.god_weapon_id, writer);
      }
      if (this.transfer_level != (int)0)
      {
        ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.transfer_level, writer);
      }
      if (this.title_id != (int)0)
      {
        ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.title_id, writer);
      }
      if (this.wish_data != (int)0)
      {
        ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.wish_data, writer);
      }
      // Field 39 is the highest number Read has a case for, so this is the last value written.
      if (this.combat != (int)0)
      {
        ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.combat, writer);
      }
    }
  }
}
