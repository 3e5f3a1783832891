/*
 * Encodes and decodes contest ranking messages in the protobuf wire format by hand, and provides
 * static Copy and Merge helpers for them. Each message's Read walks field headers until none
 * remain. It decodes known field numbers into public fields and hands any other number to
 * LuaProtoUtility, which stores it in a Lua table kept in extend. Write emits only fields holding
 * non-default values, and writes repeated entries as length-delimited sub-items. The list helpers
 * deep-copy InterContestPlayerWin or InterContestGuildWin entries one at a time through the
 * element helpers, and messages without fields get Read, Write, Copy and Merge bodies that do
 * nothing.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{
	#region Messages
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseContestPlayerRank")]
	public class MsgResponseContestPlayerRank : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds the fields received under numbers this class does not decode, as a Lua table. It
		/// stays null when every field in the payload was known, and Write does not serialize it
		/// back out.
		/// </summary>
		public XLua.LuaTable extend;
	    public MsgResponseContestPlayerRank()
		{
			// The constructor assigns the fixed type id, so every instance carries it before Read
			// or Write runs; the unknown-field path below also passes it to LuaProtoUtility.
			MsgId = 4113909020;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset first so that a reused instance does not keep unknown fields from the previous
			// payload.
			extend = null;
			// ReadFieldHeader returns 0 once the current message or sub-item has no more fields,
			// which ends the loop.
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
					case 1:
						this.rank_type = reader.ReadInt32();
						break;
					case 2:
						// The field number is saved so that TryReadFieldHeader below keeps
						// consuming entries only while the next header repeats field 2.
						var __key_2 = reader.FieldNumber;
						// The list is emptied before the first entry of a run, so decoding
						// replaces earlier contents instead of appending to them. If field 2
						// arrived as two separate runs, only the second run would remain.
						this.rank_list.Clear();
						do
						{
							// Each entry is a length-delimited sub-message. StartSubItem limits
							// the reader to the entry's bytes so ktemp.Read stops at its end, and
							// EndSubItem then restores the outer limit.
							var __span_2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							game_common.net_msg.InterContestPlayerWin ktemp = new game_common.net_msg.InterContestPlayerWin();
							ktemp.Read(reader);
							this.rank_list.Add(ktemp);
							ProtoBuf.ProtoReader.EndSubItem(__span_2, reader);
						} while (reader.TryReadFieldHeader(__key_2));
						break;
					default:
						// Unknown field numbers go to the Lua side. The table is created lazily on
						// the first such field, and each field is then read into it with MsgId and
						// the field number.
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is skipped, which matches the DefaultValue attribute. A reader then sees no
			// field 1 and leaves rank_type at 0, so the value round-trips unchanged.
			if(this.rank_type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.rank_type, writer);
			}
			// Each element gets its own field-2 header with the length-delimited wire type.
			// StartSubItem and EndSubItem bracket the element's own Write so its length is
			// recorded. An empty list writes nothing.
			if (this.rank_list != null)
			{
				foreach (game_common.net_msg.InterContestPlayerWin i in this.rank_list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					var __span_write_rank_list = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(__span_write_rank_list, writer);
				}
			}
		}
		/// <summary>
		/// Field number 1 here must agree with case 1 in Read and with the header written in Write.
		/// TwosComplement selects a plain varint encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank_type;

		/// <summary>
		/// Initialized non-null so that Read can Clear it and Add to it without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.InterContestPlayerWin> rank_list = new global::System.Collections.Generic.List<game_common.net_msg.InterContestPlayerWin>();
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestContestGuildRank")]
	public class MsgRequestContestGuildRank : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	    public MsgRequestContestGuildRank()
		{
			MsgId = 2274695034;
		}
		/// <summary>
		/// Only field 1 is decoded; every other field number lands in extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
					case 1:
						this.rank_type = reader.ReadInt32();
						break;
					default:
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.rank_type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.rank_type, writer);
			}
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank_type;
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseContestGuildRank")]
	public class MsgResponseContestGuildRank : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	    public MsgResponseContestGuildRank()
		{
			MsgId = 2999441130;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
					case 1:
						this.rank_type = reader.ReadInt32();
						break;
					case 2:
						var __key_2 = reader.FieldNumber;
						// Uses the same replace-on-read rule as the player rank list, but with
						// InterContestGuildWin entries.
						this.rank_list.Clear();
						do
						{
							var __span_2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							game_common.net_msg.InterContestGuildWin ktemp = new game_common.net_msg.InterContestGuildWin();
							ktemp.Read(reader);
							this.rank_list.Add(ktemp);
							ProtoBuf.ProtoReader.EndSubItem(__span_2, reader);
						} while (reader.TryReadFieldHeader(__key_2));
						break;
					default:
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.rank_type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.rank_type, writer);
			}
			// Written exactly like the player rank list: one field-2 header and one
			// length-delimited sub-item per entry.
			if (this.rank_list != null)
			{
				foreach (game_common.net_msg.InterContestGuildWin i in this.rank_list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					var __span_write_rank_list = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(__span_write_rank_list, writer);
				}
			}
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank_type;

		[global::ProtoBuf.ProtoMember(2, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.InterContestGuildWin> rank_list = new global::System.Collections.Generic.List<game_common.net_msg.InterContestGuildWin>();
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestContestAheadOver")]
	public class MsgRequestContestAheadOver : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestContestAheadOver()
		{
			MsgId = 1418360860;
		}
		/// <summary>
		/// The message defines no fields, so nothing is consumed from the reader and extend stays
		/// null.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeContestOver")]
	public class MsgNoticeContestOver : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgNoticeContestOver()
		{
			MsgId = 506874243;
		}
		/// <summary>
		/// Has no fields: Read consumes nothing and Write emits nothing.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}


	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeNoFightPair")]
	public class MsgNoticeNoFightPair : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgNoticeNoFightPair()
		{
			MsgId = 1209884292;
		}
		/// <summary>
		/// Another fieldless message, whose Read and Write leave the stream untouched.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}

	#endregion
	#region InitHelpers
	public class InterContestPlayerWinHelper
	{
		/// <summary>
		/// Overwrites every field of dest with src, defaults included. A null head_show in src sets
		/// dest's to null. Otherwise dest's existing head_show object is reused, or created when
		/// missing, and filled by ServiceMsgHeadShowBaseHelper.Copy.
		/// </summary>
		public static void Copy(InterContestPlayerWin dest,InterContestPlayerWin src)
		{
			dest.player_id = src.player_id;
			if(src.head_show == null)
			{
				dest.head_show = null;
			}
			else
			{
				if(dest.head_show == null)
				{
					dest.head_show = new ServiceMsgHeadShowBase();
				}
				ServiceMsgHeadShowBaseHelper.Copy(dest.head_show,src.head_show);
			}
			dest.win_cnt = src.win_cnt;
			dest.rank = src.rank;
			dest.force_id = src.force_id;
		}

		/// <summary>
		/// Only non-default src values overwrite dest. With dest.rank at 5, a src.rank of 0 leaves
		/// 5 and a src.rank of 3 gives 3, so Merge can never reset a field to 0. A null src
		/// head_show keeps dest's; otherwise the two are merged field by field.
		/// </summary>
		public static void Merge(InterContestPlayerWin dest,InterContestPlayerWin src)
		{
			if(src.player_id!=default(uint))
			{
				dest.player_id = src.player_id;
			}
			if(src.head_show != null)
			{
				if(dest.head_show == null)
				{
					dest.head_show = new ServiceMsgHeadShowBase();
				}
				ServiceMsgHeadShowBaseHelper.Merge(dest.head_show,src.head_show);
			}
			if(src.win_cnt!=default(int))
			{
				dest.win_cnt = src.win_cnt;
			}
			if(src.rank!=default(int))
			{
				dest.rank = src.rank;
			}
			if(src.force_id!=default(int))
			{
				dest.force_id = src.force_id;
			}
		}
	}

	public class InterContestPlayerWinListHelper
	{
		public static void Copy(InterContestPlayerWinList dest,InterContestPlayerWinList src)
		{
			// Entries are cloned through InterContestPlayerWinHelper.Copy, so dest ends with its
			// own objects rather than references into src.
			dest.player_win_list.Clear();
			foreach(var i in src.player_win_list)
			{
				game_common.net_msg.InterContestPlayerWin newi = new global::game_common.net_msg.InterContestPlayerWin();
				InterContestPlayerWinHelper.Copy(newi,i);
				dest.player_win_list.Add(newi);
			}
		}

		/// <summary>
		/// Merge treats the list the same way Copy does: dest's entries are dropped and replaced by
		/// fresh copies of src's, so an empty src list empties dest.
		/// </summary>
		public static void Merge(InterContestPlayerWinList dest,InterContestPlayerWinList src)
		{
			dest.player_win_list.Clear();
			foreach(var i in src.player_win_list)
			{
				game_common.net_msg.InterContestPlayerWin newi = new global::game_common.net_msg.InterContestPlayerWin();
				InterContestPlayerWinHelper.Copy(newi,i);
				dest.player_win_list.Add(newi);
			}
		}
	}

	public class InterContestGuildWinHelper
	{
		/// <summary>
		/// Plain field-by-field overwrite, including empty strings and zeros.
		/// </summary>
		public static void Copy(InterContestGuildWin dest,InterContestGuildWin src)
		{
			dest.guild_name = src.guild_name;
			dest.master_name = src.master_name;
			dest.master_id = src.master_id;
			dest.win_cnt = src.win_cnt;
			dest.rank = src.rank;
		}

		/// <summary>
		/// An empty src string keeps dest's name, and zero numbers keep dest's values.
		/// </summary>
		public static void Merge(InterContestGuildWin dest,InterContestGuildWin src)
		{
			if(src.guild_name!="")
			{
				dest.guild_name = src.guild_name;
			}
			if(src.master_name!="")
			{
				dest.master_name = src.master_name;
			}
			if(src.master_id!=default(uint))
			{
				dest.master_id = src.master_id;
			}
			if(src.win_cnt!=default(int))
			{
				dest.win_cnt = src.win_cnt;
			}
			if(src.rank!=default(int))
			{
				dest.rank = src.rank;
			}
		}
	}

	public class InterContestGuildWinListHelper
	{
		public static void Copy(InterContestGuildWinList dest,InterContestGuildWinList src)
		{
			dest.guild_win_list.Clear();
			foreach(var i in src.guild_win_list)
			{
				game_common.net_msg.InterContestGuildWin newi = new global::game_common.net_msg.InterContestGuildWin();
				InterContestGuildWinHelper.Copy(newi,i);
				dest.guild_win_list.Add(newi);
			}
		}

		/// <summary>
		/// As in the player list helper, Merge discards dest's entries and rebuilds them from src.
		/// </summary>
		public static void Merge(InterContestGuildWinList dest,InterContestGuildWinList src)
		{
			dest.guild_win_list.Clear();
			foreach(var i in src.guild_win_list)
			{
				game_common.net_msg.InterContestGuildWin newi = new global::game_common.net_msg.InterContestGuildWin();
				InterContestGuildWinHelper.Copy(newi,i);
				dest.guild_win_list.Add(newi);
			}
		}
	}

	public class MsgRequestContestPlayerRankHelper
	{
		public static void Copy(MsgRequestContestPlayerRank dest,MsgRequestContestPlayerRank src)
		{
			dest.rank_type = src.rank_type;
		}

		/// <summary>
		/// A src rank_type of 0 is treated as unset and leaves dest unchanged.
		/// </summary>
		public static void Merge(MsgRequestContestPlayerRank dest,MsgRequestContestPlayerRank src)
		{
			if(src.rank_type!=default(int))
			{
				dest.rank_type = src.rank_type;
			}
		}
	}

	public class MsgResponseContestPlayerRankHelper
	{
		public static void Copy(MsgResponseContestPlayerRank dest,MsgResponseContestPlayerRank src)
		{
			dest.rank_type = src.rank_type;
			dest.rank_list.Clear();
			foreach(var i in src.rank_list)
			{
				game_common.net_msg.InterContestPlayerWin newi = new global::game_common.net_msg.InterContestPlayerWin();
				InterContestPlayerWinHelper.Copy(newi,i);
				dest.rank_list.Add(newi);
			}
		}

		/// <summary>
		/// rank_type follows merge rules, but rank_list is always replaced by deep copies of src's
		/// entries, exactly as in Copy.
		/// </summary>
		public static void Merge(MsgResponseContestPlayerRank dest,MsgResponseContestPlayerRank src)
		{
			if(src.rank_type!=default(int))
			{
				dest.rank_type = src.rank_type;
			}
			dest.rank_list.Clear();
			foreach(var i in src.rank_list)
			{
				game_common.net_msg.InterContestPlayerWin newi = new global::game_common.net_msg.InterContestPlayerWin();
				InterContestPlayerWinHelper.Copy(newi,i);
				dest.rank_list.Add(newi);
			}
		}
	}

	public class MsgRequestContestGuildRankHelper
	{
		public static void Copy(MsgRequestContestGuildRank dest,MsgRequestContestGuildRank src)
		{
			dest.rank_type = src.rank_type;
		}

		public static void Merge(MsgRequestContestGuildRank dest,MsgRequestContestGuildRank src)
		{
			if(src.rank_type!=default(int))
			{
				dest.rank_type = src.rank_type;
			}
		}
	}

	public class MsgResponseContestGuildRankHelper
	{
		public static void Copy(MsgResponseContestGuildRank dest,MsgResponseContestGuildRank src)
		{
			dest.rank_type = src.rank_type;
			dest.rank_list.Clear();
			foreach(var i in src.rank_list)
			{
				game_common.net_msg.InterContestGuildWin newi = new global::game_common.net_msg.InterContestGuildWin();
				InterContestGuildWinHelper.Copy(newi,i);
				dest.rank_list.Add(newi);
			}
		}

		/// <summary>
		/// Same split as the player response: rank_type is merged, while rank_list is rebuilt from
		/// src.
		/// </summary>
		public static void Merge(MsgResponseContestGuildRank dest,MsgResponseContestGuildRank src)
		{
			if(src.rank_type!=default(int))
			{
				dest.rank_type = src.rank_type;
			}
			dest.rank_list.Clear();
			foreach(var i in src.rank_list)
			{
				game_common.net_msg.InterContestGuildWin newi = new global::game_common.net_msg.InterContestGuildWin();
				InterContestGuildWinHelper.Copy(newi,i);
				dest.rank_list.Add(newi);
			}
		}
	}

	public class MsgRequestContestAheadOverHelper
	{
		/// <summary>
		/// The message has no fields, so there is nothing to copy or merge.
		/// </summary>
		public static void Copy(MsgRequestContestAheadOver dest,MsgRequestContestAheadOver src)
		{
		}

		public static void Merge(MsgRequestContestAheadOver dest,MsgRequestContestAheadOver src)
		{
		}
	}

	public class MsgNoticeContestOverHelper
	{
		public static void Copy(MsgNoticeContestOver dest,MsgNoticeContestOver src)
		{
		}

		public static void Merge(MsgNoticeContestOver dest,MsgNoticeContestOver src)
		{
		}
	}

	public class MsgNoticeNoFightPairHelper
	{
		public static void Copy(MsgNoticeNoFightPair dest,MsgNoticeNoFightPair src)
		{
		}

		public static void Merge(MsgNoticeNoFightPair dest,MsgNoticeNoFightPair src)
		{
		}
	}

	#endregion
}

#endregion


#pragma warning restore 1591, 0612
