using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	/// <summary>
	/// Request carrying one bag slot index. Unknown incoming fields go to the Lua table `extend`
	/// instead of being dropped.
	/// </summary>
	[ProtoContract(Name = "MsgRequestShenyinDress")]
	[Serializable]
	public class MsgRequestShenyinDress : Msg
	{
		/// <summary>
		/// Holds fields this class has no member for. It is rebuilt on every Read and is never
		/// written back out by Write.
		/// </summary>
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bag_index;
		public MsgRequestShenyinDress()
		{
			// The id must match the one the rest of the program uses to route this message type.
			MsgId = 1496961411u;
		}
		/// <summary>
		/// Reads fields until the header reads 0, which marks the end of the message or
		/// sub-message. Known fields are stored in members and any other field number is passed to
		/// Lua.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			// This is reset first so unknown fields from an earlier decode of the same instance do
			// not carry over.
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
						// The table is created only when the first unknown field appears, so
						// messages with no unknown fields never touch the Lua state.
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
			// A zero value is omitted, so the reader sees 0 either way because that is the
			// default. This also means 0 cannot be told apart from "not set".
			if (bag_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(bag_index, writer);
			}
		}
	}

	public class MsgRequestShenyinDressHelper
	{
		public static void Copy(MsgRequestShenyinDress dest, MsgRequestShenyinDress src)
		{
			dest.bag_index = src.bag_index;
		}
		/// <summary>
		/// Merge copies only non-zero fields, so a source value of 0 never clears the destination.
		/// For example, dest 5 and src 0 leave 5, while src 7 gives 7.
		/// </summary>
		public static void Merge(MsgRequestShenyinDress dest, MsgRequestShenyinDress src)
		{
			if (src.bag_index != 0)
			{
				dest.bag_index = src.bag_index;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Reply to the equip request. `result` is the only known field and any others go to `extend`.
	/// </summary>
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
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	public class MsgResponseShenyinDressHelper
	{
		public static void Copy(MsgResponseShenyinDress dest, MsgResponseShenyinDress src)
		{
			dest.result = src.result;
		}
		public static void Merge(MsgResponseShenyinDress dest, MsgResponseShenyinDress src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request to unequip by bag slot index. It has the same layout as the equip request but a
	/// different id.
	/// </summary>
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

	public class MsgRequestShenyinUnDressHelper
	{
		public static void Copy(MsgRequestShenyinUnDress dest, MsgRequestShenyinUnDress src)
		{
			dest.bag_index = src.bag_index;
		}
		/// <summary>
		/// A zero `bag_index` in the source is treated as unset and leaves the destination
		/// unchanged.
		/// </summary>
		public static void Merge(MsgRequestShenyinUnDress dest, MsgRequestShenyinUnDress src)
		{
			if (src.bag_index != 0)
			{
				dest.bag_index = src.bag_index;
			}
		}
	}
}

namespace game_common.net_msg
{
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

	public class MsgResponseShenyinUnDressHelper
	{
		public static void Copy(MsgResponseShenyinUnDress dest, MsgResponseShenyinUnDress src)
		{
			dest.result = src.result;
		}
		public static void Merge(MsgResponseShenyinUnDress dest, MsgResponseShenyinUnDress src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request to use an item for strengthening `use_times` times. Both fields are omitted on the
	/// wire when zero.
	/// </summary>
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
			// Each field is checked on its own, so `item_id` 3 with `use_times` 0 writes only
			// field 1.
			if (use_times != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_times, writer);
			}
		}
	}

	public class MsgRequestShenYinUseItemStrengthHelper
	{
		public static void Copy(MsgRequestShenYinUseItemStrength dest, MsgRequestShenYinUseItemStrength src)
		{
			dest.item_id = src.item_id;
			dest.use_times = src.use_times;
		}
		/// <summary>
		/// Each field merges on its own. A source of (0, 4) over a destination of (9, 1) gives (9,
		/// 4).
		/// </summary>
		public static void Merge(MsgRequestShenYinUseItemStrength dest, MsgRequestShenYinUseItemStrength src)
		{
			if (src.item_id != 0)
			{
				dest.item_id = src.item_id;
			}
			if (src.use_times != 0)
			{
				dest.use_times = src.use_times;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request that targets one equip grid. The field is unsigned, so it is read and written with
	/// the UInt32 calls.
	/// </summary>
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
			// The unsigned field is compared against a long zero, which is the same test as
			// comparing with 0u.
			if (equip_grid != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(equip_grid, writer);
			}
		}
	}

	public class MsgRequestShenyinStrengthHoleHelper
	{
		public static void Copy(MsgRequestShenyinStrengthHole dest, MsgRequestShenyinStrengthHole src)
		{
			dest.equip_grid = src.equip_grid;
		}
		public static void Merge(MsgRequestShenyinStrengthHole dest, MsgRequestShenyinStrengthHole src)
		{
			if (src.equip_grid != 0L)
			{
				dest.equip_grid = src.equip_grid;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Nested entry of one grid and a count. It has no `extend`, so unknown fields inside it are
	/// skipped instead of being sent to Lua.
	/// </summary>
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
		/// The local `num` hides the field of the same name, so the field has to be written as
		/// `this.num`.
		/// </summary>
		public void Read(ProtoReader reader)
		{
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
					// Skipping is required: an unread field would leave the reader out of step
					// with the following header.
					reader.SkipField();
					break;
				}
			}
		}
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
}

namespace game_common.net_msg
{
	public class ShenYinDecomposeGridHelper
	{
		public static void Copy(ShenYinDecomposeGrid dest, ShenYinDecomposeGrid src)
		{
			dest.grid_index = src.grid_index;
			dest.num = src.num;
		}
		public static void Merge(ShenYinDecomposeGrid dest, ShenYinDecomposeGrid src)
		{
			if (src.grid_index != 0)
			{
				dest.grid_index = src.grid_index;
			}
			if (src.num != 0)
			{
				dest.num = src.num;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request listing the grids to break down. Each entry is written as its own length-delimited
	/// field 1.
	/// </summary>
	[ProtoContract(Name = "MsgRequestDecomposeShenYin")]
	[Serializable]
	public class MsgRequestDecomposeShenYin : Msg
	{
		public LuaTable extend;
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
				// A run of consecutive field-1 entries is read in this one loop. The list is
				// cleared at the start of each run, so a later separate run of field 1 replaces
				// the earlier entries instead of adding to them.
				case 1:
				{
					int fieldNumber = reader.FieldNumber;
					decompose_grids.Clear();
					do
					{
						// Each entry is length-prefixed. The start and end calls bound the nested
						// Read so it stops at the entry's end.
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
			// A null list writes nothing, and an empty list also writes nothing. The receiver
			// cannot tell these apart from an omitted field.
			if (decompose_grids != null)
			{
				List<ShenYinDecomposeGrid>.Enumerator enumerator = decompose_grids.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ShenYinDecomposeGrid current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	public class MsgRequestDecomposeShenYinHelper
	{
		/// <summary>
		/// This is a deep copy: each entry is a new object, so later edits to the source entries do
		/// not affect the destination.
		/// </summary>
		public static void Copy(MsgRequestDecomposeShenYin dest, MsgRequestDecomposeShenYin src)
		{
			dest.decompose_grids.Clear();
			List<ShenYinDecomposeGrid>.Enumerator enumerator = src.decompose_grids.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ShenYinDecomposeGrid current = enumerator.Current;
				ShenYinDecomposeGrid shenYinDecomposeGrid = new ShenYinDecomposeGrid();
				ShenYinDecomposeGridHelper.Copy(shenYinDecomposeGrid, current);
				dest.decompose_grids.Add(shenYinDecomposeGrid);
			}
		}
		/// <summary>
		/// Unlike the scalar fields, the list in Merge is replaced rather than appended. An empty
		/// source list leaves the destination empty.
		/// </summary>
		public static void Merge(MsgRequestDecomposeShenYin dest, MsgRequestDecomposeShenYin src)
		{
			dest.decompose_grids.Clear();
			List<ShenYinDecomposeGrid>.Enumerator enumerator = src.decompose_grids.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ShenYinDecomposeGrid current = enumerator.Current;
				ShenYinDecomposeGrid shenYinDecomposeGrid = new ShenYinDecomposeGrid();
				ShenYinDecomposeGridHelper.Copy(shenYinDecomposeGrid, current);
				dest.decompose_grids.Add(shenYinDecomposeGrid);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request to combine the listed grids into `compose_id`. The grid indexes are sent unpacked,
	/// with one varint field 2 per value.
	/// </summary>
	[ProtoContract(Name = "MsgRequestComposeShenYin")]
	[Serializable]
	public class MsgRequestComposeShenYin : Msg
	{
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int compose_id;
		public LuaTable extend;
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
					// Consecutive field-2 values are gathered in one pass. A later separate run
					// clears the list and starts over.
					int fieldNumber = reader.FieldNumber;
					grid_list.Clear();
					do
					{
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
				// Each element gets its own header, so the list [3, 7] is written as two field-2
				// varints. Zero elements are written as well, because there is no per-element
				// default check.
				List<int>.Enumerator enumerator = grid_list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
		}
	}

	public class MsgRequestComposeShenYinHelper
	{
		public static void Copy(MsgRequestComposeShenYin dest, MsgRequestComposeShenYin src)
		{
			dest.compose_id = src.compose_id;
			dest.grid_list.Clear();
			List<int>.Enumerator enumerator = src.grid_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				dest.grid_list.Add(current);
			}
		}
		/// <summary>
		/// `compose_id` merges only when non-zero, while `grid_list` is always replaced with a copy
		/// of the source list.
		/// </summary>
		public static void Merge(MsgRequestComposeShenYin dest, MsgRequestComposeShenYin src)
		{
			if (src.compose_id != 0)
			{
				dest.compose_id = src.compose_id;
			}
			dest.grid_list.Clear();
			List<int>.Enumerator enumerator = src.grid_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				dest.grid_list.Add(current);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Reply to the combine request. The field numbers used by Read and Write are 1 for `result`
	/// and 2 for `compose_id`.
	/// </summary>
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

	public class MsgResponseComposeShenYinHelper
	{
		public static void Copy(MsgResponseComposeShenYin dest, MsgResponseComposeShenYin src)
		{
			dest.result = src.result;
			dest.compose_id = src.compose_id;
		}
		public static void Merge(MsgResponseComposeShenYin dest, MsgResponseComposeShenYin src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
			if (src.compose_id != 0)
			{
				dest.compose_id = src.compose_id;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request to split the item in one grid.
	/// </summary>
	[ProtoContract(Name = "MsgRequestSplitShenyin")]
	[Serializable]
	public class MsgRequestSplitShenyin : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "grid_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int grid_index;
		public MsgRequestSplitShenyin()
		{
			MsgId = 199957972u;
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
					grid_index = reader.ReadInt32();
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
			if (grid_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(grid_index, writer);
			}
		}
	}

	public class MsgRequestSplitShenyinHelper
	{
		public static void Copy(MsgRequestSplitShenyin dest, MsgRequestSplitShenyin src)
		{
			dest.grid_index = src.grid_index;
		}
		public static void Merge(MsgRequestSplitShenyin dest, MsgRequestSplitShenyin src)
		{
			if (src.grid_index != 0)
			{
				dest.grid_index = src.grid_index;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request with no fields. Read consumes nothing and Write emits an empty body, so the message
	/// id alone carries the meaning.
	/// </summary>
	[ProtoContract(Name = "MsgRequestShenYinFixBag")]
	[Serializable]
	public class MsgRequestShenYinFixBag : Msg
	{
		public LuaTable extend;
		public MsgRequestShenYinFixBag()
		{
			MsgId = 799227392u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}

	public class MsgRequestShenYinFixBagHelper
	{
		public static void Copy(MsgRequestShenYinFixBag dest, MsgRequestShenYinFixBag src)
		{
		}
		public static void Merge(MsgRequestShenYinFixBag dest, MsgRequestShenYinFixBag src)
		{
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Request to open boxes. `is_double` is an int on the wire, and 0 is omitted just like the
	/// other fields.
	/// </summary>
	[ProtoContract(Name = "MsgRequestOpenShenYinBox")]
	[Serializable]
	public class MsgRequestOpenShenYinBox : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "box_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int box_type;
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "open_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int open_num;
		[DefaultValue(0)]
		[ProtoMember(3, IsRequired = false, Name = "is_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int is_double;
		public MsgRequestOpenShenYinBox()
		{
			MsgId = 3458030020u;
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
					box_type = reader.ReadInt32();
					break;
				case 2:
					open_num = reader.ReadInt32();
					break;
				case 3:
					is_double = reader.ReadInt32();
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
			if (box_type != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(box_type, writer);
			}
			if (open_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(open_num, writer);
			}
			if (is_double != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(is_double, writer);
			}
		}
	}

	public class MsgRequestOpenShenYinBoxHelper
	{
		public static void Copy(MsgRequestOpenShenYinBox dest, MsgRequestOpenShenYinBox src)
		{
			dest.box_type = src.box_type;
			dest.open_num = src.open_num;
			dest.is_double = src.is_double;
		}
		public static void Merge(MsgRequestOpenShenYinBox dest, MsgRequestOpenShenYinBox src)
		{
			if (src.box_type != 0)
			{
				dest.box_type = src.box_type;
			}
			if (src.open_num != 0)
			{
				dest.open_num = src.open_num;
			}
			if (src.is_double != 0)
			{
				dest.is_double = src.is_double;
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Reply to opening boxes, with a result, experience and the list of items received.
	/// </summary>
	[ProtoContract(Name = "MsgResponseOpenShenYinBox")]
	[Serializable]
	public class MsgResponseOpenShenYinBox : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;
		[ProtoMember(2, IsRequired = false, Name = "box_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int box_exp;
		[ProtoMember(3, Name = "items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DungeonItemInfo> items = new List<DungeonItemInfo>();
		public MsgResponseOpenShenYinBox()
		{
			MsgId = 526022346u;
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
				case 2:
					box_exp = reader.ReadInt32();
					break;
				// Items are read as a run of length-delimited field-3 entries. The list is cleared
				// at the start of the run.
				case 3:
				{
					int fieldNumber = reader.FieldNumber;
					items.Clear();
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						DungeonItemInfo dungeonItemInfo = new DungeonItemInfo();
						dungeonItemInfo.Read(reader);
						items.Add(dungeonItemInfo);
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
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			if (box_exp != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(box_exp, writer);
			}
			if (items != null)
			{
				List<DungeonItemInfo>.Enumerator enumerator = items.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DungeonItemInfo current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Each item is deep-copied through DungeonItemInfoHelper, so the destination owns its own
	/// entries.
	/// </summary>
	public class MsgResponseOpenShenYinBoxHelper
	{
		public static void Copy(MsgResponseOpenShenYinBox dest, MsgResponseOpenShenYinBox src)
		{
			dest.result = src.result;
			dest.box_exp = src.box_exp;
			dest.items.Clear();
			List<DungeonItemInfo>.Enumerator enumerator = src.items.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DungeonItemInfo current = enumerator.Current;
				DungeonItemInfo dungeonItemInfo = new DungeonItemInfo();
				DungeonItemInfoHelper.Copy(dungeonItemInfo, current);
				dest.items.Add(dungeonItemInfo);
			}
		}
		/// <summary>
		/// `result` and `box_exp` merge only when non-zero, but `items` is always replaced by the
		/// source list.
		/// </summary>
		public static void Merge(MsgResponseOpenShenYinBox dest, MsgResponseOpenShenYinBox src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
			if (src.box_exp != 0)
			{
				dest.box_exp = src.box_exp;
			}
			dest.items.Clear();
			List<DungeonItemInfo>.Enumerator enumerator = src.items.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DungeonItemInfo current = enumerator.Current;
				DungeonItemInfo dungeonItemInfo = new DungeonItemInfo();
				DungeonItemInfoHelper.Copy(dungeonItemInfo, current);
				dest.items.Add(dungeonItemInfo);
			}
		}
	}
}
