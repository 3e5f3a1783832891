/*
 * Defines the request and response messages for pay activities, purchase results, award claims and
 * the weekly and daily total-pay lists. Each one is a ProtoBuf.Net.Msg whose constructor stamps a
 * fixed MsgId, and each class has hand-written Read and Write overrides next to its ProtoContract
 * attributes. Write emits a scalar field only when it differs from zero. In classes that have
 * fields, Read loops over field headers, assigns the known field numbers and hands any other
 * number to LuaProtoUtility, which stores it in the per-instance extend table.
 * MsgResponseWeekDayTotalPay nests WeekDayTotalPay entries by calling their own Read and Write
 * inside sub-item brackets.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game_common.net_msg
{

/// <summary>
/// Request with no body: Read and Write are both empty, so Write puts no bytes in the body, Read
/// consumes none and extend is never filled.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestPayAct")]
public class MsgRequestPayAct : ProtoBuf.Net.Msg
{
    public MsgRequestPayAct()
    {
        // Must equal the id passed to MsgFactory.RegCreator for this type in Pay_register; the
        // same pairing holds for every class below.
        MsgId = (uint)469266421;
    }
	
public XLua.LuaTable extend;
  
  public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
}
  

/// <summary>
/// Pay-activity status reply with seven int fields, numbered 1 to 7 in both the attributes and the
/// hand-written Read and Write.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePayAct")]
public class MsgResponsePayAct : ProtoBuf.Net.Msg
{
    public MsgResponsePayAct()
    {
        MsgId = (uint)4221234839;
    }
	
/// <summary>
/// Stays null until Read meets a field number it has no case for; Read sets it back to null at the
/// start of each decode.
/// </summary>
public XLua.LuaTable extend;
  
		/// <summary>
		/// TwosComplement means a plain varint, matching WriteInt32 and ReadInt32 below; a negative
		/// value such as -1 takes ten bytes on the wire, while a small positive value takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int product_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sale_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int sale_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int left_time;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pay_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pay_total;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_finish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int is_finish;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reg_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reg_time;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"today_pay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int today_pay;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Reset so that a reused instance drops the unknown fields from its last decode; the known
      // int fields are not reset, so a field absent from this body keeps its earlier value.
      extend = null;
      // ReadFieldHeader returns 0 at the end of the body, which ends the loop; a positive result
      // is the field number that the switch dispatches on.
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					product_id = reader.ReadInt32();
					break;
					case 2:
					sale_id = reader.ReadInt32();
					break;
					case 3:
					left_time = reader.ReadInt32();
					break;
					case 4:
					pay_total = reader.ReadInt32();
					break;
					case 5:
					is_finish = reader.ReadInt32();
					break;
					case 6:
					reg_time = reader.ReadInt32();
					break;
					case 7:
					today_pay = reader.ReadInt32();
					break;
						// Any field number outside 1 to 7 lands here: the Lua environment comes
						// from the LuaManager singleton, the table is created only for the first
						// such field, and ReadFieldItem then reads the value into it, given MsgId
						// and the field number.
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				// Zero counts as absent and is skipped. product_id 5 writes tag byte 8 (field 1
				// shifted left by 3, wire type 0) and then byte 5, while product_id 0 writes
				// nothing and the field of a freshly constructed reader stays 0.
				if (product_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
				}
					if (sale_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(sale_id, writer);
				}
					if (left_time != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(left_time, writer);
				}
					if (pay_total != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(pay_total, writer);
				}
					if (is_finish != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(is_finish, writer);
				}
					if (reg_time != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(reg_time, writer);
				}
					if (today_pay != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(today_pay, writer);
				}
	}
}
  

/// <summary>
/// Purchase-result message with two varint ints and one four-byte float, using the same read loop
/// and Lua fallback as the reply above.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePay")]
public class MsgResponsePay : ProtoBuf.Net.Msg
{
    public MsgResponsePay()
    {
        MsgId = (uint)2449031066;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int product_id;
		/// <summary>
		/// FixedSize makes this a four-byte little-endian float, matching WireType.Fixed32 in Write
		/// and ReadSingle in Read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pay_money", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float pay_money;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sale_left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int sale_left_time;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					product_id = reader.ReadInt32();
					break;
					case 2:
					pay_money = reader.ReadSingle();
					break;
					case 3:
					sale_left_time = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (product_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
				}
					// Compared with 0.0f, so both zero and negative zero are skipped; 9.99 writes
					// tag byte 21 (2 << 3 | 5) followed by the float's four bytes.
					if (pay_money != default(float))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(pay_money, writer);
				}
					if (sale_left_time != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(sale_left_time, writer);
				}
	}
}
  

/// <summary>
/// Award-claim request that carries one int id as field 1; the two classes after it have the
/// identical shape under other MsgIds.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestReceiveTotalPayAward")]
public class MsgRequestReceiveTotalPayAward : ProtoBuf.Net.Msg
{
    public MsgRequestReceiveTotalPayAward()
    {
        MsgId = (uint)1287589447;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					id = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				// An id of 0 is not written, so a receiver decoding into a fresh instance cannot
				// tell it apart from an absent id.
				if (id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(id, writer);
				}
	}
}
  

/// <summary>
/// Claims a pay-card award by id, encoded exactly like the total-pay award request (field 1 as a
/// varint) under its own MsgId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestReceivePayCardAward")]
public class MsgRequestReceivePayCardAward : ProtoBuf.Net.Msg
{
    public MsgRequestReceivePayCardAward()
    {
        MsgId = (uint)2341899107;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					id = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(id, writer);
				}
	}
}
  

/// <summary>
/// Same single-id layout, used for the growth-fund award claim.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestReceiveBuyGrowthFundAward")]
public class MsgRequestReceiveBuyGrowthFundAward : ProtoBuf.Net.Msg
{
    public MsgRequestReceiveBuyGrowthFundAward()
    {
        MsgId = (uint)43197484;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					id = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(id, writer);
				}
	}
}
  

/// <summary>
/// One entry of the weekly total-pay list. Besides being a message with its own MsgId, it is
/// decoded and encoded as a nested sub-item of MsgResponseWeekDayTotalPay, where its Read loop ends
/// at the sub-item boundary instead of at the end of the outer body.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekDayTotalPay")]
public class WeekDayTotalPay : ProtoBuf.Net.Msg
{
    public WeekDayTotalPay()
    {
        MsgId = (uint)4238458036;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reward_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"complte_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int complte_cnt;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_take", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int is_take;
  
	
  /// <summary>
  /// When called from the outer message, this runs inside the sub-item it set up, so
  /// ReadFieldHeader returns 0 at the entry's end; unknown fields of an entry go to that entry's
  /// own extend table.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					reward_id = reader.ReadInt32();
					break;
					case 2:
					complte_cnt = reader.ReadInt32();
					break;
					case 3:
					is_take = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (reward_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
				}
					if (complte_cnt != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(complte_cnt, writer);
				}
					// Each of the three ints is written only when non-zero, so an entry whose
					// values are all zero becomes an empty sub-item of length 0.
					if (is_take != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(is_take, writer);
				}
	}
}
  

/// <summary>
/// Request with no body, like MsgRequestPayAct: both Read and Write are empty.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestWeekDayTotalPay")]
public class MsgRequestWeekDayTotalPay : ProtoBuf.Net.Msg
{
    public MsgRequestWeekDayTotalPay()
    {
        MsgId = (uint)2970978858;
    }
	
public XLua.LuaTable extend;
  
  public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
	}
}
  

/// <summary>
/// Weekly total-pay reply: a repeated list of WeekDayTotalPay entries plus a last_reset_time int.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseWeekDayTotalPay")]
public class MsgResponseWeekDayTotalPay : ProtoBuf.Net.Msg
{
    public MsgResponseWeekDayTotalPay()
    {
        MsgId = (uint)1451024386;
    }
	
public XLua.LuaTable extend;
  
		/// <summary>
		/// Starts as an empty list, so Read can call Clear and Add without a null check; Write
		/// still tolerates null if the field is replaced.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WeekDayTotalPay> reward_list = new global::System.Collections.Generic.List<WeekDayTotalPay>();
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_reset_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int last_reset_time;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
				             {
				                // Remembers field number 1 so that the loop below keeps reading
				                // entries only while the next header has that same number.
				                var startField = reader.FieldNumber;
				                // Drops the entries from an earlier decode of this instance before
				                // the new ones are added.
				                reward_list.Clear();
				                // TryReadFieldHeader consumes the next header only when it is
				                // field 1 and otherwise leaves it for the outer ReadFieldHeader.
				                // Three back-to-back entries run this body three times, and a
				                // following field 2 is then read by the outer loop.
				                do
				                {
				               // StartSubItem reads the entry's length prefix and limits the
				               // reader to it, so instance.Read stops at the entry's end;
				               // EndSubItem with the same token must follow to restore the outer
				               // limit.
				               ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				                        var instance = new WeekDayTotalPay();
				                        instance.Read(reader);
				                        reward_list.Add(instance);
				                        global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
				                }
				                while(reader.TryReadFieldHeader(startField));                
				             }
				             break;
					case 2:
					last_reset_time = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				// Every item gets its own field-1 header with wire type 2 (tag byte 10), so a
				// three-item list writes three length-prefixed records; a null or empty list
				// writes none.
				if (reward_list != null)
				{
				    foreach(var item in reward_list)
				    {
				         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				         		              // StartSubItem and EndSubItem bracket item.Write so
				         		              // that the nested bytes get their length prefix; the
				         		              // token ties the two calls together.
				         		              ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				                    item.Write(writer);
				                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				    }
				}
				 // Written after all list items, which keeps the field-1 records contiguous for
				 // the reader's do-while loop.
				 if (last_reset_time != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(last_reset_time, writer);
				}
	}
}
  

/// <summary>
/// Claim request for one weekly reward, naming it by reward_id as field 1; the response after it
/// has the same single field.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTakeWeekDayTotalPay")]
public class MsgRequestTakeWeekDayTotalPay : ProtoBuf.Net.Msg
{
    public MsgRequestTakeWeekDayTotalPay()
    {
        MsgId = (uint)1955102158;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reward_id;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					reward_id = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (reward_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
				}
	}
}
  

/// <summary>
/// Reply that carries a reward_id as field 1; zero is not written, so the field is left unchanged
/// on the reading side.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseTakeWeekDayTotalPay")]
public class MsgResponseTakeWeekDayTotalPay : ProtoBuf.Net.Msg
{
    public MsgResponseTakeWeekDayTotalPay()
    {
        MsgId = (uint)3726578652;
    }
	
public XLua.LuaTable extend;
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reward_id;
  
	
  public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
				{
				case 1:
					reward_id = reader.ReadInt32();
					break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}       
            }
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
				if (reward_id != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
				}
	}
}
  

/// <summary>
/// Daily total-pay request with no body; Read and Write are empty, like the other requests here
/// that have no fields.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestDailyTotalPay")]
public class MsgRequestDailyTotalPay : ProtoBuf.Net.Msg
{
    public MsgRequestDailyTotalPay()
    {
        MsgId = (uint)214650496;
    }
	
public XLua.LuaTable extend;
  
  public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
	}
}
  



}
