/*
 * Defines the boat-related protobuf messages, with hand-written Read and Write methods that decode
 * and encode them field by field through ProtoReader and ProtoWriter. Each constructor stamps a
 * fixed MsgId, and BoatMsg_register passes that same number to MsgFactory.RegCreator for the same
 * class. Read walks field headers until the reader returns 0 and assigns the field numbers it
 * knows. Every other field number goes to LuaProtoUtility and is collected in the extend table,
 * which is created only when needed. Write emits only non-default scalars and every list element,
 * in ascending field-number order, and never writes extend. MsgRequestLoadBoat nests LoadItemData
 * entries and MsgResponseBoatList nests a SyncPlayerBoatData, each as a length-delimited sub-item
 * whose own Read or Write runs between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    /// <summary>
    /// Request carrying a player id (uint) and an operation type; both travel as varints and are
    /// left off the wire when zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestBoatList")]
    public class MsgRequestBoatList : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class has no case for; Read resets it to null and
        /// creates it only when the first such field arrives, so it stays null when only fields 1
        /// and 2 are present.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint playerid;
        [ProtoMember(2, IsRequired = false, Name = @"optype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int optype;

        public MsgRequestBoatList()
        {
            // This value and the id passed to RegCreator for this class must be changed together.
            MsgId = 2721024614;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Dropping the previous table keeps unknown fields from an earlier Read on a reused
            // instance from surviving.
            this.extend = null;
            int field_num = 0;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the current
            // sub-item when nested, which ends the loop; fields may come in any order and a
            // repeated scalar field overwrites the earlier value.
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: playerid = reader.ReadUInt32(); break;
                    case 2: optype = reader.ReadInt32(); break;
                    // The unknown field's value is handed to ReadFieldItem with the reader
                    // positioned on it; that call has to consume the value, because the next
                    // ReadFieldHeader starts wherever it stops.
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
// The Lua environment is fetched only on this path, so a message that has no unknown fields never
// touches it.
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            // Zero is the declared default and is omitted; on a fresh instance an absent field
            // reads back as 0. Example: playerid 0 with optype 3 writes only field 2.
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (optype != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(optype, writer);
            }
        }

    }

    /// <summary>
    /// Message with no fields: Read consumes nothing and Write emits an empty body, so the only
    /// thing that sets it apart is its MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestStartLoadBoat")]
    public class MsgRequestStartLoadBoat : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Not assigned by this class's Read.
        /// </summary>
        public XLua.LuaTable extend;

        public MsgRequestStartLoadBoat()
        {
            MsgId = 102888316;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {

        }

    }

    /// <summary>
    /// One entry of a load request: a grid, an item id and a list of bag indexes. It derives from
    /// Msg and has its own MsgId, but the shown writer embeds it in MsgRequestLoadBoat as field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LoadItemData")]
    public class LoadItemData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"boatgrid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int boatgrid;
        /// <summary>
        /// Declared between fields 1 and 2 but numbered 3; Read and Write match on the wire number,
        /// not on declaration order.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"boatitemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int boatitemid;
        /// <summary>
        /// Starts as an empty list so Read can add without a null check; Read appends to it and
        /// does not clear it first.
        /// </summary>
        [ProtoMember(2, Name = @"bagindexs", DataFormat = DataFormat.TwosComplement)]
        public List<int> bagindexs = new List<int>();


        public LoadItemData()
        {
            MsgId = 459979590;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: boatgrid = reader.ReadInt32(); break;
                    case 2:
                        // Field 2 accepts both repeated encodings: separate varint entries that
                        // each carry a header, or one length-delimited packed block.
                        if (reader.WireType != WireType.String)
                        {
                            // Reads the first value, then keeps reading while the next header is
                            // again field 2, so a run like [2:4][2:7] is taken in one pass; when
                            // the next field differs, TryReadFieldHeader leaves it for the outer
                            // loop.
                            int field = reader.FieldNumber;                                   
                            do { bagindexs.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(field));

                        }
                        else
                        {
                            // Packed form: the sub-item bounds the block and HasSubValue reports
                            // whether values remain before that bound, so a block holding 4 and 7
                            // adds both and then stops.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                bagindexs.Add(reader.ReadInt32());
                            
                            // Restores the outer message's limit before the next header is read.
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;

                    case 3: boatitemid = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        /// <summary>
        /// Emits fields 1, 2, 3 in that order.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if (boatgrid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(boatgrid, writer);
            }

            if (bagindexs != null)
            {
                // Always uses the unpacked form, one header per element, which Read's first branch
                // handles. Example: [4, 7] becomes header 2, varint 4, header 2, varint 7. Zero
                // elements are written, unlike zero scalars, and an empty list writes nothing.
                foreach (System.Int32 i in bagindexs)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant,writer);
                    ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
            
            if (boatitemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(boatitemid, writer);
            }
        }
    }

    /// <summary>
    /// Request carrying a player id and a list of LoadItemData entries, each serialized as a nested
    /// length-delimited message under field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestLoadBoat")]
    public class MsgRequestLoadBoat : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint playerid;
        [ProtoMember(2, Name = @"loadlist", DataFormat = DataFormat.Default)]
        public List<LoadItemData> loadlist = new List<LoadItemData>();


        public MsgRequestLoadBoat()
        {
            MsgId = 1273197700;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: playerid = reader.ReadUInt32(); break;
                    case 2:
                    {
// loadlist is cleared whenever a run of field 2 starts, and the do/while then collects that run.
// If field 2 is interrupted by another field and resumes later, the later run replaces the earlier
// entries instead of adding to them.
int field = reader.FieldNumber;
loadlist.Clear();
SubItemToken token;
LoadItemData data;
                        // Each entry opens a sub-item, so LoadItemData.Read stops at that entry's
                        // end, when its own ReadFieldHeader returns 0; a new instance per entry
                        // keeps entries from sharing state.
                        do { token = ProtoReader.StartSubItem(reader);
data = new LoadItemData();
data.Read(reader);
loadlist.Add(data);
// The entry is closed before TryReadFieldHeader checks whether another field-2 entry follows.
ProtoReader.EndSubItem(token, reader);
 } while (reader.TryReadFieldHeader(field));
}break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        /// <summary>
        /// Field 1 is written only when nonzero; every loadlist element is written, and an empty
        /// list writes nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }

            if (loadlist != null)
            {
                SubItemToken token;
                foreach (LoadItemData vbLoadItemData in loadlist)
                {
                    // Each element gets its own field-2 header with the String wire type, which
                    // Read expects. StartSubItem and EndSubItem wrap the element's Write so the
                    // element's length is recorded ahead of its bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String,writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem(vbLoadItemData, writer);
                    vbLoadItemData.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// No fields, like MsgRequestStartLoadBoat; both Read and Write have empty bodies.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestStartBoat")]
    public class MsgRequestStartBoat : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestStartBoat()
        {
            MsgId = 2848018021;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {

        }

    }

    /// <summary>
    /// Request naming a boat item id and a grid, both int varints omitted when zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestCallHelpGuild")]
    public class MsgRequestCallHelpGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"boatitemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int boatitemid;
        [ProtoMember(2, IsRequired = false, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grid;

        public MsgRequestCallHelpGuild()
        {
            MsgId = 1144599897;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: boatitemid = reader.ReadInt32(); break;
                    case 2: grid = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if (boatitemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(boatitemid, writer);
            }
            if (grid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
            }
        }
    }

    /// <summary>
    /// Same two fields as the guild request plus a player id at field 3. Here playerid is an int
    /// read with ReadInt32, unlike the uint playerid of MsgRequestBoatList and MsgRequestLoadBoat.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestCallHelpFriend")]
    public class MsgRequestCallHelpFriend : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"boatitemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int boatitemid;
        [ProtoMember(2, IsRequired = false, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grid;
        [ProtoMember(3, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerid;

        public MsgRequestCallHelpFriend()
        {
            MsgId = 107759129;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: boatitemid = reader.ReadInt32(); break;
                    case 2: grid = reader.ReadInt32(); break;
                    case 3: playerid = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if (boatitemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(boatitemid, writer);
            }
            if (grid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
            }
            if (playerid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
        }

    }

    /// <summary>
    /// Response carrying an optional nested SyncPlayerBoatData plus result, reason and optype
    /// integers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseBoatList")]
    public class MsgResponseBoatList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"boatdata", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SyncPlayerBoatData boatdata = null;
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        [ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason;
        [ProtoMember(4, IsRequired = false, Name = @"optype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int optype;

        public MsgResponseBoatList()
        {
            MsgId = 1868288151;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {

            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // An existing boatdata is reused rather than replaced, so a repeated
                            // field 1 is read into the same object, in line with protobuf's merge
                            // rule for embedded messages.
                            if (boatdata == null)
                                boatdata = new SyncPlayerBoatData();
                            // Runs inside the sub-item, so the nested read loop ends at the
                            // embedded message's length and not at the end of the whole response.
                            boatdata.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    case 2: result = reader.ReadInt32(); break;
                    case 3: reason = reader.ReadInt32(); break;
                    case 4: optype = reader.ReadInt32(); break;
                    default:
                        {
                            XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
                        }
                        break;
                }
            }
            

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written first, as a length-delimited sub-item, and omitted entirely when null.
            if (boatdata != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(boatdata, writer);
                boatdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
            if (optype != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(optype, writer);
            }
        }

    }

    /// <summary>
    /// Result of a load request: a player id (int here), a result and a reason. Each is omitted
    /// when zero, so when all three are zero the body is empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseLoadBoatRet")]
    public class MsgResponseLoadBoatRet : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerid;
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        [ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason;

        public MsgResponseLoadBoatRet()
        {
            MsgId = 3905793277;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: playerid = reader.ReadInt32(); break;
                    case 2: result = reader.ReadInt32(); break;
                    case 3: reason = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }

    /// <summary>
    /// Result and reason pair; zero values are not written and read back as 0 on a fresh instance.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseStartLoad")]
    public class MsgResponseStartLoad : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        [ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason;

        public MsgResponseStartLoad()
        {
            MsgId = 2665390050;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: result = reader.ReadInt32(); break;
                    case 2: reason = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }

    }

    /// <summary>
    /// Same field layout as MsgResponseStartLoad; only the MsgId tells the two apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseStartBoat")]
    public class MsgResponseStartBoat : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        [ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason;

        public MsgResponseStartBoat()
        {
            MsgId = 1672935605;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: result = reader.ReadInt32(); break;
                    case 2: reason = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }

    /// <summary>
    /// Another result and reason pair, set apart from the other responses of this layout only by
    /// its MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseHelpInGuild")]
    public class MsgResponseHelpInGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        [ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason;

        public MsgResponseHelpInGuild()
        {
            MsgId = 2644839666;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field_num = 0;
            while ((field_num = reader.ReadFieldHeader())>0)
            {
                switch (field_num)
                {
                    case 1: result = reader.ReadInt32(); break;
                    case 2: reason = reader.ReadInt32(); break;
                    default:
{
XLua.LuaEnv LuaEnv = LuaManager.Instance.LuaEnv;
if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, this.extend, MsgId, field_num);
}break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }

    }

}
