/*
 * Defines protobuf-net messages for a ranking-list reply and a red-packet id. It also gives static
 * Copy/Merge helpers for these and for the RankingListInfo and MsgRankingListInfoRequest types
 * used with them. Each message sets its MsgId in its constructor and encodes its fields by hand in
 * Read and Write against ProtoReader and ProtoWriter. Read clears the extend Lua table, stores
 * known field numbers directly and sends any other field number into extend. Write skips fields
 * equal to zero, so a default value and an absent field read back the same.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{

   /// <summary>
   /// 返回排行榜数据
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRankingListInfoResponse")]
   public class MsgRankingListInfoResponse : ProtoBuf.Net.Msg
   {
       /// <summary>
       /// The MsgId is assigned on every construction, so an instance made with new carries it
       /// before any Read or Write.
       /// </summary>
       public MsgRankingListInfoResponse()
       {
           MsgId = 28872670;   }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset so that unknown fields kept by an earlier Read on this same instance do not
            // survive into this one.
            extend = null;
            int n = 0;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop.
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    rankid = reader.ReadInt32();    
                    break;
                    // Field 2 is a repeated embedded message. The list is cleared so a reused
                    // instance drops entries from an earlier Read. The do/while then reads
                    // consecutive field-2 entries, each between StartSubItem and EndSubItem so
                    // item.Read sees only that entry's bytes. TryReadFieldHeader advances only
                    // when the next header is field 2 again.
                    case 2:
                    {
                        int field = reader.FieldNumber;
                        playerlistinfo.Clear();
                        RankingListInfo item = null;
                        global::ProtoBuf.SubItemToken token;    
                        do{
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    
                            item = new RankingListInfo();
                            item.Read(reader);
                            playerlistinfo.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                    // Any field number not handled above is kept rather than skipped. The extend
                    // table is created on the first such field, and each field is passed to
                    // ReadFieldItem with its number and this MsgId. LuaManager.Instance is reached
                    // only on this path.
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
        /// Example: rankid = 5 writes header byte 0x08, which is (1 &lt;&lt; 3) | 0 for a varint,
        /// then 0x05. rankid = 0 writes nothing, and a fresh reader instance keeps its initializer
        /// value 0. The extend table is never written back out.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            if (rankid != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(rankid, writer);}
	        if (playerlistinfo != null)
                {
                    // Each element becomes its own field-2 entry with wire type 2 (header byte
                    // 0x12), and StartSubItem/EndSubItem add the length prefix around
                    // subMsg.Write. An empty list writes nothing.
                    foreach (var subMsg in playerlistinfo)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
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
        /// <summary>
		/// 哪个排行版
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int rankid = default(int);
		[global::ProtoBuf.ProtoMember(2, Name=@"playerlistinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<RankingListInfo> playerlistinfo = new List<RankingListInfo>();

   }

   /// <summary>
   /// Single-field message using the same Read/Write scheme: autoid is field 1, is written as a
   /// varint only when nonzero, and all other fields go to extend.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketAutoId")]
   public class RedPacketAutoId : ProtoBuf.Net.Msg
   {
       public RedPacketAutoId()
       {
           MsgId = 1873540042;   }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    autoid = reader.ReadInt32();    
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
            if (autoid != 0)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(autoid, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 红包唯一号
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int autoid = default(int);
  }

    public class RankingListInfoHelper
    {
        /// <summary>
        /// Copies all sixteen fields unconditionally, so zero and empty values in src overwrite
        /// dest. Strings are assigned by reference.
        /// </summary>
        public static void Copy( RankingListInfo dest , RankingListInfo src)
		{
			dest.playerid = src.playerid;
			dest.position = src.position;
			dest.name = src.name;
			dest.career = src.career;
			dest.value = src.value;
			dest.model_id = src.model_id;
			dest.pet_name = src.pet_name;
			dest.master_name = src.master_name;
			dest.param1 = src.param1;
			dest.mate_name = src.mate_name;
			dest.mate_id = src.mate_id;
			dest.sparam = src.sparam;
			dest.vip = src.vip;
			dest.guild_name = src.guild_name;
			dest.transfer_level = src.transfer_level;
			dest.sex = src.sex;
		}
		/// <summary>
		/// Takes a field from src only when it is not 0, 0.0 or "", so Merge cannot reset a dest
		/// field to its default. Example: dest.vip = 3 merged with src.vip = 0 stays 3; with
		/// src.vip = 5 it becomes 5.
		/// </summary>
		public static void Merge(RankingListInfo dest, RankingListInfo src)
		{
			if(src.playerid != default(uint)){
                dest.playerid = src.playerid;
			}
			if(src.position != default(int)){
                dest.position = src.position;
			}
			// Strings are compared only with "", so a null in src counts as non-empty and is
			// copied into dest.
			if(src.name != ""){
                dest.name = src.name;
			}
			if(src.career != default(int)){
                dest.career = src.career;
			}
			if(src.value != default(double)){
                dest.value = src.value;
			}
			if(src.model_id != default(int)){
                dest.model_id = src.model_id;
			}
			if(src.pet_name != ""){
                dest.pet_name = src.pet_name;
			}
			if(src.master_name != ""){
                dest.master_name = src.master_name;
			}
			if(src.param1 != default(int)){
                dest.param1 = src.param1;
			}
			if(src.mate_name != ""){
                dest.mate_name = src.mate_name;
			}
			if(src.mate_id != default(int)){
                dest.mate_id = src.mate_id;
			}
			if(src.sparam != ""){
                dest.sparam = src.sparam;
			}
			if(src.vip != default(int)){
                dest.vip = src.vip;
			}
			if(src.guild_name != ""){
                dest.guild_name = src.guild_name;
			}
			if(src.transfer_level != default(int)){
                dest.transfer_level = src.transfer_level;
			}
			if(src.sex != default(int)){
                dest.sex = src.sex;
			}
		}
    }
    public class MsgRankingListInfoRequestHelper
    {
        public static void Copy( MsgRankingListInfoRequest dest , MsgRankingListInfoRequest src)
		{
			dest.playerid = src.playerid;
			dest.rankid = src.rankid;
		}
		/// <summary>
		/// playerid (uint) and rankid (int) are each taken from src only when nonzero.
		/// </summary>
		public static void Merge(MsgRankingListInfoRequest dest, MsgRankingListInfoRequest src)
		{
			if(src.playerid != default(uint)){
                dest.playerid = src.playerid;
			}
			if(src.rankid != default(int)){
                dest.rankid = src.rankid;
			}
		}
    }
    public class MsgRankingListInfoResponseHelper
    {
        public static void Copy( MsgRankingListInfoResponse dest , MsgRankingListInfoResponse src)
		{
			dest.rankid = src.rankid;
            
			// Rebuilt with new RankingListInfo objects filled by RankingListInfoHelper.Copy, so
			// dest holds none of src's element instances.
			dest.playerlistinfo.Clear();
			foreach (var oneData in src.playerlistinfo)
			{
				var one = new global::game_common.net_msg.RankingListInfo();
				global::game_common.net_msg.RankingListInfoHelper.Copy(one,oneData);
				dest.playerlistinfo.Add(one);
			}
		}
		public static void Merge(MsgRankingListInfoResponse dest, MsgRankingListInfoResponse src)
		{
			if(src.rankid != default(int)){
                dest.rankid = src.rankid;
			}
            
            
			// The list is not merged element by element. dest's list is always replaced by copies
			// of src's entries, so an empty src list leaves dest's list empty.
			dest.playerlistinfo.Clear();
			foreach (var oneData in src.playerlistinfo)
			{
				var one = new global::game_common.net_msg.RankingListInfo();
				global::game_common.net_msg.RankingListInfoHelper.Copy(one,oneData);
				dest.playerlistinfo.Add(one);
			}
		}
    }
    public class RedPacketAutoIdHelper
    {
        public static void Copy( RedPacketAutoId dest , RedPacketAutoId src)
		{
			dest.autoid = src.autoid;
		}
		public static void Merge(RedPacketAutoId dest, RedPacketAutoId src)
		{
			if(src.autoid != default(int)){
                dest.autoid = src.autoid;
			}
		}
    }
}
