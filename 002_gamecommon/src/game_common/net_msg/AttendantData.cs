/*
 * Defines protobuf-style network messages and the helpers that go with them. The messages are
 * three response messages with scalar fields, an attendant record, and a container that holds
 * attendants in a keyed map. Each message class reads and writes its own fields by number through
 * ProtoReader and ProtoWriter. Any field number a class does not handle goes into a Lua table kept
 * on the instance. Static helper classes give each message a Copy, which makes dest equal src, and
 * a Merge, which overlays only the non-default fields of src. Register methods pair message types
 * with numeric ids in MsgFactory.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Response holding one monster's id, a status code and two hit-point values. Reading and
    /// writing are done by hand below, field by field, rather than left to the attributes.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseAsgardBoss")]
    public class MsgResponseAsgardBoss : Msg
    {
        /// <summary>
        /// Lua table for fields whose numbers Read does not handle. It stays null until the first
        /// such field arrives, and Read sets it back to null at the start of every call.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="mon_cid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int mon_cid;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
        public int status;
        [DefaultValue((double) 0.0), ProtoMember(3, IsRequired=false, Name="hp", DataFormat=DataFormat.TwosComplement)]
        public double hp;
        [DefaultValue((double) 0.0), ProtoMember(4, IsRequired=false, Name="hp_limit", DataFormat=DataFormat.TwosComplement)]
        public double hp_limit;

        /// <summary>
        /// The MsgId set here is passed to the Lua helpers in Read, so it also selects how
        /// unhandled fields are stored in extend.
        /// </summary>
        public MsgResponseAsgardBoss()
        {
            base.MsgId = 0xf85a78afu;
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of
        /// the enclosing sub-item. The scalar fields are not cleared first, so a field missing from
        /// the stream keeps its previous value on a reused instance. For example, if a stream
        /// carries only field 2 with value 3, status becomes 3 while mon_cid, hp and hp_limit are
        /// left as they were.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            LuaEnv l;
            // Only extend is reset, so unhandled fields from an earlier Read on this instance do
            // not carry over into this one.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.mon_cid = reader.ReadInt32();
                        break;

                    case 2:
                        this.status = reader.ReadInt32();
                        break;

                    case 3:
                        this.hp = reader.ReadDouble();
                        break;

                    case 4:
                        this.hp_limit = reader.ReadDouble();
                        break;

                    // Any field number other than 1 to 4, for example 5, ends up here. The Lua
                    // environment is fetched, the table is created on the first such field only,
                    // and the reader and field number are then passed to ReadFieldItem together
                    // with the table.
                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Writes the fields in ascending number order and skips any field equal to 0. A reader
        /// therefore cannot tell a zero value from a field that was never sent, and that is the
        /// same rule Merge uses. The int fields use Variant encoding and the doubles use Fixed64,
        /// which matches ReadInt32 and ReadDouble in Read.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.mon_cid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.mon_cid, writer);
            }
            if (this.status != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.status, writer);
            }
            // In C#, -0.0 != 0.0 is false, so a negative-zero hp is skipped just like 0.0. A NaN
            // compares unequal to 0.0, so NaN is written.
            if (this.hp != 0.0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(this.hp, writer);
            }
            if (this.hp_limit != 0.0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(this.hp_limit, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Response with one int field. It uses the same read and write pattern as
    /// MsgResponseAsgardBoss.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseAsgardBossDead")]
    public class MsgResponseAsgardBossDead : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="relive_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int relive_time;

        public MsgResponseAsgardBossDead()
        {
            base.MsgId = 0xf1cf1951u;
        }

        /// <summary>
        /// Unhandled field numbers, meaning anything but 1, are kept in extend. relive_time is
        /// overwritten only when field 1 is present.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            LuaEnv l;
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.relive_time = reader.ReadInt32();
                        break;

                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // A relive_time of 0 is not written, so the receiver keeps its default or previous
            // value for it.
            if (this.relive_time != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.relive_time, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Response with one int result field. Read and Write follow the same pattern as the other
    /// single-field responses here.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseAsgardClose")]
    public class MsgResponseAsgardClose : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;

        public MsgResponseAsgardClose()
        {
            base.MsgId = 0x93a24211u;
        }

        /// <summary>
        /// extend is reset to null, and it is filled only if the stream holds a field numbered
        /// other than 1.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            LuaEnv l;
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // A result of 0 is omitted from the output entirely.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class MsgRequestEnterAsgardHelper
    {
        public static void Copy(MsgRequestEnterAsgard dest, MsgRequestEnterAsgard src)
        {
        }

        public static void Merge(MsgRequestEnterAsgard dest, MsgRequestEnterAsgard src)
        {
        }
    }
}

namespace game_common.net_msg
{
    using System;

    /// <summary>
    /// Copy always assigns. Merge assigns only when the source value is non-zero.
    /// </summary>
    public class MsgRequestTakeRewardAsgardHelper
    {
        public static void Copy(MsgRequestTakeRewardAsgard dest, MsgRequestTakeRewardAsgard src)
        {
            dest.floor = src.floor;
        }

        /// <summary>
        /// A zero floor counts as unset. With dest.floor = 4 and src.floor = 0, dest keeps 4. With
        /// src.floor = 6, dest becomes 6.
        /// </summary>
        public static void Merge(MsgRequestTakeRewardAsgard dest, MsgRequestTakeRewardAsgard src)
        {
            if (src.floor != 0)
            {
                dest.floor = src.floor;
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;

    public class MsgResponseTakeRewardAsgardHelper
    {
        /// <summary>
        /// Scalars are assigned as they are, zeros included. Each source item is cloned into a new
        /// DungeonItemInfo through DungeonItemInfoHelper.Copy, so dest ends up with its own element
        /// objects and not references to those in src. dest.items must already exist, because Clear
        /// is called on it.
        /// </summary>
        public static void Copy(MsgResponseTakeRewardAsgard dest, MsgResponseTakeRewardAsgard src)
        {
            dest.result = src.result;
            dest.floor = src.floor;
            dest.items.Clear();
            using (List<DungeonItemInfo>.Enumerator enumerator = src.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    DungeonItemInfo current = enumerator.Current;
                    DungeonItemInfo item = new DungeonItemInfo();
                    DungeonItemInfoHelper.Copy(item, current);
                    dest.items.Add(item);
                }
            }
        }

        /// <summary>
        /// The scalars follow the zero-means-unset rule, but items is always replaced and never
        /// combined. An empty src.items leaves dest.items empty even when dest held rewards before.
        /// </summary>
        public static void Merge(MsgResponseTakeRewardAsgard dest, MsgResponseTakeRewardAsgard src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.floor != 0)
            {
                dest.floor = src.floor;
            }
            dest.items.Clear();
            using (List<DungeonItemInfo>.Enumerator enumerator = src.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    DungeonItemInfo current = enumerator.Current;
                    DungeonItemInfo item = new DungeonItemInfo();
                    DungeonItemInfoHelper.Copy(item, current);
                    dest.items.Add(item);
                }
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class MsgResponseAsgardBossHelper
    {
        /// <summary>
        /// Plain field-by-field assignment. Zero values in src overwrite whatever dest held.
        /// </summary>
        public static void Copy(MsgResponseAsgardBoss dest, MsgResponseAsgardBoss src)
        {
            dest.mon_cid = src.mon_cid;
            dest.status = src.status;
            dest.hp = src.hp;
            dest.hp_limit = src.hp_limit;
        }

        /// <summary>
        /// Each field is taken only when it is non-zero. With dest.hp = 50.0 and src.hp = 0.0,
        /// dest.hp stays 50.0, so Merge can never set hp back to zero.
        /// </summary>
        public static void Merge(MsgResponseAsgardBoss dest, MsgResponseAsgardBoss src)
        {
            if (src.mon_cid != 0)
            {
                dest.mon_cid = src.mon_cid;
            }
            if (src.status != 0)
            {
                dest.status = src.status;
            }
            if (src.hp != 0.0)
            {
                dest.hp = src.hp;
            }
            if (src.hp_limit != 0.0)
            {
                dest.hp_limit = src.hp_limit;
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class MsgResponseAsgardBossDeadHelper
    {
        /// <summary>
        /// Copies the single field, including zero.
        /// </summary>
        public static void Copy(MsgResponseAsgardBossDead dest, MsgResponseAsgardBossDead src)
        {
            dest.relive_time = src.relive_time;
        }

        public static void Merge(MsgResponseAsgardBossDead dest, MsgResponseAsgardBossDead src)
        {
            // A relive_time of 0 in src leaves dest unchanged.
            if (src.relive_time != 0)
            {
                dest.relive_time = src.relive_time;
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class MsgResponseAsgardCloseHelper
    {
        /// <summary>
        /// Copies result as is.
        /// </summary>
        public static void Copy(MsgResponseAsgardClose dest, MsgResponseAsgardClose src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseAsgardClose dest, MsgResponseAsgardClose src)
        {
            // A zero result is treated as absent and does not overwrite dest.
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class AttendantData_register
    {
        /// <summary>
        /// Each id registered here is the same value that the type's own constructor assigns to
        /// MsgId: 0x8eb3f29f for AttendantData and 0xf0dfa2ed for AttendantComplexData. The two
        /// must stay in step.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<AttendantData>(0x8eb3f29fu);
            MsgFactory.RegCreator<AttendantComplexData>(0xf0dfa2edu);
        }
    }
}

namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Attendant record. It holds scalar fields, three nested EntityFightAttr blocks and an
    /// equipment inventory. As a SyncObject it can be read either whole, through Read, or as an
    /// update, through SyncReadFromStream.
    /// </summary>
    [Serializable, ProtoContract(Name="AttendantData")]
    public class AttendantData : SyncObject
    {
        /// <summary>
        /// Holds fields with numbers above 9 or otherwise unhandled. Unlike Read,
        /// SyncReadFromStream does not reset it, so such fields build up across sync updates.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="attendant_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int attendant_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="is_fight", DataFormat=DataFormat.TwosComplement)]
        public int is_fight;
        /// <summary>
        /// Nested fields default to null and are written only when non-null.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="attendant_base_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr attendant_base_attr;
        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="attendant_extend_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr attendant_extend_attr;
        [DefaultValue((string) null), ProtoMember(5, IsRequired=false, Name="attendant_combat_attr", DataFormat=DataFormat.Default)]
        public EntityFightAttr attendant_combat_attr;
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="fight_pos", DataFormat=DataFormat.TwosComplement)]
        public int fight_pos;
        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="formation_pos", DataFormat=DataFormat.TwosComplement)]
        public int formation_pos;
        [ProtoMember(8, IsRequired=false, Name="combat", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int combat;
        [DefaultValue((string) null), ProtoMember(9, IsRequired=false, Name="equip_bag", DataFormat=DataFormat.Default)]
        public AttendantEquipBagInventory equip_bag;

        public AttendantData()
        {
            base.MsgId = 0x8eb3f29fu;
        }

        /// <summary>
        /// Applies a partial update in place. Every field found in the stream is stored and its
        /// name is added to mUpdateFieldFlag; unhandled fields are handed to SyncReadFieldItem
        /// along with the same flag set. DispatchFieldUpdate runs once, after the loop, so it sees
        /// every field this stream changed. For example, a stream carrying fields 2 and 8 leaves
        /// the flags holding "is_fight" and "combat".
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            LuaEnv l;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.attendant_id = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("attendant_id");
                        break;

                    case 2:
                        this.is_fight = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("is_fight");
                        break;

                    case 3:
                    {
                        // StartSubItem confines the reader to the nested message's length, so the
                        // nested read stops at its end. EndSubItem then returns to the outer
                        // message. The nested object is created before the read only when missing,
                        // so an existing one is updated and not replaced.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.attendant_base_attr == null)
                        {
                            this.attendant_base_attr = new EntityFightAttr();
                        }
                        // The nested block is read in sync mode here, unlike in Read, so it goes
                        // through its own SyncReadFromStream.
                        this.attendant_base_attr.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(token, reader);
                        base.mUpdateFieldFlag.Add("attendant_base_attr");
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        if (this.attendant_extend_attr == null)
                        {
                            this.attendant_extend_attr = new EntityFightAttr();
                        }
                        this.attendant_extend_attr.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(token2, reader);
                        base.mUpdateFieldFlag.Add("attendant_extend_attr");
                        break;
                    }
                    case 5:
                    {
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        if (this.attendant_combat_attr == null)
                        {
                            this.attendant_combat_attr = new EntityFightAttr();
                        }
                        this.attendant_combat_attr.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(token3, reader);
                        base.mUpdateFieldFlag.Add("attendant_combat_attr");
                        break;
                    }
                    case 6:
                        this.fight_pos = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("fight_pos");
                        break;

                    case 7:
                        this.formation_pos = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("formation_pos");
                        break;

                    case 8:
                        this.combat = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("combat");
                        break;

                    case 9:
                    {
                        SubItemToken token4 = ProtoReader.StartSubItem(reader);
                        if (this.equip_bag == null)
                        {
                            this.equip_bag = new AttendantEquipBagInventory();
                        }
                        // equip_bag is read with Read even in this sync path. The outer flag
                        // "equip_bag" is still recorded below.
                        this.equip_bag.Read(reader);
                        ProtoReader.EndSubItem(token4, reader);
                        base.mUpdateFieldFlag.Add("equip_bag");
                        break;
                    }
                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
                        break;
                }
            }
            // Called after all fields are applied, and called even when the stream held no fields
            // at all.
            base.DispatchFieldUpdate();
            return;
        }

        /// <summary>
        /// Full read with no update flags and no dispatch, and nested blocks use their own Read.
        /// extend is cleared first, but scalar and nested fields are not, so an absent field keeps
        /// its old value or its existing nested object.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            LuaEnv l;
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.attendant_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.is_fight = reader.ReadInt32();
                        break;

                    case 3:
                    {
                        // Same sub-item bracketing as in the sync path. An existing nested object
                        // is reused and read into.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.attendant_base_attr == null)
                        {
                            this.attendant_base_attr = new EntityFightAttr();
                        }
                        this.attendant_base_attr.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        if (this.attendant_extend_attr == null)
                        {
                            this.attendant_extend_attr = new EntityFightAttr();
                        }
                        this.attendant_extend_attr.Read(reader);
                        ProtoReader.EndSubItem(token2, reader);
                        break;
                    }
                    case 5:
                    {
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        if (this.attendant_combat_attr == null)
                        {
                            this.attendant_combat_attr = new EntityFightAttr();
                        }
                        this.attendant_combat_attr.Read(reader);
                        ProtoReader.EndSubItem(token3, reader);
                        break;
                    }
                    case 6:
                        this.fight_pos = reader.ReadInt32();
                        break;

                    case 7:
                        this.formation_pos = reader.ReadInt32();
                        break;

                    case 8:
                        this.combat = reader.ReadInt32();
                        break;

                    case 9:
                    {
                        SubItemToken token4 = ProtoReader.StartSubItem(reader);
                        if (this.equip_bag == null)
                        {
                            this.equip_bag = new AttendantEquipBagInventory();
                        }
                        this.equip_bag.Read(reader);
                        ProtoReader.EndSubItem(token4, reader);
                        break;
                    }
                    // Field numbers other than 1 to 9 go to extend, which is created on the first
                    // one.
                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Writes fields 1 to 9 in order and skips zero ints and null nested objects. Nested
        /// objects are framed with StartSubItem and EndSubItem so that their bytes form one
        /// length-delimited field.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.attendant_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.attendant_id, writer);
            }
            if (this.is_fight != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_fight, writer);
            }
            if (this.attendant_base_attr != null)
            {
                // WireType.String is the length-delimited wire type, and the read side's
                // StartSubItem expects it for a nested message.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.attendant_base_attr, writer);
                this.attendant_base_attr.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.attendant_extend_attr != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(this.attendant_extend_attr, writer);
                this.attendant_extend_attr.Write(writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
            if (this.attendant_combat_attr != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(this.attendant_combat_attr, writer);
                this.attendant_combat_attr.Write(writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
            if (this.fight_pos != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.fight_pos, writer);
            }
            if (this.formation_pos != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.formation_pos, writer);
            }
            if (this.combat != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.combat, writer);
            }
            if (this.equip_bag != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(this.equip_bag, writer);
                this.equip_bag.Write(writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Holds attendants in a SyncMap under field 0x23 (35). Each map value is decoded as an
    /// AttendantData by the static readers below.
    /// </summary>
    [Serializable, ProtoContract(Name="AttendantComplexData")]
    public class AttendantComplexData : SyncObject
    {
        public LuaTable extend;
        /// <summary>
        /// Null until the first read of field 35, or until Copy or Merge fills it from a source.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(0x23, IsRequired=false, Name="attendantmap", DataFormat=DataFormat.Default)]
        public SyncMap attendantmap;

        public AttendantComplexData()
        {
            base.MsgId = 0xf0dfa2edu;
        }

        /// <summary>
        /// Reads one field header and then an int32 as the map key. The header's field number is
        /// not checked, so whatever field comes first in an entry supplies the key.
        /// </summary>
        private static object ReadAttendantKey(ProtoReader subReader)
        {
            subReader.ReadFieldHeader();
            return subReader.ReadInt32();
        }

        /// <summary>
        /// Decodes one map value into the dictionary behind map, which must be a
        /// Dictionary&lt;object, object&gt;. If the key already holds an AttendantData, that object
        /// is read into in place, so its fields missing from this entry keep their values. For
        /// example, if key 7 has combat 900 and the entry carries only is_fight, combat stays 900.
        /// Values are read with Read, not SyncReadFromStream, so no per-attendant update flags are
        /// raised.
        /// </summary>
        private static void ReadAttendantValue(object map, object mapKey, ProtoReader subReader)
        {
            Dictionary<object, object> dict = map as Dictionary<object, object>;
            if (!dict.ContainsKey(mapKey))
            {
                // Placing a null entry first makes the indexer read on the next line succeed for a
                // new key instead of throwing KeyNotFoundException.
                dict[mapKey] = null;
            }
            AttendantData data = dict[mapKey] as AttendantData;
            subReader.ReadFieldHeader();
            // The value is a nested message, so it gets its own sub-item bounds. The header read
            // just before this positions the reader on it.
            SubItemToken subToken = ProtoReader.StartSubItem(subReader);
            if (data == null)
            {
                data = new AttendantData();
            }
            data.Read(subReader);
            // Storing back is needed when data was newly created. For an existing entry it assigns
            // the same object again.
            dict[mapKey] = data;
            ProtoReader.EndSubItem(subToken, subReader);
        }

        /// <summary>
        /// Sync update of the map field. An existing attendantmap is kept, not replaced, and the
        /// key and value readers are installed on it right before its Read call. Only the field
        /// name "attendantmap" is flagged, never individual keys. DispatchFieldUpdate runs once
        /// after the loop.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            LuaEnv l;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 0x23:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.attendantmap == null)
                        {
                            this.attendantmap = new SyncMap();
                        }
                        READKEY key = new READKEY(ReadAttendantKey);
                        READVALUE value2 = new READVALUE(ReadAttendantValue);
                        // Both delegates are set before attendantmap.Read. Read is the call that
                        // consumes the sub-item, so the delegates need to be in place by then.
                        this.attendantmap.SetReadKeyFun(key);
                        this.attendantmap.SetReadValueFun(value2);
                        this.attendantmap.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        base.mUpdateFieldFlag.Add("attendantmap");
                        break;
                    }
                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
                        break;
                }
            }
            base.DispatchFieldUpdate();
            return;
        }

        /// <summary>
        /// Same map read as the sync path but without flags or dispatch. extend is reset first,
        /// while attendantmap is kept and read into.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            LuaEnv l;
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 0x23:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.attendantmap == null)
                        {
                            this.attendantmap = new SyncMap();
                        }
                        READKEY key = new READKEY(ReadAttendantKey);
                        READVALUE value2 = new READVALUE(ReadAttendantValue);
                        this.attendantmap.SetReadKeyFun(key);
                        this.attendantmap.SetReadValueFun(value2);
                        this.attendantmap.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        l = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Only the map is written, as one length-delimited field 35. A null map writes nothing.
        /// Encoding the entries is left to SyncMap.Write.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.attendantmap != null)
            {
                ProtoWriter.WriteFieldHeader(0x23, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.attendantmap, writer);
                this.attendantmap.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;
    using XLua;

    public class AttendantDataHelper
    {
        /// <summary>
        /// Makes dest match src field by field. Scalars are assigned even when zero. A null nested
        /// field in src makes dest's null too. Otherwise dest's existing nested object, or a new
        /// one, receives a deep copy through the nested type's helper, so dest never shares a
        /// nested object with src. extend is not copied.
        /// </summary>
        public static void Copy(AttendantData dest, AttendantData src)
        {
            dest.attendant_id = src.attendant_id;
            dest.is_fight = src.is_fight;
            if (src.attendant_base_attr == null)
            {
                dest.attendant_base_attr = null;
            }
            else
            {
                if (dest.attendant_base_attr == null)
                {
                    dest.attendant_base_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Copy(dest.attendant_base_attr, src.attendant_base_attr);
            }
            if (src.attendant_extend_attr == null)
            {
                dest.attendant_extend_attr = null;
            }
            else
            {
                if (dest.attendant_extend_attr == null)
                {
                    dest.attendant_extend_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Copy(dest.attendant_extend_attr, src.attendant_extend_attr);
            }
            if (src.attendant_combat_attr == null)
            {
                dest.attendant_combat_attr = null;
            }
            else
            {
                if (dest.attendant_combat_attr == null)
                {
                    dest.attendant_combat_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Copy(dest.attendant_combat_attr, src.attendant_combat_attr);
            }
            dest.fight_pos = src.fight_pos;
            dest.formation_pos = src.formation_pos;
            dest.combat = src.combat;
            if (src.equip_bag == null)
            {
                dest.equip_bag = null;
            }
            else
            {
                if (dest.equip_bag == null)
                {
                    dest.equip_bag = new AttendantEquipBagInventory();
                }
                AttendantEquipBagInventoryHelper.Copy(dest.equip_bag, src.equip_bag);
            }
        }

        /// <summary>
        /// Overlays src on dest: zero ints and null nested fields in src leave dest's value alone.
        /// Nested objects are merged recursively and not swapped in. For example, with dest.combat
        /// = 1200 and src.combat = 0, dest keeps 1200. With src.attendant_base_attr set, only its
        /// own non-default values reach dest's block.
        /// </summary>
        public static void Merge(AttendantData dest, AttendantData src)
        {
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            if (src.is_fight != 0)
            {
                dest.is_fight = src.is_fight;
            }
            if (src.attendant_base_attr != null)
            {
                if (dest.attendant_base_attr == null)
                {
                    dest.attendant_base_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Merge(dest.attendant_base_attr, src.attendant_base_attr);
            }
            if (src.attendant_extend_attr != null)
            {
                if (dest.attendant_extend_attr == null)
                {
                    dest.attendant_extend_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Merge(dest.attendant_extend_attr, src.attendant_extend_attr);
            }
            if (src.attendant_combat_attr != null)
            {
                if (dest.attendant_combat_attr == null)
                {
                    dest.attendant_combat_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Merge(dest.attendant_combat_attr, src.attendant_combat_attr);
            }
            if (src.fight_pos != 0)
            {
                dest.fight_pos = src.fight_pos;
            }
            if (src.formation_pos != 0)
            {
                dest.formation_pos = src.formation_pos;
            }
            if (src.combat != 0)
            {
                dest.combat = src.combat;
            }
            if (src.equip_bag != null)
            {
                if (dest.equip_bag == null)
                {
                    dest.equip_bag = new AttendantEquipBagInventory();
                }
                AttendantEquipBagInventoryHelper.Merge(dest.equip_bag, src.equip_bag);
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;
    using XLua;

    public class AttendantComplexDataHelper
    {
        /// <summary>
        /// A null source map clears dest's map. Otherwise dest keeps or creates its own SyncMap and
        /// SyncMapHelper.Copy fills it, so the two never share one map object.
        /// </summary>
        public static void Copy(AttendantComplexData dest, AttendantComplexData src)
        {
            if (src.attendantmap == null)
            {
                dest.attendantmap = null;
            }
            else
            {
                if (dest.attendantmap == null)
                {
                    dest.attendantmap = new SyncMap();
                }
                SyncMapHelper.Copy(dest.attendantmap, src.attendantmap);
            }
        }

        public static void Merge(AttendantComplexData dest, AttendantComplexData src)
        {
            // A null source map leaves dest's map untouched. When dest has none yet, an empty one
            // is created before merging into it.
            if (src.attendantmap != null)
            {
                if (dest.attendantmap == null)
                {
                    dest.attendantmap = new SyncMap();
                }
                SyncMapHelper.Merge(dest.attendantmap, src.attendantmap);
            }
        }
    }
}

namespace game_common.net_msg
{
    using System;

    public class AttendantMsg_register
    {
        /// <summary>
        /// Registers each attendant message type with MsgFactory under its own numeric id. Every
        /// type and every id in this list is distinct.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<AttendantItemPos>(0x1fa3cd64u);
            MsgFactory.RegCreator<MsgReqSetAttendantFightState>(0x74b06d1u);
            MsgFactory.RegCreator<MsgRespSetAttendantFightState>(0x3ec1deb9u);
            MsgFactory.RegCreator<MsgReqUnlockAttendant>(0xfd8a13e3u);
            MsgFactory.RegCreator<MsgRespUnlockAttendant>(0xa5587215u);
            MsgFactory.RegCreator<MsgReqSetAttendantFormationPos>(0x5b68d168u);
            MsgFactory.RegCreator<MsgRespSetAttendantFormationPos>(0x7e4453abu);
            MsgFactory.RegCreator<MsgRequestComposeAttendantEquip>(0xd1681c41u);
            MsgFactory.RegCreator<MsgResponseComposeAttendantEquip>(0x3968a5au);
            MsgFactory.RegCreator<MsgRequestBatchComposeAttendantEquip>(0x1d191e99u);
            MsgFactory.RegCreator<MsgResponseBatchComposeAttendantEquip>(0x9e56ff35u);
            MsgFactory.RegCreator<MsgRequestRefreshAttendantEquip>(0x334270f7u);
            MsgFactory.RegCreator<MsgResponseRefreshAttendantEquip>(0xe1bce6ecu);
            MsgFactory.RegCreator<MsgRequestAttendantEquipRefreshReplace>(0x1ff8edceu);
            MsgFactory.RegCreator<MsgResponseAttendantEquipRefreshReplace>(0xca474f8au);
            MsgFactory.RegCreator<MsgRequestAttendantEquipInlayStone>(0xb0142df2u);
            MsgFactory.RegCreator<MsgResponseAttendantEquipInlayStone>(0xdd799336u);
            MsgFactory.RegCreator<MsgRequestAttendantEquipUpgradeStone>(0x20e7637au);
            MsgFactory.RegCreator<MsgResponseAttendantEquipUpgradeStone>(0xa3a882d6u);
        }
    }
}
