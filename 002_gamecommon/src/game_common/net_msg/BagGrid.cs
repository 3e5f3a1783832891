/*
 * Defines one bag-slot network message with six integer fields and a SyncVector of integers. It is
 * serialised by hand through protobuf-net's ProtoReader and ProtoWriter. Read walks field headers
 * until the stream ends, sends known tags to their fields and passes unknown tags into a Lua table
 * built from the shared LuaManager environment. Write emits only fields that differ from their
 * defaults, so a reader keeps its existing value for any field left at zero. The inventory
 * messages parse each grid inside its own sub-item by calling this Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"BagGrid")]
	public class BagGrid : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields whose tags Read does not recognise; it is reset to null at the start of
		/// every Read and created only when such a tag appears.
		/// </summary>
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isbind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isbind;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expirydate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expirydate;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uid;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"buylist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SyncVector))]
		public SyncVector buylist;

		public BagGrid()
		{
			// Matches the id that Bag_register uses to register BagGrid with MsgFactory.
			MsgId = 2447268570u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			// Only extend is cleared; any numbered field missing from the stream keeps the value
			// it held before Read, which matters when a grid object is reused.
			while (reader.ReadFieldHeader() > 0)
			{
				int tag = reader.FieldNumber;
				switch (tag)
				{
					case 1:
						this.itemid = (int)reader.ReadInt32();
						break;
					case 2:
						this.num = (int)reader.ReadInt32();
						break;
					case 3:
						this.index = (int)reader.ReadInt32();
						break;
					case 4:
						this.isbind = (int)reader.ReadInt32();
						break;
					case 5:
						this.expirydate = (int)reader.ReadInt32();
						break;
					case 6:
						this.uid = (int)reader.ReadInt32();
						break;
					case 7:
						// Field 7 is a length-delimited sub-message, and an existing buylist is
						// reused rather than replaced.
						SubItemToken token_7 = ProtoReader.StartSubItem(reader);
						if(this.buylist == null)
						{
							this.buylist = new SyncVector();
						}
						// Each element arrives with its own field header followed by an Int32.
						// Assigning through the List indexer needs index to be below the list's
						// Count, so the slot must already exist when this delegate runs.
						READVECVALUE _temp_7 = (object list, int index, ProtoReader subReader) => {
							var _list_7 = list as List<object>;
							subReader.ReadFieldHeader();
							_list_7[index] = subReader.ReadInt32();
						};
						// The element reader is installed before buylist.Read consumes the
						// sub-message.
						this.buylist.SetReadValueFun(_temp_7);
						this.buylist.Read((ProtoReader)reader);
						ProtoReader.EndSubItem(token_7, reader);
						break;
					default:
						var luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						// Unknown tags are handed to LuaProtoUtility together with extend, MsgId
						// and the tag, rather than being skipped in C#.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, tag);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Example: itemid 1001 with num 0 writes only the field 1 header and the varint 1001;
			// num is left out entirely.
			if(itemid != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)itemid, writer);
			}
			if(num != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)num, writer);
			}
			if(index != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)index, writer);
			}
			if(isbind != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)isbind, writer);
			}
			if(expirydate != default(int))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)expirydate, writer);
			}
			if(uid != default(int))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)uid, writer);
			}
			// An empty but non-null buylist is still written as a field 7 sub-item; only a null
			// buylist omits it.
			if(buylist != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				var token_7 = ProtoWriter.StartSubItem(buylist, writer);
				this.buylist.Write((ProtoWriter)writer);
				ProtoWriter.EndSubItem(token_7, writer);
			}
		}
	}
}
