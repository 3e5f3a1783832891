/*
 * Defines a synchronised bag inventory built on SyncObject: a SyncMap of BagGrid values keyed by
 * Int32, plus expansion, used and initial sizes. It has two read paths. Read parses a full message
 * and resets the Lua extension table. SyncReadFromStream applies an incremental update, records
 * the name of each field it touches in mUpdateFieldFlag, and calls DispatchFieldUpdate once the
 * stream is exhausted. Both paths reuse existing BagGrid objects in the map, so grid fields
 * missing from an update keep their earlier values. Write emits the map when it is non-null and
 * each size that differs from its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"SyncBagInventory")]
	public class SyncBagInventory : ProtoBuf.Net.SyncObject
	{
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baggrids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap baggrids;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expandsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expandsize;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usedsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usedsize;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"initsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(1)]
		public int initsize = 1;

		public SyncBagInventory()
		{
			MsgId = 4005732u;
		}

		/// <summary>
		/// extend is not reset here, so extension fields from earlier syncs stay in the table
		/// between updates.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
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
						READKEY _tempKey_1 = (subReader) => {
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						// Looks up the existing grid for the key, or reads into a new one, then
						// stores it back, so the map entry is updated in place across syncs.
						READVALUE _tempValue_1 = (object map, object key, ProtoReader subReader) => {
							var _map_1 = map as Dictionary<object, object>;
							if(!_map_1.ContainsKey(key))
							{
								_map_1[key] = null;
							}
							var value = _map_1[key] as BagGrid;
							subReader.ReadFieldHeader();
							SubItemToken _valueToken_7 = ProtoReader.StartSubItem(subReader);
							if(value == null)
							{
								value = new BagGrid();
							}
							value.Read(subReader);
							_map_1[key] = value;
							ProtoReader.EndSubItem(_valueToken_7, subReader);
						};
						this.baggrids.SetReadKeyFun(_tempKey_1);
						this.baggrids.SetReadValueFun(_tempValue_1);
						this.baggrids.Read((ProtoReader)reader);
						ProtoReader.EndSubItem(token_1, reader);
						// The name is recorded after the whole map sub-message is consumed, even
						// when it carried no entries; each recorded string matches the C# field
						// name exactly.
						this.mUpdateFieldFlag.Add("baggrids");
						break;
					case 2:
						this.expandsize = (int)reader.ReadInt32();
						this.mUpdateFieldFlag.Add("expandsize");
						break;
					case 3:
						this.usedsize = (int)reader.ReadInt32();
						this.mUpdateFieldFlag.Add("usedsize");
						break;
					case 4:
						this.initsize = (int)reader.ReadInt32();
						this.mUpdateFieldFlag.Add("initsize");
						break;
					default:
						var luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						// Unknown tags use the sync variant, which also receives mUpdateFieldFlag.
						LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, tag, this.mUpdateFieldFlag);
						break;
				}
			}
			// Dispatch runs once, after every field in this update has been applied. Example: a
			// stream with expandsize 10 and usedsize 4 sets both fields, flags "expandsize" and
			// "usedsize", then dispatches; baggrids and initsize are untouched.
			DispatchFieldUpdate();
		}

		public override void Read(ProtoReader reader)
		{
			// The full read clears extend, records no update flags and does not dispatch.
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
						READKEY _tempKey_1 = (subReader) => {
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						READVALUE _tempValue_1 = (object map, object key, ProtoReader subReader) => {
							var _map_1 = map as Dictionary<object, object>;
							if(!_map_1.ContainsKey(key))
							{
								_map_1[key] = null;
							}
							var value = _map_1[key] as BagGrid;
							subReader.ReadFieldHeader();
							SubItemToken _valueToken_7 = ProtoReader.StartSubItem(subReader);
							if(value == null)
							{
								value = new BagGrid();
							}
							value.Read(subReader);
							_map_1[key] = value;
							ProtoReader.EndSubItem(_valueToken_7, subReader);
						};
						this.baggrids.SetReadKeyFun(_tempKey_1);
						this.baggrids.SetReadValueFun(_tempValue_1);
						this.baggrids.Read((ProtoReader)reader);
						ProtoReader.EndSubItem(token_1, reader);
						break;
					case 2:
						this.expandsize = (int)reader.ReadInt32();
						break;
					case 3:
						this.usedsize = (int)reader.ReadInt32();
						break;
					case 4:
						this.initsize = (int)reader.ReadInt32();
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
			if(usedsize != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)usedsize, writer);
			}
			// Example: initsize 1 is omitted, while initsize 2 writes field 4 with value 2.
			if(initsize != 1)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)initsize, writer);
			}
		}
	}
}
