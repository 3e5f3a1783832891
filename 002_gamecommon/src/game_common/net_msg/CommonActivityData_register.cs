/*
 * Defines protobuf-net message classes for activity data that decode and encode their own wire
 * format by hand. It also has a registrar that hands each message type and a numeric id to
 * MsgFactory.RegCreator. Each message class defined here sets MsgId in its constructor to the same
 * number it is registered with. Read passes that MsgId to LuaProtoUtility whenever it meets a
 * field number it does not declare, and collects such fields in a Lua table held in extend.
 * Container messages nest others as repeated length-delimited entries: CommonActivitys holds
 * CommonActivityData, ActivityRewardRecordData holds SpringFestivalRewardRecord,
 * SpringFestivalActivityData holds SpringFestivalRewards and ActivityAllPlayerRecordData holds
 * ActivityPlayerRecordData. Write emits only declared fields whose value differs from the type
 * default, so on a fresh instance a zero or empty value reads back the same as an absent field.
 */
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	public class CommonActivityData_register
	{
		/// <summary>
		/// Registers fourteen types, each with a fixed id. For every type defined in this
		/// namespace, the id equals the MsgId its constructor assigns, so changing one side alone
		/// leaves the two out of step.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<CommonActivityData>(1958303215u);
			MsgFactory.RegCreator<CommonActivitys>(2045017236u);
			MsgFactory.RegCreator<SpringFestivalRewardRecord>(4056848631u);
			MsgFactory.RegCreator<ActivityRewardRecordData>(2733907362u);
			MsgFactory.RegCreator<SpringFestivalRewards>(216810915u);
			MsgFactory.RegCreator<SpringFestivalActivityData>(2988535477u);
			MsgFactory.RegCreator<ActivityPlayerRecordData>(496052024u);
			MsgFactory.RegCreator<ActivityAllPlayerRecordData>(464406057u);
			MsgFactory.RegCreator<ActivityLimitShopPerData>(2531105163u);
			MsgFactory.RegCreator<ActivityLimitShopServerData>(633674038u);
			MsgFactory.RegCreator<OpenServiceActivityType>(2526311453u);
			MsgFactory.RegCreator<ActivityRecallAllPlayer>(3342576700u);
			MsgFactory.RegCreator<ActivityRecallTaskData>(1171694332u);
			MsgFactory.RegCreator<ActivityRecallPlayerData>(2635000220u);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CommonActivityData")]
	public class CommonActivityData : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table holding fields whose number Read does not declare. Read resets it to null and
		/// builds it only when the first such field appears, so it stays null for input that
		/// carries only known fields. Write never emits its contents.
		/// </summary>
		public global::XLua.LuaTable extend;

		/// <summary>
		/// The hand-written Read and Write use literal field numbers rather than these attributes.
		/// A number changed here must therefore also be changed in the matching case label and in
		/// the WriteFieldHeader call.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "order", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int order;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "start_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "end_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "tag_start_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tag_start_time;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "tag_end_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tag_end_time;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "switch_ctrl", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int switch_ctrl;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "world_lv", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int world_lv;

		/// <summary>
		/// Sets the id that the Lua fallback in Read passes along with each unknown field; it
		/// matches the id given for this type in Register.
		/// </summary>
		public CommonActivityData()
		{
			this.MsgId = 1958303215u;
		}
		/// <summary>
		/// Loops over field headers until ReadFieldHeader returns 0, which happens at the end of
		/// the message or of the enclosing sub-item. Each known number is decoded into its member,
		/// and any other number goes to the Lua reader. Members missing from the input keep
		/// whatever value the instance already held, since only extend is reset here.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Dropping the table from an earlier Read keeps unknown fields from a previous payload
			// from mixing into this one.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						// ReadInt32 decodes a varint. A negative value arrives as ten bytes,
						// because WriteInt32 sign-extends negatives to 64 bits before encoding.
						this.uid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.order = reader.ReadInt32();
						break;
					}
					case 3:
					{
						this.state = reader.ReadInt32();
						break;
					}
					case 4:
					{
						this.start_time = reader.ReadInt32();
						break;
					}
					case 5:
					{
						this.end_time = reader.ReadInt32();
						break;
					}
					case 6:
					{
						this.tag_start_time = reader.ReadInt32();
						break;
					}
					case 7:
					{
						this.tag_end_time = reader.ReadInt32();
						break;
					}
					case 8:
					{
						this.switch_ctrl = reader.ReadInt32();
						break;
					}
					case 9:
					{
						this.world_lv = reader.ReadInt32();
						break;
					}
					default:
					{
						// Reaches the shared LuaManager instance, so decoding a message that
						// contains unknown fields needs that Lua environment to exist.
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag = this.extend == null;
						if (flag)
						{
							// Created once per Read on the first unknown field; later unknown
							// fields in the same message reuse the same table.
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						// num carries the field number, and this.MsgId tells the Lua side which
						// message the field belongs to.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Writes fields in ascending number order, each as a header followed by a varint, and
		/// skips zeros. Example: uid = 5 with every other member 0 yields two bytes, 0x08 0x05,
		/// where 0x08 is field 1 shifted left three bits with wire type 0 for varint.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.uid != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.uid, writer);
			}
			bool flag2 = this.order != 0;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.order, writer);
			}
			bool flag3 = this.state != 0;
			if (flag3)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state, writer);
			}
			bool flag4 = this.start_time != 0;
			if (flag4)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.start_time, writer);
			}
			bool flag5 = this.end_time != 0;
			if (flag5)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.end_time, writer);
			}
			bool flag6 = this.tag_start_time != 0;
			if (flag6)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.tag_start_time, writer);
			}
			bool flag7 = this.tag_end_time != 0;
			if (flag7)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.tag_end_time, writer);
			}
			bool flag8 = this.switch_ctrl != 0;
			if (flag8)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.switch_ctrl, writer);
			}
			bool flag9 = this.world_lv != 0;
			if (flag9)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.world_lv, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CommonActivitys")]
	public class CommonActivitys : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "start_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "end_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time;

		/// <summary>
		/// Repeated sub-message field. Each element is written as its own length-delimited entry
		/// under field number 4, not as one packed block.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = "activity_list", DataFormat = DataFormat.Default)]
		public List<CommonActivityData> activity_list = new List<CommonActivityData>();

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state;

		public CommonActivitys()
		{
			this.MsgId = 2045017236u;
		}
		/// <summary>
		/// Same loop as in CommonActivityData, except that field 4 is read as a run of nested
		/// CommonActivityData messages.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						this.uid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.start_time = reader.ReadInt32();
						break;
					}
					case 3:
					{
						this.end_time = reader.ReadInt32();
						break;
					}
					case 4:
					{
						// Remembers 4 so TryReadFieldHeader below keeps taking consecutive entries
						// with that number. When the next header differs, the do loop exits and
						// the outer while reads that header normally.
						int fieldNumber = reader.FieldNumber;
						// Clearing happens when field 4 is met, so items already in the list, from
						// an earlier use of the instance, give way to the incoming ones. When
						// field 4 is absent from the input, the list is left as it was.
						this.activity_list.Clear();
						do
						{
							// StartSubItem reads the length prefix and limits the reader to that
							// element. The nested Read loop therefore stops at the element's end
							// instead of running into the parent's fields, and EndSubItem then
							// restores the outer limit. Example: three entries give three passes
							// and a list of three.
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
							CommonActivityData commonActivityData = new CommonActivityData();
							// A new instance per element means each nested Read starts with
							// default members and its own null extend.
							commonActivityData.Read(reader);
							this.activity_list.Add(commonActivityData);
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
					case 5:
					{
						this.state = reader.ReadInt32();
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag4 = this.extend == null;
						if (flag4)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Field 4 is written between fields 3 and 5, keeping number order. A null list writes
		/// nothing, and so does an empty one.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.uid != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.uid, writer);
			}
			bool flag2 = this.start_time != 0;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.start_time, writer);
			}
			bool flag3 = this.end_time != 0;
			if (flag3)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.end_time, writer);
			}
			bool flag4 = this.activity_list != null;
			if (flag4)
			{
				foreach (CommonActivityData commonActivityData in this.activity_list)
				{
					// The header byte is 0x22: field 4 shifted left three bits gives 32, plus wire
					// type 2 for length-delimited data.
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested Write so the writer can emit
					// the element's byte length ahead of its content. Because each element gets
					// its own header, an all-zero CommonActivityData still costs a header byte and
					// a zero length byte.
					ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(commonActivityData, writer);
					commonActivityData.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			bool flag5 = this.state != 0;
			if (flag5)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SpringFestivalRewardRecord")]
	public class SpringFestivalRewardRecord : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "item_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id;

		public SpringFestivalRewardRecord()
		{
			this.MsgId = 4056848631u;
		}
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						// ReadString decodes a length-prefixed UTF-8 string.
						this.name = reader.ReadString();
						break;
					}
					case 2:
					{
						this.item_id = reader.ReadInt32();
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag = this.extend == null;
						if (flag)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// name is written only when it differs from "", using wire type 2 with a length prefix.
		/// Example: name "ab" with item_id 0 gives 0x0A 0x02 0x61 0x62, where 0x0A is field 1
		/// shifted left three bits plus 2.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.name != "";
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			bool flag2 = this.item_id != 0;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_id, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityRewardRecordData")]
	public class ActivityRewardRecordData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, Name = "records", DataFormat = DataFormat.Default)]
		public List<SpringFestivalRewardRecord> records = new List<SpringFestivalRewardRecord>();

		public ActivityRewardRecordData()
		{
			this.MsgId = 2733907362u;
		}
		/// <summary>
		/// With one declared field, the switch becomes an if: field 1 is the repeated record list,
		/// and every other number goes to the Lua table.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				if (num2 != 1)
				{
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					bool flag = this.extend == null;
					if (flag)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					// The record list follows the same run-and-clear pattern as activity_list in
					// CommonActivitys, with field number 1.
					int fieldNumber = reader.FieldNumber;
					this.records.Clear();
					do
					{
						ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
						SpringFestivalRewardRecord springFestivalRewardRecord = new SpringFestivalRewardRecord();
						springFestivalRewardRecord.Read(reader);
						this.records.Add(springFestivalRewardRecord);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
		}
		/// <summary>
		/// An instance with no records writes zero bytes, which reading turns back into an empty
		/// list on a fresh instance.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.records != null;
			if (flag)
			{
				foreach (SpringFestivalRewardRecord springFestivalRewardRecord in this.records)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(springFestivalRewardRecord, writer);
					springFestivalRewardRecord.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SpringFestivalRewards")]
	public class SpringFestivalRewards : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "reward_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reward_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;

		public SpringFestivalRewards()
		{
			this.MsgId = 216810915u;
		}
		/// <summary>
		/// The local num below holds the field header number, while the member of the same name
		/// holds the decoded count, so the two must not be confused here.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						this.reward_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						// The this prefix is what separates the member num from the local header
						// number num.
						this.num = reader.ReadInt32();
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag = this.extend == null;
						if (flag)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Example: reward_id = 3 and num = 2 encode as 0x08 0x03 0x10 0x02, with headers
		/// 1&lt;&lt;3 and 2&lt;&lt;3 for the two varint fields.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.reward_id != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.reward_id, writer);
			}
			bool flag2 = this.num != 0;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.num, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SpringFestivalActivityData")]
	public class SpringFestivalActivityData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, Name = "rewards", DataFormat = DataFormat.Default)]
		public List<SpringFestivalRewards> rewards = new List<SpringFestivalRewards>();

		public SpringFestivalActivityData()
		{
			this.MsgId = 2988535477u;
		}
		/// <summary>
		/// Reads a run of nested SpringFestivalRewards under field 1; other numbers go to the Lua
		/// table.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				if (num2 != 1)
				{
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					bool flag = this.extend == null;
					if (flag)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					// Same pattern as the other list fields: clear on meeting field 1, then take
					// consecutive entries while the header number stays 1.
					int fieldNumber = reader.FieldNumber;
					this.rewards.Clear();
					do
					{
						ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
						SpringFestivalRewards springFestivalRewards = new SpringFestivalRewards();
						springFestivalRewards.Read(reader);
						this.rewards.Add(springFestivalRewards);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
		}
		/// <summary>
		/// Each reward becomes a separate field-1 entry with its own length prefix; the order of
		/// the list is kept on the wire.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.rewards != null;
			if (flag)
			{
				foreach (SpringFestivalRewards springFestivalRewards in this.rewards)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(springFestivalRewards, writer);
					springFestivalRewards.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityPlayerRecordData")]
	public class ActivityPlayerRecordData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int player_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "param1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param1;

		public ActivityPlayerRecordData()
		{
			this.MsgId = 496052024u;
		}
		/// <summary>
		/// Both members are plain int32 varints. Fields absent from the input keep their previous
		/// values, as in the other messages.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						this.player_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.param1 = reader.ReadInt32();
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag = this.extend == null;
						if (flag)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// A record whose player_id and param1 are both 0 encodes to zero bytes. When nested in
		/// ActivityAllPlayerRecordData it still appears as an entry of length 0.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.player_id != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.player_id, writer);
			}
			bool flag2 = this.param1 != 0;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.param1, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityAllPlayerRecordData")]
	public class ActivityAllPlayerRecordData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "activity_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activity_id;

		/// <summary>
		/// Repeated ActivityPlayerRecordData entries under field number 2, following the scalar
		/// activity_id at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = "records", DataFormat = DataFormat.Default)]
		public List<ActivityPlayerRecordData> records = new List<ActivityPlayerRecordData>();

		public ActivityAllPlayerRecordData()
		{
			this.MsgId = 464406057u;
		}
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						this.activity_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						// Runs of field 2 are read as consecutive nested records; the header after
						// the run returns control to the outer loop.
						int fieldNumber = reader.FieldNumber;
						this.records.Clear();
						do
						{
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
							ActivityPlayerRecordData activityPlayerRecordData = new ActivityPlayerRecordData();
							activityPlayerRecordData.Read(reader);
							this.records.Add(activityPlayerRecordData);
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag4 = this.extend == null;
						if (flag4)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.activity_id != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.activity_id, writer);
			}
			bool flag2 = this.records != null;
			if (flag2)
			{
				foreach (ActivityPlayerRecordData activityPlayerRecordData in this.records)
				{
					// The header byte is 0x12: field 2 shifted left three bits gives 16, plus wire
					// type 2.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(activityPlayerRecordData, writer);
					activityPlayerRecordData.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityLimitShopPerData")]
	public class ActivityLimitShopPerData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		/// <summary>
		/// Declared TwosComplement but unsigned, so the value is read with ReadUInt32 and written
		/// with WriteUInt32 as a plain varint. Values above int.MaxValue still fit in five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "limitshop_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint limitshop_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "buy_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint buy_num;

		public ActivityLimitShopPerData()
		{
			this.MsgId = 2531105163u;
		}
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				switch (num2)
				{
					case 1:
					{
						// ReadUInt32 matches the unsigned member type, so values above
						// int.MaxValue come back unchanged rather than as negatives.
						this.limitshop_id = reader.ReadUInt32();
						break;
					}
					case 2:
					{
						this.buy_num = reader.ReadUInt32();
						break;
					}
					default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						bool flag = this.extend == null;
						if (flag)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Example: buy_num = 300 is written as 0x10 0xAC 0x02. The header is 2 shifted left three
		/// bits; 300 splits into seven-bit groups 44 and 2, low group first with its high bit set.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.limitshop_id != 0u;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.limitshop_id, writer);
			}
			bool flag2 = this.buy_num != 0u;
			if (flag2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.buy_num, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityLimitShopServerData")]
	public class ActivityLimitShopServerData : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "activity_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activity_id;

		public ActivityLimitShopServerData()
		{
			this.MsgId = 633674038u;
		}
		/// <summary>
		/// With a single declared field, number 1 fills activity_id and every other number goes to
		/// the Lua table.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				if (num2 != 1)
				{
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					bool flag = this.extend == null;
					if (flag)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					this.activity_id = reader.ReadInt32();
				}
			}
		}
		/// <summary>
		/// An activity_id of 0 produces an empty message.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.activity_id != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.activity_id, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "OpenServiceActivityType")]
	public class OpenServiceActivityType : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;

		public OpenServiceActivityType()
		{
			this.MsgId = 2526311453u;
		}
		/// <summary>
		/// Same single-field shape as ActivityLimitShopServerData: number 1 fills type, and
		/// anything else is kept in extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int num2 = num;
				if (num2 != 1)
				{
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					bool flag = this.extend == null;
					if (flag)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					this.type = reader.ReadInt32();
				}
			}
		}
		/// <summary>
		/// Example: type = -1 is written as eleven bytes, the header 0x08 followed by a ten-byte
		/// varint, because WriteInt32 sign-extends negatives to 64 bits.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			bool flag = this.type != 0;
			if (flag)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.type, writer);
			}
		}
	}
}
