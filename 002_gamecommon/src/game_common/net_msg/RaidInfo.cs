/*
 * Defines the raid messages and their copy helpers. Each message class sets a fixed MsgId in its
 * constructor and encodes itself by hand through protobuf-net's ProtoReader and ProtoWriter, while
 * its ProtoContract and ProtoMember attributes record the same field numbers and names. Read walks
 * the field headers, stores known numbers in typed fields and passes any other number, together
 * with the reader, to LuaProtoUtility and a per-instance extend table. Write emits scalar fields
 * only when nonzero. MsgRaidInfo nests each RaidElemInfo as a length-prefixed sub-message through
 * that element's own Read and Write. The helper classes copy or merge typed fields and leave
 * extend alone.
 */
namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    /// <summary>
    /// One raid entry made of three varint integers in fields 1 to 3, used on its own or as the
    /// element type of MsgRaidInfo.raids.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="RaidElemInfo")]
    [Serializable]
    public class RaidElemInfo : Msg
    {
        /// <summary>
        /// Zero is both the declared default and the value Write skips, so an unset field and an
        /// explicit zero look the same on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="dungeon_type"), DefaultValue(0)]
        public int dungeon_type;
        [DefaultValue(0), ProtoBuf.ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="floor")]
        public int floor;
        [DefaultValue(0), ProtoBuf.ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="points")]
        public int points;
        /// <summary>
        /// Holds fields whose numbers Read does not recognise; it stays null unless at least one
        /// such field arrives, and Write never emits it.
        /// </summary>
        public LuaTable extend = null;

        public RaidElemInfo()
        {
            // Fixed id for this message type; in these classes MsgId is assigned only in
            // constructors.
            this.MsgId = 0xda06eb84;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so a reused instance does not carry unknown fields from an earlier
            // message; the typed fields are not reset, so any number absent from the stream keeps
            // its previous value.
            this.extend = null;
            int num;
            // ReadFieldHeader yields 0 once the current message or sub-item has no more fields,
            // which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Known numbers continue straight to the next header; any other number falls
                    // out of the switch into the Lua path below.
                    case 1:
                        this.dungeon_type = reader.ReadInt32();
                        continue;

                    case 2:
                        this.floor = reader.ReadInt32();
                        continue;

                    case 3:
                        this.points = reader.ReadInt32();
                        continue;
                }
                // Example: a header with number 4 matches no case, so the table is created on this
                // first visit and the field is handed over with its number; a later number 5 in
                // the same Read reuses that table.
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (this.extend == null)
                {
                    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                }
                // This method does not read the field's value itself; ReadFieldItem gets the
                // reader positioned just after the header, plus the field number and MsgId.
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
            }
            return;
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Example: dungeon_type 2, floor 0 and points 150 write headers 1 and 3 only, and
            // reading that back leaves floor at its default 0. Negative values are still written
            // as varints, which protobuf stores sign-extended in ten bytes.
            if (this.dungeon_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dungeon_type, writer);
            }
            if (this.floor != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.floor, writer);
            }
            if (this.points != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.points, writer);
            }
        }
    }

    /// <summary>
    /// Request with no body: Read and Write do nothing, so the message carries no fields of its own
    /// and extend is never filled.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestRaidInfo")]
    public class MsgRequestRaidInfo : Msg
    {
        public LuaTable extend = null;

        public MsgRequestRaidInfo()
        {
            this.MsgId = 0x8d591cb0;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [ProtoBuf.ProtoContract(Name="MsgRaidInfo"), Serializable]
    public class MsgRaidInfo : Msg
    {
        [ProtoBuf.ProtoMember(1, DataFormat=DataFormat.Default, Name="raids")]
        public List<RaidElemInfo> raids = new List<RaidElemInfo>();
        public LuaTable extend = null;

        public MsgRaidInfo()
        {
            this.MsgId = 0x9043bbe;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Only field 1 is known here; every other number goes to the extend path below.
                if (num == 1)
                {
                    // num2 equals num; it fixes the field number the inner loop keeps matching.
                    int num2 = reader.FieldNumber;
                    // Clearing at the start of a run makes Read replace, not append to, entries
                    // held by a reused instance.
                    this.raids.Clear();
                    // StartSubItem reads the entry's length prefix and bounds the nested Read,
                    // whose own header loop stops at that limit; EndSubItem returns to the outer
                    // message. TryReadFieldHeader consumes the next header only when it is field 1
                    // again, so three back-to-back entries give one Clear and three Adds, and any
                    // other header is left for the outer loop.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        RaidElemInfo item = new RaidElemInfo();
                        item.Read(reader);
                        this.raids.Add(item);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(num2));
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                }
            }
            return;
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken token;
            // A null list writes nothing, and so does an empty one; both read back as an empty
            // list.
            if (this.raids != null)
            {
                using (List<RaidElemInfo>.Enumerator enumerator = this.raids.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        RaidElemInfo current = enumerator.Current;
                        // Wire type String is protobuf's length-delimited type, used here for an
                        // embedded message.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        // StartSubItem opens the length-prefixed block, and EndSubItem fills in
                        // its length after the element has written its own fields.
                        token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        current.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raid request of five varint integers in fields 1 to 5, following the same read and write
    /// pattern as RaidElemInfo with two more fields.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgRequestRaid"), Serializable]
    public class MsgRequestRaid : Msg
    {
        [ProtoBuf.ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="dungeon_type"), DefaultValue(0)]
        public int dungeon_type;
        [DefaultValue(0), ProtoBuf.ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="floor")]
        public int floor;
        [DefaultValue(0), ProtoBuf.ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="points")]
        public int points;
        [ProtoBuf.ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="cost"), DefaultValue(0)]
        public int cost;
        [ProtoBuf.ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="times"), DefaultValue(0)]
        public int times;
        public LuaTable extend = null;

        public MsgRequestRaid()
        {
            this.MsgId = 0xbd7d220d;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.dungeon_type = reader.ReadInt32();
                        break;

                    case 2:
                        this.floor = reader.ReadInt32();
                        break;

                    case 3:
                        this.points = reader.ReadInt32();
                        break;

                    case 4:
                        this.cost = reader.ReadInt32();
                        break;

                    case 5:
                        this.times = reader.ReadInt32();
                        break;

                    // Numbers outside 1 to 5, such as 6, go to the extend table, which is created
                    // on the first such field and reused afterwards.
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
            return;
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each of the five fields is written only when nonzero, in ascending field-number
            // order.
            if (this.dungeon_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dungeon_type, writer);
            }
            if (this.floor != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.floor, writer);
            }
            if (this.points != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.points, writer);
            }
            if (this.cost != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.cost, writer);
            }
            if (this.times != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.times, writer);
            }
        }
    }

    /// <summary>
    /// Response with no body, like MsgRequestRaidInfo; only its MsgId differs.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgResponseRaidSuccess"), Serializable]
    public class MsgResponseRaidSuccess : Msg
    {
        public LuaTable extend = null;

        public MsgResponseRaidSuccess()
        {
            this.MsgId = 0xc66e883b;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Static helpers for RaidElemInfo; neither method touches extend or MsgId.
    /// </summary>
    public class RaidElemInfoHelper
    {
        /// <summary>
        /// Copies all three fields, zeros included, so dest ends equal to src in every typed field.
        /// </summary>
        public static void Copy(RaidElemInfo dest, RaidElemInfo src)
        {
            dest.dungeon_type = src.dungeon_type;
            dest.floor = src.floor;
            dest.points = src.points;
        }

        /// <summary>
        /// Takes only nonzero values from src, so a zero can never clear a value in dest. Example:
        /// dest (1, 5, 40) merged with src (0, 7, 0) becomes (1, 7, 40).
        /// </summary>
        public static void Merge(RaidElemInfo dest, RaidElemInfo src)
        {
            if (src.dungeon_type != 0)
            {
                dest.dungeon_type = src.dungeon_type;
            }
            if (src.floor != 0)
            {
                dest.floor = src.floor;
            }
            if (src.points != 0)
            {
                dest.points = src.points;
            }
        }
    }

    /// <summary>
    /// Both methods are empty because the message has no typed fields.
    /// </summary>
    public class MsgRequestRaidInfoHelper
    {
        public static void Copy(MsgRequestRaidInfo dest, MsgRequestRaidInfo src)
        {
        }

        public static void Merge(MsgRequestRaidInfo dest, MsgRequestRaidInfo src)
        {
        }
    }

    public class MsgRaidInfoHelper
    {
        /// <summary>
        /// Builds fresh elements rather than sharing src's, so later changes to elements of one
        /// list do not show in the other; extend on the new elements stays null.
        /// </summary>
        public static void Copy(MsgRaidInfo dest, MsgRaidInfo src)
        {
            dest.raids.Clear();
            using (List<RaidElemInfo>.Enumerator enumerator = src.raids.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RaidElemInfo current = enumerator.Current;
                    RaidElemInfo item = new RaidElemInfo();
                    RaidElemInfoHelper.Copy(item, current);
                    dest.raids.Add(item);
                }
            }
        }

        /// <summary>
        /// Same steps as Copy: dest.raids is cleared and rebuilt from src, so merging with an empty
        /// src list leaves dest.raids empty.
        /// </summary>
        public static void Merge(MsgRaidInfo dest, MsgRaidInfo src)
        {
            dest.raids.Clear();
            using (List<RaidElemInfo>.Enumerator enumerator = src.raids.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RaidElemInfo current = enumerator.Current;
                    RaidElemInfo item = new RaidElemInfo();
                    RaidElemInfoHelper.Copy(item, current);
                    dest.raids.Add(item);
                }
            }
        }
    }

    public class MsgRequestRaidHelper
    {
        public static void Copy(MsgRequestRaid dest, MsgRequestRaid src)
        {
            dest.dungeon_type = src.dungeon_type;
            dest.floor = src.floor;
            dest.points = src.points;
            dest.cost = src.cost;
            dest.times = src.times;
        }

        /// <summary>
        /// Example: src with cost 0 and times 3 leaves dest.cost unchanged and sets dest.times to
        /// 3.
        /// </summary>
        public static void Merge(MsgRequestRaid dest, MsgRequestRaid src)
        {
            if (src.dungeon_type != 0)
            {
                dest.dungeon_type = src.dungeon_type;
            }
            if (src.floor != 0)
            {
                dest.floor = src.floor;
            }
            if (src.points != 0)
            {
                dest.points = src.points;
            }
            if (src.cost != 0)
            {
                dest.cost = src.cost;
            }
            if (src.times != 0)
            {
                dest.times = src.times;
            }
        }
    }

    /// <summary>
    /// Both methods are empty because the message has no typed fields.
    /// </summary>
    public class MsgResponseRaidSuccessHelper
    {
        public static void Copy(MsgResponseRaidSuccess dest, MsgResponseRaidSuccess src)
        {
        }

        public static void Merge(MsgResponseRaidSuccess dest, MsgResponseRaidSuccess src)
        {
        }
    }
}
