/*
 * Holds the copy and merge helpers for the shenyin dress, undress, strengthen, decompose and
 * compose messages, and three full message classes (split, fix bag, open box) with hand-written
 * protobuf Read and Write code. Each helper's Copy overwrites every field of dest with src. Merge
 * copies a scalar only when src holds a nonzero value, so zero acts as "not set". Lists are
 * rebuilt from new element objects in both Copy and Merge. In each full message class, Read sends
 * field numbers it does not know into a Lua table, and Write emits only nonzero or non-null
 * fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{

	public class MsgRequestShenyinDressHelper
	{
		/// <summary>
		/// Copy is unconditional, so a src with bag_index 0 resets dest to 0.
		/// </summary>
		public static void Copy(MsgRequestShenyinDress dest, MsgRequestShenyinDress src)
		{
			dest.bag_index = src.bag_index;
		}
		/// <summary>
		/// Zero counts as unset: with dest.bag_index 5, a src of 0 leaves 5, while a src of 3 gives
		/// 3. A real value of 0 therefore can never be merged in.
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

	public class MsgRequestShenyinUnDressHelper
	{
		public static void Copy(MsgRequestShenyinUnDress dest, MsgRequestShenyinUnDress src)
		{
			dest.bag_index = src.bag_index;
		}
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

	public class MsgRequestShenYinUseItemStrengthHelper
	{
		public static void Copy(MsgRequestShenYinUseItemStrength dest, MsgRequestShenYinUseItemStrength src)
		{
			dest.item_id = src.item_id;
			dest.use_times = src.use_times;
		}
		/// <summary>
		/// Each field is tested on its own: dest {item_id 10, use_times 2} merged with src {item_id
		/// 0, use_times 5} becomes {10, 5}.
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

	public class MsgRequestShenyinStrengthHoleHelper
	{
		public static void Copy(MsgRequestShenyinStrengthHole dest, MsgRequestShenyinStrengthHole src)
		{
			dest.equip_grid = src.equip_grid;
		}
		public static void Merge(MsgRequestShenyinStrengthHole dest, MsgRequestShenyinStrengthHole src)
		{
			// equip_grid is a 64-bit value, hence the comparison with 0L.
			if (src.equip_grid != 0L)
			{
				dest.equip_grid = src.equip_grid;
			}
		}
	}
}

namespace game_common.net_msg
{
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

	public class MsgRequestDecomposeShenYinHelper
	{
		public static void Copy(MsgRequestDecomposeShenYin dest, MsgRequestDecomposeShenYin src)
		{
			// The list is emptied first and refilled with fresh element objects, so dest shares no
			// ShenYinDecomposeGrid instances with src and later edits to one side do not reach the
			// other.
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
		public static void Merge(MsgRequestDecomposeShenYin dest, MsgRequestDecomposeShenYin src)
		{
			// For the list, Merge does the same as Copy. It replaces dest's entries rather than
			// appending to them, and each element goes through ShenYinDecomposeGridHelper.Copy, so
			// zero fields inside an element are carried over.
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
				// The elements are ints, so they are added directly with no per-element copy.
				dest.grid_list.Add(current);
			}
		}
		public static void Merge(MsgRequestComposeShenYin dest, MsgRequestComposeShenYin src)
		{
			// compose_id is zero-guarded, but grid_list below is always replaced. With dest
			// grid_list [4, 7] and an empty src list, dest ends up empty.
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
	/// A request with one int field whose protobuf encoding is written out by hand in Read and
	/// Write, rather than left to attribute-driven serialization.
	/// </summary>
	[ProtoContract(Name = "MsgRequestSplitShenyin")]
	[Serializable]
	public class MsgRequestSplitShenyin : Msg
	{
		/// <summary>
		/// Holds any fields Read did not recognise, decoded into a Lua table; it stays null when
		/// the payload had none.
		/// </summary>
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
			// Only extend is reset here. Declared fields keep their earlier value when the
			// incoming payload omits them, so reading into a reused object can leave stale values.
			extend = null;
			int num;
			// ReadFieldHeader yields each field number in turn, and a value of 0 or less ends the
			// loop at the end of the message.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					grid_index = reader.ReadInt32();
					break;
				default:
				{
					// Unknown field numbers are handed to the Lua side. The table is created only
					// on the first one, so a message without extras allocates nothing.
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
			// A zero value is skipped, matching DefaultValue(0). A message with grid_index 0
			// writes an empty body, and a reader then leaves the field at 0.
			if (grid_index != 0)
			{
				// Int32 goes out as a varint, so under protobuf's encoding a negative value takes
				// ten bytes.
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
	/// Carries no fields at all: Read and Write do nothing, so the message body is empty and only
	/// its MsgId distinguishes it.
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
		/// <summary>
		/// Both helpers are empty because there is no field to copy or merge.
		/// </summary>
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
					// is_double travels as an int rather than a bool, so any nonzero value counts
					// as set for Write and Merge.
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
			// Each of the three fields is omitted on its own when zero, so an all-zero request
			// writes an empty body.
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
		/// <summary>
		/// items is a repeated sub-message field, so it carries no IsRequired or DefaultValue.
		/// </summary>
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
				case 3:
				{
					// The current field number is remembered so the do-while can keep consuming
					// consecutive field-3 entries. TryReadFieldHeader only advances when the next
					// header has this same number.
					int fieldNumber = reader.FieldNumber;
					// The list is cleared when a run of entries begins, so items left from a
					// previous Read are replaced, not extended.
					items.Clear();
					do
					{
						// Each entry is length-delimited. StartSubItem and EndSubItem bound the
						// nested read, so DungeonItemInfo.Read stops at the end of its own entry.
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
			// Each element is written as a separate field-3 entry, which is the unpacked repeated
			// form that Read's loop expects. An empty list writes nothing.
			if (items != null)
			{
				List<DungeonItemInfo>.Enumerator enumerator = items.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DungeonItemInfo current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// StartSubItem and EndSubItem let the writer produce the length prefix around
					// the nested item's bytes.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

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
				// Every item is copied into a new DungeonItemInfo through its helper, so dest and
				// src share no item objects.
				DungeonItemInfoHelper.Copy(dungeonItemInfo, current);
				dest.items.Add(dungeonItemInfo);
			}
		}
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
			// As with the other lists in this file, Merge replaces items outright, and only result
			// and box_exp are zero-guarded.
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
