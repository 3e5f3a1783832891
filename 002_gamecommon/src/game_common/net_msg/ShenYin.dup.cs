/*
 * Hand-written protobuf readers and writers for the ShenYin request and response messages and for
 * ShenYinDecomposeGrid, the sub-message one of them carries. Each Msg subclass sets its MsgId in
 * the constructor. Its Read loops over field headers and decodes the field numbers it knows into
 * public fields, and it hands any other field to LuaProtoUtility, which stores it in a Lua table
 * kept in extend and built on demand from LuaManager's LuaEnv. Write emits only non-zero scalars
 * and one entry per list element, so on the wire a zero value and an absent field look the same.
 * ShenYinDecomposeGrid is read and written only as a nested item of MsgRequestDecomposeShenYin.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	[ProtoContract(Name = "MsgRequestShenyinDress")]
	[Serializable]
	public class MsgRequestShenyinDress : Msg
	{
		/// <summary>
		/// Holds the fields this class does not decode itself. It stays null after Read when every
		/// field in the stream was a known one.
		/// </summary>
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bag_index;
		public MsgRequestShenyinDress()
		{
			// This id is fixed per class and is passed to every LuaProtoUtility call made for this
			// message's unknown fields.
			MsgId = 1496961411u;
		}
		public override void Read(ProtoReader reader)
		{
			// Reset so that a reused instance does not keep an earlier message's Lua table.
			// bag_index is not reset, so if field 1 is absent it keeps its previous value, which
			// is 0 on a fresh object.
			extend = null;
			int num;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bag_index = reader.ReadInt32();
					break;
				default:
				{
					// The Lua environment is fetched only when an unknown field appears, so a
					// message made only of known fields never touches LuaManager.
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						// Created on the first unknown field. Later unknown fields in the same
						// Read are added to this same table.
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Zero is not written, which matches DefaultValue(0). A reader on a fresh object then
			// sees no field 1 and keeps 0.
			if (bag_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				// TwosComplement means a plain varint, so bag_index 5 takes one byte, while -1
				// takes ten because a negative int32 is sign-extended to 64 bits.
				ProtoWriter.WriteInt32(bag_index, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgResponseShenyinDress")]
	[Serializable]
	public class MsgResponseShenyinDress : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;
		public MsgResponseShenyinDress()
		{
			MsgId = 376511493u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Same zero-skipping rule as the request, so a result of 0 produces an empty message
			// body.
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgRequestShenyinUnDress")]
	[Serializable]
	public class MsgRequestShenyinUnDress : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bag_index;
		public MsgRequestShenyinUnDress()
		{
			MsgId = 2345326007u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					bag_index = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (bag_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(bag_index, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgResponseShenyinUnDress")]
	[Serializable]
	public class MsgResponseShenyinUnDress : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;
		public MsgResponseShenyinUnDress()
		{
			MsgId = 1148384781u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgRequestShenYinUseItemStrength")]
	[Serializable]
	public class MsgRequestShenYinUseItemStrength : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int item_id;
		[ProtoMember(2, IsRequired = false, Name = "use_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int use_times;
		public MsgRequestShenYinUseItemStrength()
		{
			MsgId = 3583955280u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					item_id = reader.ReadInt32();
					break;
				case 2:
					use_times = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (item_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item_id, writer);
			}
			// Each field is tested on its own: item_id 7 with use_times 0 sends only field 1.
			if (use_times != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_times, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgRequestShenyinStrengthHole")]
	[Serializable]
	public class MsgRequestShenyinStrengthHole : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0u)]
		public uint equip_grid;
		public MsgRequestShenyinStrengthHole()
		{
			MsgId = 1763970166u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// Read as an unsigned varint, so values above int.MaxValue stay positive here.
					equip_grid = reader.ReadUInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// The uint is widened to compare with 0L, which gives the same test as != 0.
			if (equip_grid != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(equip_grid, writer);
			}
		}
	}

	[ProtoContract(Name = "ShenYinDecomposeGrid")]
	[Serializable]
	public class ShenYinDecomposeGrid
	{
		[ProtoMember(1, IsRequired = false, Name = "grid_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int grid_index;
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num;
		/// <summary>
		/// This type is not a Msg and has no extend table, so unknown fields are skipped rather
		/// than passed to Lua.
		/// </summary>
		public void Read(ProtoReader reader)
		{
			// This local shadows the num field, which is why case 2 assigns through this.num.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					grid_index = reader.ReadInt32();
					break;
				case 2:
					this.num = reader.ReadInt32();
					break;
				default:
					// SkipField consumes the unknown field's payload so that the next
					// ReadFieldHeader starts at the correct position.
					reader.SkipField();
					break;
				}
			}
		}
		/// <summary>
		/// Writes only the body. The caller writes the field header and opens and closes the
		/// sub-item around this call.
		/// </summary>
		public void Write(ProtoWriter writer)
		{
			if (grid_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(grid_index, writer);
			}
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	[ProtoContract(Name = "MsgRequestDecomposeShenYin")]
	[Serializable]
	public class MsgRequestDecomposeShenYin : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// Read calls Clear on this list with no null check, so it must be non-null before Read
		/// meets field 1.
		/// </summary>
		[ProtoMember(1, Name = "decompose_grids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ShenYinDecomposeGrid> decompose_grids = new List<ShenYinDecomposeGrid>();
		public MsgRequestDecomposeShenYin()
		{
			MsgId = 1425409377u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// The current field number is captured so that TryReadFieldHeader keeps going
					// only while the next header repeats field 1. Any other header is left for the
					// outer loop to handle.
					int fieldNumber = reader.FieldNumber;
					// Cleared at the start of each run of consecutive field-1 entries, so the list
					// holds only the entries read in that run.
					decompose_grids.Clear();
					do
					{
						// StartSubItem limits the reader to this length-delimited entry, so the
						// grid's own Read loop stops at the entry's end. EndSubItem then returns
						// the reader to the parent message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ShenYinDecomposeGrid shenYinDecomposeGrid = new ShenYinDecomposeGrid();
						shenYinDecomposeGrid.Read(reader);
						decompose_grids.Add(shenYinDecomposeGrid);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// An empty list writes nothing, so the receiver sees no field 1 at all.
			if (decompose_grids != null)
			{
				List<ShenYinDecomposeGrid>.Enumerator enumerator = decompose_grids.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ShenYinDecomposeGrid current = enumerator.Current;
					// WireType.String marks a length-delimited entry. StartSubItem and EndSubItem
					// around the nested Write frame the entry with its length.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	[ProtoContract(Name = "MsgRequestComposeShenYin")]
	[Serializable]
	public class MsgRequestComposeShenYin : Msg
	{
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int compose_id;
		public LuaTable extend;
		/// <summary>
		/// Repeated ints are written unpacked, each with its own field-2 header.
		/// </summary>
		[ProtoMember(2, Name = "grid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> grid_list = new List<int>();
		public MsgRequestComposeShenYin()
		{
			MsgId = 2719133526u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					compose_id = reader.ReadInt32();
					break;
				case 2:
				{
					int fieldNumber = reader.FieldNumber;
					grid_list.Clear();
					do
					{
						// Each element is a single varint that follows the header just read.
						grid_list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (compose_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(compose_id, writer);
			}
			if (grid_list != null)
			{
				List<int>.Enumerator enumerator = grid_list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					// Unlike compose_id, zeros inside the list are still written. For example, [3,
					// 0, 4] produces three field-2 headers carrying 3, 0 and 4.
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
		}
	}

	[ProtoContract(Name = "MsgResponseComposeShenYin")]
	[Serializable]
	public class MsgResponseComposeShenYin : Msg
	{
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int compose_id;
		public LuaTable extend;
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		public MsgResponseComposeShenYin()
		{
			MsgId = 4081975655u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Field 1 is decoded into result and field 2 into compose_id, and Write below uses
				// the same numbering.
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					compose_id = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Mirrors Read: result goes out as field 1 and compose_id as field 2, each only when
			// it is non-zero.
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			if (compose_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(compose_id, writer);
			}
		}
	}
}
