/*
 * Defines five chess invitation and quit network messages with protobuf Read and Write methods,
 * plus static Copy and Merge helpers for these and other chess types such as ChessInfo, ChessPos,
 * ChessPlayer and the match, check, look, move, chat and result messages. Each message stamps its
 * fixed MsgId in the constructor. Write emits only fields that differ from their default. Read
 * fills known fields by number and routes any other field number into a Lua table held in extend,
 * which is created lazily. Copy overwrites every listed field of dest from src, while Merge
 * overwrites only non-zero or non-empty scalars, merges nested objects field by field, and
 * replaces lists with deep copies.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common;
using XLua;

namespace game_common.net_msg
{
	[global::System.Serializable, ProtoContract(Name="MsgInviteChessRequest")]
	public  partial class MsgInviteChessRequest : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives fields whose numbers this class does not handle; it stays null when a message
		/// carries only known fields.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1 on the wire, varint-encoded; because Write skips 0, a receiver cannot tell an
		/// explicit 0 from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="invite_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int invite_id = (int)0;
		
		public MsgInviteChessRequest()
		{
			// Fixed id for this message type, also passed to LuaProtoUtility when unknown fields
			// are read.
			this.MsgId = 2818772188;
		}
		
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Cleared first so a reused instance does not keep extra fields from an earlier Read;
			// other fields are not reset, so a field absent from the input keeps the value the
			// instance already held.
			extend = null;
			int fieldNumber;
			// ReadFieldHeader returns 0 once the input is exhausted, which ends the loop; each
			// case must read its field's value so that the next header is found at the right
			// position.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
					case 1:
					this.invite_id = reader.ReadInt32();
					break;
				// Any field number without its own case lands here together with the reader, this
				// message's MsgId and the shared table.
				default:
					// 读取额外字段
					var luaEnv = LuaManager.Instance.LuaEnv;
					// Created only on the first unknown field of this Read; later unknown fields
					// in the same message go into the same table.
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// Zero equals the declared default, so it is skipped and a default message writes
				// no bytes at all.
				if(this.invite_id != 0)
		{
			// The Variant wire type matches the ReadInt32 call that the Read method uses for field
			// 1.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.invite_id, writer);
		}
			
		}
	}

	[global::System.Serializable, ProtoContract(Name="MsgInviteChessResponse")]
	public  partial class MsgInviteChessResponse : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1, varint, default 0; Write omits it when the value is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result = (int)0;
		
		public MsgInviteChessResponse()
		{
			this.MsgId = 3510472530;
		}
		
	
		/// <summary>
		/// Same loop as the request: field 1 fills result, every other field number goes to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
					case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					// 读取额外字段
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if(this.result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
		}
			
		}
	}

	[global::System.Serializable, ProtoContract(Name="MsgReceiveInviteChessResponse")]
	public  partial class MsgReceiveInviteChessResponse : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1 uses the length-delimited String wire type; the empty string serves as its
		/// default.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="name", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name = "";		
		/// <summary>
		/// Field 2, varint, default 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="send_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int send_id = (int)0;
		
		public MsgReceiveInviteChessResponse()
		{
			this.MsgId = 820250308;
		}
		
	
		/// <summary>
		/// Field 1 is read as a string and field 2 as an int; fields may arrive in any order
		/// because each header is dispatched on its own.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
					case 1:
					this.name = reader.ReadString();
					break;
				case 2:
					this.send_id = reader.ReadInt32();
					break;
				default:
					// 读取额外字段
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// Compared with "" by value, so only a non-empty name is written; fields are
				// emitted in ascending order, 1 before 2.
				if(this.name != "")
		{
			// String wire type, matching the ReadString call in Read.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(this.name, writer);
		}
				if(this.send_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.send_id, writer);
		}
			
		}
	}

	[global::System.Serializable, ProtoContract(Name="MsgAnswerInviteChessRequest")]
	public  partial class MsgAnswerInviteChessRequest : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1, varint; 0 is both the default and the value Write omits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="answer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int answer = (int)0;		
		/// <summary>
		/// Field 2, varint, default 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="send_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int send_id = (int)0;
		
		public MsgAnswerInviteChessRequest()
		{
			this.MsgId = 3828629189;
		}
		
	
		/// <summary>
		/// Field 1 fills answer and field 2 fills send_id; other numbers go to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
					case 1:
					this.answer = reader.ReadInt32();
					break;
				case 2:
					this.send_id = reader.ReadInt32();
					break;
				default:
					// 读取额外字段
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// Each field is written only when it is non-zero, so a message with both fields at
				// 0 is written as empty.
				if(this.answer != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.answer, writer);
		}
				if(this.send_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.send_id, writer);
		}
			
		}
	}

	[global::System.Serializable, ProtoContract(Name="MsgQuitChessRequest")]
	public  partial class MsgQuitChessRequest : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1, varint, default 0; a chess_uid of 0 is never sent.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="chess_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int chess_uid = (int)0;
		
		public MsgQuitChessRequest()
		{
			this.MsgId = 565376381;
		}
		
	
		/// <summary>
		/// Only field 1 is known; every other field number is read into extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
					case 1:
					this.chess_uid = reader.ReadInt32();
					break;
				default:
					// 读取额外字段
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if(this.chess_uid != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.chess_uid, writer);
		}
			
		}
	}

    public partial class MsgMatchChessRequestHelper
    {
        /// <summary>
        /// Copy assigns unconditionally, so a zero status in src overwrites dest.
        /// </summary>
        public static void Copy(MsgMatchChessRequest dest, MsgMatchChessRequest src)
        {
            dest.status = (int)src.status;
        }

        /// <summary>
        /// Merge treats 0 as unset: with dest.status 3, a src.status of 0 leaves 3 and a src.status
        /// of 5 gives 5, so a zero can never be merged in.
        /// </summary>
        public static void Merge(MsgMatchChessRequest dest, MsgMatchChessRequest src)
        {
            if ((int)src.status != 0)
                dest.status = (int)src.status;
        }
    }
    public partial class MsgMatchChessResponseHelper
    {
        public static void Copy(MsgMatchChessResponse dest, MsgMatchChessResponse src)
        {
            dest.result = (int)src.result;
        }
        public static void Merge(MsgMatchChessResponse dest, MsgMatchChessResponse src)
        {
            if ((int)src.result != 0)
                dest.result = (int)src.result;
        }
    }

    public partial class MsgMatchChessStateResponseHelper
    {
        /// <summary>
        /// Copies both result and chess_uid unconditionally, zeros included.
        /// </summary>
        public static void Copy(MsgMatchChessStateResponse dest, MsgMatchChessStateResponse src)
        {
            dest.result = (int)src.result;
            dest.chess_uid = (int)src.chess_uid;
        }

        /// <summary>
        /// Each field is checked on its own, so src can update chess_uid while leaving dest.result
        /// unchanged.
        /// </summary>
        public static void Merge(MsgMatchChessStateResponse dest, MsgMatchChessStateResponse src)
        {
            if ((int)src.result != 0)
                dest.result = (int)src.result;
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
        }
    }
   


    public partial class ChessInfoHelper
    {
        /// <summary>
        /// Copies all five int fields; also used to fill each new element when ChessInfo lists are
        /// deep-copied further down.
        /// </summary>
        public static void Copy(ChessInfo dest, ChessInfo src)
        {
            dest.posx = (int)src.posx;
            dest.posy = (int)src.posy;
            dest.code = (int)src.code;
            dest.chessmen = (int)src.chessmen;
            dest.kill_chessmen = (int)src.kill_chessmen;
        }

        /// <summary>
        /// Per-field zero rule: dest (posx 2, posy 3, code 7) merged with src (posx 0, posy 5, code
        /// 0) becomes (2, 5, 7).
        /// </summary>
        public static void Merge(ChessInfo dest, ChessInfo src)
        {
            if ((int)src.posx != 0)
                dest.posx = (int)src.posx;
            if ((int)src.posy != 0)
                dest.posy = (int)src.posy;
            if ((int)src.code != 0)
                dest.code = (int)src.code;
            if ((int)src.chessmen != 0)
                dest.chessmen = (int)src.chessmen;
            if ((int)src.kill_chessmen != 0)
                dest.kill_chessmen = (int)src.kill_chessmen;
        }
    }



    public partial class ChessPosHelper
    {
        /// <summary>
        /// Copies the three int fields; MsgMoveChessmenRequestHelper uses it for the nested pos.
        /// </summary>
        public static void Copy(ChessPos dest, ChessPos src)
        {
            dest.posx = (int)src.posx;
            dest.posy = (int)src.posy;
            dest.code = (int)src.code;
        }

        public static void Merge(ChessPos dest, ChessPos src)
        {
            if ((int)src.posx != 0)
                dest.posx = (int)src.posx;
            if ((int)src.posy != 0)
                dest.posy = (int)src.posy;
            if ((int)src.code != 0)
                dest.code = (int)src.code;
        }
    }


    public partial class MsgCheckChessRequestHelper
    {
        /// <summary>
        /// Copies chess_uid, is_look and fight_id unconditionally.
        /// </summary>
        public static void Copy(MsgCheckChessRequest dest, MsgCheckChessRequest src)
        {
            dest.chess_uid = (int)src.chess_uid;
            dest.is_look = (int)src.is_look;
            dest.fight_id = (int)src.fight_id;
        }

        public static void Merge(MsgCheckChessRequest dest, MsgCheckChessRequest src)
        {
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
            if ((int)src.is_look != 0)
                dest.is_look = (int)src.is_look;
            if ((int)src.fight_id != 0)
                dest.fight_id = (int)src.fight_id;
        }
    }

    public partial class ChessPlayerHelper
    {
        /// <summary>
        /// The name reference is shared with src rather than duplicated; the int fields are copied
        /// by value.
        /// </summary>
        public static void Copy(ChessPlayer dest, ChessPlayer src)
        {
            dest.comp = (int)src.comp;
            dest.playerid = (int)src.playerid;
            dest.name = (string)src.name;
            dest.modelid = (int)src.modelid;
            dest.level = (int)src.level;
            dest.time = (int)src.time;
            dest.headid = (int)src.headid;
        }

        public static void Merge(ChessPlayer dest, ChessPlayer src)
        {
            if ((int)src.comp != 0)
                dest.comp = (int)src.comp;
            if ((int)src.playerid != 0)
                dest.playerid = (int)src.playerid;
            // An empty name counts as unset, in the same way that 0 does for the int fields.
            if ((string)src.name != "")
                dest.name = (string)src.name;
            if ((int)src.modelid != 0)
                dest.modelid = (int)src.modelid;
            if ((int)src.level != 0)
                dest.level = (int)src.level;
            if ((int)src.time != 0)
                dest.time = (int)src.time;
            if ((int)src.headid != 0)
                dest.headid = (int)src.headid;           
        }
    }


    public partial class MsgCheckChessResponseHelper
    {
        /// <summary>
        /// Deep copy: the nested player and every list element are copied field by field, so dest
        /// shares no mutable object with src.
        /// </summary>
        public static void Copy(MsgCheckChessResponse dest, MsgCheckChessResponse src)
        {
            dest.chess_uid = (int)src.chess_uid;
            // A null src player clears dest's player; otherwise an existing dest player is
            // overwritten in place, so any other holder of that ChessPlayer instance sees the new
            // values.
            if (src.chess_player == null)
                dest.chess_player = null;
            else
            {
                if (dest.chess_player == null)
                {
                    dest.chess_player = new ChessPlayer();
                }
                ChessPlayerHelper.Copy(dest.chess_player, src.chess_player);
            }
            // Both chess_list collections must be non-null; dest's list is emptied and refilled
            // with new ChessInfo objects.
            dest.chess_list.Clear();
            foreach (ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj,i);
                dest.chess_list.Add(newObj);
            }
            dest.time = (int)src.time;
        }
        public static void Merge(MsgCheckChessResponse dest, MsgCheckChessResponse src)
        {
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
            // A null src player leaves dest's player untouched, unlike Copy, which would set it to
            // null.
            if (src.chess_player != null)
            {
                if (dest.chess_player == null)
                {
                    dest.chess_player = new ChessPlayer();
                }
                ChessPlayerHelper.Merge(dest.chess_player, src.chess_player);
            }            
            // The list is replaced, not merged: dest with 3 pieces and src with 0 ends with 0, and
            // dest with 3 and src with 2 ends with copies of src's 2.
            dest.chess_list.Clear();
            foreach (ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj, i);
                dest.chess_list.Add(newObj);
            }
            // time follows the zero rule, so a zero time in src keeps dest's value.
            if ((int)src.time != 0)
                dest.time = (int)src.time;
        }
    }

    public partial class MsgLookCheckChessResponseHelper
    {
        /// <summary>
        /// Copies both players and the list; unlike MsgCheckChessResponseHelper there is no time
        /// field to copy.
        /// </summary>
        public static void Copy(MsgLookCheckChessResponse dest, MsgLookCheckChessResponse src)
        {
            dest.chess_uid = (int)src.chess_uid;
            if (src.player_1 == null)
                dest.player_1 = null;
            else
            {
                if (dest.player_1 == null)
                {
                    dest.player_1 = new ChessPlayer();
                }
                ChessPlayerHelper.Copy(dest.player_1, src.player_1);
            }
            // player_2 follows the same rule as player_1: null in src clears dest, otherwise
            // dest's instance is reused or created.
            if (src.player_2 == null)
                dest.player_2 = null;
            else
            {
                if (dest.player_2 == null)
                {
                    dest.player_2 = new ChessPlayer();
                }
                ChessPlayerHelper.Copy(dest.player_2, src.player_2);
            }
            dest.chess_list.Clear();
            foreach (ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj, i);
                dest.chess_list.Add(newObj);
            }

        }
        /// <summary>
        /// Each present player is merged field by field into dest's player, one being created if
        /// needed; chess_list is then replaced with copies of src's list.
        /// </summary>
        public static void Merge(MsgLookCheckChessResponse dest, MsgLookCheckChessResponse src)
        {
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
            if (src.player_1 != null)
            {
                if (dest.player_1 == null)
                {
                    dest.player_1 = new ChessPlayer();
                }
                ChessPlayerHelper.Merge(dest.player_1, src.player_1);
            }
            if (src.player_2 != null)
            {
                if (dest.player_2 == null)
                {
                    dest.player_2 = new ChessPlayer();
                }
                ChessPlayerHelper.Merge(dest.player_2, src.player_2);
            }
            dest.chess_list.Clear();
            foreach (ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj, i);
                dest.chess_list.Add(newObj);
            }
        }
    }

    public partial class MsgMoveChessmenRequestHelper
    {
        /// <summary>
        /// chess is a ChessInfo and pos is a ChessPos; each is either set to null or copied into a
        /// reused or new instance.
        /// </summary>
        public static void Copy(MsgMoveChessmenRequest dest, MsgMoveChessmenRequest src)
        {
            dest.chess_uid = (int)src.chess_uid;
            if (src.chess == null)
                dest.chess = null;
            else
            {
                if (dest.chess == null)
                {
                    dest.chess = new ChessInfo();
                }
                ChessInfoHelper.Copy(dest.chess, src.chess);
            }
            if (src.pos == null)
                dest.pos = null;
            else
            {
                if (dest.pos == null)
                {
                    dest.pos = new ChessPos();
                }
                ChessPosHelper.Copy(dest.pos, src.pos);
            }
        }

        /// <summary>
        /// Nested objects use their own Merge, so the zero rule applies inside them too; a null src
        /// object leaves dest's object as it was.
        /// </summary>
        public static void Merge(MsgMoveChessmenRequest dest, MsgMoveChessmenRequest src)
        {
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
            if (src.chess != null)
            {
                if (dest.chess == null)
                {
                    dest.chess = new ChessInfo();
                }
                ChessInfoHelper.Merge(dest.chess, src.chess);
            }
            if (src.pos != null)
            {
                if (dest.pos == null)
                {
                    dest.pos = new ChessPos();
                }
                ChessPosHelper.Merge(dest.pos, src.pos);
            }            
        }
    }

    public partial class MsgMoveChessmenResponseHelper
    {
        /// <summary>
        /// Copies result, chess_uid, both ChessInfo snapshots and the three timing and status ints
        /// unconditionally.
        /// </summary>
        public static void Copy(MsgMoveChessmenResponse dest, MsgMoveChessmenResponse src)
        {
            dest.result = (int)src.result;
            dest.chess_uid = (int)src.chess_uid;
            if (src.old_chess == null)
                dest.old_chess = null;
            else
            {
                if (dest.old_chess == null)
                {
                    dest.old_chess = new ChessInfo();
                }
                ChessInfoHelper.Copy(dest.old_chess, src.old_chess);
            }
             // new_chess is handled exactly like old_chess: null clears dest, otherwise it is
             // copied into a reused or new instance.
             if (src.new_chess == null)
                dest.new_chess = null;
            else
            {
                if (dest.new_chess == null)
                {
                    dest.new_chess = new ChessInfo();
                }
                ChessInfoHelper.Copy(dest.new_chess, src.new_chess);
            }
            dest.red_time = (int)src.red_time;
            dest.blue_time = (int)src.blue_time;
            dest.status = (int)src.status;
        }
        /// <summary>
        /// Scalars follow the zero rule, and old_chess and new_chess merge field by field, so a src
        /// whose status is 0 cannot reset dest.status.
        /// </summary>
        public static void Merge(MsgMoveChessmenResponse dest, MsgMoveChessmenResponse src)
        {
            if ((int)src.result != 0)
                dest.result = (int)src.result;
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
            if (src.old_chess != null)
            {
                if (dest.old_chess == null)
                {
                    dest.old_chess = new ChessInfo();
                }
                ChessInfoHelper.Merge(dest.old_chess, src.old_chess);
            }
            if (src.new_chess != null)
            {
                if (dest.new_chess == null)
                {
                    dest.new_chess = new ChessInfo();
                }
                ChessInfoHelper.Merge(dest.new_chess, src.new_chess);
            }
            if ((int)src.red_time != 0)
                dest.red_time = (int)src.red_time;
            if ((int)src.blue_time != 0)
                dest.blue_time = (int)src.blue_time;
            if ((int)src.status != 0)
                dest.status = (int)src.status;
        }
    }



    public partial class MsgChessChatRequestHelper
    {
        /// <summary>
        /// Copies receive_id and chat_id unconditionally.
        /// </summary>
        public static void Copy(MsgChessChatRequest dest, MsgChessChatRequest src)
        {
            dest.receive_id = (int)src.receive_id;
            dest.chat_id = (int)src.chat_id;
        }

        /// <summary>
        /// Each id is taken from src only when it is non-zero.
        /// </summary>
        public static void Merge(MsgChessChatRequest dest, MsgChessChatRequest src)
        {
            if ((int)src.receive_id != 0)
                dest.receive_id = (int)src.receive_id;
            if ((int)src.chat_id != 0)
                dest.chat_id = (int)src.chat_id;
        }
    }

    public partial class MsgChessChatResponseHelper
    {
        /// <summary>
        /// Copies the single chat_id field.
        /// </summary>
        public static void Copy(MsgChessChatResponse dest, MsgChessChatResponse src)
        {
            dest.chat_id = (int)src.chat_id;
        }

        public static void Merge(MsgChessChatResponse dest, MsgChessChatResponse src)
        {
            if ((int)src.chat_id != 0)
                dest.chat_id = (int)src.chat_id;
        }
    }

    public partial class MsgChessResultResponseHelper
    {
        /// <summary>
        /// Copies result and deep-copies chess_list; both lists must be non-null.
        /// </summary>
        public static void Copy(MsgChessResultResponse dest, MsgChessResultResponse src)
        {
            dest.result = (int)src.result;
            dest.chess_list.Clear();
            foreach(ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj,i);
                dest.chess_list.Add(newObj);
            }
        }

        /// <summary>
        /// result follows the zero rule, but chess_list is always replaced by copies of src's list,
        /// even when src's list is empty.
        /// </summary>
        public static void Merge(MsgChessResultResponse dest, MsgChessResultResponse src)
        {
                    if ((int)src.result != 0)
                dest.result = (int)src.result;
            dest.chess_list.Clear();
            foreach(ChessInfo i in src.chess_list)
            {
                ChessInfo newObj = new ChessInfo();
                ChessInfoHelper.Copy(newObj,i);
                dest.chess_list.Add(newObj);
            }
        }
    }


    public partial class MsgInviteChessRequestHelper
    {
        /// <summary>
        /// These helpers act only on the typed fields and leave extend alone on both objects.
        /// </summary>
        public static void Copy(MsgInviteChessRequest dest, MsgInviteChessRequest src)
        {
            dest.invite_id = (int)src.invite_id;
        }

        /// <summary>
        /// A zero invite_id in src leaves dest's value unchanged.
        /// </summary>
        public static void Merge(MsgInviteChessRequest dest, MsgInviteChessRequest src)
        {
            if ((int)src.invite_id != 0)
                dest.invite_id = (int)src.invite_id;
        }
    }

    public partial class MsgInviteChessResponseHelper
    {
        /// <summary>
        /// Copies result unconditionally.
        /// </summary>
        public static void Copy(MsgInviteChessResponse dest, MsgInviteChessResponse src)
        {
            dest.result = (int)src.result;
        }

        public static void Merge(MsgInviteChessResponse dest, MsgInviteChessResponse src)
        {
            if ((int)src.result != 0)
                dest.result = (int)src.result;
        }
    }

    public partial class MsgReceiveInviteChessResponseHelper
    {
        /// <summary>
        /// name is assigned by reference and send_id by value, both without condition.
        /// </summary>
        public static void Copy(MsgReceiveInviteChessResponse dest, MsgReceiveInviteChessResponse src)
        {
            dest.name = (string)src.name;
            dest.send_id = (int)src.send_id;
        }

        /// <summary>
        /// An empty name and a zero send_id in src are both treated as unset.
        /// </summary>
        public static void Merge(MsgReceiveInviteChessResponse dest, MsgReceiveInviteChessResponse src)
        {
            if ((string)src.name != "")
                dest.name = (string)src.name;
            if ((int)src.send_id != 0)
                dest.send_id = (int)src.send_id;
        }
    }

    public partial class MsgAnswerInviteChessRequestHelper
    {
        /// <summary>
        /// Copies answer and send_id unconditionally.
        /// </summary>
        public static void Copy(MsgAnswerInviteChessRequest dest, MsgAnswerInviteChessRequest src)
        {
            dest.answer = (int)src.answer;
            dest.send_id = (int)src.send_id;
        }

        /// <summary>
        /// answer and send_id are merged independently, each only when it is non-zero.
        /// </summary>
        public static void Merge(MsgAnswerInviteChessRequest dest, MsgAnswerInviteChessRequest src)
        {
            if ((int)src.answer != 0)
                dest.answer = (int)src.answer;
            if ((int)src.send_id != 0)
                dest.send_id = (int)src.send_id;
        }
    }

    public partial class MsgQuitChessRequestHelper
    {
        /// <summary>
        /// Copies chess_uid unconditionally.
        /// </summary>
        public static void Copy(MsgQuitChessRequest dest, MsgQuitChessRequest src)
        {
            dest.chess_uid = (int)src.chess_uid;
        }

        /// <summary>
        /// A zero chess_uid in src leaves dest's value unchanged.
        /// </summary>
        public static void Merge(MsgQuitChessRequest dest, MsgQuitChessRequest src)
        {
            if ((int)src.chess_uid != 0)
                dest.chess_uid = (int)src.chess_uid;
        }
    }


}
