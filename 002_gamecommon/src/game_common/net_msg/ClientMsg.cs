/*
 * Declares protobuf message classes for activity, game-broadcast and movement traffic, together
 * with static helper classes and register classes. Each message class has hand-written Read and
 * Write methods over a ProtoReader or ProtoWriter. Each helper class offers Copy and Merge to move
 * one instance's values into another, and each register class binds message types to numeric ids
 * in MsgFactory. Read walks field headers until the reader returns 0 and decodes known field
 * numbers into public fields; it passes any other field number to LuaProtoUtility along with a
 * lazily created Lua table held in extend. Write emits only fields that are non-default or
 * non-null. MoveData adds a sync path that records the names of changed fields and then dispatches
 * them.
 */
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg {
#region MESSAGE CLASS

/// <summary>
/// Gashapon draw response carrying two ints, a repeated int list, a repeated nested
/// ActivityItemInfo list and an int score, under field numbers 1 to 5 as set in the ProtoMember
/// attributes and matched by the switch in Read.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseActivityGashaponDraw")]
public class MsgResponseActivityGashaponDraw : global::ProtoBuf.Net.Msg
{
  /// <summary>
  /// Holds the field numbers that Read has no case for. It stays null until the first such field
  /// arrives, and it is reset to null at the start of every Read.
  /// </summary>
  public XLua.LuaTable extend;
  
  public MsgResponseActivityGashaponDraw()
  {
    // MsgId is also passed to LuaProtoUtility whenever an unknown field is read, so the Lua side
    // is told which message the field belongs to.
    MsgId = 4162247393;
  }
  
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
  public int activity_id;
  
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"draw_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
  public int draw_type;
  
  /// <summary>
  /// Starts as an empty list so Read can append without a null check; Write still checks for null
  /// in case a caller assigned null.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public List<int> items = new List<int>();
  
  [global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public List<ActivityItemInfo> rewards = new List<ActivityItemInfo>();
  
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
  public int score;
	
	/// <summary>
	/// Overwrites only the fields present in the stream. A field missing from the input keeps
	/// whatever value this instance already held, so a reused instance keeps earlier scalars unless
	/// the input carries new ones.
	/// </summary>
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		// Clearing extend first means unknown fields from an earlier Read of the same instance are
		// dropped rather than mixed with the new ones.
		extend = null;
		int field_num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; the switch is the loop's only statement.
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        activity_id = reader.ReadInt32();
      break;
		  case 2:
        draw_type = reader.ReadInt32();
      break;
		  case 3:
		    // Field 3 can arrive in either repeated-int encoding. In unpacked form every value has
		    // its own Variant header; in packed form one length-delimited (WireType.String) block
		    // holds all the values.
		    if (reader.WireType != global::ProtoBuf.WireType.String)
		    {
		        // Unpacked branch: after the first value, TryReadFieldHeader consumes the next
		        // header only if it has the same field number, so a run of consecutive field-3
		        // entries is read in one pass. For example, headers 3, 3, 3, 5 add three ints and
		        // leave 5 for the outer loop.
		        int fieldNum = reader.FieldNumber;
		        do
		        {
		          this.items.Add(reader.ReadInt32());
		        }
		        while(reader.TryReadFieldHeader(fieldNum));
		    }
		    else
		    {
		        // Packed branch: StartSubItem limits reading to the block's length, HasSubValue
		        // stays true while bytes remain, and EndSubItem returns the reader to the
		        // enclosing message.
		        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
		        {
		          this.items.Add(reader.ReadInt32());
		        }
		        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
		    }
      break;
		  case 4:
		      // The field number is saved so the loop below can keep consuming consecutive field-4
		      // headers, each of which holds one length-delimited ActivityItemInfo.
		      int fieldNum1 = reader.FieldNumber;
		      this.rewards.Clear();
		      do
		      {
		          // Each reward is read inside its own sub-item, so ActivityItemInfo.Read stops at
		          // the end of that entry instead of consuming the rest of the message.
		          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		          ActivityItemInfo item_tmp = new ActivityItemInfo();
		          item_tmp.Read(reader);
		        this.rewards.Add(item_tmp);
		          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
		      }
		      while (reader.TryReadFieldHeader(fieldNum1));
      break;
		  case 5:
        score = reader.ReadInt32();
      break;
		  default:
        // Any field number without a case lands here. The Lua table is created on first need,
        // keyed by MsgId, and LuaProtoUtility.ReadFieldItem receives the reader, the table and the
        // field number so the field is handled on the Lua side.
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  /// <summary>
  /// Scalar fields equal to 0 are skipped, so a zero value never reaches the wire and a reader sees
  /// it as absent; for example, draw_type = 0 writes nothing for field 2.
  /// </summary>
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	if(activity_id != default(int))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteInt32(activity_id, writer);
    	}
    	if(draw_type != default(int))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteInt32(draw_type, writer);
    	}
    	// items is written unpacked, with one Variant header per value, which the unpacked branch
    	// of Read accepts; an empty list writes nothing at all.
    	if (this.items != null)
    	{
    		foreach (int i in this.items)
    		{
    			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    			global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
    		}
    	}
    	if (this.rewards != null)
    	{
    		foreach (ActivityItemInfo i in this.rewards)
    		{
    			// Each reward gets a length-delimited (String) header, and StartSubItem and
    			// EndSubItem wrap the nested Write so that its length prefix is filled in.
    			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
    			global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
    			i.Write(writer);
    			global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
    		}
    	}
    	if(score != default(int))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
    	}
  }
}

/// <summary>
/// 获取活动信息
/// </summary>
public class MsgRequestActivityInfoHelper
{
  public static void Copy(MsgRequestActivityInfo dest, MsgRequestActivityInfo src)
  {
    dest.activity_id = src.activity_id;
  }

  /// <summary>
  /// Merge copies a field only when the source value is not the default 0, so a source value of 0
  /// can never clear a set destination value. For example, src.activity_id 0 leaves
  /// dest.activity_id 7 unchanged, while 9 replaces it.
  /// </summary>
  public static void Merge(MsgRequestActivityInfo dest, MsgRequestActivityInfo src)
  {
    if (src.activity_id != default(int))
    {
      dest.activity_id = src.activity_id;
    }
  }
}

/// <summary>
/// 获取活动信息
/// </summary>
public class MsgResponseActivityInfoHelper
{
  public static void Copy(MsgResponseActivityInfo dest, MsgResponseActivityInfo src)
  {
    dest.activity_id = src.activity_id;
    dest.info = src.info;
  }

  /// <summary>
  /// When src.info is non-null, dest.info is replaced by it as a whole rather than merged member by
  /// member; a null info in src leaves dest.info as it was.
  /// </summary>
  public static void Merge(MsgResponseActivityInfo dest, MsgResponseActivityInfo src)
  {
    if (src.activity_id != default(int))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.info != null)
    {
      dest.info = src.info;
    }
  }
}

/// <summary>
/// 活动信息 更新通知
/// </summary>
public class MsgResponseUpdateActivityInfoHelper
{
  public static void Copy(MsgResponseUpdateActivityInfo dest, MsgResponseUpdateActivityInfo src)
  {
    dest.activity_id = src.activity_id;
    dest.info = src.info;
  }

  public static void Merge(MsgResponseUpdateActivityInfo dest, MsgResponseUpdateActivityInfo src)
  {
    if (src.activity_id != default(int))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.info != null)
    {
      dest.info = src.info;
    }
  }
}

/// <summary>
/// 获取奖励
/// </summary>
public class MsgRequestActivityRewardHelper
{
  public static void Copy(MsgRequestActivityReward dest, MsgRequestActivityReward src)
  {
    dest.activity_uid = src.activity_uid;
    dest.reward_id = src.reward_id;
    dest.reward_type = src.reward_type;
  }

  public static void Merge(MsgRequestActivityReward dest, MsgRequestActivityReward src)
  {
    if (src.activity_uid != default(int))
    {
      dest.activity_uid = src.activity_uid;
    }
    if (src.reward_id != default(int))
    {
      dest.reward_id = src.reward_id;
    }
    if (src.reward_type != default(int))
    {
      dest.reward_type = src.reward_type;
    }
  }
}

/// <summary>
/// 更新活动解锁信息
/// </summary>
public class MsgRequestActivityLightHelper
{
  public static void Copy(MsgRequestActivityLight dest, MsgRequestActivityLight src)
  {
    dest.activity_uid = src.activity_uid;
    dest.light_type = src.light_type;
  }

  public static void Merge(MsgRequestActivityLight dest, MsgRequestActivityLight src)
  {
    if (src.activity_uid != default(int))
    {
      dest.activity_uid = src.activity_uid;
    }
    if (src.light_type != default(int))
    {
      dest.light_type = src.light_type;
    }
  }
}

/// <summary>
/// 道具
/// </summary>
public class ActivityItemInfoHelper
{
  public static void Copy(ActivityItemInfo dest, ActivityItemInfo src)
  {
    dest.item_id = src.item_id;
    dest.num = src.num;
  }

  public static void Merge(ActivityItemInfo dest, ActivityItemInfo src)
  {
    if (src.item_id != default(int))
    {
      dest.item_id = src.item_id;
    }
    if (src.num != default(int))
    {
      dest.num = src.num;
    }
  }
}

/// <summary>
/// 道具列表
/// </summary>
public class ActivityItemListHelper
{
  /// <summary>
  /// Each item is copied into a freshly created ActivityItemInfo, so dest ends with the same values
  /// as src but holds none of src's element instances.
  /// </summary>
  public static void Copy(ActivityItemList dest, ActivityItemList src)
  {
    dest.item_list.Clear();
    foreach (var item in src.item_list)
    {
      ActivityItemInfo tmp = new ActivityItemInfo();
      ActivityItemInfoHelper.Copy(tmp, item);
      dest.item_list.Add(tmp);
    }
  }

  /// <summary>
  /// Merge treats the list exactly as Copy does: dest's items are cleared and replaced rather than
  /// combined, so an empty src list empties dest.
  /// </summary>
  public static void Merge(ActivityItemList dest, ActivityItemList src)
  {
    dest.item_list.Clear();
    foreach (var item in src.item_list)
    {
      ActivityItemInfo tmp = new ActivityItemInfo();
      ActivityItemInfoHelper.Copy(tmp, item);
      dest.item_list.Add(tmp);
    }
  }
}

public class MsgResponseAcvitityLightHelper
{
  /// <summary>
  /// Both id lists are cleared and refilled value by value. rewards holds ActivityItemList entries,
  /// and each one is copied into a new instance through ActivityItemListHelper.Copy.
  /// </summary>
  public static void Copy (MsgResponseAcvitityLight dest, MsgResponseAcvitityLight src)
  {
    dest.light_ids.Clear ();
    foreach (var item in src.light_ids) {
      dest.light_ids.Add (item);
    }
    dest.new_charater_ids.Clear ();
    foreach (var item in src.new_charater_ids) {
      dest.new_charater_ids.Add (item);
    }
    dest.rewards.Clear ();
    foreach (var item in src.rewards) {
      ActivityItemList tmp = new ActivityItemList ();
      ActivityItemListHelper.Copy (tmp, item);
      dest.rewards.Add (tmp);
    }
  }

  /// <summary>
  /// Has the same body as Copy: list fields have no default check, so Merge replaces every list in
  /// dest with src's contents.
  /// </summary>
  public static void Merge (MsgResponseAcvitityLight dest, MsgResponseAcvitityLight src)
  {
    dest.light_ids.Clear ();
    foreach (var item in src.light_ids) {
      dest.light_ids.Add (item);
    }
    dest.new_charater_ids.Clear ();
    foreach (var item in src.new_charater_ids) {
      dest.new_charater_ids.Add (item);
    }
    dest.rewards.Clear ();
    foreach (var item in src.rewards) {
      ActivityItemList tmp = new ActivityItemList ();
      ActivityItemListHelper.Copy (tmp, item);
      dest.rewards.Add (tmp);
    }
  }
}

/// <summary>
/// 新角色解锁刷新
/// </summary>
public class MsgRequestRefleshCharaterHelper
{
  public static void Copy(MsgRequestRefleshCharater dest, MsgRequestRefleshCharater src)
  {
    dest.activity_uid = src.activity_uid;
  }

  public static void Merge(MsgRequestRefleshCharater dest, MsgRequestRefleshCharater src)
  {
    if (src.activity_uid != default(int))
    {
      dest.activity_uid = src.activity_uid;
    }
  }
}

/// <summary>
/// 请求限时商店商品信息
/// </summary>
public class MsgRequestActivityLimitShopInfoHelper
{
  public static void Copy(MsgRequestActivityLimitShopInfo dest, MsgRequestActivityLimitShopInfo src)
  {
    dest.activity_id = src.activity_id;
    dest.termorder = src.termorder;
  }

  public static void Merge(MsgRequestActivityLimitShopInfo dest, MsgRequestActivityLimitShopInfo src)
  {
    // These fields are uint, so the default compared against is 0u, and a termorder of 0 in src is
    // treated as unset.
    if (src.activity_id != default(uint))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.termorder != default(uint))
    {
      dest.termorder = src.termorder;
    }
  }
}

public class ActivityLimitShopDataHelper
{
  public static void Copy(ActivityLimitShopData dest, ActivityLimitShopData src)
  {
    dest.limitshop_id = src.limitshop_id;
    dest.person_buy_count = src.person_buy_count;
    dest.server_buy_count = src.server_buy_count;
  }

  public static void Merge(ActivityLimitShopData dest, ActivityLimitShopData src)
  {
    if (src.limitshop_id != default(uint))
    {
      dest.limitshop_id = src.limitshop_id;
    }
    if (src.person_buy_count != default(uint))
    {
      dest.person_buy_count = src.person_buy_count;
    }
    if (src.server_buy_count != default(uint))
    {
      dest.server_buy_count = src.server_buy_count;
    }
  }
}

/// <summary>
/// 返回限时商店商品信息
/// </summary>
public class MsgResponseActivityLimitShopInfoHelper
{
  /// <summary>
  /// shop_list entries are rebuilt as new ActivityLimitShopData objects filled by
  /// ActivityLimitShopDataHelper.Copy, so later edits to dest's entries do not touch src's.
  /// </summary>
  public static void Copy(MsgResponseActivityLimitShopInfo dest, MsgResponseActivityLimitShopInfo src)
  {
    dest.activity_id = src.activity_id;
    dest.termorder = src.termorder;
    dest.shop_list.Clear();
    foreach (var item in src.shop_list)
    {
      ActivityLimitShopData tmp = new ActivityLimitShopData();
      ActivityLimitShopDataHelper.Copy(tmp, item);
      dest.shop_list.Add(tmp);
    }
  }

  /// <summary>
  /// Scalars merge only when they are non-zero, but shop_list is replaced outright with copies of
  /// src's entries.
  /// </summary>
  public static void Merge(MsgResponseActivityLimitShopInfo dest, MsgResponseActivityLimitShopInfo src)
  {
    if (src.activity_id != default(uint))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.termorder != default(uint))
    {
      dest.termorder = src.termorder;
    }
    dest.shop_list.Clear();
    foreach (var item in src.shop_list)
    {
      ActivityLimitShopData tmp = new ActivityLimitShopData();
      ActivityLimitShopDataHelper.Copy(tmp, item);
      dest.shop_list.Add(tmp);
    }
  }
}

/// <summary>
/// 请求购买限时商品
/// </summary>
public class MsgRequestBuyActivityLimitShopItemHelper
{
  public static void Copy(MsgRequestBuyActivityLimitShopItem dest, MsgRequestBuyActivityLimitShopItem src)
  {
    dest.limitshop_id = src.limitshop_id;
    dest.buy_num = src.buy_num;
  }

  public static void Merge(MsgRequestBuyActivityLimitShopItem dest, MsgRequestBuyActivityLimitShopItem src)
  {
    if (src.limitshop_id != default(uint))
    {
      dest.limitshop_id = src.limitshop_id;
    }
    if (src.buy_num != default(uint))
    {
      dest.buy_num = src.buy_num;
    }
  }
}

/// <summary>
/// 返回限时购买结果
/// </summary>
public class MsgResponseBuyActivityLimitShopItemHelper
{
  public static void Copy(MsgResponseBuyActivityLimitShopItem dest, MsgResponseBuyActivityLimitShopItem src)
  {
    dest.limitshop_id = src.limitshop_id;
    dest.result = src.result;
    dest.activity_id = src.activity_id;
  }

  /// <summary>
  /// result is merged like any other uint, so a result of 0 in src never replaces a non-zero result
  /// in dest.
  /// </summary>
  public static void Merge(MsgResponseBuyActivityLimitShopItem dest, MsgResponseBuyActivityLimitShopItem src)
  {
    if (src.limitshop_id != default(uint))
    {
      dest.limitshop_id = src.limitshop_id;
    }
    if (src.result != default(uint))
    {
      dest.result = src.result;
    }
    if (src.activity_id != default(uint))
    {
      dest.activity_id = src.activity_id;
    }
  }
}

/// <summary>
/// 扭蛋机
/// </summary>
public class MsgRequestActivityGashaponDrawHelper
{
  public static void Copy(MsgRequestActivityGashaponDraw dest, MsgRequestActivityGashaponDraw src)
  {
    dest.activity_id = src.activity_id;
    dest.draw_type = src.draw_type;
  }

  public static void Merge(MsgRequestActivityGashaponDraw dest, MsgRequestActivityGashaponDraw src)
  {
    if (src.activity_id != default(int))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.draw_type != default(int))
    {
      dest.draw_type = src.draw_type;
    }
  }
}

/// <summary>
/// 扭蛋机，返回结果
/// </summary>
public class MsgResponseActivityGashaponDrawHelper
{
  /// <summary>
  /// Copy overwrites every field, zeros included, so after Copy dest matches src; the lists are
  /// cleared first so no old entries remain.
  /// </summary>
  public static void Copy(MsgResponseActivityGashaponDraw dest, MsgResponseActivityGashaponDraw src)
  {
    dest.activity_id = src.activity_id;
    dest.draw_type = src.draw_type;
    dest.items.Clear();
    foreach (var item in src.items)
    {
      dest.items.Add(item);
    }
    dest.rewards.Clear();
    foreach (var item in src.rewards)
    {
      ActivityItemInfo tmp = new ActivityItemInfo();
      ActivityItemInfoHelper.Copy(tmp, item);
      dest.rewards.Add(tmp);
    }
    dest.score = src.score;
  }

  /// <summary>
  /// Merge mixes two rules: activity_id, draw_type and score change only when src's value is
  /// non-zero, while items and rewards are replaced every time. For example, a dest with score 40
  /// merged with a src holding score 0 and two items keeps 40 and ends with src's two items.
  /// </summary>
  public static void Merge(MsgResponseActivityGashaponDraw dest, MsgResponseActivityGashaponDraw src)
  {
    if (src.activity_id != default(int))
    {
      dest.activity_id = src.activity_id;
    }
    if (src.draw_type != default(int))
    {
      dest.draw_type = src.draw_type;
    }
    dest.items.Clear();
    foreach (var item in src.items)
    {
      dest.items.Add(item);
    }
    dest.rewards.Clear();
    foreach (var item in src.rewards)
    {
      ActivityItemInfo tmp = new ActivityItemInfo();
      ActivityItemInfoHelper.Copy(tmp, item);
      dest.rewards.Add(tmp);
    }
    if (src.score != default(int))
    {
      dest.score = src.score;
    }
  }
}


/// <summary>
/// The ids passed to RegCreator here match the MsgId each of these classes sets in its constructor,
/// so the number given for a type and the number that type sets must stay equal.
/// </summary>
public class CommonMsg_register
{
  public static void Register ()
  {
    MsgFactory.RegCreator<MsgBroadcastGameStartSuccess> (1274121770);
    MsgFactory.RegCreator<MsgBroadcastGameDebugCtrSwitchFlag> (1496706082);
    MsgFactory.RegCreator<MsgCloseGameLine> (1240377496);
  }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastGameStartSuccess")]
public class MsgBroadcastGameStartSuccess : global::ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;
  
  public MsgBroadcastGameStartSuccess()
  {
    MsgId = 1274121770;
  }
  
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
  public int channel_id;
	
	/// <summary>
	/// Field 1 is the only known field; every other field number goes to extend through
	/// LuaProtoUtility.
	/// </summary>
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        channel_id = reader.ReadInt32();
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	// channel_id 0 is omitted, so a reader of this message cannot tell 0 apart from a message
    	// without the field.
    	if(channel_id != default(int))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteInt32(channel_id, writer);
    	}
  }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastGameDebugCtrSwitchFlag")]
public class MsgBroadcastGameDebugCtrSwitchFlag : global::ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;
  
  public MsgBroadcastGameDebugCtrSwitchFlag()
  {
    MsgId = 1496706082;
  }
  
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
  public int flag;
	
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        flag = reader.ReadInt32();
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	if(flag != default(int))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteInt32(flag, writer);
    	}
  }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCloseGameLine")]
public class MsgCloseGameLine : global::ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;
  
  public MsgCloseGameLine()
  {
    MsgId = 1240377496;
  }
  
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
  public uint line_id;
	
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        // line_id is unsigned, so it is read with ReadUInt32 and written with WriteUInt32, under
        // the same Variant wire type used for the int fields.
        line_id = reader.ReadUInt32();
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	if(line_id != default(uint))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    		global::ProtoBuf.ProtoWriter.WriteUInt32(line_id, writer);
    	}
  }
}

public class CommonStruct_register
{
  public static void Register ()
  {
    // Point3 and MoveData are registered under the same ids their constructors assign to MsgId.
    MsgFactory.RegCreator<Point3> (1322595789);
    MsgFactory.RegCreator<MoveData> (3844439020);
  }
}

/// <summary>
/// Three floats encoded as fixed 32-bit values. Point3 is registered like a message and is also
/// used nested inside MoveData.cur_pos.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Point3")]
public class Point3 : global::ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;
  
  public Point3()
  {
    MsgId = 1322595789;
  }
  
  /// <summary>
  /// FixedSize floats take a Fixed32 header and four bytes each, matching ReadSingle in Read and
  /// WriteSingle in Write.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
  public float x;
  
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
  public float y;
  
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
  public float z;
	
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        x = reader.ReadSingle();
      break;
		  case 2:
        y = reader.ReadSingle();
      break;
		  case 3:
        z = reader.ReadSingle();
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	// The test is float equality with 0, so both 0 and -0 are skipped while NaN is written; a
    	// point (0, 2.5, 0) writes only field 2.
    	if(x != default(float))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
    		global::ProtoBuf.ProtoWriter.WriteSingle(x, writer);
    	}
    	if(y != default(float))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
    		global::ProtoBuf.ProtoWriter.WriteSingle(y, writer);
    	}
    	if(z != default(float))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
    		global::ProtoBuf.ProtoWriter.WriteSingle(z, writer);
    	}
  }
}

/// <summary>
/// Derives from SyncObject rather than Msg and has two read paths: Read for a full decode, and
/// SyncReadFromStream for updates that record which fields changed.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoveData")]
public class MoveData : global::ProtoBuf.Net.SyncObject
{
  public XLua.LuaTable extend;
  
  public MoveData()
  {
    MsgId = 3844439020;
  }
  
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"move_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
  public float move_speed;
  
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_pos", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(Point3))]
  public Point3 cur_pos;
	
	/// <summary>
	/// Unlike Read, this method does not reset extend, so unknown fields from earlier sync updates
	/// stay in the same Lua table and new ones are added to it.
	/// </summary>
	public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
	{
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        move_speed = reader.ReadSingle();
        // The recorded name is a literal string equal to the field's declared name, so renaming
        // the field means changing this literal as well.
        mUpdateFieldFlag.Add("move_speed");
      break;
		  case 2:
		    {
			      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			      // An existing cur_pos is reused, and Point3.Read overwrites only the coordinates
			      // present in the update. For example, cur_pos (1, 2, 3) plus an update carrying
			      // only x = 5 becomes (5, 2, 3).
			      if(cur_pos == null)
			      {
			        cur_pos = new Point3();
			      }
			      cur_pos.Read(reader);
			      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        }
         // cur_pos is flagged as a whole even when only one of its coordinates arrived.
         mUpdateFieldFlag.Add("cur_pos");
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        // Unlike the ReadFieldItem call in Read, SyncReadFieldItem also receives mUpdateFieldFlag
        // along with the table and field number.
        LuaProtoUtility.SyncReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num, mUpdateFieldFlag);
          break;
		}
		
		// Runs once, after the whole stream is consumed, so every field changed in this update is
		// dispatched together rather than one field at a time.
		DispatchFieldUpdate ();
	}
		
	/// <summary>
	/// Full decode: it resets extend but adds nothing to mUpdateFieldFlag and does not call
	/// DispatchFieldUpdate.
	/// </summary>
	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int field_num;
		while ((field_num=reader.ReadFieldHeader() ) > 0)
		switch (field_num)
		{
		  case 1:
        move_speed = reader.ReadSingle();
      break;
		  case 2:
        {
	        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
	        if(cur_pos == null)
	        {
	          cur_pos = new Point3();
	        }
	        cur_pos.Read(reader);
	        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        }
      break;
		  default:
        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
        if(extend == null)
        {
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        }
        LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,field_num);
          break;
		}
	}
		
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    	if(move_speed != default(float))
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
    		global::ProtoBuf.ProtoWriter.WriteSingle(move_speed, writer);
    	}
    	// cur_pos is written whenever it is non-null, even if all three coordinates are 0; in that
    	// case Point3.Write emits nothing and an empty sub-item results.
    	if(cur_pos != null)
    	{
    		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
    		global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(cur_pos, writer);
    		cur_pos.Write(writer);
    		global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
    	}
  }
}

public class Point3Helper
{
  public static void Copy(Point3 dest, Point3 src)
  {
    dest.x = src.x;
    dest.y = src.y;
    dest.z = src.z;
  }

  /// <summary>
  /// A coordinate of 0 in src cannot overwrite dest; for example, dest (1, 2, 3) merged with src
  /// (0, 5, 0) gives (1, 5, 3).
  /// </summary>
  public static void Merge(Point3 dest, Point3 src)
  {
    if (src.x != default(float))
    {
      dest.x = src.x;
    }
    if (src.y != default(float))
    {
      dest.y = src.y;
    }
    if (src.z != default(float))
    {
      dest.z = src.z;
    }
  }
}
	
public class MoveDataHelper
{
  public static void Copy(MoveData dest, MoveData src)
  {
    dest.move_speed = src.move_speed;
    // A null source clears dest.cur_pos. Otherwise dest's existing Point3 is reused, or a new one
    // is made, and filled by value, so dest never ends up holding src's Point3 instance.
    if(src.cur_pos == null)
    {
      dest.cur_pos = null;
    }
    else
    {
      if (dest.cur_pos == null)
      {
        dest.cur_pos = new Point3();
      }
      Point3Helper.Copy(dest.cur_pos, src.cur_pos);
    }
  }

  public static void Merge(MoveData dest, MoveData src)
  {
    if (src.move_speed != default(float))
    {
      dest.move_speed = src.move_speed;
    }
    // A null source cur_pos leaves dest's point untouched. A non-null one is merged coordinate by
    // coordinate, so any zero coordinates in it keep dest's values.
    if (src.cur_pos != null)
    {
      if (dest.cur_pos == null)
      {
        dest.cur_pos = new Point3();
      }
      Point3Helper.Merge(dest.cur_pos, src.cur_pos);
    }
  }
}

public class CompensationAwardDb_register
{
  /// <summary>
  /// Registers CompensationAwardInfo under the id passed to RegCreator, so that id and the type
  /// stay bound in MsgFactory.
  /// </summary>
  public static void Register ()
  {
    MsgFactory.RegCreator<CompensationAwardInfo> (3052151426);
  }
}

#endregion

}
