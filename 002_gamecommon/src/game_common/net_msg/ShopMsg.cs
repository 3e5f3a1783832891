/*
 * Declares the shop list, shop buy and related message types, and registers type ids for them with
 * the message factory. Each class decodes its fields by hand. Field numbers it does not know go to
 * a Lua table, and Write skips zero scalars, null sub-messages and empty lists. ShopLimitItemInfo
 * is reused as the element of the list response and as the nested item of the buy response. The
 * helpers deep-copy those nested objects, and their Merge copies a scalar only when it is nonzero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class ShopMsg_register
	{
		/// <summary>
		/// Register must run before the factory can build these types from an id. For
		/// ShopLimitItemInfo and the four shop list and buy messages, each id equals the MsgId its
		/// constructor assigns.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<ShopLimitItemInfo>(17692748u);
			MsgFactory.RegCreator<MsgShopListRequest>(2383293524u);
			MsgFactory.RegCreator<MsgShopListResponse>(846760288u);
			MsgFactory.RegCreator<MsgShopBuyRequest>(1268670067u);
			MsgFactory.RegCreator<MsgShopBuyResponse>(2545396857u);
			MsgFactory.RegCreator<MsgRequestExchangeMoney>(264628326u);
			MsgFactory.RegCreator<MsgResponseExchangeMoney>(4086110146u);
			MsgFactory.RegCreator<MsgRequestMysteryShopList>(1239720694u);
			MsgFactory.RegCreator<MysteryShopItem>(1602439534u);
			MsgFactory.RegCreator<MsgResponseMysteryShopList>(2928527582u);
			MsgFactory.RegCreator<MsgResponseUpdateMysteryShopItem>(3076701430u);
		}
	}
}

namespace game_common.net_msg
{
	[ProtoContract(Name = "ShopLimitItemInfo")]
	[Serializable]
	public class ShopLimitItemInfo : Msg
	{
		/// <summary>
		/// Wire identity comes from the ProtoMember numbers, not declaration order, so extend
		/// sitting between the two fields changes nothing.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopid;
		public LuaTable extend;
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int number;
		public ShopLimitItemInfo()
		{
			MsgId = 17692748u;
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
					shopid = reader.ReadInt32();
					break;
				case 2:
					number = reader.ReadInt32();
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
			if (shopid != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(shopid, writer);
			}
			if (number != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(number, writer);
			}
		}
	}

	public class ShopLimitItemInfoHelper
	{
		public static void Copy(ShopLimitItemInfo dest, ShopLimitItemInfo src)
		{
			dest.shopid = src.shopid;
			dest.number = src.number;
		}
		public static void Merge(ShopLimitItemInfo dest, ShopLimitItemInfo src)
		{
			if (src.shopid != 0)
			{
				dest.shopid = src.shopid;
			}
			if (src.number != 0)
			{
				dest.number = src.number;
			}
		}
	}
}

namespace game_common.net_msg
{
	[ProtoContract(Name = "MsgShopListRequest")]
	[Serializable]
	public class MsgShopListRequest : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// An empty request: Read and Write do nothing, so the body is empty and only MsgId carries
		/// meaning.
		/// </summary>
		public MsgShopListRequest()
		{
			MsgId = 2383293524u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}

	public class MsgShopListRequestHelper
	{
		public static void Copy(MsgShopListRequest dest, MsgShopListRequest src)
		{
		}
		public static void Merge(MsgShopListRequest dest, MsgShopListRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{
	[ProtoContract(Name = "MsgShopListResponse")]
	[Serializable]
	public class MsgShopListResponse : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// The list starts non-null. Read clears and refills it rather than replacing the object.
		/// </summary>
		[ProtoMember(1, Name = "limitlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ShopLimitItemInfo> limitlist = new List<ShopLimitItemInfo>();
		public MsgShopListResponse()
		{
			MsgId = 846760288u;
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
					// Consecutive field-1 entries are read in one loop. The list is cleared at the
					// start of the run, so a reused response drops its earlier entries.
					int fieldNumber = reader.FieldNumber;
					limitlist.Clear();
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ShopLimitItemInfo shopLimitItemInfo = new ShopLimitItemInfo();
						shopLimitItemInfo.Read(reader);
						limitlist.Add(shopLimitItemInfo);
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
			// Each element becomes its own length-delimited field-1 entry. An empty list writes no
			// bytes, and a reader then keeps an empty list.
			if (limitlist != null)
			{
				List<ShopLimitItemInfo>.Enumerator enumerator = limitlist.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ShopLimitItemInfo current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	public class MsgShopListResponseHelper
	{
		public static void Copy(MsgShopListResponse dest, MsgShopListResponse src)
		{
			// Fresh ShopLimitItemInfo objects are built, so dest and src never share elements.
			dest.limitlist.Clear();
			List<ShopLimitItemInfo>.Enumerator enumerator = src.limitlist.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ShopLimitItemInfo current = enumerator.Current;
				ShopLimitItemInfo shopLimitItemInfo = new ShopLimitItemInfo();
				ShopLimitItemInfoHelper.Copy(shopLimitItemInfo, current);
				dest.limitlist.Add(shopLimitItemInfo);
			}
		}
		public static void Merge(MsgShopListResponse dest, MsgShopListResponse src)
		{
			// Merge replaces limitlist exactly as Copy does; an empty src list empties dest.
			dest.limitlist.Clear();
			List<ShopLimitItemInfo>.Enumerator enumerator = src.limitlist.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ShopLimitItemInfo current = enumerator.Current;
				ShopLimitItemInfo shopLimitItemInfo = new ShopLimitItemInfo();
				ShopLimitItemInfoHelper.Copy(shopLimitItemInfo, current);
				dest.limitlist.Add(shopLimitItemInfo);
			}
		}
	}
}

namespace game_common.net_msg
{
	[ProtoContract(Name = "MsgShopBuyRequest")]
	[Serializable]
	public class MsgShopBuyRequest : Msg
	{
		public LuaTable extend;
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopid;
		[ProtoMember(2, IsRequired = false, Name = "num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int num;
		public MsgShopBuyRequest()
		{
			MsgId = 1268670067u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			// This local shadows the field also named num. Inside the loop, the plain name means
			// the header number.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					shopid = reader.ReadInt32();
					break;
				case 2:
					// The this. prefix writes the field. Without it, the value would overwrite the
					// loop's header number and break the field loop.
					this.num = reader.ReadInt32();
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
			if (shopid != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(shopid, writer);
			}
			// Write has no local named num, so here num is the field.
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	public class MsgShopBuyRequestHelper
	{
		public static void Copy(MsgShopBuyRequest dest, MsgShopBuyRequest src)
		{
			dest.shopid = src.shopid;
			dest.num = src.num;
		}
		public static void Merge(MsgShopBuyRequest dest, MsgShopBuyRequest src)
		{
			if (src.shopid != 0)
			{
				dest.shopid = src.shopid;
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
	[ProtoContract(Name = "MsgShopBuyResponse")]
	[Serializable]
	public class MsgShopBuyResponse : Msg
	{
		public LuaTable extend;
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		[DefaultValue((string)null)]
		[ProtoMember(2, IsRequired = false, Name = "iteminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ShopLimitItemInfo iteminfo;
		[ProtoMember(3, IsRequired = false, Name = "reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int reason;
		public MsgShopBuyResponse()
		{
			MsgId = 2545396857u;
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
				{
					// An existing iteminfo is reused and read into, so fields absent from the
					// payload keep their old values. A new object is made only when it is null.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					if (iteminfo == null)
					{
						iteminfo = new ShopLimitItemInfo();
					}
					iteminfo.Read(reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 3:
					reason = reader.ReadInt32();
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
			// A null iteminfo is simply not written, and a fresh reader then leaves it null.
			if (iteminfo != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(iteminfo, writer);
				iteminfo.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			if (reason != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(reason, writer);
			}
		}
	}

	public class MsgShopBuyResponseHelper
	{
		public static void Copy(MsgShopBuyResponse dest, MsgShopBuyResponse src)
		{
			dest.result = src.result;
			// Copy mirrors src's nullness. It reuses dest's existing object when there is one, and
			// sets dest to null when src has none.
			if (src.iteminfo != null)
			{
				if (dest.iteminfo == null)
				{
					dest.iteminfo = new ShopLimitItemInfo();
				}
				ShopLimitItemInfoHelper.Copy(dest.iteminfo, src.iteminfo);
			}
			else
			{
				dest.iteminfo = null;
			}
			dest.reason = src.reason;
		}
		public static void Merge(MsgShopBuyResponse dest, MsgShopBuyResponse src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
			// Merge leaves dest.iteminfo untouched when src's is null. The nested object goes
			// through Copy rather than Merge, so zero fields inside src.iteminfo do overwrite
			// dest's.
			if (src.iteminfo != null)
			{
				if (dest.iteminfo == null)
				{
					dest.iteminfo = new ShopLimitItemInfo();
				}
				ShopLimitItemInfoHelper.Copy(dest.iteminfo, src.iteminfo);
			}
			if (src.reason != 0)
			{
				dest.reason = src.reason;
			}
		}
	}
}
