/*
 * Defines four protobuf messages for MOBA player statistics and score rankings, each with
 * hand-written Read and Write routines over ProtoReader and ProtoWriter. Every message sets its
 * MsgId in its constructor. Read hands any field number it does not recognise to Lua through
 * LuaProtoUtility and keeps it in the extend table. Write emits only the known fields and omits
 * zero scalars, so a zero on the wire and an absent field read back the same. MobaScoreTopList
 * nests MobaScoreInfo entries as length-delimited sub-messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg 
{

[Serializable, ProtoContract(Name = "PlayerMobaData")]
public class PlayerMobaData : Msg
{
	/// <summary>
	/// Holds fields this class does not know after a Read; it is null when none were met, and Write
	/// never emits it.
	/// </summary>
	public LuaTable extend = null;

	/// <summary>
	/// TwosComplement plus WireType.Variant in Write makes each int a plain varint, so a negative
	/// value takes the full ten-byte varint form.
	/// </summary>
	[ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int player_id;

	[ProtoMember(2, IsRequired = false, Name = "max_mvp_value", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int max_mvp_value;

	[ProtoMember(3, IsRequired = false, Name = "mvp_num", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int mvp_num;

	[ProtoMember(4, IsRequired = false, Name = "lose_times", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int lose_times;

	[ProtoMember(5, IsRequired = false, Name = "win_times", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int win_times;

	[ProtoMember(6, IsRequired = false, Name = "total_score", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int total_score;

	public PlayerMobaData()
	{
		// Must match the ID registered for this type in MobaData_register; it is also passed to
		// LuaProtoUtility when unknown fields are read.
		MsgId = 3840525049u;
	}

	public override void Read(ProtoReader reader)
	{
		// Cleared first so a reused instance does not keep unknown fields from an earlier message.
		extend = null;	
		int field;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
		// arrive in any order, and a repeated scalar field leaves its last value.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					player_id = reader.ReadInt32();
					break;
				case 2:
					max_mvp_value = reader.ReadInt32();
					break;
				case 3:
					mvp_num = reader.ReadInt32();
					break;
				case 4:
					lose_times = reader.ReadInt32();
					break;
				case 5:
					win_times = reader.ReadInt32();
					break;
				case 6:
					total_score = reader.ReadInt32();
					break;
				default:
					// For an unknown field the Lua table is created lazily on the first one; the
					// reader, MsgId and field number then go to ReadFieldItem together with
					// extend.
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
			}
		}
	}

	public override void Write(ProtoWriter writer)
	{
		// A zero value writes nothing at all; a reader then sees the field as absent and leaves it
		// at its default 0.
		if (player_id != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_id, writer);
		}
	
		if (max_mvp_value != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(max_mvp_value, writer);
		}
	
		if (mvp_num != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(mvp_num, writer);
		}
	
		if (lose_times != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lose_times, writer);
		}
	
		if (win_times != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(win_times, writer);
		}
	
		if (total_score != default(int))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(total_score, writer);
		}
	
	}

}

[Serializable, ProtoContract(Name = "MobaScoreInfo")]
public class MobaScoreInfo : Msg
{
	public LuaTable extend = null;

	[ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int player_id;

	[ProtoMember(2, IsRequired = false, Name = "score", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int score;

	public MobaScoreInfo()
	{
		MsgId = 3963701059u;
	}

	public override void Read(ProtoReader reader)
	{
		extend = null;	
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					player_id = reader.ReadInt32();
					break;
				case 2:
					score = reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
			}
		}
	}

	public override void Write(ProtoWriter writer)
	{
		if (player_id != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_id, writer);
		}
	
		if (score != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(score, writer);
		}
	
	}

}

[Serializable, ProtoContract(Name = "MobaScoreTopList")]
public class MobaScoreTopList : Msg
{
	public LuaTable extend = null;

	[ProtoMember(1, Name = "lists", DataFormat = DataFormat.Default)]
	public List<MobaScoreInfo> lists = new List<MobaScoreInfo>();

	public MobaScoreTopList()
	{
		MsgId = 3077595461u;
	}

	public override void Read(ProtoReader reader)
	{
		extend = null;	
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// lists
				{
					// Remembers the field number so the do-while can take every directly following
					// entry of the same field before returning to the outer loop.
					int __lists_fieldnumber = reader.FieldNumber;
					// The list is cleared at the start of each run of field 1, so if the field
					// reappears later after some other field, only that later run survives.
					lists.Clear();
					do
					{
						// Each entry is length-delimited: StartSubItem bounds the reader to the
						// entry's bytes so MobaScoreInfo.Read stops at its end, and EndSubItem
						// restores the outer position.
						SubItemToken __lists_token = ProtoReader.StartSubItem(reader);
						var v = new MobaScoreInfo();
						v.Read(reader);
						lists.Add(v);
						ProtoReader.EndSubItem(__lists_token, reader);
					} while (reader.TryReadFieldHeader(__lists_fieldnumber));
				}
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
			}
		}
	}

	public override void Write(ProtoWriter writer)
	{
		// Each element gets its own field-1 header and WireType.String sub-item, so two entries
		// produce two separate length-delimited records.
		if (lists != null)
		{
			List<MobaScoreInfo> lists_list = lists;
			foreach (MobaScoreInfo lists_val in lists_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken __lists_token = ProtoWriter.StartSubItem(lists_val, writer);
				lists_val.Write(writer);
				ProtoWriter.EndSubItem(__lists_token, writer);
			
			}
		}
	
	}

}

[Serializable, ProtoContract(Name = "MobaScoreTopListTotalIndex")]
public class MobaScoreTopListTotalIndex : Msg
{
	public LuaTable extend = null;

	[ProtoMember(1, IsRequired = false, Name = "total_index", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int total_index;

	/// <summary>
	/// Accepted packed or unpacked on read, but always written unpacked.
	/// </summary>
	[ProtoMember(2, Name = "index_list", DataFormat = DataFormat.TwosComplement)]
	public List<int> index_list = new List<int>();

	public MobaScoreTopListTotalIndex()
	{
		MsgId = 1473974670u;
	}

	public override void Read(ProtoReader reader)
	{
		extend = null;	
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					total_index = reader.ReadInt32();
					break;
				// Unlike lists in MobaScoreTopList, index_list is not cleared here, so values are
				// appended to whatever the instance already holds.
				case 2:
					// index_list
					if (reader.WireType == WireType.String)
					{
					// Packed form: one length-delimited block of consecutive varints, read until
					// the block is exhausted.
					SubItemToken __index_list_token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							index_list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(__index_list_token, reader);
					}
					else
					{
						// Unpacked form: each value has its own header, and consecutive ones are
						// taken in one go.
						int __index_list_fieldnumber = reader.FieldNumber;
						do
						{
							index_list.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(__index_list_fieldnumber));
					}
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
			}
		}
	}

	public override void Write(ProtoWriter writer)
	{
		if (total_index != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(total_index, writer);
		}
	
		if (index_list != null)
		{
			List<int> index_list_list = index_list;
			foreach (int index_list_val in index_list_list)
			{
			// With index_list [4, 7], this writes two field-2 varint records rather than one
			// packed block.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(index_list_val, writer);
			}
		}
	
	}

}
}
