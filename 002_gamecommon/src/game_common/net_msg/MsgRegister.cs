/*
 * Defines protobuf messages for a money-exchange request and response, a shop item list and a
 * single-item update, plus two records of player and territory data, along with per-type
 * Copy/Merge helpers and a routine that registers message ids with MsgFactory. Each message class
 * sets a fixed MsgId in its constructor and hand-codes Read and Write against
 * ProtoReader/ProtoWriter. Read loops over field headers until the reader returns 0, stores known
 * field numbers, and hands any other number to LuaProtoUtility, which collects it in the
 * per-instance Lua table extend. Write emits only fields that differ from their type default, so
 * zero, "" and null never reach the wire. Nested MysteryShopItem values travel as length-delimited
 * sub-items between StartSubItem/EndSubItem tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    // 兑换货币请求
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestExchangeMoney")]
	public  class MsgRequestExchangeMoney : Msg
	{
		/// <summary>
		/// Holds fields whose numbers the Read switch does not handle, as a Lua table; it stays
		/// null unless at least one such field was read.
		/// </summary>
		public XLua.LuaTable extend = null;
		
		/// <summary>
		/// The constructor only stamps the type id; every serialized field keeps its C# default
		/// until Read or a helper fills it.
		/// </summary>
		public  MsgRequestExchangeMoney()
		{
			MsgId = 264628326;
		}
		
		/// <summary>
		/// Field 1; because Write skips a value of 0, a receiver cannot tell an explicit 0 from an
		/// absent field.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int src_money_type;
		/// <summary>
		/// Field 2, unsigned, so negative counts cannot be expressed; 0 is never written.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"src_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint src_num;
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"target_money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int target_money_type;
		
		/// <summary>
		/// Fields not present in the incoming data keep whatever value this instance already held,
		/// because only the fields actually read are assigned.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clearing first keeps unknown fields from an earlier Read of the same instance from
			// mixing with this one.
			extend = null;
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						src_money_type = reader.ReadInt32();
						break;
					case 2:
						src_num = reader.ReadUInt32();
						break;
					case 3:
						target_money_type = reader.ReadInt32();
						break;
					// Unknown field numbers are decoded on the Lua side; this needs
					// LuaManager.Instance to have a live Lua environment when such a field
					// arrives.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						// The table is created lazily, once per Read, on the first unknown field,
						// and is tagged with this MsgId so the Lua helper can pick the matching
						// layout.
						if(null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Fields go out in ascending number order as varints; with protobuf's plain int32 varint
		/// encoding a negative money type takes ten bytes, while 3 takes one.
		/// </summary>
		public  override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Default-valued fields are omitted, so a message with all three fields at 0
			// serializes to zero bytes.
			if(src_money_type != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(src_money_type, writer);
			}
			if(src_num != default(uint)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(src_num, writer);
			}
			if(target_money_type != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(target_money_type, writer);
			}
		}
		
	}
	
	
    // 兑换货币返回
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseExchangeMoney")]
	public  class MsgResponseExchangeMoney : Msg
	{
		public XLua.LuaTable extend = null;
		
		public  MsgResponseExchangeMoney()
		{
			// Distinct fixed id for the response; Read passes it on when building the extend
			// table.
			MsgId = 4086110146;
		}
		
		// 返回结果0表示成功，其他为错误码
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		/// <summary>
		/// Field 2 echoes a money type, field 3 carries an amount; both are signed here, unlike
		/// src_num in the request.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"target_money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int target_money_type;
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"target_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int target_num;
		
		/// <summary>
		/// Same decode loop as the request; result stays 0 (success per its comment) whenever the
		/// field is absent, since 0 is never written.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						target_money_type = reader.ReadInt32();
						break;
					case 3:
						target_num = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if(null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		public  override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An error code of 0 is skipped, so a success response carrying no target fields has
			// an empty body.
			if(result != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if(target_money_type != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(target_money_type, writer);
			}
			if(target_num != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(target_num, writer);
			}
		}
		
	}
	
	
    // 请求商店列表数据
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestMysteryShopList")]
	public  class MsgRequestMysteryShopList : Msg
	{
		/// <summary>
		/// This type declares no serialized fields, so extend is never assigned by the code here.
		/// </summary>
		public XLua.LuaTable extend = null;
		
		public  MsgRequestMysteryShopList()
		{
			MsgId = 1239720694;
		}
		
		/// <summary>
		/// Empty body: no fields are decoded and extend is left untouched.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{}

		/// <summary>
		/// Writes nothing, so the serialized message body is always empty.
		/// </summary>
		public  override void Write(ProtoBuf.ProtoWriter writer)
		{}
		
	}
	
	
    // 商店道具
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MysteryShopItem")]
	public  class MysteryShopItem : Msg
	{
		/// <summary>
		/// The item is itself a Msg with its own MsgId, so it can stand alone as well as be nested
		/// in the list and update messages.
		/// </summary>
		public XLua.LuaTable extend = null;
		
		public  MysteryShopItem()
		{
			MsgId = 1602439534;
		}
		
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shop_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int shop_id;
		/// <summary>
		/// Field 2 as an unsigned varint; 0 is treated as unset and not written.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint end_time;
		/// <summary>
		/// Field 3 as an unsigned varint; like end_time, a 0 here is indistinguishable from absent
		/// after a round trip.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"limit_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint limit_num;
		
		/// <summary>
		/// When called for a nested item, the reader has already been limited to the item's bytes
		/// by StartSubItem, so this loop stops at the item's end rather than the outer message's.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						shop_id = reader.ReadInt32();
						break;
					case 2:
						end_time = reader.ReadUInt32();
						break;
					case 3:
						limit_num = reader.ReadUInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if(null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Writes only the item's own fields; the outer message supplies the field header and
		/// length prefix around this call.
		/// </summary>
		public  override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(shop_id != default(int)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(shop_id, writer);
			}
			if(end_time != default(uint)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(end_time, writer);
			}
			if(limit_num != default(uint)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(limit_num, writer);
			}
		}
		
	}
	
	
    // 商店列表数据
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseMysteryShopList")]
	public  class MsgResponseMysteryShopList : Msg
	{
		/// <summary>
		/// Unknown fields of the list message land here; unknown fields of each item land in that
		/// item's own extend.
		/// </summary>
		public XLua.LuaTable extend = null;
		
		public  MsgResponseMysteryShopList()
		{
			MsgId = 2928527582;
		}
		
		/// <summary>
		/// Initialized to an empty list so Read and the helpers can call Clear and Add without a
		/// null check.
		/// </summary>
		[ProtoBuf.ProtoMember(1, Name = @"shop_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<MysteryShopItem> shop_list = new List<MysteryShopItem>();
		
		/// <summary>
		/// Each call rebuilds shop_list from the incoming data rather than appending to a previous
		/// read.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// Remembers the field number (1) so the do-while keeps consuming entries
						// while the next header repeats it; e.g. three consecutive field-1 entries
						// yield three items.
						int sub1 = reader.FieldNumber;
						this.shop_list.Clear();
						do {
							// StartSubItem reads the length prefix and bounds the reader, so
							// val.Read ends exactly at this item; EndSubItem must be called with
							// the same token before the next header is read.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							MysteryShopItem val = new MysteryShopItem();
							val.Read(reader);
							shop_list.Add(val);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while(reader.TryReadFieldHeader(sub1));
						
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if(null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Each list element becomes its own field-1 entry; an empty list writes nothing.
		/// </summary>
		public  override void Write(ProtoBuf.ProtoWriter writer)
		{
			// The field is public and can be set to null from outside; a null list is then treated
			// like an empty one.
			if (null != shop_list)
			{
				List<MysteryShopItem> sub1 = this.shop_list;
				foreach (var val in sub1)
				{
					// WireType.String marks a length-delimited value; StartSubItem and EndSubItem
					// produce the length prefix around the item bytes.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
					val.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		
	}
	
	
    // 商店列表数据
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseUpdateMysteryShopItem")]
	public  class MsgResponseUpdateMysteryShopItem : Msg
	{
		/// <summary>
		/// The update carries one item in a single optional field.
		/// </summary>
		public XLua.LuaTable extend = null;
		
		public  MsgResponseUpdateMysteryShopItem()
		{
			MsgId = 3076701430;
		}
		
		/// <summary>
		/// Null means no item; Write then emits nothing and Read leaves the field null unless field
		/// 1 arrives.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shop_item", DataFormat = ProtoBuf.DataFormat.Default)]
		public MysteryShopItem shop_item = null;
		
		/// <summary>
		/// If shop_item already exists it is reused, so its fields absent from the new data keep
		/// their old values.
		/// </summary>
		public  override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// The token bounds the nested read; the item's fields are then read by
						// MysteryShopItem.Read until the sub-item ends.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						if (shop_item == null) shop_item = new MysteryShopItem();
							shop_item.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if(null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		public  override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A null item is omitted entirely; a non-null item whose fields are all 0 is still
			// written as an empty sub-item.
			if (null != shop_item)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(shop_item, writer);
				shop_item.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
			}
		}
		
	}
	
	
}

namespace game_common.net_msg
{
		/// <summary>
		/// Static helpers that copy field values between two instances of the same message; extend
		/// and MsgId are not touched.
		/// </summary>
		public class MsgRequestExchangeMoneyHelper
		{
			/// <summary>
			/// Copies every field, including zeros, so dest ends equal to src on the three
			/// serialized fields.
			/// </summary>
			public static void Copy(MsgRequestExchangeMoney dest, MsgRequestExchangeMoney src)
			{
					dest.src_money_type = src.src_money_type;
					dest.src_num = src.src_num;
					dest.target_money_type = src.target_money_type;
			}

			/// <summary>
			/// Copies only non-default fields: src (0, 50, 0) onto dest (2, 10, 3) gives (2, 50,
			/// 3), so a 0 in src can never clear dest.
			/// </summary>
			public static void Merge(MsgRequestExchangeMoney dest, MsgRequestExchangeMoney src)
			{
				if (src.src_money_type != default(int)) { dest.src_money_type = src.src_money_type; }
				if (src.src_num != default(uint)) { dest.src_num = src.src_num; }
				if (src.target_money_type != default(int)) { dest.target_money_type = src.target_money_type; }
			}
		}
		public class MsgResponseExchangeMoneyHelper
		{
			public static void Copy(MsgResponseExchangeMoney dest, MsgResponseExchangeMoney src)
			{
					dest.result = src.result;
					dest.target_money_type = src.target_money_type;
					dest.target_num = src.target_num;
			}

			/// <summary>
			/// Because a 0 result is skipped, merging a success response cannot overwrite a nonzero
			/// result already in dest.
			/// </summary>
			public static void Merge(MsgResponseExchangeMoney dest, MsgResponseExchangeMoney src)
			{
				if (src.result != default(int)) { dest.result = src.result; }
				if (src.target_money_type != default(int)) { dest.target_money_type = src.target_money_type; }
				if (src.target_num != default(int)) { dest.target_num = src.target_num; }
			}
		}
		public class MsgRequestMysteryShopListHelper
		{
			/// <summary>
			/// The message has no fields, so both helpers have nothing to do.
			/// </summary>
			public static void Copy(MsgRequestMysteryShopList dest, MsgRequestMysteryShopList src)
			{
			}

			public static void Merge(MsgRequestMysteryShopList dest, MsgRequestMysteryShopList src)
			{
			}
		}
		public class MysteryShopItemHelper
		{
			/// <summary>
			/// Plain field copy, used by the list and update helpers to build independent item
			/// objects.
			/// </summary>
			public static void Copy(MysteryShopItem dest, MysteryShopItem src)
			{
					dest.shop_id = src.shop_id;
					dest.end_time = src.end_time;
					dest.limit_num = src.limit_num;
			}

			/// <summary>
			/// Non-default values win; e.g. src limit_num 0 with dest limit_num 5 leaves 5.
			/// </summary>
			public static void Merge(MysteryShopItem dest, MysteryShopItem src)
			{
				if (src.shop_id != default(int)) { dest.shop_id = src.shop_id; }
				if (src.end_time != default(uint)) { dest.end_time = src.end_time; }
				if (src.limit_num != default(uint)) { dest.limit_num = src.limit_num; }
			}
		}
		public class MsgResponseMysteryShopListHelper
		{
			/// <summary>
			/// Deep copy: each src item is copied into a new MysteryShopItem, so later edits to src
			/// items do not show in dest.
			/// </summary>
			public static void Copy(MsgResponseMysteryShopList dest, MsgResponseMysteryShopList src)
			{
					dest.shop_list.Clear();
					foreach(var valueshop_list in src.shop_list)
					{
						MysteryShopItem temp_shop_list = new MysteryShopItem();
						MysteryShopItemHelper.Copy(temp_shop_list, valueshop_list);
						dest.shop_list.Add(temp_shop_list);
					}
			}

			/// <summary>
			/// For the list the merge behaves like Copy: dest's list is cleared and replaced, so an
			/// empty src list leaves dest empty.
			/// </summary>
			public static void Merge(MsgResponseMysteryShopList dest, MsgResponseMysteryShopList src)
			{
					dest.shop_list.Clear();
					foreach(var valueshop_list in src.shop_list)
					{
						MysteryShopItem temp_shop_list = new MysteryShopItem();
						MysteryShopItemHelper.Copy(temp_shop_list, valueshop_list);
						dest.shop_list.Add(temp_shop_list);
					}
			}
		}
		public class MsgResponseUpdateMysteryShopItemHelper
		{
			public static void Copy(MsgResponseUpdateMysteryShopItem dest, MsgResponseUpdateMysteryShopItem src)
			{
					// A null src item clears dest; otherwise dest's existing item object is reused
					// and overwritten field by field.
					if (src.shop_item == null) { dest.shop_item = null; }
					else
					{
						if (dest.shop_item == null) { dest.shop_item = new MysteryShopItem(); }
						MysteryShopItemHelper.Copy(dest.shop_item, src.shop_item);
					}
			}

			/// <summary>
			/// A null src item leaves dest unchanged; otherwise the item is merged field by field,
			/// so src zeros keep dest's values.
			/// </summary>
			public static void Merge(MsgResponseUpdateMysteryShopItem dest, MsgResponseUpdateMysteryShopItem src)
			{
				if (src.shop_item != null)
				{
					if (dest.shop_item == null) { dest.shop_item = new MysteryShopItem(); }
					MysteryShopItemHelper.Merge(dest.shop_item, src.shop_item);
				}
			}
		}
		/// <summary>
		/// Binds numeric ids to message types in MsgFactory; the ids for HistoryAttackRecord and
		/// GuildTerritoryData match the MsgId their constructors set.
		/// </summary>
		public class SiegeWar_register
		{
			/// <summary>
			/// Must run before messages with these ids are created through MsgFactory.
			/// </summary>
			public static  void Register()
			{
				            MsgFactory.RegCreator<HistoryAttackRecord>( 3564195792);
            MsgFactory.RegCreator<GuildTerritoryData>( 3410344407);
            MsgFactory.RegCreator<GuildMemberSiegeWarData>( 2086609435);
            MsgFactory.RegCreator<GuildSiegeWarData>( 2207792294);
            MsgFactory.RegCreator<GuildSiegeWarStateRecord>( 3030872107);

			}
		}
}

namespace game_common.net_msg
{
	// 攻击历史记录
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"HistoryAttackRecord")]
public class HistoryAttackRecord : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Receives fields numbered other than 1–6 during Read.
    /// </summary>
    public XLua.LuaTable extend = null;

    public HistoryAttackRecord()
    {
        MsgId = 3564195792;
    }

    // 星级
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int star;

    // 玩家名
    [System.ComponentModel.DefaultValue("")]
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string player_name = "";

    // 玩家uid
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint player_id;

    // 占领结果
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int result;

    // 发生的时间
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"occur_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int occur_time;

    /// <summary>
    /// Field 6, read and written like the other int fields; 0 is not written.
    /// </summary>
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"player_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int player_level;

    /// <summary>
    /// Assignment order follows the wire order, and a repeated field number overwrites the earlier
    /// value.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    star = reader.ReadInt32();
                    break;
                case 2:
                    // Strings arrive length-delimited and are stored as read.
                    player_name = reader.ReadString();
                    break;
                case 3:
                    player_id = reader.ReadUInt32();
                    break;
                case 4:
                    result = reader.ReadInt32();
                    break;
                case 5:
                    occur_time = reader.ReadInt32();
                    break;
                case 6:
                    player_level = reader.ReadInt32();
                    break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                    break;
            }
        }
    }

    /// <summary>
    /// Emits fields 1 to 6 in order, skipping each default.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (star != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(star, writer);
        }
        // Compares against "" rather than null, matching the field's "" initializer and
        // DefaultValue; an empty name is omitted.
        if (player_name != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(player_name, writer);
        }
        if (player_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
        }
        if (result != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        if (occur_time != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(occur_time, writer);
        }
        if (player_level != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(player_level, writer);
        }
    }

}


    // 领地信息
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"GuildTerritoryData")]
public class GuildTerritoryData : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Field numbers 3 and 6 have no case in Read, so data under those numbers ends up here.
    /// </summary>
    public XLua.LuaTable extend = null;

    public GuildTerritoryData()
    {
        MsgId = 3410344407;
    }

    // 领地id
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"territory_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int territory_id;

    // 占领者uid
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"occupier_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint occupier_id;

    /// <summary>
    /// Field 4; the class declares no field numbered 3.
    /// </summary>
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fighting_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int fighting_state;

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fighted_star_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int fighted_star_num;

    /// <summary>
    /// Declared between fields 5 and 7 but numbered 11; Read accepts fields in any order and Write
    /// still emits it after field 10.
    /// </summary>
    [System.ComponentModel.DefaultValue("")]
    [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"occupier_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string occupier_name = "";

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"occupier_player_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int occupier_player_level;

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"arena_cup_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int arena_cup_num;

    // 立绘或模型id
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"model_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int model_uid;

    // 玩家杯赛等级
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"arena_cup_rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int arena_cup_rank;

    // 已经防守的次数
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"defense_times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int defense_times;

    /// <summary>
    /// Switch cases follow declaration order, not number order, which does not affect decoding
    /// since each number maps to exactly one case.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    territory_id = reader.ReadInt32();
                    break;
                case 2:
                    occupier_id = reader.ReadUInt32();
                    break;
                case 4:
                    fighting_state = reader.ReadInt32();
                    break;
                case 5:
                    fighted_star_num = reader.ReadInt32();
                    break;
                case 11:
                    occupier_name = reader.ReadString();
                    break;
                case 7:
                    occupier_player_level = reader.ReadInt32();
                    break;
                case 8:
                    arena_cup_num = reader.ReadInt32();
                    break;
                case 9:
                    model_uid = reader.ReadInt32();
                    break;
                case 10:
                    arena_cup_rank = reader.ReadInt32();
                    break;
                case 12:
                    defense_times = reader.ReadInt32();
                    break;
                default:
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                    break;
            }
        }
    }

    /// <summary>
    /// Write orders output by field number (11 after 10), independent of declaration order.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (territory_id != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(territory_id, writer);
        }
        if (occupier_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(occupier_id, writer);
        }
        if (fighting_state != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(fighting_state, writer);
        }
        if (fighted_star_num != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(fighted_star_num, writer);
        }
        if (occupier_player_level != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(occupier_player_level, writer);
        }
        if (arena_cup_num != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arena_cup_num, writer);
        }
        if (model_uid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(model_uid, writer);
        }
        if (arena_cup_rank != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arena_cup_rank, writer);
        }
        // Empty names are skipped just like zero numeric fields.
        if (occupier_name != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(occupier_name, writer);
        }
        if (defense_times != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(defense_times, writer);
        }
    }

}

}
