/*
 * Defines boat messages that are serialized with protobuf-net, plus static helpers that copy or
 * merge pairs of message objects field by field. Each Copy overwrites every field of dest from
 * src. Each Merge overwrites only where the source holds a non-default value: 0, "" and null count
 * as unset, except initsize, whose unset value is 1. The boat messages store a fixed id in MsgId
 * from their constructors, and BoatData_register registers each type under that same id. Read
 * stores field numbers it does not recognise in a Lua table, and Write emits only fields that are
 * not at their default.
 */
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace game_common.net_msg
{
	public class MsgRenameResponseHelper
	{
		public static void Copy(MsgRenameResponse dest, MsgRenameResponse src)
		{
			dest.result = src.result;
			dest.rename = src.rename;
		}
		/// <summary>
		/// Merge cannot reset dest to a default: with src.result 0 and src.rename "x", dest.result
		/// keeps its old value and dest.rename becomes "x". A null rename is not equal to "", so a
		/// null in src is copied over.
		/// </summary>
		public static void Merge(MsgRenameResponse dest, MsgRenameResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
			if (src.rename != "") {
				dest.rename = src.rename;
			}
		}
	}
	public class MsgTempDepToBagRequestHelper
	{
		public static void Copy(MsgTempDepToBagRequest dest, MsgTempDepToBagRequest src)
		{
			dest.index = src.index;
		}
		public static void Merge(MsgTempDepToBagRequest dest, MsgTempDepToBagRequest src)
		{
			if (src.index != 0) {
				dest.index = src.index;
			}
		}
	}
	public class MsgRequestItemResolvedHelper
	{
		public static void Copy(MsgRequestItemResolved dest, MsgRequestItemResolved src)
		{
			dest.index = src.index;
			dest.num = src.num;
		}
		public static void Merge(MsgRequestItemResolved dest, MsgRequestItemResolved src)
		{
			if (src.index != 0) {
				dest.index = src.index;
			}
			if (src.num != 0) {
				dest.num = src.num;
			}
		}
	}
	public class MsgBagFixResponseHelper
	{
		public static void Copy(MsgBagFixResponse dest, MsgBagFixResponse src)
		{
			dest.result = src.result;
		}
		public static void Merge(MsgBagFixResponse dest, MsgBagFixResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
	}
	public class CommonDynamicDataHelper
	{
		/// <summary>
		/// Copy is a plain field-by-field assignment, so the two string fields end up referring to
		/// the same string objects as src.
		/// </summary>
		public static void Copy(CommonDynamicData dest, CommonDynamicData src)
		{
			dest.uid = src.uid;
			dest.int_param = src.int_param;
			dest.ex_int_param = src.ex_int_param;
			dest.str_param = src.str_param;
			dest.ex_str_param = src.ex_str_param;
		}
		/// <summary>
		/// A zero uid or int and an empty string are treated as absent. For example, src {uid 0,
		/// int_param 5, str_param ""} changes only dest.int_param, to 5.
		/// </summary>
		public static void Merge(CommonDynamicData dest, CommonDynamicData src)
		{
			if (src.uid != 0) {
				dest.uid = src.uid;
			}
			if (src.int_param != 0) {
				dest.int_param = src.int_param;
			}
			if (src.ex_int_param != 0) {
				dest.ex_int_param = src.ex_int_param;
			}
			if (src.str_param != "") {
				dest.str_param = src.str_param;
			}
			if (src.ex_str_param != "") {
				dest.ex_str_param = src.ex_str_param;
			}
		}
	}
	public class BagGridHelper
	{
		/// <summary>
		/// Scalars are assigned directly. A null buylist in src makes dest.buylist null; otherwise
		/// the existing dest vector is reused, or one is created, and both are passed to
		/// SyncVectorHelper.Copy.
		/// </summary>
		public static void Copy(BagGrid dest, BagGrid src)
		{
			dest.itemid = src.itemid;
			dest.num = src.num;
			dest.index = src.index;
			dest.isbind = src.isbind;
			dest.expirydate = src.expirydate;
			dest.uid = src.uid;
			if (src.buylist == null) {
				dest.buylist = null;
			}
			else {
				if (dest.buylist == null) {
					dest.buylist = new SyncVector();
				}
				SyncVectorHelper.Copy(dest.buylist, src.buylist);
			}
		}
		/// <summary>
		/// A null src.buylist leaves dest.buylist untouched instead of clearing it, which keeps
		/// Merge additive. A non-null one is combined into dest through SyncVectorHelper.Merge.
		/// </summary>
		public static void Merge(BagGrid dest, BagGrid src)
		{
			if (src.itemid != 0) {
				dest.itemid = src.itemid;
			}
			if (src.num != 0) {
				dest.num = src.num;
			}
			if (src.index != 0) {
				dest.index = src.index;
			}
			if (src.isbind != 0) {
				dest.isbind = src.isbind;
			}
			if (src.expirydate != 0) {
				dest.expirydate = src.expirydate;
			}
			if (src.uid != 0) {
				dest.uid = src.uid;
			}
			if (src.buylist != null) {
				if (dest.buylist == null) {
					dest.buylist = new SyncVector();
				}
				SyncVectorHelper.Merge(dest.buylist, src.buylist);
			}
		}
	}
	public class BagInventoryHelper
	{
		/// <summary>
		/// The baggrids map follows the same null rule as BagGrid.buylist: null in src becomes null
		/// in dest, and otherwise the dest SyncMap is reused or created before SyncMapHelper.Copy
		/// runs.
		/// </summary>
		public static void Copy(BagInventory dest, BagInventory src)
		{
			if (src.baggrids == null) {
				dest.baggrids = null;
			}
			else {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Copy(dest.baggrids, src.baggrids);
			}
			dest.expandsize = src.expandsize;
		}
		/// <summary>
		/// Merge never nulls dest.baggrids, and it overwrites expandsize only when src holds a
		/// non-zero value.
		/// </summary>
		public static void Merge(BagInventory dest, BagInventory src)
		{
			if (src.baggrids != null) {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Merge(dest.baggrids, src.baggrids);
			}
			if (src.expandsize != 0) {
				dest.expandsize = src.expandsize;
			}
		}
	}
	public class SyncBagInventoryHelper
	{
		/// <summary>
		/// Handles the same map as BagInventoryHelper.Copy, and also copies usedsize and initsize
		/// unconditionally.
		/// </summary>
		public static void Copy(SyncBagInventory dest, SyncBagInventory src)
		{
			if (src.baggrids == null) {
				dest.baggrids = null;
			}
			else {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Copy(dest.baggrids, src.baggrids);
			}
			dest.expandsize = src.expandsize;
			dest.usedsize = src.usedsize;
			dest.initsize = src.initsize;
		}
		/// <summary>
		/// initsize is compared against 1, not 0, so 1 is its unset value. src.initsize 1 leaves
		/// dest alone, while src.initsize 0 overwrites dest with 0.
		/// </summary>
		public static void Merge(SyncBagInventory dest, SyncBagInventory src)
		{
			if (src.baggrids != null) {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Merge(dest.baggrids, src.baggrids);
			}
			if (src.expandsize != 0) {
				dest.expandsize = src.expandsize;
			}
			if (src.usedsize != 0) {
				dest.usedsize = src.usedsize;
			}
			if (src.initsize != 1) {
				dest.initsize = src.initsize;
			}
		}
	}
	public class MsgTestBagRequestHelper
	{
		public static void Copy(MsgTestBagRequest dest, MsgTestBagRequest src)
		{
			dest.playerid = src.playerid;
		}
		public static void Merge(MsgTestBagRequest dest, MsgTestBagRequest src)
		{
			if (src.playerid != 0) {
				dest.playerid = src.playerid;
			}
		}
	}
	public class MsgTestBagInventoryHelper
	{
		/// <summary>
		/// dest.baggrids is cleared, then each source grid is copied into a fresh BagGrid through
		/// BagGridHelper.Copy. dest therefore shares no grid objects with src. Both lists must be
		/// non-null, because Clear and foreach would throw on null.
		/// </summary>
		public static void Copy(MsgTestBagInventory dest, MsgTestBagInventory src)
		{
			dest.baggrids.Clear();
			List<BagGrid> list = src.baggrids;
			foreach (BagGrid current in list) {
				BagGrid bagGrid = new BagGrid();
				BagGridHelper.Copy(bagGrid, current);
				dest.baggrids.Add(bagGrid);
			}
			dest.expandsize = src.expandsize;
			dest.usedsize = src.usedsize;
			dest.initsize = src.initsize;
		}
		/// <summary>
		/// Unlike the scalar fields, the grid list is replaced wholesale rather than merged. An
		/// empty src list empties dest, and dest grids are never matched against src grids. Scalars
		/// follow the usual rule, with initsize's unset value being 1.
		/// </summary>
		public static void Merge(MsgTestBagInventory dest, MsgTestBagInventory src)
		{
			dest.baggrids.Clear();
			List<BagGrid> list = src.baggrids;
			foreach (BagGrid current in list) {
				BagGrid bagGrid = new BagGrid();
				BagGridHelper.Copy(bagGrid, current);
				dest.baggrids.Add(bagGrid);
			}
			if (src.expandsize != 0) {
				dest.expandsize = src.expandsize;
			}
			if (src.usedsize != 0) {
				dest.usedsize = src.usedsize;
			}
			if (src.initsize != 1) {
				dest.initsize = src.initsize;
			}
		}
	}
	public class MsgTestDepInventoryHelper
	{
		/// <summary>
		/// Same deep copy as MsgTestBagInventoryHelper.Copy, applied to MsgTestDepInventory.
		/// </summary>
		public static void Copy(MsgTestDepInventory dest, MsgTestDepInventory src)
		{
			dest.baggrids.Clear();
			List<BagGrid> list = src.baggrids;
			foreach (BagGrid current in list) {
				BagGrid bagGrid = new BagGrid();
				BagGridHelper.Copy(bagGrid, current);
				dest.baggrids.Add(bagGrid);
			}
			dest.expandsize = src.expandsize;
			dest.usedsize = src.usedsize;
			dest.initsize = src.initsize;
		}
		/// <summary>
		/// Replaces the list and merges the scalars exactly like MsgTestBagInventoryHelper.Merge,
		/// including the initsize check against 1.
		/// </summary>
		public static void Merge(MsgTestDepInventory dest, MsgTestDepInventory src)
		{
			dest.baggrids.Clear();
			List<BagGrid> list = src.baggrids;
			foreach (BagGrid current in list) {
				BagGrid bagGrid = new BagGrid();
				BagGridHelper.Copy(bagGrid, current);
				dest.baggrids.Add(bagGrid);
			}
			if (src.expandsize != 0) {
				dest.expandsize = src.expandsize;
			}
			if (src.usedsize != 0) {
				dest.usedsize = src.usedsize;
			}
			if (src.initsize != 1) {
				dest.initsize = src.initsize;
			}
		}
	}
	public class MsgTestAddBagHelper
	{
		public static void Copy(MsgTestAddBag dest, MsgTestAddBag src)
		{
			dest.itemid = src.itemid;
			dest.num = src.num;
			dest.isbind = src.isbind;
		}
		public static void Merge(MsgTestAddBag dest, MsgTestAddBag src)
		{
			if (src.itemid != 0) {
				dest.itemid = src.itemid;
			}
			if (src.num != 0) {
				dest.num = src.num;
			}
			if (src.isbind != 0) {
				dest.isbind = src.isbind;
			}
		}
	}
	public class MobaBagGridHelper
	{
		public static void Copy(MobaBagGrid dest, MobaBagGrid src)
		{
			dest.item_id = src.item_id;
			dest.pos = src.pos;
		}
		public static void Merge(MobaBagGrid dest, MobaBagGrid src)
		{
			if (src.item_id != 0) {
				dest.item_id = src.item_id;
			}
			if (src.pos != 0) {
				dest.pos = src.pos;
			}
		}
	}
	public class MobaBagInventoryHelper
	{
		/// <summary>
		/// A null source map nulls dest and returns early, since the map is the only field.
		/// Otherwise the dest map is reused or created and filled by SyncMapHelper.Copy.
		/// </summary>
		public static void Copy(MobaBagInventory dest, MobaBagInventory src)
		{
			if (src.baggrids == null) {
				dest.baggrids = null;
				return;
			}
			if (dest.baggrids == null) {
				dest.baggrids = new SyncMap();
			}
			SyncMapHelper.Copy(dest.baggrids, src.baggrids);
		}
		/// <summary>
		/// A null source map leaves dest unchanged, and dest.baggrids is never set to null here.
		/// </summary>
		public static void Merge(MobaBagInventory dest, MobaBagInventory src)
		{
			if (src.baggrids != null) {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Merge(dest.baggrids, src.baggrids);
			}
		}
	}
	public class AttendantEquipBagGridHelper
	{
		public static void Copy(AttendantEquipBagGrid dest, AttendantEquipBagGrid src)
		{
			dest.item_id = src.item_id;
			dest.pos = src.pos;
			dest.uid = src.uid;
		}
		public static void Merge(AttendantEquipBagGrid dest, AttendantEquipBagGrid src)
		{
			if (src.item_id != 0) {
				dest.item_id = src.item_id;
			}
			if (src.pos != 0) {
				dest.pos = src.pos;
			}
			if (src.uid != 0) {
				dest.uid = src.uid;
			}
		}
	}
	public class AttendantEquipBagInventoryHelper
	{
		/// <summary>
		/// Same null handling as MobaBagInventoryHelper.Copy; the map is the only field copied.
		/// </summary>
		public static void Copy(AttendantEquipBagInventory dest, AttendantEquipBagInventory src)
		{
			if (src.baggrids == null) {
				dest.baggrids = null;
				return;
			}
			if (dest.baggrids == null) {
				dest.baggrids = new SyncMap();
			}
			SyncMapHelper.Copy(dest.baggrids, src.baggrids);
		}
		public static void Merge(AttendantEquipBagInventory dest, AttendantEquipBagInventory src)
		{
			if (src.baggrids != null) {
				if (dest.baggrids == null) {
					dest.baggrids = new SyncMap();
				}
				SyncMapHelper.Merge(dest.baggrids, src.baggrids);
			}
		}
	}
	public class BoatData_register
	{
		/// <summary>
		/// Each call pairs a boat message type with the same constant that the type's constructor
		/// stores in MsgId. The id passed here and the id in the constructor must stay identical
		/// for a type to be matched with its own registration.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<BoatItem>(3451794220u);
			MsgFactory.RegCreator<PlayerCallFriendList>(527792851u);
			MsgFactory.RegCreator<PlayerBoatData>(324909577u);
			MsgFactory.RegCreator<SyncPlayerBoatData>(3365372133u);
		}
	}
	/// <summary>
	/// Uses field numbers 1, 2 and 4. A field numbered 3 arriving on the wire is not matched and
	/// goes to the default branch of Read.
	/// </summary>
	[Serializable, ProtoContract(Name = "BoatItem")]
	public class BoatItem: Msg
	{
		[ProtoMember(1, IsRequired = false, Name = "boatitemid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int boatitemid;
		[ProtoMember(2, IsRequired = false, Name = "grid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int grid;
		[ProtoMember(4, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int state;
		/// <summary>
		/// Holds fields whose numbers Read does not recognise. It is created on the first such
		/// field and stays null when none arrive.
		/// </summary>
		public XLua.LuaTable extend;
		public BoatItem()
		{
			base.MsgId = 3451794220u;
		}
		/// <summary>
		/// ReadFieldHeader returns 0 at the end of the message or at the end of the enclosing
		/// sub-item, which ends the loop. extend is reset first, so unknown fields from an earlier
		/// Read on the same object do not survive. A scalar that repeats keeps its last value.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int field = fieldNumber;
				switch (field) {
				case 1:
					this.boatitemid = reader.ReadInt32();
					break;
				case 2:
					this.grid = reader.ReadInt32();
					break;
				case 4:
					this.state = reader.ReadInt32();
					break;
				// An unknown field number is handed to LuaProtoUtility.ReadFieldItem together with
				// this message's MsgId. The Lua table is built from the shared LuaManager
				// environment only when the first such field appears.
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		/// <summary>
		/// A zero value is skipped, which matches DefaultValue(0), so a reader gets the same 0 from
		/// an absent field. extend is not written, so unknown fields captured by Read are not
		/// re-emitted.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.boatitemid != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.boatitemid, writer);
			}
			if (this.grid != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.grid, writer);
			}
			if (this.state != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state, writer);
			}
		}
	}
	[Serializable, ProtoContract(Name = "PlayerCallFriendList")]
	public class PlayerCallFriendList: Msg
	{
		[ProtoMember(1, IsRequired = false, Name = "boatitemid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int boatitemid;
		/// <summary>
		/// Initialised so that Read can append and Write can iterate without a null check being hit
		/// in normal use.
		/// </summary>
		[ProtoMember(2, Name = "callhelplist", DataFormat = DataFormat.TwosComplement)]
		public List<int> callhelplist = new List<int>();
		[ProtoMember(3, IsRequired = false, Name = "grid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int grid;
		public XLua.LuaTable extend;
		public PlayerCallFriendList()
		{
			base.MsgId = 527792851u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int field = fieldNumber;
				switch (field) {
				case 1:
					this.boatitemid = reader.ReadInt32();
					break;
				// Accepts both encodings of a repeated int. A length-delimited (String wire type)
				// block holds packed varints that are read until the sub-item ends. Otherwise
				// there is one varint per header, and TryReadFieldHeader consumes consecutive
				// repeats of the same field number. Values are appended without clearing, so a
				// reused instance accumulates.
				case 2:
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							this.callhelplist.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else {
						int fieldId = reader.FieldNumber;
						do {
							this.callhelplist.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldId));
					}
					break;
				case 3:
					this.grid = reader.ReadInt32();
					break;
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		/// <summary>
		/// callhelplist is written unpacked, with one field-2 header per element, so an empty list
		/// writes nothing. Read handles this form in its else branch.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.boatitemid != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.boatitemid, writer);
			}
			if (this.callhelplist != null) {
				List<int> values = this.callhelplist;
				for (int i = 0; i < values.Count; i++) {
					int current = values[i];
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			if (this.grid != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.grid, writer);
			}
		}
	}
	[Serializable, ProtoContract(Name = "PlayerBoatData")]
	public class PlayerBoatData: Msg
	{
		[ProtoMember(1, IsRequired = false, Name = "playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int playerid;
		[ProtoMember(2, IsRequired = false, Name = "endtime", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int endtime;
		[ProtoMember(3, IsRequired = false, Name = "getaward", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int getaward;
		[ProtoMember(4, Name = "itemlist", DataFormat = DataFormat.Default)]
		public List<BoatItem> itemlist = new List<BoatItem>();
		[ProtoMember(5, IsRequired = false, Name = "callhelptimes", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int callhelptimes;
		[ProtoMember(6, Name = "helplist", DataFormat = DataFormat.Default)]
		public List<PlayerCallFriendList> helplist = new List<PlayerCallFriendList>();
		public XLua.LuaTable extend;
		public PlayerBoatData()
		{
			base.MsgId = 324909577u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int field = fieldNumber;
				switch (field) {
				case 1:
					this.playerid = reader.ReadInt32();
					break;
				case 2:
					this.endtime = reader.ReadInt32();
					break;
				case 3:
					this.getaward = reader.ReadInt32();
					break;
				// The list is cleared at the start of each contiguous run of field 4. If field 4
				// came in two runs separated by another field, only the second run's items would
				// remain.
				case 4:
				{
					int fieldId = reader.FieldNumber;
					this.itemlist.Clear();
					do {
						// StartSubItem limits the reader to the nested message's length, so
						// instance.Read stops at its end. EndSubItem then restores the outer
						// position.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						BoatItem instance = new BoatItem();
						instance.Read(reader);
						this.itemlist.Add(instance);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldId));
					break;
				}
				case 5:
					this.callhelptimes = reader.ReadInt32();
					break;
				case 6:
				{
					int fieldId2 = reader.FieldNumber;
					this.helplist.Clear();
					do {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// Each help entry is read into a new object, so its own Read also resets
						// that entry's extend table.
						PlayerCallFriendList instance2 = new PlayerCallFriendList();
						instance2.Read(reader);
						this.helplist.Add(instance2);
						ProtoReader.EndSubItem(token2, reader);
					}
					while (reader.TryReadFieldHeader(fieldId2));
					break;
				}
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		/// <summary>
		/// Nested messages are written with WireType.String between StartSubItem and EndSubItem,
		/// which produces the length prefix that Read's StartSubItem expects. Each list element
		/// gets its own header, so each element is framed as its own sub-item.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.playerid != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.playerid, writer);
			}
			if (this.endtime != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.endtime, writer);
			}
			if (this.getaward != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.getaward, writer);
			}
			if (this.itemlist != null) {
				List<BoatItem> items = this.itemlist;
				for (int i = 0; i < items.Count; i++) {
					BoatItem instance = items[i];
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
					instance.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.callhelptimes != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.callhelptimes, writer);
			}
			if (this.helplist != null) {
				List<PlayerCallFriendList> helps = this.helplist;
				for (int j = 0; j < helps.Count; j++) {
					PlayerCallFriendList instance2 = helps[j];
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(instance2, writer);
					instance2.Write(writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
	}
	/// <summary>
	/// Mirrors PlayerBoatData but declares playerid as uint and adds playerstate as field 6. That
	/// moves helplist to field 7, where PlayerBoatData uses 6, so the two layouts differ from field
	/// 6 onward.
	/// </summary>
	[Serializable, ProtoContract(Name = "SyncPlayerBoatData")]
	public class SyncPlayerBoatData: Msg
	{
		[ProtoMember(1, IsRequired = false, Name = "playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint playerid;
		[ProtoMember(2, IsRequired = false, Name = "endtime", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int endtime;
		[ProtoMember(3, IsRequired = false, Name = "getaward", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int getaward;
		[ProtoMember(4, Name = "itemlist", DataFormat = DataFormat.Default)]
		public List<BoatItem> itemlist = new List<BoatItem>();
		[ProtoMember(5, IsRequired = false, Name = "callhelptimes", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int callhelptimes;
		[ProtoMember(6, IsRequired = false, Name = "playerstate", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int playerstate;
		[ProtoMember(7, Name = "helplist", DataFormat = DataFormat.Default)]
		public List<PlayerCallFriendList> helplist = new List<PlayerCallFriendList>();
		public XLua.LuaTable extend;
		public SyncPlayerBoatData()
		{
			base.MsgId = 3365372133u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				int field = fieldNumber;
				switch (field) {
				case 1:
					// Read as unsigned to match the uint field. WriteUInt32 on the write side
					// keeps the encoding consistent.
					this.playerid = reader.ReadUInt32();
					break;
				case 2:
					this.endtime = reader.ReadInt32();
					break;
				case 3:
					this.getaward = reader.ReadInt32();
					break;
				case 4:
				{
					int fieldId = reader.FieldNumber;
					this.itemlist.Clear();
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						BoatItem instance = new BoatItem();
						instance.Read(reader);
						this.itemlist.Add(instance);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldId));
					break;
				}
				case 5:
					this.callhelptimes = reader.ReadInt32();
					break;
				case 6:
					this.playerstate = reader.ReadInt32();
					break;
				case 7:
				{
					int fieldId2 = reader.FieldNumber;
					// As with itemlist, each contiguous run of field 7 clears the list before its
					// entries are added.
					this.helplist.Clear();
					do {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						PlayerCallFriendList instance2 = new PlayerCallFriendList();
						instance2.Read(reader);
						this.helplist.Add(instance2);
						ProtoReader.EndSubItem(token2, reader);
					}
					while (reader.TryReadFieldHeader(fieldId2));
					break;
				}
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Compared with 0u because playerid is unsigned; a zero id is omitted like the other
			// default values.
			if (this.playerid != 0u) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.endtime != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.endtime, writer);
			}
			if (this.getaward != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.getaward, writer);
			}
			if (this.itemlist != null) {
				List<BoatItem> items = this.itemlist;
				for (int i = 0; i < items.Count; i++) {
					BoatItem instance = items[i];
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
					instance.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.callhelptimes != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.callhelptimes, writer);
			}
			if (this.playerstate != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.playerstate, writer);
			}
			if (this.helplist != null) {
				List<PlayerCallFriendList> helps = this.helplist;
				for (int j = 0; j < helps.Count; j++) {
					PlayerCallFriendList instance2 = helps[j];
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(instance2, writer);
					instance2.Write(writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
	}
	public class BoatItemHelper
	{
		/// <summary>
		/// Copies only the three protobuf fields; extend is neither copied nor cleared.
		/// </summary>
		public static void Copy(BoatItem dest, BoatItem src)
		{
			dest.boatitemid = src.boatitemid;
			dest.grid = src.grid;
			dest.state = src.state;
		}
		public static void Merge(BoatItem dest, BoatItem src)
		{
			if (src.boatitemid != 0) {
				dest.boatitemid = src.boatitemid;
			}
			if (src.grid != 0) {
				dest.grid = src.grid;
			}
			if (src.state != 0) {
				dest.state = src.state;
			}
		}
	}
	public class PlayerCallFriendListHelper
	{
		/// <summary>
		/// dest keeps its own callhelplist instance, which is cleared and refilled with src's
		/// values, so later changes to either list do not affect the other.
		/// </summary>
		public static void Copy(PlayerCallFriendList dest, PlayerCallFriendList src)
		{
			dest.boatitemid = src.boatitemid;
			dest.callhelplist.Clear();
			List<int> list = src.callhelplist;
			foreach (int current in list) {
				dest.callhelplist.Add(current);
			}
			dest.grid = src.grid;
		}
		/// <summary>
		/// callhelplist is always replaced, even when src's list is empty: an empty source list
		/// leaves dest's list empty while boatitemid and grid keep their old values.
		/// </summary>
		public static void Merge(PlayerCallFriendList dest, PlayerCallFriendList src)
		{
			if (src.boatitemid != 0) {
				dest.boatitemid = src.boatitemid;
			}
			dest.callhelplist.Clear();
			List<int> list = src.callhelplist;
			foreach (int current in list) {
				dest.callhelplist.Add(current);
			}
			if (src.grid != 0) {
				dest.grid = src.grid;
			}
		}
	}
}
