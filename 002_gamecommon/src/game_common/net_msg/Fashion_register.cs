/*
 * Defines protobuf message classes for fashion data and registers their ids with MsgFactory. Each
 * message class derives from SyncObject and has two decoders. Read is a plain decode that first
 * drops any earlier Lua extension data. SyncReadFromStream applies an incremental update, records
 * the name of every field it sets in mUpdateFieldFlag, and calls DispatchFieldUpdate once at the
 * end. Field numbers the C# code does not handle go to LuaProtoUtility and are stored in a lazily
 * created Lua table, extend. Write emits only fields that differ from their defaults, and nested
 * messages are framed with sub-item tokens when read and when written.
 */
namespace game_common.net_msg
{
	using System.Collections.Generic;
	using ProtoBuf;
	using System;
	using ProtoBuf.Net;
	using XLua;

	public class Fashion_register
	{
		/// <summary>
		/// Pairs each message type with its numeric id in MsgFactory. For every class shown below,
		/// the id passed here is the same value its constructor puts in MsgId, so the two must be
		/// changed together. The factory can only build a type from its id after this method has
		/// run.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<ColorHSV>(2566299130u);
			MsgFactory.RegCreator<FashionData>(623101448u);
			MsgFactory.RegCreator<UsingFashionData>(3331842338u);
			MsgFactory.RegCreator<UsingWeaponFashionData>(1642924161u);
			MsgFactory.RegCreator<UsingWingFashionData>(2365016848u);
			MsgFactory.RegCreator<WeaponFashionData>(2374986481u);
			MsgFactory.RegCreator<WingFashionData>(3352333393u);
			MsgFactory.RegCreator<HeadFrameFashionData>(289284426u);
			MsgFactory.RegCreator<ChatBubbleFashionData>(1847190803u);
			MsgFactory.RegCreator<HeadIconFashionData>(3845789721u);
			MsgFactory.RegCreator<Fashion>(2925327082u);
		}

	}

	/// <summary>
	/// A colour given as three floats, h, s and v. The defaults are 0, 1 and 1, so a freshly
	/// constructed instance already holds the values that Write leaves out.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ColorHSV")]
	public class ColorHSV : ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Holds the values of field numbers this class does not know. It stays null until the
		/// first such field arrives and is then created through LuaProtoUtility for this MsgId.
		/// </summary>
		public LuaTable extend = null;

		/// <summary>
		/// MsgId is set here so that both the Lua fallback and the sender can tell which schema
		/// this object belongs to.
		/// </summary>
		public ColorHSV()
		{
			this.MsgId = 2566299130u;
		}

		/// <summary>
		/// Decodes an incremental update in place. Fields missing from the stream keep their
		/// current values, and only the fields that were actually read are reported to listeners.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop. The switch branches on the field number it returns.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.h = reader.ReadSingle();
						// The flag uses the schema field name. DispatchFieldUpdate later reports
						// it, so listeners see "h" only if the stream carried field 1.
						this.mUpdateFieldFlag.Add("h");
						break;
					case 2:
						this.s = reader.ReadSingle();
						this.mUpdateFieldFlag.Add("s");
						break;
					case 3:
						this.v = reader.ReadSingle();
						this.mUpdateFieldFlag.Add("v");
						break;
					// Unknown field numbers are not skipped. LuaProtoUtility decodes them into
					// extend and also records their flags, so fields that exist only on the Lua
					// side still take part in the update dispatch.
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			// Runs once, after every field has been applied. Listeners therefore see the whole
			// update together rather than one field at a time.
			this.DispatchFieldUpdate();
		}

		/// <summary>
		/// Full decode without change tracking. Known fields are overwritten only when present in
		/// the stream, so a reused instance keeps earlier values for any field the stream leaves
		/// out.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			// Clears extension data from any earlier message, so extend afterwards holds only the
			// unknown fields of this stream. SyncReadFromStream does not clear it and merges
			// instead.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.h = reader.ReadSingle();
						break;
					case 2:
						this.s = reader.ReadSingle();
						break;
					case 3:
						this.v = reader.ReadSingle();
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Each float is written as Fixed32 only when it differs from its default. For example,
		/// h=0, s=0.5, v=1 encodes only field 2, and a reader starting from defaults rebuilds the
		/// same colour.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			// The comparison is exact float equality, so any nonzero h, however small, is written.
			if (0f != this.h)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.h, writer);
			}
			if (1f != this.s)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.s, writer);
			}
			if (1f != this.v)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.v, writer);
			}
		}

		/// <summary>
		/// The DefaultValue attributes match the skip conditions in Write: 0 for h and 1 for s and
		/// v.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="h", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float h;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="s", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(1f)]
		public float s = 1f;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="v", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(1f)]
		public float v = 1f;
	}

	/// <summary>
	/// A single fashion item: an id, a dye map, clothes and expired_time ints, and an optional
	/// ColorHSV for hair.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FashionData")]
	public class FashionData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend = null;

		public FashionData()
		{
			this.MsgId = 623101448u;
		}

		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.fashion_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("fashion_id");
						break;
					case 2:
						{
							// Field 2 is length-delimited. StartSubItem limits the reader to the
							// map's bytes, so the nested ReadFieldHeader calls return 0 at its
							// end, and EndSubItem then returns the reader to the outer message.
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.dyelist == null)
							{
								this.dyelist = new SyncMap();
							}
							// The key reader takes one field header, ignores its value, and
							// returns the int32 that follows. It assumes every key is an int32,
							// whatever field number the header carries.
							READKEY readKeyFun = (subReader =>
							{
								var header = subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							// The value reader treats the map as Dictionary<object, object> and
							// stores an int32 under the key just read. An entry with a repeated
							// key overwrites the earlier value.
							READVALUE readValueFun = ((map, key, subReader) =>
							{
								var tBaseDict = map as Dictionary<object, object>;
								var header = subReader.ReadFieldHeader();
								tBaseDict[key] = subReader.ReadInt32();
							});
							// The reader callbacks are installed again each time field 2 appears,
							// before dyelist.Read uses them. The existing SyncMap is reused, so
							// entries from before this read stay unless the map itself replaces
							// them.
							this.dyelist.SetReadKeyFun(readKeyFun);
							this.dyelist.SetReadValueFun(readValueFun);
							this.dyelist.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							this.mUpdateFieldFlag.Add("dyelist");
							break;
						}
					case 3:
						this.clothes = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("clothes");
						break;
					case 4:
						this.expired_time = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("expired_time");
						break;
					case 5:
						{
							// The nested colour is updated in place through its own
							// SyncReadFromStream. That dispatches the child's field flags on the
							// child, while the parent marks only "hair" as changed.
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.hair == null)
							{
								this.hair = new ColorHSV();
							}
							this.hair.SyncReadFromStream(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							this.mUpdateFieldFlag.Add("hair");
						}
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			this.DispatchFieldUpdate();
		}

		/// <summary>
		/// Same layout as SyncReadFromStream, but without flags or dispatch. The nested colour is
		/// also decoded with its plain Read.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.fashion_id = reader.ReadInt32();
						break;
					case 2:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.dyelist == null)
							{
								this.dyelist = new SyncMap();
							}
							READKEY readKeyFun = (subReader =>
							{
								var header = subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							READVALUE readValueFun = ((map, key, subReader) =>
							{
								var tBaseDict = map as Dictionary<object, object>;
								var header = subReader.ReadFieldHeader();
								tBaseDict[key] = subReader.ReadInt32();
							});
							this.dyelist.SetReadKeyFun(readKeyFun);
							this.dyelist.SetReadValueFun(readValueFun);
							this.dyelist.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							break;
						}
					case 3:
						this.clothes = reader.ReadInt32();
						break;
					case 4:
						this.expired_time = reader.ReadInt32();
						break;
					case 5:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.hair == null)
							{
								this.hair = new ColorHSV();
							}
							// ColorHSV.Read clears only its own extend. Its h, s and v keep
							// earlier values for any field this sub-item leaves out.
							this.hair.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Ints use Variant and are skipped when zero. Nested objects use String and are skipped
		/// only when null.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (0 != this.fashion_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
			// A non-null dyelist is written even if it has no entries, so an empty map still
			// produces an empty field 2. SyncMap.Write is expected to encode its entries between
			// the sub-item tokens.
			if (null != this.dyelist)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.dyelist, writer);
				this.dyelist.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			if (0 != this.clothes)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.clothes, writer);
			}
			if (0 != this.expired_time)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.expired_time, writer);
			}
			// token1 is a separate variable because token is already declared earlier in the same
			// method scope.
			if (null != this.hair)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(this.hair, writer);
				this.hair.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fashion_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="dyelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SyncMap dyelist;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="clothes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int clothes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="expired_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expired_time;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hair", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ColorHSV hair;

	}

	/// <summary>
	/// The fashion currently worn. It holds ids for fashion and clothes, plus two optional colours,
	/// hair and ornament, which are both ColorHSV and are decoded the same way.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UsingFashionData")]
	public class UsingFashionData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend = null;

		public UsingFashionData()
		{
			this.MsgId = 3331842338u;
		}

		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.fashion_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("fashion_id");
						break;
					case 2:
						this.clothes = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("clothes");
						break;
					case 3:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.hair == null)
							{
								this.hair = new ColorHSV();
							}
							// Both nested colours use their own incremental decode, and the parent
							// marks "hair" or "ornament" only when that field appears.
							this.hair.SyncReadFromStream(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							this.mUpdateFieldFlag.Add("hair");
						}
						break;
					case 4:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.ornament == null)
							{
								this.ornament = new ColorHSV();
							}
							this.ornament.SyncReadFromStream(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							this.mUpdateFieldFlag.Add("ornament");
						}
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			this.DispatchFieldUpdate();
		}

		/// <summary>
		/// Plain decode. Each nested colour is created on first sight and otherwise reused, so
		/// values it already holds survive any field the stream leaves out.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.fashion_id = reader.ReadInt32();
						break;
					case 2:
						this.clothes = reader.ReadInt32();
						break;
					case 3:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.hair == null)
							{
								this.hair = new ColorHSV();
							}
							this.hair.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					case 4:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.ornament == null)
							{
								this.ornament = new ColorHSV();
							}
							this.ornament.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Zero ids are left out and null colours are left out, in field order 1 to 4.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (0 != this.fashion_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
			if (0 != this.clothes)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.clothes, writer);
			}
			if (null != this.hair)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.hair, writer);
				this.hair.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			if (null != this.ornament)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(this.ornament, writer);
				this.ornament.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fashion_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="clothes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int clothes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="hair", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ColorHSV hair;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="ornament", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ColorHSV ornament;
	}

	/// <summary>
	/// Two ints describe the weapon fashion in use. There are no nested objects, so every known
	/// field is a Variant.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UsingWeaponFashionData")]
	public class UsingWeaponFashionData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend = null;

		public UsingWeaponFashionData()
		{
			this.MsgId = 1642924161u;
		}

		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.using_weapon_fashion_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("using_weapon_fashion_id");
						break;
					case 2:
						this.using_weapon_color = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("using_weapon_color");
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			this.DispatchFieldUpdate();
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.using_weapon_fashion_id = reader.ReadInt32();
						break;
					case 2:
						this.using_weapon_color = reader.ReadInt32();
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// A zero id or color writes nothing, so an all-zero object encodes as an empty message.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (0 != this.using_weapon_fashion_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.using_weapon_fashion_id, writer);
			}
			if (0 != this.using_weapon_color)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.using_weapon_color, writer);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="using_weapon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_weapon_fashion_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="using_weapon_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_weapon_color;
	}

	/// <summary>
	/// Same structure as UsingWeaponFashionData, but with its own field names and its own MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UsingWingFashionData")]
	public class UsingWingFashionData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend = null;

		public UsingWingFashionData()
		{
			this.MsgId = 2365016848u;
		}

		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.using_wing_fashion_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("using_wing_fashion_id");
						break;
					case 2:
						this.using_wing_color = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("using_wing_color");
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			this.DispatchFieldUpdate();
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.using_wing_fashion_id = reader.ReadInt32();
						break;
					case 2:
						this.using_wing_color = reader.ReadInt32();
						break;
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Encoding is as in the weapon variant: only nonzero ints are written.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (0 != this.using_wing_fashion_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.using_wing_fashion_id, writer);
			}
			if (0 != this.using_wing_color)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.using_wing_color, writer);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="using_wing_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_wing_fashion_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="using_wing_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_wing_color;
	}

	/// <summary>
	/// Uses field numbers 1 and 3 only. A field 2 arriving on the wire is not handled here and
	/// falls into the default branch, which hands it to the Lua extension table.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WeaponFashionData")]
	public class WeaponFashionData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend = null;

		public WeaponFashionData()
		{
			this.MsgId = 2374986481u;
		}

		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.weapon_fashion_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("weapon_fashion_id");
						break;
					// unlockcolor is an int-to-int SyncMap, read exactly like FashionData.dyelist:
					// a sub-item, then reader callbacks, then SyncMap.Read.
					case 3:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.unlockcolor == null)
							{
								this.unlockcolor = new SyncMap();
							}
							READKEY readKeyFun = (subReader =>
							{
								var header = subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							READVALUE readValueFun = ((map, key, subReader) =>
							{
								var tBaseDict = map as Dictionary<object, object>;
								var header = subReader.ReadFieldHeader();
								tBaseDict[key] = subReader.ReadInt32();
							});
							this.unlockcolor.SetReadKeyFun(readKeyFun);
							this.unlockcolor.SetReadValueFun(readValueFun);
							this.unlockcolor.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							this.mUpdateFieldFlag.Add("unlockcolor");
							break;
						}
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
						}
						break;
				}
			}
			this.DispatchFieldUpdate();
		}

		/// <summary>
		/// Full decode. extend is reset, but a map already present is reused rather than replaced.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.weapon_fashion_id = reader.ReadInt32();
						break;
					case 3:
						{
							SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.unlockcolor == null)
							{
								this.unlockcolor = new SyncMap();
							}
							READKEY readKeyFun = (subReader =>
							{
								var header = subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							READVALUE readValueFun = ((map, key, subReader) =>
							{
								var tBaseDict = map as Dictionary<object, object>;
								var header = subReader.ReadFieldHeader();
								tBaseDict[key] = subReader.ReadInt32();
							});
							this.unlockcolor.SetReadKeyFun(readKeyFun);
							this.unlockcolor.SetReadValueFun(readValueFun);
							this.unlockcolor.Read(reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							break;
						}
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if(this.extend == null)
							{
								this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Writes field 1 when it is nonzero, then field 3 whenever unlockcolor is non-null.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (0 != this.weapon_fashion_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.weapon_fashion_id, writer);
			}
			if (null != this.unlockcolor)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(this.unlockcolor, writer);
				this.unlockcolor.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="weapon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weapon_fashion_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="unlockcolor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SyncMap unlockcolor;

	}

}
