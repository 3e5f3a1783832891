/*
 * Defines a bag inventory message: a SyncMap of BagGrid values keyed by Int32, plus an expansion
 * size. Read parses the map as a sub-message and plugs in key and value delegates that the SyncMap
 * calls for each entry. Unknown tags go to a Lua table. Write emits the map whenever it is
 * non-null, and emits expandsize only when it is non-zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"BagInventory")]
	public class BagInventory : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baggrids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap baggrids;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expandsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expandsize;

		public BagInventory()
		{
			MsgId = 1115864096u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int tag = reader.FieldNumber;
				switch (tag)
				{
					case 1:
						SubItemToken token_1 = ProtoReader.StartSubItem(reader);
						if(this.baggrids == null)
						{
							this.baggrids = new SyncMap();
						}
						// Each key is preceded by its own field header and read as an Int32.
						READKEY _tempKey_1 = (subReader) => {
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						// The map must be a Dictionary<object, object>. An existing BagGrid under
						// the same key is reused and read into, so grid fields absent from the
						// incoming entry keep their old values.
						READVALUE _tempValue_1 = (object map, object key, ProtoReader subReader) => {
							var _map_1 = map as Dictionary<object, object>;
							if(!_map_1.ContainsKey(key))
							{
								_map_1[key] = null;
							}
							var value = _map_1[key] as BagGrid;
							subReader.ReadFieldHeader();
							// The value sits in its own sub-item, so StartSubItem and EndSubItem
							// bracket BagGrid.Read to bound it to that entry's bytes.
							SubItemToken _valueToken_7 = ProtoReader.StartSubItem(subReader);
							if(value == null)
							{
								value = new BagGrid();
							}
							value.Read(subReader);
							_map_1[key] = value;
							ProtoReader.EndSubItem(_valueToken_7, subReader);
						};
						// Both delegates are set before baggrids.Read, which consumes the whole
						// field 1 sub-message.
						this.baggrids.SetReadKeyFun(_tempKey_1);
						this.baggrids.SetReadValueFun(_tempValue_1);
						this.baggrids.Read((ProtoReader)reader);
						ProtoReader.EndSubItem(token_1, reader);
						break;
					case 2:
						this.expandsize = (int)reader.ReadInt32();
						break;
					default:
						var luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, tag);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if(baggrids != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var token_1 = ProtoWriter.StartSubItem(baggrids, writer);
				this.baggrids.Write((ProtoWriter)writer);
				ProtoWriter.EndSubItem(token_1, writer);
			}
			if(expandsize != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)expandsize, writer);
			}
		}
	}
}
