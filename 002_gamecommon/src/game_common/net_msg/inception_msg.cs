/*
 * Defines the protobuf-net messages for entering Inception and for its pass and killer responses,
 * along with a registration routine and Copy/Merge helpers. Register passes each message type and
 * its ID to MsgFactory.RegCreator. Write skips zero scalars and writes repeated DungeonItemInfo
 * entries as length-delimited sub-messages. Read sends unknown tags to a Lua table in extend.
 * Merge applies scalars only when they are nonzero but always replaces the item list.
 */
namespace game_common.net_msg
{
	using System.Collections.Generic;
	using XLua;
	using ProtoBuf;
	using System;
	using System.ComponentModel;

	public class InceptionMsg_register
	{
		/// <summary>
		/// Each ID passed here equals the MsgId its class sets in its constructor. Changing one
		/// without the other makes the two disagree.
		/// </summary>
		static public void Register()
		{
			MsgFactory.RegCreator< MsgRequestEnterInception >( 249501172u );
			MsgFactory.RegCreator< MsgResponsePassInception >( 3574642811u );
			MsgFactory.RegCreator< MsgResponseInceptionKiller >( 1765202443u );
		}

	}

	[Serializable, ProtoContract(Name=@"MsgRequestEnterInception")]
	public class MsgRequestEnterInception : ProtoBuf.Net.Msg
	{
		public MsgRequestEnterInception()
		{
			this.MsgId = 249501172;
		}

		/// <summary>
		/// This message has no fields. Read consumes nothing and leaves extend as it was, and Write
		/// emits an empty body.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
	}


	[Serializable, ProtoContract(Name=@"MsgResponsePassInception")]
	public class MsgResponsePassInception : ProtoBuf.Net.Msg
	{
		public MsgResponsePassInception()
		{
			this.MsgId = 3574642811;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						this.floor = reader.ReadInt32();
						break;
					case 3:
						{
							// Reads a run of repeated entries: the list is cleared on the first
							// field-3 header, then elements are read while the next header is also
							// field 3. Each DungeonItemInfo is decoded by its own Read inside a
							// sub-item, so unknown tags inside it land in that element's extend.
							int fieldNum = reader.FieldNumber;
							this.items.Clear();
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								game_common.net_msg.DungeonItemInfo e = new game_common.net_msg.DungeonItemInfo();
								e.Read(reader);
								this.items.Add(e);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(fieldNum));
							break;
						}
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.result != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}

			if(this.floor != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.floor, writer);
			}

			// Items are written after result and floor as field 3, each one length-delimited. An
			// empty list writes nothing.
			if(this.items != null)
				{
				foreach(var t1 in this.items)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(t1, writer);
					t1.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

		}

		public XLua.LuaTable extend;
		// [result]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result = default(int);
		// [floor]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int floor = default(int);
		// [items]
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<game_common.net_msg.DungeonItemInfo> items = new List<game_common.net_msg.DungeonItemInfo>();
	}


	[Serializable, ProtoContract(Name=@"MsgResponseInceptionKiller")]
	public class MsgResponseInceptionKiller : ProtoBuf.Net.Msg
	{
		public MsgResponseInceptionKiller()
		{
			this.MsgId = 1765202443;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						// ktype and killer are unsigned varints read with ReadUInt32. Write uses
						// WriteUInt32 and skips either one when it is 0.
						this.ktype = reader.ReadUInt32();
						break;
					case 2:
						this.killer = reader.ReadUInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.ktype != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.ktype, writer);
			}

			if(this.killer != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.killer, writer);
			}

		}

		public XLua.LuaTable extend;
		// [ktype]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ktype = default(uint);
		// [killer]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint killer = default(uint);
	}


	public class MsgRequestEnterInceptionHelper
	{
		/// <summary>
		/// Nothing is copied or merged, because the message has no fields and extend is not
		/// touched.
		/// </summary>
		public static void Copy(MsgRequestEnterInception dest, MsgRequestEnterInception src)
		{
		}
		public static void Merge(MsgRequestEnterInception dest, MsgRequestEnterInception src)
		{
		}
	}

	public class MsgResponsePassInceptionHelper
	{
		/// <summary>
		/// result and floor are overwritten even when 0. The items are deep-copied through
		/// DungeonItemInfoHelper.Copy into new objects, so dest shares no elements with src.
		/// </summary>
		public static void Copy(MsgResponsePassInception dest, MsgResponsePassInception src)
		{
			dest.result = src.result;
			dest.floor = src.floor;
			dest.items.Clear();
			foreach (var i in src.items)
			{
				global::game_common.net_msg.DungeonItemInfo t3 = new global::game_common.net_msg.DungeonItemInfo();
				global::game_common.net_msg.DungeonItemInfoHelper.Copy(t3, i);
				dest.items.Add(t3);
			}
		}
		/// <summary>
		/// result and floor follow the nonzero rule, but items is always replaced. Example: dest
		/// {result 1, floor 4, 2 items} merged with src {result 0, floor 5, no items} gives {result
		/// 1, floor 5, no items}.
		/// </summary>
		public static void Merge(MsgResponsePassInception dest, MsgResponsePassInception src)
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
			foreach (var i in src.items)
			{
				global::game_common.net_msg.DungeonItemInfo t3 = new global::game_common.net_msg.DungeonItemInfo();
				global::game_common.net_msg.DungeonItemInfoHelper.Copy(t3, i);
				dest.items.Add(t3);
			}
		}
	}

	public class MsgResponseInceptionKillerHelper
	{
		public static void Copy(MsgResponseInceptionKiller dest, MsgResponseInceptionKiller src)
		{
			dest.ktype = src.ktype;
			dest.killer = src.killer;
		}
		/// <summary>
		/// Each unsigned field is taken from src only when it is not 0U, so a killer of 0 in src
		/// keeps dest's killer.
		/// </summary>
		public static void Merge(MsgResponseInceptionKiller dest, MsgResponseInceptionKiller src)
		{
			if (src.ktype != 0U)
			{
				dest.ktype = src.ktype;
			}
			if (src.killer != 0U)
			{
				dest.killer = src.killer;
			}
		}
	}
}
