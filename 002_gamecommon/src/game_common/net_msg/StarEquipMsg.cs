/*
 * Defines the hand-written protobuf messages for one game feature plus a synced data object, each
 * reading and writing its fields through protobuf-net's ProtoReader and ProtoWriter. Register
 * binds each request and response type to a 32-bit id in MsgFactory, the same id each constructor
 * puts in MsgId. Every Read loops over field headers, stores known field numbers in public fields,
 * and passes any other field number to LuaProtoUtility, which collects it in a lazily created Lua
 * table held in extend. Every Write emits only fields that are non-zero or non-null. StarEquipData
 * also has SyncReadFromStream, which records each field name read in mUpdateFieldFlag and calls
 * DispatchFieldUpdate at the end.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
	// 魂器相关

	public class StarEquipMsg_register
    {
        /// <summary>
        /// Each type is registered under the same hex id that its constructor assigns to MsgId, so
        /// changing an id means changing both places; request and response types share a trailing
        /// comment because they form one exchange.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestLoadEquip>(0x8E3CA1F0); // 装备魂器
            MsgFactory.RegCreator<MsgResponseLoadEquip>(0x444B1720); // 装备魂器
            MsgFactory.RegCreator<MsgRequestUnLoadEquip>(0x5E8D2CBA); // 替下魂器
            MsgFactory.RegCreator<MsgResponseUnLoadEquip>(0xFDB7356B); // 替下魂器
            MsgFactory.RegCreator<MsgRequestStrength>(0xF4C03DD7); // 魂器培养
            MsgFactory.RegCreator<MsgResponseStrength>(0x39B46726); // 魂器培养
            MsgFactory.RegCreator<MsgRequestFightCtrl>(0xB3F98B56); // 魂器是否出战
            MsgFactory.RegCreator<MsgResponseFightCtrl>(0x798E3D86); // 魂器是否出战
            MsgFactory.RegCreator<MsgRequestAddFightNum>(0x9E2B4E47); // 增加魂器携带上限
            MsgFactory.RegCreator<MsgRequestStarEquipCompose>(0x58215885); // 魂器合成
            MsgFactory.RegCreator<MsgResponseStarEquipCompose>(0x6D739915); // 魂器合成
            MsgFactory.RegCreator<MsgRequestStarEquipSell>(0xD8CE42D9); // 魂器出售
            MsgFactory.RegCreator<MsgResponseStarEquipSell>(0x2486BD7D); // 魂器出售
            MsgFactory.RegCreator<MsgRequestStarEquipPreview>(0x4FE863A3); // 魂器白板信息查询
            MsgFactory.RegCreator<MsgResponseStarEquipPreview>(0x7ABAA233); // 魂器白板信息查询
        }
    }

    /// <summary>
    /// Carries two int-keyed maps and three int counters, readable either as a full replace through
    /// Read or as an incremental sync through SyncReadFromStream that reports which fields arrived.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"StarEquipData")]
    public class StarEquipData : ProtoBuf.Net.SyncObject
    {
        public StarEquipData() { MsgId = 0x0FD01E82; }

        /// <summary>
        /// Receives fields whose numbers this class does not declare, built by LuaProtoUtility with
        /// this object's MsgId; it stays null while no such field has been seen.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Field 1, an int-keyed SyncMap whose values are decoded as StarEquip objects by the
        /// callbacks installed in the read methods below.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bags", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public SyncMap bags;

        /// <summary>
        /// Field 2, an int-keyed SyncMap whose values are decoded as StarData objects, read the
        /// same way as bags.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equipbags", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public SyncMap equipbags;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fight_num", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int fight_num;

        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"id_generator", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int id_generator;

        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bag_num_limit", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int bag_num_limit;

		/// <summary>
		/// Parses like Read, but it also adds the name of each field it meets to mUpdateFieldFlag,
		/// and it leaves extend in place, so extra fields from successive sync messages land in the
		/// same Lua table.
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
            int fieldheader;
            // ReadFieldHeader returns 0 or less at the end of this message, which ends the loop.
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
						{
							// Field 1 is length-delimited, so its bytes are bounded by a sub-item
							// token that must be closed with EndSubItem after the map is read.
							ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
							// An existing map object is kept rather than replaced, so its stored
							// values can be updated in place by the value callback.
							if (bags == null)
							{
								bags = new SyncMap();
							}
							// Called by the SyncMap for each entry: it skips the entry's key
							// header and reads the key as an int32.
							READKEY readk5 = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							};

							// Called by the SyncMap with the key just read; it treats map as a
							// Dictionary<object, object> and decodes one nested StarEquip for that
							// key.
							READVALUE readvalue5 = (object map, object key, ProtoBuf.ProtoReader subReader) =>
							{
								Dictionary<object, object>x = map as Dictionary<object, object>;
								// Putting null under a missing key first keeps the indexer below
								// from throwing KeyNotFoundException.
								if (!x.ContainsKey(key))
									x [key] = null;
								// An existing StarEquip under this key is reused and re-read; a
								// missing one, or a value of another type, yields null and a fresh
								// object is made.
								var xx = x [key] as StarEquip;
								// The value has its own field header and length prefix inside the
								// entry, so the header is skipped and a nested sub-item opened
								// before StarEquip.Read.
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (xx == null)
								{
										xx = new StarEquip();
								}
								xx.Read(subReader);
								x[key] = xx;
								ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
							};
							// Both callbacks must be set before bags.Read, which uses them to
							// decode each entry.
							bags.SetReadKeyFun(readk5);
							bags.SetReadValueFun(readvalue5);
							bags.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token5, reader);
							// The flag name matches the field name, for use by DispatchFieldUpdate
							// after the loop.
							mUpdateFieldFlag.Add("bags");
							break;
						}
                    case 2:
                        {
							// Same steps as field 1, but the values are StarData objects and the
							// map is equipbags.
							ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
							if (equipbags == null)
							{
								equipbags = new SyncMap();
							}
							READKEY readk5 = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							};

							READVALUE readvalue5 = (object map, object key, ProtoBuf.ProtoReader subReader) =>
							{
								Dictionary<object, object> x = map as Dictionary<object, object>;
								if (!x.ContainsKey(key))
									x [key] = null;
								var xx = x [key] as StarData;
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (xx == null)
								{
										xx = new StarData();
								}
								xx.Read(subReader);
								x[key] = xx;
								ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
							};
							equipbags.SetReadKeyFun(readk5);
							equipbags.SetReadValueFun(readvalue5);
							equipbags.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token5, reader);
							mUpdateFieldFlag.Add("equipbags");
							break;
						}
					// Scalar fields 3 to 5 are plain varint int32 values; a field absent from the
					// stream keeps its old value and is not flagged.
					case 3:
                        fight_num = reader.ReadInt32();
                        mUpdateFieldFlag.Add("fight_num");
                        break;
					case 4:
                        id_generator = reader.ReadInt32();
                        mUpdateFieldFlag.Add("id_generator");
                        break;
					case 5:
                        bag_num_limit = reader.ReadInt32();
                        mUpdateFieldFlag.Add("bag_num_limit");
                        break;
                    // Any field number not declared above goes to Lua, so the message can carry
                    // fields this C# class does not know.
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            // The table is created only when the first unknown field appears.
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        // The sync variant of the Lua reader also receives mUpdateFieldFlag, so
                        // fields stored in extend can be flagged alongside the declared ones.
                        LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader, mUpdateFieldFlag);
                        break;
                }
            }
            // Called once after all fields are read, not per field, so it sees the full set of
            // names gathered in mUpdateFieldFlag.
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Full read of one message; unlike SyncReadFromStream it records no flags and dispatches
        /// nothing, while scalar fields missing from the stream keep whatever value they had.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first means Lua fields from an earlier read of this object do not
            // carry over.
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					// Same map decoding as in SyncReadFromStream, with existing maps and values
					// reused.
					case 1:
						{
							ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
							if (bags == null)
							{
								bags = new SyncMap();
							}
							READKEY readk5 = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							};

							READVALUE readvalue5 = (object map, object key, ProtoBuf.ProtoReader subReader) =>
							{
								Dictionary<object, object> x = map as Dictionary<object, object>;
								if (!x.ContainsKey(key))
									x [key] = null;
								var xx = x [key] as StarEquip;
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (xx == null)
								{
										xx = new StarEquip();
								}
								xx.Read(subReader);
								x[key] = xx;
								ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
							};
							bags.SetReadKeyFun(readk5);
							bags.SetReadValueFun(readvalue5);
							bags.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token5, reader);
							break;
						}
                    case 2:
                        {
							ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
							if (equipbags == null)
							{
								equipbags = new SyncMap();
							}
							READKEY readk5 = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							};

							READVALUE readvalue5 = (object map, object key, ProtoBuf.ProtoReader subReader) =>
							{
								Dictionary<object, object> x = map as Dictionary<object, object>;
								if (!x.ContainsKey(key))
									x [key] = null;
								var xx = x [key] as StarData;
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (xx == null)
								{
										xx = new StarData();
								}
								xx.Read(subReader);
								x[key] = xx;
								ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
							};
							equipbags.SetReadKeyFun(readk5);
							equipbags.SetReadValueFun(readvalue5);
							equipbags.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token5, reader);
							break;
						}
					case 3:
                        fight_num = reader.ReadInt32();
                        break;
					case 4:
                        id_generator = reader.ReadInt32();
                        break;
					case 5:
                        bag_num_limit = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only the declared fields in field-number order; anything held in extend is not
        /// written.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			// A null map writes nothing, so the field is absent on the wire rather than sent
			// empty.
			if (bags  != null)
			{
				// WireType.String marks the field as length-delimited; StartSubItem reserves the
				// length, which EndSubItem fills in after bags.Write.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(bags, writer);
				bags.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
			}
			if (equipbags  != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(equipbags, writer);
				equipbags.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
			}
			// A zero counter is skipped: with fight_num 0 nothing is written for field 3, and a
			// reader will not change or flag that field.
			if (fight_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fight_num, writer);
            }
			if (id_generator != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id_generator, writer);
            }
			if (bag_num_limit != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(bag_num_limit, writer);
            }
        }
    }
  
  
    /// <summary>
    /// Request with three int32 fields numbered 1 to 3; as in every message here, a field that is
    /// zero is omitted when written.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestLoadEquip")]
    public class MsgRequestLoadEquip : ProtoBuf.Net.Msg
    {
        public MsgRequestLoadEquip() { MsgId = 0x8E3CA1F0; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int uid;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int pos;

        /// <summary>
        /// Reads fields 1 to 3 into uid, cid and pos and routes any other field number to the Lua
        /// extend table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        uid = reader.ReadInt32();
                        break;
					case 2:
                        cid = reader.ReadInt32();
                        break;
					case 3:
                        pos = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        /// <summary>
        /// Each non-zero field is written as a varint after its header; a message with all three
        /// fields zero writes no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
            }
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (pos != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
        }
    }

    /// <summary>
    /// Response to the load request, carrying result together with cid and pos as fields 1 to 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseLoadEquip")]
    public class MsgResponseLoadEquip : ProtoBuf.Net.Msg
    {
        public MsgResponseLoadEquip() { MsgId = 0x444B1720; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int pos;

        /// <summary>
        /// Same loop as the request, with field 1 read into result instead of uid.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        result = reader.ReadInt32();
                        break;
					case 2:
                        cid = reader.ReadInt32();
                        break;
					case 3:
                        pos = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (pos != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
        }
    }
  
  
    /// <summary>
    /// Request with only cid and pos, as fields 1 and 2.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestUnLoadEquip")]
    public class MsgRequestUnLoadEquip : ProtoBuf.Net.Msg
    {
        public MsgRequestUnLoadEquip() { MsgId = 0x5E8D2CBA; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int pos;

        /// <summary>
        /// Fields 1 and 2 fill cid and pos; other field numbers go to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        cid = reader.ReadInt32();
                        break;
					case 2:
                        pos = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (pos != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
        }
    }

    /// <summary>
    /// Response to the unload request with the same layout as MsgResponseLoadEquip: result, cid and
    /// pos as fields 1 to 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseUnLoadEquip")]
    public class MsgResponseUnLoadEquip : ProtoBuf.Net.Msg
    {
        public MsgResponseUnLoadEquip() { MsgId = 0xFDB7356B; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int pos;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        result = reader.ReadInt32();
                        break;
					case 2:
                        cid = reader.ReadInt32();
                        break;
					case 3:
                        pos = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (pos != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
        }
    }
  
  
    /// <summary>
    /// Request with three int32 fields plus a repeated int32 list in field 4.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestStrength")]
    public class MsgRequestStrength : ProtoBuf.Net.Msg
    {
        public MsgRequestStrength() { MsgId = 0xF4C03DD7; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int pos;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_double", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int is_double;

        /// <summary>
        /// Field 4 starts as an empty list; Read appends to it and never clears it, so reusing an
        /// instance keeps earlier entries.
        /// </summary>
        [ProtoBuf.ProtoMember(4, Name = @"items", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        cid = reader.ReadInt32();
                        break;
					case 2:
                        pos = reader.ReadInt32();
                        break;
					case 3:
                        is_double = reader.ReadInt32();
                        break;
					// Field 4 can arrive either as separate varint fields or as one packed
					// length-delimited block, and both forms are accepted.
					case 4:
						// A non-String wire type means unpacked entries, each with its own field-4
						// header.
						if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            var mark = reader.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it is field 4
                            // again, so a run like 3 then 5 under two field-4 headers becomes [3,
                            // 5] in one pass, and a different header is left for the outer loop.
                            do { this.items.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(mark));
                            break;
                        }
						{
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { items.Add(reader.ReadInt32()); }
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                        }
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        /// <summary>
        /// The three scalar fields are written only when non-zero, followed by the list.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (pos != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
			if (is_double != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_double, writer);
            }
			// The list is written unpacked, one field-4 header per element, so items [3, 5]
			// becomes two header-plus-varint pairs, and an empty list writes nothing.
			if (items != null)
			{
				foreach (var i in items)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(i, writer);
				}
			}
        }
    }

    /// <summary>
    /// Response holding only result as field 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseStrength")]
    public class MsgResponseStrength : ProtoBuf.Net.Msg
    {
        public MsgResponseStrength() { MsgId = 0x39B46726; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// Field 1 fills result; every other field number is sent to the Lua extend table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  
    /// <summary>
    /// Request with cid and is_fight as fields 1 and 2; is_fight is an int, and a value of 0 is
    /// left off the wire.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestFightCtrl")]
    public class MsgRequestFightCtrl : ProtoBuf.Net.Msg
    {
        public MsgRequestFightCtrl() { MsgId = 0xB3F98B56; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_fight", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int is_fight;

        /// <summary>
        /// Fields 1 and 2 fill cid and is_fight; other field numbers go to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        cid = reader.ReadInt32();
                        break;
					case 2:
                        is_fight = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (is_fight != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_fight, writer);
            }
        }
    }

    /// <summary>
    /// Response with result, cid and is_fight as fields 1 to 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseFightCtrl")]
    public class MsgResponseFightCtrl : ProtoBuf.Net.Msg
    {
        public MsgResponseFightCtrl() { MsgId = 0x798E3D86; }

        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int cid;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_fight", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int is_fight;

        /// <summary>
        /// Same loop as the request, with result as field 1 and the two request fields shifted to 2
        /// and 3.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldheader;
            while ((fieldheader = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldheader)
                {
					case 1:
                        result = reader.ReadInt32();
                        break;
					case 2:
                        cid = reader.ReadInt32();
                        break;
					case 3:
                        is_fight = reader.ReadInt32();
                        break;
                    default:
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldheader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
			if (cid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cid, writer);
            }
			if (is_fight != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_fight, writer);
            }
        }
    }
}
