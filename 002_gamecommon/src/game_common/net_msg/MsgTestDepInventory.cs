/*
 * Defines a test inventory message with a repeated list of BagGrid values and expansion, used and
 * initial sizes. Read collects a contiguous run of field 1 sub-messages into the list and hands
 * unrecognised tags to a Lua table. Write sends each grid as its own field 1 sub-message, followed
 * by whichever sizes differ from their defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgTestDepInventory")]
	public class MsgTestDepInventory : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, Name=@"baggrids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BagGrid> baggrids = new List<BagGrid>();

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expandsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expandsize;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usedsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usedsize;

		/// <summary>
		/// Kept at 1 to match the value that Write treats as unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"initsize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(1)]
		public int initsize = 1;

		public MsgTestDepInventory()
		{
			MsgId = 2196071378u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is cleared here but the sizes are not, so a missing size field leaves its
			// prior value.
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int tag = reader.FieldNumber;
				switch (tag)
				{
					case 1:
						// reader.FieldNumber is 1 here. TryReadFieldHeader(num) consumes the next
						// header only if it is also field 1, and the loop ends otherwise.
						int num = reader.FieldNumber;
						this.baggrids.Clear();
						do
						{
							// Each grid is bounded by its own sub-item and read into a fresh
							// BagGrid, so no grid state carries over between entries.
							var sub = ProtoReader.StartSubItem(reader);
							var _BagGrid_1 = new BagGrid();
							_BagGrid_1.Read(reader);
							this.baggrids.Add(_BagGrid_1);
							ProtoReader.EndSubItem(sub, reader);
						}
						while(reader.TryReadFieldHeader(num));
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
			// Grids are written back to back, which keeps them as one run that Read collects in a
			// single pass.
			if(this.baggrids != null)
			{
				foreach(BagGrid i in this.baggrids)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var subBaggrids = ProtoWriter.StartSubItem(i, writer);
					i.Write((ProtoWriter)writer);
					ProtoWriter.EndSubItem(subBaggrids, writer);
				}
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
			// Example: initsize 5 writes field 4 as varint 5, while initsize 1 is left out and the
			// reader keeps its default of 1.
			if(initsize != 1)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)initsize, writer);
			}
		}
	}
}
