/*
 * Defines the protobuf-net messages around a dungeon-entry request. Replies carry a ranking list
 * of teams with damage, a list of NPC records and three monster counts, and RareRank and RareNpc
 * are the records those lists hold. Each constructor sets MsgId, and
 * RareAnimalsMsg_register.Register passes the same six numbers to MsgFactory.RegCreator, so the
 * two must change together. Read stores known field numbers and diverts any other to the extend
 * Lua table. Write skips zero and empty values. The helper classes offer Copy, which overwrites
 * every field, and Merge, which takes only non-default src values but replaces list fields
 * outright.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{

   /// <summary>
   /// 排行
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RareRank")]
   public class RareRank : ProtoBuf.Net.Msg
   {
       /// <summary>
       /// Must stay equal to the number given to MsgFactory.RegCreator&lt;RareRank&gt; in
       /// RareAnimalsMsg_register.Register.
       /// </summary>
       public RareRank()
       {
           MsgId = 2929359526;   }

        /// <summary>
        /// Fields 1 and 3 are unsigned varints and field 2 is a length-delimited UTF-8 string.
        /// Inside a MsgResponseRank the loop ends at the end of this record's sub-item, because
        /// ReadFieldHeader returns 0 there.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    team_id = reader.ReadUInt32();    
                    break;
                    case 2:
                    leader_name = reader.ReadString();    
                    break;
                    case 3:
                    hurt = reader.ReadUInt32();    
                    break;
                    // As in the other messages, unknown fields go to extend through the Lua
                    // environment. A record containing only fields 1 to 3 never touches
                    // LuaManager.
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        /// <summary>
        /// Example: team_id = 7, leader_name = "" and hurt = 300 write 0x08 0x07 for field 1 and
        /// nothing for field 2. Field 3 is written as 0x18 followed by 0xAC 0x02, the two-byte
        /// varint for 300.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (team_id != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(team_id, writer);}
            // Only the exact value "" is skipped. A missing field 2 then reads back on a fresh
            // instance as the initializer's "", so empty and absent names are not distinguished.
            if (leader_name != ""){

                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(leader_name, writer);
            }
	        if (hurt != 0)
                {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(hurt, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 队伍ID
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint team_id = default(uint);
        /// <summary>
		/// 队长名字
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string leader_name = "";
        /// <summary>
		/// 伤害
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint hurt = default(uint);
  }

   /// <summary>
   /// npc
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RareNpc")]
   public class RareNpc : ProtoBuf.Net.Msg
   {
       public RareNpc()
       {
           MsgId = 2083428636;   }

        /// <summary>
        /// Reads three unsigned varints in fields 1 to 3. A field that is absent keeps whatever
        /// value the instance already held.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    npc_uid = reader.ReadUInt32();    
                    break;
                    case 2:
                    join_num = reader.ReadUInt32();    
                    break;
                    case 3:
                    npc_id = reader.ReadUInt32();    
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        /// <summary>
        /// Headers are 0x08, 0x10 and 0x18. A record with all three fields 0 writes no bytes here,
        /// but inside MsgResponseNpcInfo it still becomes an empty list entry and reads back as one
        /// RareNpc of zeros.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (npc_uid != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(npc_uid, writer);}
	        if (join_num != 0)
                {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(join_num, writer);}
	        if (npc_id != 0)
                {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(npc_id, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 怪物uid
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint npc_uid = default(uint);
        /// <summary>
		/// 参加人数
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"join_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint join_num = default(uint);
        /// <summary>
		/// 怪物ID
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint npc_id = default(uint);
  }

   /// <summary>
   /// 请求进入副本
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestEnterRareAnimails")]
   public class MsgRequestEnterRareAnimails : ProtoBuf.Net.Msg
   {
       /// <summary>
       /// Must stay equal to the number registered for MsgRequestEnterRareAnimails in Register.
       /// </summary>
       public MsgRequestEnterRareAnimails()
       {
           MsgId = 2774752116;   }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    dungeon_uid = reader.ReadInt32();    
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            // dungeon_uid is signed. With TwosComplement a negative value such as -1 is written as
            // a 10-byte varint. 0 is not written at all, so the receiver reads 0 whether the id
            // was 0 or absent.
            if (dungeon_uid != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(dungeon_uid, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 副本ID
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int dungeon_uid = default(int);
   }

   /// <summary>
   /// 返回榜
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRank")]
   public class MsgResponseRank : ProtoBuf.Net.Msg
   {
       public MsgResponseRank()
       {
           MsgId = 3080951845;   }

        /// <summary>
        /// Holds one repeated field, rank. A reply with no field 1 leaves rank untouched, which on
        /// a reused instance means the previous list stays.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    {
                        // field is captured before the loop so TryReadFieldHeader continues only
                        // on field 1. Clear runs once per run of consecutive entries, and each new
                        // RareRank reads only its own sub-item bytes.
                        int field = reader.FieldNumber;
                        rank.Clear();
                        RareRank item = null;
                        global::ProtoBuf.SubItemToken token;    
                        do{
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    
                            item = new RareRank();
                            item.Read(reader);
                            rank.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        /// <summary>
        /// Entries are written in list order, so Read rebuilds rank in that same order. A null rank
        /// writes nothing. The field initializer supplies an empty list.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (rank != null)
                {
                    foreach (var subMsg in rank)
                    {
                        // Header byte 0x0A, which is (1 << 3) | 2 for a length-delimited entry,
                        // comes before each record's length prefix.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(subMsg,writer);
                        subMsg.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
                    }
       }

        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<RareRank> rank = new List<RareRank>();

   }

   /// <summary>
   /// npc
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseNpcInfo")]
   public class MsgResponseNpcInfo : ProtoBuf.Net.Msg
   {
       public MsgResponseNpcInfo()
       {
           MsgId = 20741548;   }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    // Same repeated-record pattern as MsgResponseRank, reading RareNpc entries
                    // into npc. The list is cleared only when field 1 is present.
                    case 1:
                    {
                        int field = reader.FieldNumber;
                        npc.Clear();
                        RareNpc item = null;
                        global::ProtoBuf.SubItemToken token;    
                        do{
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    
                            item = new RareNpc();
                            item.Read(reader);
                            npc.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        /// <summary>
        /// Each RareNpc is written as one field-1 entry (header 0x0A) in list order. An all-zero
        /// record still produces an entry with length 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (npc != null)
                {
                    foreach (var subMsg in npc)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(subMsg,writer);
                        subMsg.Write(writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
                    }
       }

        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<RareNpc> npc = new List<RareNpc>();

   }

   /// <summary>
   /// 返回npc信息
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRareInfo")]
   public class MsgResponseRareInfo : ProtoBuf.Net.Msg
   {
       public MsgResponseRareInfo()
       {
           MsgId = 341613993;   }

        /// <summary>
        /// Three signed varints. Absent counts keep the instance's current value, which is 0 on a
        /// fresh instance.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    big_boss_num = reader.ReadInt32();    
                    break;
                    case 2:
                    boss_num = reader.ReadInt32();    
                    break;
                    case 3:
                    mon_num = reader.ReadInt32();    
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        /// <summary>
        /// Example: big_boss_num = 1, boss_num = 0 and mon_num = 20 write 0x08 0x01 0x18 0x14.
        /// boss_num is omitted and decodes as 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (big_boss_num != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(big_boss_num, writer);}
	        if (boss_num != 0)
                {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(boss_num, writer);}
	        if (mon_num != 0)
                {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mon_num, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 大boss
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"big_boss_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int big_boss_num = default(int);
        /// <summary>
		/// boss
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boss_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int boss_num = default(int);
        /// <summary>
		/// 小怪
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mon_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mon_num = default(int);
  }

    public class RareRankHelper
    {
        public static void Copy( RareRank dest , RareRank src)
		{
			dest.team_id = src.team_id;
			dest.leader_name = src.leader_name;
			dest.hurt = src.hurt;
		}
		/// <summary>
		/// team_id and hurt are taken only when nonzero and leader_name only when not "". A src
		/// record with hurt 0 keeps dest's old damage value.
		/// </summary>
		public static void Merge(RareRank dest, RareRank src)
		{
			if(src.team_id != default(uint)){
                dest.team_id = src.team_id;
			}
			if(src.leader_name != ""){
                dest.leader_name = src.leader_name;
			}
			if(src.hurt != default(uint)){
                dest.hurt = src.hurt;
			}
		}
    }
    public class RareNpcHelper
    {
        public static void Copy( RareNpc dest , RareNpc src)
		{
			dest.npc_uid = src.npc_uid;
			dest.join_num = src.join_num;
			dest.npc_id = src.npc_id;
		}
		/// <summary>
		/// Example: dest.join_num = 4 merged with src.join_num = 0 stays 4, while src.npc_id = 9
		/// replaces dest's npc_id.
		/// </summary>
		public static void Merge(RareNpc dest, RareNpc src)
		{
			if(src.npc_uid != default(uint)){
                dest.npc_uid = src.npc_uid;
			}
			if(src.join_num != default(uint)){
                dest.join_num = src.join_num;
			}
			if(src.npc_id != default(uint)){
                dest.npc_id = src.npc_id;
			}
		}
    }
    public class MsgRequestEnterRareAnimailsHelper
    {
        public static void Copy( MsgRequestEnterRareAnimails dest , MsgRequestEnterRareAnimails src)
		{
			dest.dungeon_uid = src.dungeon_uid;
		}
		/// <summary>
		/// dungeon_uid is taken when nonzero, including negative values.
		/// </summary>
		public static void Merge(MsgRequestEnterRareAnimails dest, MsgRequestEnterRareAnimails src)
		{
			if(src.dungeon_uid != default(int)){
                dest.dungeon_uid = src.dungeon_uid;
			}
		}
    }
    public class MsgResponseRankHelper
    {
        /// <summary>
        /// Rebuilds rank with new RareRank objects filled by RareRankHelper.Copy, so later edits to
        /// src's records do not show up in dest.
        /// </summary>
        public static void Copy( MsgResponseRank dest , MsgResponseRank src)
		{
            
			dest.rank.Clear();
			foreach (var oneData in src.rank)
			{
				var one = new global::game_common.net_msg.RareRank();
				global::game_common.net_msg.RareRankHelper.Copy(one,oneData);
				dest.rank.Add(one);
			}
		}
		public static void Merge(MsgResponseRank dest, MsgResponseRank src)
		{
            
            
			// Behaves the same as Copy. dest.rank is replaced, not combined, so entries already in
			// dest are dropped even when src.rank is empty, and each element goes through
			// RareRankHelper.Copy rather than Merge.
			dest.rank.Clear();
			foreach (var oneData in src.rank)
			{
				var one = new global::game_common.net_msg.RareRank();
				global::game_common.net_msg.RareRankHelper.Copy(one,oneData);
				dest.rank.Add(one);
			}
		}
    }
    public class MsgResponseNpcInfoHelper
    {
        public static void Copy( MsgResponseNpcInfo dest , MsgResponseNpcInfo src)
		{
            
			// Each RareNpc is copied into a new instance through RareNpcHelper.Copy, so the two
			// lists share no records.
			dest.npc.Clear();
			foreach (var oneData in src.npc)
			{
				var one = new global::game_common.net_msg.RareNpc();
				global::game_common.net_msg.RareNpcHelper.Copy(one,oneData);
				dest.npc.Add(one);
			}
		}
		public static void Merge(MsgResponseNpcInfo dest, MsgResponseNpcInfo src)
		{
            
            
			// As in Copy, dest.npc is cleared and refilled from src. An empty src.npc leaves
			// dest.npc empty.
			dest.npc.Clear();
			foreach (var oneData in src.npc)
			{
				var one = new global::game_common.net_msg.RareNpc();
				global::game_common.net_msg.RareNpcHelper.Copy(one,oneData);
				dest.npc.Add(one);
			}
		}
    }
    public class MsgResponseRareInfoHelper
    {
        public static void Copy( MsgResponseRareInfo dest , MsgResponseRareInfo src)
		{
			dest.big_boss_num = src.big_boss_num;
			dest.boss_num = src.boss_num;
			dest.mon_num = src.mon_num;
		}
		/// <summary>
		/// Each count is taken only when nonzero, so Merge cannot lower a dest count to 0. Example:
		/// dest.mon_num = 12 merged with src.mon_num = 0 stays 12.
		/// </summary>
		public static void Merge(MsgResponseRareInfo dest, MsgResponseRareInfo src)
		{
			if(src.big_boss_num != default(int)){
                dest.big_boss_num = src.big_boss_num;
			}
			if(src.boss_num != default(int)){
                dest.boss_num = src.boss_num;
			}
			if(src.mon_num != default(int)){
                dest.mon_num = src.mon_num;
			}
		}
    }
    public class RareAnimalsMsg_register
    {
        /// <summary>
        /// Maps each of the six message types in this file to the same number its constructor puts
        /// in MsgId. Changing one without the other breaks the match.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<RareRank>(2929359526u);
            MsgFactory.RegCreator<RareNpc>(2083428636u);
            MsgFactory.RegCreator<MsgRequestEnterRareAnimails>(2774752116u);
            MsgFactory.RegCreator<MsgResponseRank>(3080951845u);
            MsgFactory.RegCreator<MsgResponseNpcInfo>(20741548u);
            MsgFactory.RegCreator<MsgResponseRareInfo>(341613993u);
        }
    }
}
