/*
 * Defines protobuf-net message classes, each a subclass of ProtoBuf.Net.Msg that stamps a fixed
 * MsgId in its constructor and hand-codes its own Read and Write instead of relying on reflection.
 * Read loops over field headers, stores each recognised field number in its public field, and
 * sends every other field to LuaProtoUtility, which fills a per-instance Lua table named extend.
 * Write emits only declared fields, and only those that differ from their default.
 * MsgResponseGetPatronSaintDefenseTeamList nests PatronSaintDefenseTeamInfo records as
 * length-delimited sub-messages and calls their Read and Write directly. The only shared state
 * touched is the Lua environment reached through LuaManager.Instance, used only when an
 * unrecognised field appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
[Serializable, ProtoContract(Name = @"MsgResponseBuyHuntWarJoinCondi")]
public partial class MsgResponseBuyHuntWarJoinCondi : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Every instance of this type gets the same MsgId; Read later passes that number to
    /// LuaProtoUtility, so the id also selects how leftover fields are turned into Lua values.
    /// </summary>
    public MsgResponseBuyHuntWarJoinCondi()
    {
        MsgId = 1829661129u;
    }

    /// <summary>
    /// Stays null until Read meets a field number that no case label handles. Write never emits it,
    /// so such fields do not survive a read followed by a write.
    /// </summary>
    public LuaTable extend;

    /// <summary>
    /// TwosComplement means a plain varint, not zigzag: a negative value such as -1 is
    /// sign-extended to 64 bits and takes ten bytes (nine 0xFF bytes then 0x01).
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// ReadFieldHeader returns 0 at the end of the input or at the end of the enclosing sub-item,
    /// which is what ends the loop.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        // Only extend is reset. Declared fields missing from the input keep whatever value they
        // held before, which on a new object is the default.
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // If field 1 occurs more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    // The Lua environment is fetched only on this branch, so a message holding
                    // only known fields never touches Lua. LuaManager must already be set up
                    // before an unknown field can be read.
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    // The table is built lazily, once per Read, on the first unrecognised field;
                    // later unknown fields are added to the same table.
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    // The loop depends on this call consuming the field's value. The protobuf-net
                    // reader needs each value read or skipped before the next ReadFieldHeader.
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // A value equal to the default is not written at all. With result = 0 nothing is emitted;
        // with result = 5 the bytes are 0x08 (field 1, varint) then 0x05.
        if (result != default(int))
        {
            // The wire type has to stay Variant to match the ReadInt32 in Read; a different wire
            // type would make the reader reject or misread the field.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestSelectHuntWarJob")]
public partial class MsgRequestSelectHuntWarJob : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Each request and response type carries its own MsgId, so the two directions of an exchange
    /// are told apart by this number and not by their fields.
    /// </summary>
    public MsgRequestSelectHuntWarJob()
    {
        MsgId = 1327821366u;
    }

    public LuaTable extend;

    /// <summary>
    /// Because Write skips zero, a job_type of 0 and an absent field look the same on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"job_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int job_type;

    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The only recognised field. Any other number, including ones the other side
                    // adds later, falls to the default branch.
                    job_type = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // A job_type of 0 sends an empty body. Reading that body into a fresh instance leaves
        // job_type at 0 because the field is never assigned.
        if (job_type != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(job_type, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgResponseSelectHuntWarJob")]
public partial class MsgResponseSelectHuntWarJob : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Stamps this response type's own id, which differs from the request above, and Read passes it
    /// to LuaProtoUtility for extra fields.
    /// </summary>
    public MsgResponseSelectHuntWarJob()
    {
        MsgId = 2054566822u;
    }

    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Decodes a single int result in the same way as the other result-only responses in this file.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Zero is suppressed, so a zero result gives a message with no bytes at all.
        if (result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestAttackHuntWarFieldMonster")]
public partial class MsgRequestAttackHuntWarFieldMonster : ProtoBuf.Net.Msg
{
    public MsgRequestAttackHuntWarFieldMonster()
    {
        MsgId = 2743528940u;
    }

    public LuaTable extend;

    /// <summary>
    /// An unsigned varint with no sign extension: values up to 127 take one byte, and the full uint
    /// range takes at most five bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"monster_uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint monster_uid;

    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // ReadUInt32 matches the WriteUInt32 in Write. Switching one side to a signed
                    // read would misinterpret values of 2^31 and above.
                    monster_uid = reader.ReadUInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // As with the other fields, 0 is treated as "no monster" and not sent.
        if (monster_uid != default(uint))
        {
            // Worked example: monster_uid = 300 is written as 0x08 0xAC 0x02, that is the header
            // for field 1 varint, then 300 split into 7-bit groups, low group first.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(monster_uid, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgResponseAttackHuntWarFieldMonster")]
public partial class MsgResponseAttackHuntWarFieldMonster : ProtoBuf.Net.Msg
{
    public MsgResponseAttackHuntWarFieldMonster()
    {
        MsgId = 1071810299u;
    }

    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Reads the int result; unknown fields go into extend as in the other messages.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Emits field 1 only when result is not zero.
        if (result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgSyncHuntWarSceneInfo")]
public partial class MsgSyncHuntWarSceneInfo : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Stamps this type's MsgId, which Read passes to LuaProtoUtility for any field the switch does
    /// not handle.
    /// </summary>
    public MsgSyncHuntWarSceneInfo()
    {
        MsgId = 1824232304u;
    }

    public LuaTable extend;

    /// <summary>
    /// Field numbers are 1 to 4 and 6 to 10. Number 5 has no member, so an incoming field 5 is
    /// routed into extend and not dropped.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"blue_score",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int blue_score;

    [ProtoMember(2, IsRequired = false, Name = @"red_score",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int red_score;

    [ProtoMember(3, IsRequired = false, Name = @"blue_dts",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int blue_dts;

    [ProtoMember(4, IsRequired = false, Name = @"red_dts",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int red_dts;

    /// <summary>
    /// From field 6 on, red comes before blue in numbering (6 red_morale, 7 blue_morale), the
    /// reverse of fields 1 to 4, so match by number and not by position.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name = @"red_morale",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int red_morale;

    [ProtoMember(7, IsRequired = false, Name = @"blue_morale",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int blue_morale;

    [ProtoMember(8, IsRequired = false, Name = @"red_star",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int red_star;

    [ProtoMember(9, IsRequired = false, Name = @"blue_star",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int blue_star;

    [ProtoMember(10, IsRequired = false, Name = @"win_camp",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int win_camp;

    /// <summary>
    /// Fields may arrive in any order; each case assigns independently, and a field missing from
    /// the input keeps its previous value.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    blue_score = reader.ReadInt32();
                    break;
                case 2:
                    red_score = reader.ReadInt32();
                    break;
                case 3:
                    blue_dts = reader.ReadInt32();
                    break;
                case 4:
                    red_dts = reader.ReadInt32();
                    break;
                case 6:
                    red_morale = reader.ReadInt32();
                    break;
                case 7:
                    blue_morale = reader.ReadInt32();
                    break;
                case 8:
                    red_star = reader.ReadInt32();
                    break;
                case 9:
                    blue_star = reader.ReadInt32();
                    break;
                case 10:
                    win_camp = reader.ReadInt32();
                    break;
                // This branch catches field 5 and any number above 10, as well as any other number
                // with no case label.
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    /// <summary>
    /// Fields are written in ascending number order, each only when it is non-zero. An all-zero
    /// scoreboard therefore serialises to an empty body.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if (blue_score != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blue_score, writer);
        }

        if (red_score != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(red_score, writer);
        }

        if (blue_dts != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blue_dts, writer);
        }

        if (red_dts != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(red_dts, writer);
        }

        // There is no write for field 5, so the number goes straight from 4 to 6 here, matching
        // the members.
        if (red_morale != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(red_morale, writer);
        }

        if (blue_morale != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blue_morale, writer);
        }

        if (red_star != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(red_star, writer);
        }

        if (blue_star != default(int))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blue_star, writer);
        }

        // Field 10 with wire type Variant gives the single header byte (10 << 3) | 0 = 0x50.
        if (win_camp != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(win_camp, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestOpenHuntWarRewardBox")]
public partial class MsgRequestOpenHuntWarRewardBox : ProtoBuf.Net.Msg
{
    public MsgRequestOpenHuntWarRewardBox()
    {
        MsgId = 1819918947u;
    }

    public LuaTable extend;

    /// <summary>
    /// Unsigned identifier encoded as a varint, and left out of the body when it is zero.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"inter_uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint inter_uid;

    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // Reads the unsigned value written by WriteUInt32 below.
                    inter_uid = reader.ReadUInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Skipped when zero, so a request carrying inter_uid 0 reaches the reader as an empty
        // message.
        if (inter_uid != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(inter_uid, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgResponseOpenHuntWarRewardBox")]
public partial class MsgResponseOpenHuntWarRewardBox : ProtoBuf.Net.Msg
{
    public MsgResponseOpenHuntWarRewardBox()
    {
        MsgId = 2674533445u;
    }

    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Decodes the int result; unknown fields go into extend.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Only a non-zero result is written.
        if (result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestBuyHuntWarHp")]
public partial class MsgRequestBuyHuntWarHp : ProtoBuf.Net.Msg
{
    public MsgRequestBuyHuntWarHp()
    {
        MsgId = 826406516u;
    }

    public LuaTable extend;

    /// <summary>
    /// A member named type is legal here because it is a field name, not the C# keyword in a type
    /// position.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type;

    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // Last occurrence wins if the field repeats.
                    type = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // A type of 0 is not sent, so the receiver cannot tell it apart from a missing field.
        if (type != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgResponseBuyHuntWarHp")]
public partial class MsgResponseBuyHuntWarHp : ProtoBuf.Net.Msg
{
    public MsgResponseBuyHuntWarHp()
    {
        MsgId = 3224776239u;
    }

    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Same single-field decode as the other result responses; extend is reset first.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Writes field 1 only for non-zero results.
        if (result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"PatronSaintDefenseTeamInfo")]
public partial class PatronSaintDefenseTeamInfo : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Although it derives from Msg and has its own MsgId, the response below reads and writes this
    /// type as an embedded record inside its list field.
    /// </summary>
    public PatronSaintDefenseTeamInfo()
    {
        MsgId = 1283486271u;
    }

    public LuaTable extend;

    [ProtoMember(1, IsRequired = false, Name = @"team_leader_player_id",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_leader_player_id;

    /// <summary>
    /// Initialised to the empty string, which is also the value Write treats as "absent", so an
    /// unset name is not sent.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"team_leader_player_name",
        DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string team_leader_player_name = "";

    [ProtoMember(3, IsRequired = false, Name = @"team_leader_level",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_leader_level;

    [ProtoMember(4, IsRequired = false, Name = @"team_leader_career",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_leader_career;

    [ProtoMember(5, IsRequired = false, Name = @"hunt_war_job",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int hunt_war_job;

    [ProtoMember(6, IsRequired = false, Name = @"hunt_war_hp",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int hunt_war_hp;

    /// <summary>
    /// Held as an int and not a bool, so any non-zero value is written as-is and round-trips
    /// unchanged.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name = @"is_fighting",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int is_fighting;

    [ProtoMember(8, IsRequired = false, Name = @"team_combat",
        DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_combat;

    /// <summary>
    /// When called from the list response, the reader is bounded by StartSubItem, so
    /// ReadFieldHeader returns 0 at the end of this record and not at the end of the whole message.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    team_leader_player_id = reader.ReadInt32();
                    break;
                case 2:
                    // Strings are length-delimited on the wire; ReadString reads the length prefix
                    // and then that many bytes as text.
                    team_leader_player_name = reader.ReadString();
                    break;
                case 3:
                    team_leader_level = reader.ReadInt32();
                    break;
                case 4:
                    team_leader_career = reader.ReadInt32();
                    break;
                case 5:
                    hunt_war_job = reader.ReadInt32();
                    break;
                case 6:
                    hunt_war_hp = reader.ReadInt32();
                    break;
                case 7:
                    is_fighting = reader.ReadInt32();
                    break;
                case 8:
                    team_combat = reader.ReadInt32();
                    break;
                default:
                {
                    // Each nested record builds its own extend table when needed, keyed by this
                    // type's MsgId and not by the outer response's id.
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        if (team_leader_player_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(team_leader_player_id, writer);
        }

        // Compared with "" and not with default(string), matching the field initialiser. A header
        // of (2 << 3) | 2 = 0x12 marks a length-delimited field.
        if (team_leader_player_name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(team_leader_player_name, writer);
        }

        if (team_leader_level != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(team_leader_level, writer);
        }

        if (team_leader_career != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(team_leader_career, writer);
        }

        if (hunt_war_job != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hunt_war_job, writer);
        }

        if (hunt_war_hp != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hunt_war_hp, writer);
        }

        if (is_fighting != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(is_fighting, writer);
        }

        if (team_combat != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(team_combat, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestGetPatronSaintDefenseTeamList")]
public partial class MsgRequestGetPatronSaintDefenseTeamList : ProtoBuf.Net.Msg
{
    public MsgRequestGetPatronSaintDefenseTeamList()
    {
        MsgId = 3767220800u;
    }

    public LuaTable extend;

    /// <summary>
    /// Unsigned id sent as a varint, and left out when it is zero.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"monster_uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint monster_uid;

    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // Reads the value written by WriteUInt32 in Write.
                    monster_uid = reader.ReadUInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // Zero is not written, which makes an id of 0 the same as no id.
        if (monster_uid != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(monster_uid, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgResponseGetPatronSaintDefenseTeamList")]
public partial class MsgResponseGetPatronSaintDefenseTeamList : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Stamps this response's MsgId; the nested records keep their own id.
    /// </summary>
    public MsgResponseGetPatronSaintDefenseTeamList()
    {
        MsgId = 2448359531u;
    }

    public LuaTable extend;

    /// <summary>
    /// No DefaultValue attribute is given; the list starts empty, so Write emits nothing for it
    /// until entries are added.
    /// </summary>
    [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
    public List<PatronSaintDefenseTeamInfo> list = new List<PatronSaintDefenseTeamInfo>();

    [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Field 1 repeats, one occurrence per record, while field 2 is a plain int. Unknown numbers go
    /// to extend.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    // Keeps the current field number so the inner loop keeps consuming only
                    // headers with that same number.
                    var tfn = reader.FieldNumber;
                    // Emptied before each run of field-1 headers, so reusing an instance for a
                    // second Read does not keep old records.
                    list.Clear();
                    // TryReadFieldHeader moves past the next header only when it is field 1, so
                    // consecutive records are read here in one pass; any other header is left for
                    // the outer loop.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the record boundary.
                        var token = ProtoReader.StartSubItem(reader);
                        var res = new PatronSaintDefenseTeamInfo();
                        // The nested Read resets only the record's extend; all other fields start
                        // from the new instance's initial values.
                        res.Read(reader);
                        list.Add(res);
                        // Restores the outer reader's limits; it must pair with the matching
                        // StartSubItem, or the outer loop would read from the wrong position.
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(tfn));

                    break;
                }
                case 2:
                    // The result can come before or after the list entries; the switch does not
                    // care about order.
                    result = reader.ReadInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    /// <summary>
    /// Each record becomes its own field-1 entry with wire type String (length-delimited, header
    /// 0x0A), one header per element, in list order.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        // A null list is skipped and gives the same output as an empty list.
        if (list != null)
            foreach (var i1 in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem sets up the length-prefixed region that the record's Write fills;
                // EndSubItem then completes it.
                var token = ProtoWriter.StartSubItem(i1, writer);
                i1.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        // Written after all the list entries and only when non-zero.
        if (result != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
    }
}

[Serializable, ProtoContract(Name = @"MsgRequestLeaveDefenseMatch")]
public partial class MsgRequestLeaveDefenseMatch : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Stamps this request type's MsgId, which Read later passes along for unknown fields.
    /// </summary>
    public MsgRequestLeaveDefenseMatch()
    {
        MsgId = 3467309410u;
    }

    public LuaTable extend;

    /// <summary>
    /// The same unsigned varint id as the other monster requests, sent only when non-zero.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"monster_uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint monster_uid;

    /// <summary>
    /// Only field 1 is recognised; anything else goes into extend through the Lua environment.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    monster_uid = reader.ReadUInt32();
                    break;
                default:
                {
                    var luaEnvObj = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaEnvObj.L, luaEnvObj.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnvObj.L, reader, luaEnvObj.translator, extend, MsgId, num);
                    break;
                }
            }
    }

    public override void Write(ProtoWriter writer)
    {
        // An id of 0 leaves the body empty, and reading it back leaves monster_uid unchanged.
        if (monster_uid != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(monster_uid, writer);
        }
    }
}
}
