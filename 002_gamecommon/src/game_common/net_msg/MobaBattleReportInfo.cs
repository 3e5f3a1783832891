/*
 * Defines seven protobuf messages for MOBA battle reports, player data, scene info and player
 * state. Each one sets its wire id in MsgId and hand-codes its own Read and Write against a
 * ProtoReader or ProtoWriter. MobaBattleReportInfo is a per-player record that nests lists of
 * SMobaDropItemInfo, and MsgBroadcastMobaBattleReportInfo wraps a list of those records, so reads
 * and writes recurse through StartSubItem/EndSubItem pairs. Each Read that has a field loop sends
 * field numbers it does not declare into a Lua table in extend, built on demand from LuaManager's
 * shared environment. Write leaves out every scalar equal to its default, and the two request
 * types carry no fields at all.
 */
namespace game_common.net_msg
{
	using ProtoBuf;
	using scg = global::System.Collections.Generic;
	using XLua;
	using ProtoBuf.Net;
    
#region Messages

	/// <summary>
	/// 数据信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MobaBattleReportInfo")]
	public class MobaBattleReportInfo : global::ProtoBuf.Net.Msg
	{
	
	
		/// <summary>
		/// Holds fields whose numbers this class does not declare, read into a Lua table tied to
		/// this message's MsgId. Read sets it to null first, so it is non-null only when the last
		/// stream contained at least one unknown field.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// This is the only unsigned field here: it is read with ReadUInt32 and written as a plain
		/// varint, so values above int.MaxValue still round-trip, e.g. 3000000000 stays positive.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id;
	  
		/// <summary>
		/// An empty name is not written, so a reader sees "" for both a missing and an empty name.
		/// The initializer means a fresh instance starts with "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";
	  
		/// <summary>
		/// This and the other int fields use TwosComplement, which encodes as a plain varint. Small
		/// positive counts take one or two bytes, but a negative value such as -1 is sign-extended
		/// and takes ten bytes, as in standard protobuf.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hurt_player_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hurt_player_value;
	  
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cure_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cure_value;
	  
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hurted_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hurted_value;
	  
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"kill_player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_player_num;
	  
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dead_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dead_times;
	  
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"assist_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int assist_num;
	  
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"total_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_money;
	  
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kill_monster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_monster_num;
	  
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"destroy_turret_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int destroy_turret_num;
	  
		/// <summary>
		/// is_win and is_mvp are ints rather than bools; Write skips them at 0, so only a nonzero
		/// value travels on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_win;
	  
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"is_mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_mvp;
	  
		/// <summary>
		/// A repeated sub-message: each element is sent as its own length-delimited entry under
		/// number 14 rather than as one packed block, and an empty list sends nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public scg::List<SMobaDropItemInfo> item_list = new scg::List<SMobaDropItemInfo>();

	  
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int model_id;
	  
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level;
	  
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"total_hurt_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_hurt_value;
	  
		/// <summary>
		/// Uses the same element type as item_list; on the wire the two are told apart only by
		/// field number 14 versus 18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public scg::List<SMobaDropItemInfo> reward_list = new scg::List<SMobaDropItemInfo>();

	  
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
	  
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"change_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int change_score;
	  
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp;
	  

	   /// <summary>
	   /// A fresh instance has both lists empty and every scalar at its default, which matches what
	   /// Write treats as nothing to send.
	   /// </summary>
	   public MobaBattleReportInfo()
	   {
		   // The id identifies this message type to the Msg base. The same id is handed to
		   // LuaProtoUtility when unknown fields are read.
		   this.MsgId = 3892383292;
	   }
	  
	   /// <summary>
	   /// Consumes field headers until ReadFieldHeader returns 0, assigning each known number to
	   /// its field. Scalars absent from the stream are not reset here, so a reused instance keeps
	   /// whatever values it already held. The lists are cleared only when their own field number
	   /// appears.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
		   // Reset before parsing so that unknown fields captured by an earlier Read on this
		   // instance do not carry over.
		   extend = null;
		   int num;
		   // Zero marks the end of the input or of the enclosing sub-item. This is how a report
		   // nested inside MsgBroadcastMobaBattleReportInfo stops at its own boundary.
		   while (( num = reader.ReadFieldHeader()) > 0)
		   {
			   switch (num)
			   {
				   case 1: {
					   player_id = reader.ReadUInt32();
					   break;
				   }
				   case 2: {
					   name = reader.ReadString();
					   break;
				   }
				   case 3: {
					   hurt_player_value = reader.ReadInt32();
					   break;
				   }
				   case 4: {
					   cure_value = reader.ReadInt32();
					   break;
				   }
				   case 5: {
					   hurted_value = reader.ReadInt32();
					   break;
				   }
				   case 6: {
					   kill_player_num = reader.ReadInt32();
					   break;
				   }
				   case 7: {
					   dead_times = reader.ReadInt32();
					   break;
				   }
				   case 8: {
					   assist_num = reader.ReadInt32();
					   break;
				   }
				   case 9: {
					   total_money = reader.ReadInt32();
					   break;
				   }
				   case 10: {
					   kill_monster_num = reader.ReadInt32();
					   break;
				   }
				   case 11: {
					   destroy_turret_num = reader.ReadInt32();
					   break;
				   }
				   case 12: {
					   is_win = reader.ReadInt32();
					   break;
				   }
				   case 13: {
					   is_mvp = reader.ReadInt32();
					   break;
				   }
				   case 14: {
					   // Saved because TryReadFieldHeader below needs it to recognise further
					   // entries of this same repeated field.
					   var fieldNumber = reader.FieldNumber;
					   // Drops the previous contents so the list reflects this stream; the
					   // do/while then gathers a consecutive run of entries in one pass.
					   this.item_list.Clear();
					   // TryReadFieldHeader consumes the next header only if it carries the same
					   // field number, and otherwise leaves it for the outer while. For example,
					   // headers 14, 14, 15 yield two items, then the outer loop reads model_id.
					   do {
						   // StartSubItem reads the element's length prefix and limits the reader,
						   // so SMobaDropItemInfo.Read stops at the end of this one element.
						   // EndSubItem lifts that limit using the returned token.
						   var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						   var newObj = new SMobaDropItemInfo();
						   ((SMobaDropItemInfo)newObj).Read(reader);
						   this.item_list.Add(newObj);
						   ProtoBuf.ProtoReader.EndSubItem(token, reader);
					   } while (reader.TryReadFieldHeader(fieldNumber));
					   break;
				   }
				   case 15: {
					   model_id = reader.ReadInt32();
					   break;
				   }
				   case 16: {
					   level = reader.ReadInt32();
					   break;
				   }
				   case 17: {
					   total_hurt_value = reader.ReadInt32();
					   break;
				   }
				   case 18: {
					   // Same gathering pattern as item_list, applied to field 18 and reward_list.
					   var fieldNumber = reader.FieldNumber;
					   this.reward_list.Clear();
					   do {
						   var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						   var newObj = new SMobaDropItemInfo();
						   ((SMobaDropItemInfo)newObj).Read(reader);
						   this.reward_list.Add(newObj);
						   ProtoBuf.ProtoReader.EndSubItem(token, reader);
					   } while (reader.TryReadFieldHeader(fieldNumber));
					   break;
				   }
				   case 19: {
					   score = reader.ReadInt32();
					   break;
				   }
				   case 20: {
					   change_score = reader.ReadInt32();
					   break;
				   }
					case 21: {
						camp = reader.ReadInt32();
						break;
					}
				   // Any field number not handled above lands here. LuaProtoUtility reads the
				   // value off the stream, so parsing continues past it instead of stalling on
				   // unread bytes.
				   default:
				   {
					   var luaAssistance = LuaManager.Instance.LuaEnv;
					   // Created lazily and at most once per Read, only when an unknown field
					   // actually appears, so messages with only known fields never allocate a Lua
					   // table.
					   if (extend == null){
						   extend = LuaProtoUtility.CreateLuaTable(luaAssistance.L, luaAssistance.translator, this.MsgId);
					   }

					   // Passes the field number num and MsgId along with extend, so the value is
					   // stored into this message's table under that field.
					   LuaProtoUtility.ReadFieldItem(luaAssistance.L, reader, luaAssistance.translator, extend, this.MsgId, num);
					   break;
				   }
			   }
		   }
	   }
		
	   /// <summary>
	   /// Writes fields in ascending number order and skips each scalar equal to its default. For
	   /// example, an instance with only player_id 7 and level 3 produces just two header/value
	   /// pairs. extend is not written, so unknown fields read into it are not sent back out.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
		   if (player_id != default(uint))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
		   }
		   // Mirrors the "" default and initializer: an empty name produces no bytes at all.
		   if (name != "")
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			   global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		   }
		   if (hurt_player_value != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(hurt_player_value, writer);
		   }
		   if (cure_value != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(cure_value, writer);
		   }
		   if (hurted_value != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(hurted_value, writer);
		   }
		   if (kill_player_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(kill_player_num, writer);
		   }
		   if (dead_times != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(dead_times, writer);
		   }
		   if (assist_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(assist_num, writer);
		   }
		   if (total_money != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(total_money, writer);
		   }
		   if (kill_monster_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(kill_monster_num, writer);
		   }
		   if (destroy_turret_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(destroy_turret_num, writer);
		   }
		   if (is_win != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(is_win, writer);
		   }
		   if (is_mvp != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(is_mvp, writer);
		   }
		   // A null list is skipped without writing. Each element gets its own header with
		   // WireType.String because sub-messages are length-delimited.
		   if (this.item_list != null)
		   {
			   foreach (var obj in this.item_list)
			   {
				   global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				   // The element's bytes must be written completely between StartSubItem and
				   // EndSubItem, because EndSubItem completes the length that precedes them.
				   var token = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
				   ((SMobaDropItemInfo)obj).Write(writer);

				   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			   }
		   }
		   if (model_id != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
		   }
		   if (level != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		   }
		   if (total_hurt_value != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(total_hurt_value, writer);
		   }
		   // Same per-element layout as item_list, under field 18.
		   if (this.reward_list != null)
		   {
			   foreach (var obj in this.reward_list)
			   {
				   global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				   var token = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
				   ((SMobaDropItemInfo)obj).Write(writer);
				   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			   }
		   }
		   if (score != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
		   }
		   if (change_score != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(change_score, writer);
		   }
		   // camp is written last because it has the highest field number (21), keeping the output
		   // in ascending order.
		   if (camp != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(camp, writer);
		   }
	   }
	}
	
	/// <summary>
	/// 广播信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastMobaBattleReportInfo")]
	public class MsgBroadcastMobaBattleReportInfo : global::ProtoBuf.Net.Msg
	{
	
	
		/// <summary>
		/// Same role as in MobaBattleReportInfo: holds unknown fields of the outer broadcast only.
		/// Each nested report keeps its own extend.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// Each entry is a full MobaBattleReportInfo, so a broadcast nests two levels: the report
		/// entries, and inside each one its item and reward lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public scg::List<MobaBattleReportInfo> lists = new scg::List<MobaBattleReportInfo>();

	  

	   public MsgBroadcastMobaBattleReportInfo()
	   {
		   // The broadcast's own id; it differs from the id each nested report sets in its
		   // constructor.
		   this.MsgId = 2736751624;
	   }
	  
	   /// <summary>
	   /// Uses the same loop and unknown-field handling as MobaBattleReportInfo.Read. Each nested
	   /// report's Read runs inside its own sub-item boundary and resets only that report's extend.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
		   extend = null;
		   int num;
		   while (( num = reader.ReadFieldHeader()) > 0)
		   {
			   switch (num)
			   {
				   case 1: {
					   var fieldNumber = reader.FieldNumber;
					   // Clears earlier entries before the consecutive run of field-1 entries is
					   // gathered.
					   this.lists.Clear();
					   do {
						   var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						   // A new report per element, so each parsed entry starts with empty
						   // lists and default scalars instead of inheriting values from another
						   // entry.
						   var newObj = new MobaBattleReportInfo();
						   ((MobaBattleReportInfo)newObj).Read(reader);
						   this.lists.Add(newObj);
						   ProtoBuf.ProtoReader.EndSubItem(token, reader);
					   } while (reader.TryReadFieldHeader(fieldNumber));
					   break;
				   }
				   default:
				   {
					   var luaAssistance = LuaManager.Instance.LuaEnv;
					   if (extend == null){
						   extend = LuaProtoUtility.CreateLuaTable(luaAssistance.L, luaAssistance.translator, this.MsgId);
					   }

					   LuaProtoUtility.ReadFieldItem(luaAssistance.L, reader, luaAssistance.translator, extend, this.MsgId, num);
					   break;
				   }
			   }
		   }
	   }
		
	   /// <summary>
	   /// An empty or null lists writes nothing, so the body is zero-length; otherwise one
	   /// length-delimited entry is written per report.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
		   if (this.lists != null)
		   {
			   foreach (var obj in this.lists)
			   {
				   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				   var token = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
				   ((MobaBattleReportInfo)obj).Write(writer);
				   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			   }
		   }
	   }
	}
	
	/// <summary>
	/// 请求玩家信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMobaBattlePlayerData")]
	public class MsgRequestMobaBattlePlayerData : global::ProtoBuf.Net.Msg
	{
	
	
		/// <summary>
		/// Declared for consistency with the other messages but never assigned here, because this
		/// message has no field loop.
		/// </summary>
		public LuaTable extend;
	  

	   public MsgRequestMobaBattlePlayerData()
	   {
		   this.MsgId = 1062710308;
	   }
	  
	   /// <summary>
	   /// Empty body: no fields are read, so the message is identified purely by MsgId.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
	   }
		
	   /// <summary>
	   /// Writes nothing, so the serialized body is always zero-length.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
	   }
	}
	
	/// <summary>
	/// 推送玩家信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSyncMobaBattlePlayerData")]
	public class MsgSyncMobaBattlePlayerData : global::ProtoBuf.Net.Msg
	{
	
	
		public LuaTable extend;
		/// <summary>
		/// Fields 1 to 6 are all ints defaulting to 0, and are read and written with the same
		/// varint format as the report fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"self_camp_kill_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int self_camp_kill_num;
	  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemy_camp_kill_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enemy_camp_kill_num;
	  
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kill_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_num;
	  
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dead_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dead_num;
	  
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"assist_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int assist_num;
	  
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"self_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int self_camp;
	  

	   public MsgSyncMobaBattlePlayerData()
	   {
		   this.MsgId = 4109883646;
	   }
	  
	   /// <summary>
	   /// Same header loop as the other messages. Fields 1 to 6 are assigned directly, and any
	   /// other number goes to extend.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
		   extend = null;
		   int num;
		   while (( num = reader.ReadFieldHeader()) > 0)
		   {
			   switch (num)
			   {
				   case 1: {
					   self_camp_kill_num = reader.ReadInt32();
					   break;
				   }
				   case 2: {
					   enemy_camp_kill_num = reader.ReadInt32();
					   break;
				   }
				   case 3: {
					   kill_num = reader.ReadInt32();
					   break;
				   }
				   case 4: {
					   dead_num = reader.ReadInt32();
					   break;
				   }
				   case 5: {
					   assist_num = reader.ReadInt32();
					   break;
				   }
				   case 6: {
					   self_camp = reader.ReadInt32();
					   break;
				   }
				   default:
				   {
					   var luaAssistance = LuaManager.Instance.LuaEnv;
					   if (extend == null){
						   extend = LuaProtoUtility.CreateLuaTable(luaAssistance.L, luaAssistance.translator, this.MsgId);
					   }

					   LuaProtoUtility.ReadFieldItem(luaAssistance.L, reader, luaAssistance.translator, extend, this.MsgId, num);
					   break;
				   }
			   }
		   }
	   }
		
	   /// <summary>
	   /// Zero kills, deaths, assists or camp are left out. A reader therefore keeps its existing
	   /// value, or 0 on a fresh instance, for any of them.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
		   if (self_camp_kill_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(self_camp_kill_num, writer);
		   }
		   if (enemy_camp_kill_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(enemy_camp_kill_num, writer);
		   }
		   if (kill_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(kill_num, writer);
		   }
		   if (dead_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(dead_num, writer);
		   }
		   if (assist_num != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(assist_num, writer);
		   }
		   if (self_camp != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(self_camp, writer);
		   }
	   }
	}
	
	/// <summary>
	/// 请求场景信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMobaBattleSceneInfo")]
	public class MsgRequestMobaBattleSceneInfo : global::ProtoBuf.Net.Msg
	{
	
	
		/// <summary>
		/// Unused by this message's empty Read and Write, like extend in
		/// MsgRequestMobaBattlePlayerData.
		/// </summary>
		public LuaTable extend;
	  

	   public MsgRequestMobaBattleSceneInfo()
	   {
		   this.MsgId = 807752197;
	   }
	  
	   /// <summary>
	   /// Empty body: nothing is read, and the request is recognised by MsgId alone.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
	   }
		
	   /// <summary>
	   /// Always writes a zero-length body.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
	   }
	}
	
	/// <summary>
	/// 响应场景信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMobaBattleSceneInfo")]
	public class MsgResponseMobaBattleSceneInfo : global::ProtoBuf.Net.Msg
	{
	
	
		public LuaTable extend;
		/// <summary>
		/// Read as a signed int32 varint; a value of 0 is never written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time;
	  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state;
	  

	   public MsgResponseMobaBattleSceneInfo()
	   {
		   this.MsgId = 2595372055;
	   }
	  
	   /// <summary>
	   /// Same loop as the other messages. Fields 1 and 2 are assigned, and anything else goes to
	   /// extend.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
		   extend = null;
		   int num;
		   while (( num = reader.ReadFieldHeader()) > 0)
		   {
			   switch (num)
			   {
				   case 1: {
					   start_time = reader.ReadInt32();
					   break;
				   }
				   case 2: {
					   state = reader.ReadInt32();
					   break;
				   }
				   default:
				   {
					   var luaAssistance = LuaManager.Instance.LuaEnv;
					   if (extend == null){
						   extend = LuaProtoUtility.CreateLuaTable(luaAssistance.L, luaAssistance.translator, this.MsgId);
					   }

					   LuaProtoUtility.ReadFieldItem(luaAssistance.L, reader, luaAssistance.translator, extend, this.MsgId, num);
					   break;
				   }
			   }
		   }
	   }
		
	   /// <summary>
	   /// When start_time and state are both 0, the body is empty, just like
	   /// MsgRequestMobaBattleSceneInfo's, so only MsgId tells the two apart.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
		   if (start_time != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
		   }
		   if (state != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
		   }
	   }
	}
	
	/// <summary>
	/// 响应状态变化
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMobaPlayerState")]
	public class MsgResponseMobaPlayerState : global::ProtoBuf.Net.Msg
	{
	
	
		public LuaTable extend;
		/// <summary>
		/// A single int field; its default of 0 matches the skip condition in Write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state;
	  

	   public MsgResponseMobaPlayerState()
	   {
		   this.MsgId = 2493546711;
	   }
	  
	   /// <summary>
	   /// The loop handles only field 1; any other number is stored in extend through
	   /// LuaProtoUtility.
	   /// </summary>
	   public override void Read(ProtoReader reader)
	   {
		   extend = null;
		   int num;
		   while (( num = reader.ReadFieldHeader()) > 0)
		   {
			   switch (num)
			   {
				   case 1: {
					   state = reader.ReadInt32();
					   break;
				   }
				   default:
				   {
					   var luaAssistance = LuaManager.Instance.LuaEnv;
					   if (extend == null){
						   extend = LuaProtoUtility.CreateLuaTable(luaAssistance.L, luaAssistance.translator, this.MsgId);
					   }

					   LuaProtoUtility.ReadFieldItem(luaAssistance.L, reader, luaAssistance.translator, extend, this.MsgId, num);
					   break;
				   }
			   }
		   }
	   }
		
	   /// <summary>
	   /// A state of 0 is not written, so a receiver cannot tell it apart from a missing field and
	   /// falls back to its current value.
	   /// </summary>
	   public override void Write(ProtoWriter writer)
	   {
		   if (state != default(int))
		   {
			   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			   global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
		   }
	   }
	}
	
#endregion

}
