/*
 * Defines protobuf messages for combat data, each a ProtoBuf.Net.Msg subclass. HateData and
 * EntityFightInfo hand-code Read and Write against ProtoReader and ProtoWriter instead of relying
 * on attribute-driven serialization. Read walks field headers until the reader returns zero,
 * decodes known field numbers into typed members, and passes every other number to
 * LuaProtoUtility, which files it in a Lua table held in extend. Write emits fields in number
 * order and skips any field equal to its type default, so a zero value never reaches the wire and
 * reads back as the default on a fresh instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
		/// <summary>
		/// Pairs an EntityBaseAttr on field 1 with an EntityFightInfo on field 2. Both default to
		/// null and use DataFormat.Default, which for a class member means a nested
		/// length-delimited message.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="EntityFightAttr")]
		public  class EntityFightAttr : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="entity_base_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.EntityBaseAttr))]
			public game_common.net_msg.EntityBaseAttr entity_base_attr = null;

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fight_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.EntityFightInfo))]
			public game_common.net_msg.EntityFightInfo fight_info = null;

			public XLua.LuaTable extend = null;

		}


		/// <summary>
		/// Holds a 64-bit attackerId on field 1 and a 32-bit hate on field 2.
		/// DataFormat.TwosComplement sends both as plain varints with no zigzag step, so a negative
		/// value costs ten bytes on the wire.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HateData")]
		public  class HateData : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int64))]
			public long attackerId = default(long);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="hate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int hate = default(int);

			/// <summary>
			/// Receives fields whose numbers Read does not decode. It stays null unless at least
			/// one such field arrives, and every Read resets it to null first.
			/// </summary>
			public XLua.LuaTable extend = null;


			public HateData()
			{
				// Read passes this MsgId to LuaProtoUtility whenever it builds or fills the extend
				// table for this message type.
				MsgId = (uint)0xb04c4f9eu;
			}

			/// <summary>
			/// Consumes fields in any order until ReadFieldHeader returns 0, which marks the end of
			/// the message or of the enclosing sub-item. Only fields present in the input are
			/// assigned, so an instance that is read twice keeps earlier values for any field
			/// missing from the second input.
			/// </summary>
			public override void Read(ProtoReader reader)
			{
				// Drops any Lua table left by an earlier Read, so extend reflects only the current
				// input.
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							attackerId = (long)reader.ReadInt64();
							break;
						case 2:
							hate = reader.ReadInt32();
							break;
						default:
							// Any field number other than 1 or 2 goes to the Lua side. The table
							// is created on the first such field, and every later unknown field in
							// the same Read is added to that same table.
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			/// <summary>
			/// Example: attackerId 5 and hate 0 produce only the bytes 0x08 0x05, because field 1
			/// as a varint has header (1&lt;&lt;3)|0 = 0x08 and the zero hate is skipped. Only the
			/// typed fields are emitted; extend is not written here.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (attackerId != default(long))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt64((long)attackerId, writer);
				}
				

				if (hate != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(hate, writer);
				}
				
			}
		}


		/// <summary>
		/// Carries eight int slots, attr_ext_0 through attr_ext_7, bound in order to field numbers
		/// 1 through 8, each sent as a varint.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="EntityFightInfo")]
		public  class EntityFightInfo : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="attr_ext_0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_0 = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="attr_ext_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_1 = default(int);

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="attr_ext_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_2 = default(int);

			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="attr_ext_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_3 = default(int);

			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="attr_ext_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_4 = default(int);

			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="attr_ext_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_5 = default(int);

			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="attr_ext_6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_6 = default(int);

			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="attr_ext_7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int attr_ext_7 = default(int);

			public XLua.LuaTable extend = null;


			public EntityFightInfo()
			{
				MsgId = (uint)0xc4ebad9du;
			}

			/// <summary>
			/// The switch maps field numbers 1 to 8 onto the slot with the same suffix plus one. A
			/// number outside that range lands in extend, exactly as in HateData.
			/// </summary>
			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							attr_ext_0 = reader.ReadInt32();
							break;
						case 2:
							attr_ext_1 = reader.ReadInt32();
							break;
						case 3:
							attr_ext_2 = reader.ReadInt32();
							break;
						case 4:
							attr_ext_3 = reader.ReadInt32();
							break;
						case 5:
							attr_ext_4 = reader.ReadInt32();
							break;
						case 6:
							attr_ext_5 = reader.ReadInt32();
							break;
						case 7:
							attr_ext_6 = reader.ReadInt32();
							break;
						case 8:
							attr_ext_7 = reader.ReadInt32();
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			/// <summary>
			/// Each non-zero slot is written with a varint header (n&lt;&lt;3). For example,
			/// attr_ext_3 = -1 becomes header 0x20 followed by the ten-byte varint of the
			/// sign-extended value. Slots equal to 0 are omitted.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (attr_ext_0 != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_0, writer);
				}
				

				if (attr_ext_1 != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_1, writer);
				}
				

				if (attr_ext_2 != default(int))
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_2, writer);
				}
				

				if (attr_ext_3 != default(int))
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_3, writer);
				}
				

				if (attr_ext_4 != default(int))
				{
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_4, writer);
				}
				

				if (attr_ext_5 != default(int))
				{
					ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_5, writer);
				}
				

				if (attr_ext_6 != default(int))
				{
					ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_6, writer);
				}
				

				if (attr_ext_7 != default(int))
				{
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
					ProtoWriter.WriteInt32(attr_ext_7, writer);
				}
				
			}
		}
}
