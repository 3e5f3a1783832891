/*
 * Defines the PvP message classes, each derived from ProtoBuf.Net.Msg with its own Read and Write
 * that handle protobuf field numbers one at a time. The messages carry team scores with per-player
 * lists, a start time, a two-sided kill notice, a player id, a delay, item and player award
 * records, a match count and daily award counters. Each constructor sets a fixed MsgId. Read
 * passes that MsgId to the Lua helpers when it meets a field number it has no case for, and those
 * fields collect in the instance's extend table. Nested types are handled through each other's
 * Read and Write: PVPPlayerAward holds PvPAwardItemData entries, and MsgResponsePVPEndInfo holds
 * one PVPPlayerAward plus a PvPTeamerScoreData list, as MsgResponsePVPFightInfo also does. Write
 * leaves out zero integers, empty strings, empty lists and a null sub-message, so on decode those
 * fields keep whatever value the receiving instance already had.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
/// <summary>
///PVP队伍信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPFightInfo")]
public class MsgResponsePVPFightInfo : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// The MsgId set here is also the key that Read hands to LuaProtoUtility for this message's
    /// extension table.
    /// </summary>
    public MsgResponsePVPFightInfo()
    {
        MsgId = 4272777357;
    }
    
    /// <summary>
    /// Holds fields whose numbers Read has no case for. It stays null unless such a field arrives,
    /// and Write does not touch it, so those fields are not re-encoded.
    /// </summary>
    public LuaTable extend = null;
    /// <summary>
    /// Repeated field 3, decoded as a run of length-delimited PvPTeamerScoreData entries. The list
    /// starts empty rather than null, so Read can call Clear and Add without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PvPTeamerScoreData> playerlist = new System.Collections.Generic.List<PvPTeamerScoreData>();
    
    /// <summary>
    /// The DefaultValue of 0 matches the zero check in Write, which leaves a zero score out of the
    /// output entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="bluescore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bluescore;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="redscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int redscore;
    
    /// <summary>
    /// Loops until ReadFieldHeader returns zero or less, which protobuf-net does at the end of the
    /// message or of the current sub-item. This lets the same method serve both a top-level decode
    /// and a nested one.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        // Only extend is reset here. Scalars and lists that are absent from the input keep
        // whatever this instance held before the call.
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.bluescore = reader.ReadInt32();
              break;
            case 2:
              this.redscore = reader.ReadInt32();
              break;
            case 3:
          // Saves the field number so the do-while keeps consuming entries only while the next
          // header repeats it. TryReadFieldHeader leaves any other header for the outer loop to
          // read.
          var playerlistFieldNumber = reader.FieldNumber;
          // Cleared each time case 3 is entered and then refilled. For example, three consecutive
          // field-3 entries run the loop body three times and leave three items.
          this.playerlist.Clear();
          do {
            // Each entry is length-prefixed. StartSubItem bounds the reader to that length so
            // item.Read stops at the entry's end, and EndSubItem restores the outer bound.
            var playerlistSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = new PvPTeamerScoreData();
            item.Read(reader);
            this.playerlist.Add(item);
            global::ProtoBuf.ProtoReader.EndSubItem(playerlistSubItemToken, reader);
          } while (reader.TryReadFieldHeader(playerlistFieldNumber));
          
              break;
            default:
              // Any unlisted field number goes to the Lua side through LuaManager.Instance, so
              // decoding such a field depends on that instance and its LuaEnv being available at
              // the time.
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              // Created lazily on the first unknown field, using this message's MsgId, and reused
              // for any further unknown fields in the same Read call.
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              // The reader is positioned just after the header. The next ReadFieldHeader in the
              // loop expects this call to have moved past the field's value.
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Emits fields in number order 1, 2, 3, even though playerlist is declared first above.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A zero score is skipped. With bluescore 5 and redscore 0, the scalar part of the output
        // is just the field-1 header followed by the varint 5.
        if ((global::System.Int32)bluescore!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)bluescore, writer);
        }
        if ((global::System.Int32)redscore!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)redscore, writer);
        }
        // A null or empty list writes nothing. Each element becomes its own field-3 entry, not one
        // packed block, which is the shape the do-while in Read consumes.
        if (playerlist != null)
        {
            foreach (var item in playerlist)
            {
        // WireType.String marks the entry as length-delimited. StartSubItem sets up the length
        // prefix, and EndSubItem completes it after item.Write has produced the body.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        var playerlistSubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        item.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(playerlistSubItemToken, writer);

            }
        }
    }
}
/// <summary>
///PVP战斗开始
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPStartFight")]
public class MsgResponsePVPStartFight : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// One-field message whose MsgId also keys its Lua extension table.
    /// </summary>
    public MsgResponsePVPStartFight()
    {
        MsgId = 3729817160;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// Sent as a signed 32-bit varint. A value of 0 looks the same as absence on the wire, because
    /// Write skips it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int starttime;
    
    /// <summary>
    /// Only field 1 is recognised; every other field number goes into extend.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.starttime = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // When starttime is 0, nothing is written and the message body is empty.
        if ((global::System.Int32)starttime!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)starttime, writer);
        }
    }
}
/// <summary>
///PVP单场击杀
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPKillNotice")]
public class MsgResponsePVPKillNotice : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries two name and model pairs plus monsterid, type and num, as fields 1 through 7.
    /// </summary>
    public MsgResponsePVPKillNotice()
    {
        MsgId = 1406917375;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// Both names start as an empty string rather than null, so the empty-string comparison in
    /// Write holds for a freshly built notice.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name1 = "";
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="modelid1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int modelid1;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name2 = "";
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="modelid2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int modelid2;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="monsterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int monsterid;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num;
    
    /// <summary>
    /// Fields 1 and 3 are read with ReadString and the rest as int32 varints. Each case assigns its
    /// field independently, so the order of fields in the input does not matter.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.name1 = reader.ReadString();
              break;
            case 2:
              this.modelid1 = reader.ReadInt32();
              break;
            case 3:
              this.name2 = reader.ReadString();
              break;
            case 4:
              this.modelid2 = reader.ReadInt32();
              break;
            case 5:
              this.monsterid = reader.ReadInt32();
              break;
            case 6:
              this.type = reader.ReadInt32();
              break;
            case 7:
              this.num = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Writes only non-empty strings and non-zero integers, in order 1 to 7. For example, name1
    /// set, modelid1 7, an empty name2 and zeros elsewhere yields only fields 1 and 2.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // The cast has no effect. The comparison is by string value, so an empty name is omitted
        // and any other name is written length-delimited.
        if ((global::System.String)name1!="")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); 
            ProtoBuf.ProtoWriter.WriteString((global::System.String)name1, writer);
        }
        if ((global::System.Int32)modelid1!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)modelid1, writer);
        }
        if ((global::System.String)name2!="")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); 
            ProtoBuf.ProtoWriter.WriteString((global::System.String)name2, writer);
        }
        if ((global::System.Int32)modelid2!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)modelid2, writer);
        }
        if ((global::System.Int32)monsterid!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)monsterid, writer);
        }
        if ((global::System.Int32)type!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)type, writer);
        }
        if ((global::System.Int32)num!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)num, writer);
        }
    }
}
/// <summary>
///PVP确认放弃
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPConfirmCancel")]
public class MsgResponsePVPConfirmCancel : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries a single player id as field 1.
    /// </summary>
    public MsgResponsePVPConfirmCancel()
    {
        MsgId = 1073656756;
    }
    
    public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int playerid;
    
    /// <summary>
    /// A playerid of 0 on the wire and a missing field 1 differ only for a reused instance. The
    /// first overwrites the old id with 0; the second leaves it unchanged.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.playerid = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Zero is treated as unset, so an instance with playerid 0 encodes to an empty body.
        if ((global::System.Int32)playerid!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)playerid, writer);
        }
    }
}
/// <summary>
///PVP重生
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPReBorn")]
public class MsgResponsePVPReBorn : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Single-field message carrying delaytime as field 1.
    /// </summary>
    public MsgResponsePVPReBorn()
    {
        MsgId = 702352465;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// Negative values are written too, since Write checks only for zero. Under protobuf's int32
    /// varint encoding, a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="delaytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int delaytime;
    
    /// <summary>
    /// Only field 1 is decoded here; any other field number goes to the Lua helpers under this
    /// message's MsgId.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.delaytime = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)delaytime!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)delaytime, writer);
        }
    }
}
/// <summary>
///PVP物品奖励
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PvPAwardItemData")]
public class PvPAwardItemData : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Derives from Msg and has its own MsgId, yet it is also decoded as a nested entry of
    /// PVPPlayerAward's itemlist. In that role, Read still passes this MsgId to the Lua helpers for
    /// unknown fields.
    /// </summary>
    public PvPAwardItemData()
    {
        MsgId = 1823343360;
    }
    
    public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int itemid;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num;
    
    /// <summary>
    /// When called from PVPPlayerAward.Read, the reader is already bounded by StartSubItem, so this
    /// loop ends at the end of that one entry.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.itemid = reader.ReadInt32();
              break;
            case 2:
              this.num = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// An item with itemid 0 and num 0 writes no bytes, yet the enclosing field-5 entry is still
    /// emitted, with an empty body.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)itemid!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)itemid, writer);
        }
        if ((global::System.Int32)num!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)num, writer);
        }
    }
}
/// <summary>
///PVP玩家奖励
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PVPPlayerAward")]
public class PVPPlayerAward : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Award record holding playerid, score, allscore, wincount and a list of PvPAwardItemData
    /// entries as field 5. MsgResponsePVPEndInfo embeds it as selfaward.
    /// </summary>
    public PVPPlayerAward()
    {
        MsgId = 1636105383;
    }
    
    public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int playerid;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int score;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="allscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int allscore;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="wincount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int wincount;
    
    /// <summary>
    /// Unlike the scalars, this member has no IsRequired flag or DefaultValue; an empty list simply
    /// produces no field-5 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name="itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PvPAwardItemData> itemlist = new System.Collections.Generic.List<PvPAwardItemData>();
    
    /// <summary>
    /// Fields 1 to 4 are plain int32 varints, field 5 is the repeated item list, and every other
    /// number goes into extend.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.playerid = reader.ReadInt32();
              break;
            case 2:
              this.score = reader.ReadInt32();
              break;
            case 3:
              this.allscore = reader.ReadInt32();
              break;
            case 4:
              this.wincount = reader.ReadInt32();
              break;
            case 5:
          // Consecutive field-5 entries are gathered by the do-while, each bounded by its own
          // sub-item token.
          var itemlistFieldNumber = reader.FieldNumber;
          // MsgResponsePVPEndInfo may read into an existing award object. Clearing here means a
          // field-5 run replaces earlier items instead of adding to them.
          this.itemlist.Clear();
          do {
            var itemlistSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = new PvPAwardItemData();
            item.Read(reader);
            this.itemlist.Add(item);
            global::ProtoBuf.ProtoReader.EndSubItem(itemlistSubItemToken, reader);
          } while (reader.TryReadFieldHeader(itemlistFieldNumber));
          
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Writes fields 1 to 4 when non-zero, then one length-delimited field-5 entry per item,
    /// matching the order Read accepts.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)playerid!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)playerid, writer);
        }
        if ((global::System.Int32)score!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)score, writer);
        }
        if ((global::System.Int32)allscore!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)allscore, writer);
        }
        if ((global::System.Int32)wincount!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)wincount, writer);
        }
        // Each item is written through its own Write inside a sub-item, so a nested item's zero
        // fields are left out just as at top level.
        if (itemlist != null)
        {
            foreach (var item in itemlist)
            {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        var itemlistSubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        item.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemlistSubItemToken, writer);

            }
        }
    }
}
/// <summary>
///PVP结束
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPEndInfo")]
public class MsgResponsePVPEndInfo : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries win as field 1, the player list as field 2, the two team scores as 3 and 4, and a
    /// PVPPlayerAward as field 5.
    /// </summary>
    public MsgResponsePVPEndInfo()
    {
        MsgId = 3452536819;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// Here playerlist is field 2, not field 3 as in MsgResponsePVPFightInfo, although both lists
    /// hold PvPTeamerScoreData.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PvPTeamerScoreData> playerlist = new System.Collections.Generic.List<PvPTeamerScoreData>();
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="bluescore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bluescore;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="redscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int redscore;
    
    /// <summary>
    /// Singular nested message that stays null until field 5 is read; Write skips it while it is
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="selfaward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public PVPPlayerAward selfaward = null;
    
    /// <summary>
    /// Handles the list in case 2 and the nested award in case 5; scalar cases 1, 3 and 4 assign
    /// directly.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.win = reader.ReadInt32();
              break;
            case 2:
          // Same repeated-entry pattern as the other lists: the number is saved for
          // TryReadFieldHeader, then the list is cleared and refilled from consecutive field-2
          // entries.
          var playerlistFieldNumber = reader.FieldNumber;
          this.playerlist.Clear();
          do {
            var playerlistSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var item = new PvPTeamerScoreData();
            item.Read(reader);
            this.playerlist.Add(item);
            global::ProtoBuf.ProtoReader.EndSubItem(playerlistSubItemToken, reader);
          } while (reader.TryReadFieldHeader(playerlistFieldNumber));
          
              break;
            case 3:
              this.bluescore = reader.ReadInt32();
              break;
            case 4:
              this.redscore = reader.ReadInt32();
              break;
            case 5:
              var selfawardSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          if (selfaward == null)
            selfaward = new PVPPlayerAward();
          selfaward.Read(reader);
          // EndSubItem must follow the nested Read so the outer loop resumes at the first field
          // after the award.
          global::ProtoBuf.ProtoReader.EndSubItem(selfawardSubItemToken, reader);
          
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Emits fields 1, 2, 3, 4, 5 in number order, whereas the declaration order above puts
    /// playerlist first.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)win!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)win, writer);
        }
        if (playerlist != null)
        {
            foreach (var item in playerlist)
            {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        var playerlistSubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        item.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(playerlistSubItemToken, writer);

            }
        }
        if ((global::System.Int32)bluescore!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)bluescore, writer);
        }
        if ((global::System.Int32)redscore!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)redscore, writer);
        }
        // A null selfaward writes nothing. A non-null one is written even if every field in it is
        // zero, which produces a field-5 entry with an empty body.
        if(selfaward!=null)
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); 
            var selfawardSubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(selfaward, writer);
            selfaward.Write(writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(selfawardSubItemToken, writer);
        }
    }
}
/// <summary>
///组队邀请结果通知
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseInviteResult")]
public class MsgResponseInviteResult : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries a single player id as field 1.
    /// </summary>
    public MsgResponseInviteResult()
    {
        MsgId = 2509369668;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// Zero is treated as unset, both in Write and in the DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int playerid;
    
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.playerid = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Writes nothing when playerid is 0, leaving an empty body.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)playerid!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)playerid, writer);
        }
    }
}
/// <summary>
///匹配人数
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseMatchNum")]
public class MsgResponseMatchNum : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries one count, num, as field 1.
    /// </summary>
    public MsgResponseMatchNum()
    {
        MsgId = 1207699094;
    }
    
    public LuaTable extend = null;
    /// <summary>
    /// A count of 0 is never sent; the receiver keeps its previous num unless the instance is new.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num;
    
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.num = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// Only a non-zero num produces output: the field-1 header followed by the varint.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)num!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)num, writer);
        }
    }
}
/// <summary>
///每日奖励信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponsePVPDailyAwardInfo")]
public class MsgResponsePVPDailyAwardInfo : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Carries daily_count as field 1 and get_award as field 2, both int32 varints.
    /// </summary>
    public MsgResponsePVPDailyAwardInfo()
    {
        MsgId = 3115078933;
    }
    
    public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="daily_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int daily_count;
    
    /// <summary>
    /// get_award is an int like the other fields, so any non-zero value is written and 0 counts as
    /// unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="get_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int get_award;
    
    /// <summary>
    /// Reads fields 1 and 2; other field numbers go into extend under this message's MsgId.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        while (true) {
          int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
          switch (fieldId) {
            case 1:
              this.daily_count = reader.ReadInt32();
              break;
            case 2:
              this.get_award = reader.ReadInt32();
              break;
            default:
              LuaEnv lua = LuaManager.Instance.LuaEnv;
              if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
              break;
          }
        }
    }
    
    /// <summary>
    /// With daily_count 2 and get_award 0, only field 1 is written, and a decoder keeps its prior
    /// get_award.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if ((global::System.Int32)daily_count!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)daily_count, writer);
        }
        if ((global::System.Int32)get_award!=0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
            ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)get_award, writer);
        }
    }
}
}
