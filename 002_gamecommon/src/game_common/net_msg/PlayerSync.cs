/*
 * Mirrors one player's record between the server's protobuf wire format and plain public members,
 * using three hand-written codecs that share one tag table. SyncReadFromStream and Read walk field
 * headers through matching switches. Both create nested records and SyncMap containers the first
 * time they appear and refill the same objects after that. Only the sync path names each touched
 * member in mUpdateFieldFlag and calls DispatchFieldUpdate once, after the loop. Tags with no case
 * go to LuaProtoUtility and are kept in extend, which only the readers touch. Write walks the same
 * members in ascending tag order, so adding or renumbering a field means changing its attribute,
 * both switches and Write together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Client copy of a player's full state, kept in the server's binary message format. Read
	/// replaces the whole record. SyncReadFromStream applies a partial update, records each field
	/// name it touched, and notifies listeners once at the end. Write sends only fields that differ
	/// from their defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Player")]
	public class Player : SyncObject
	{
		/// <summary>
		/// Holds fields this class has no case for, kept as a Lua table keyed by MsgId. It stays
		/// null until the first unknown field arrives. Read clears it, while SyncReadFromStream
		/// keeps adding to it.
		/// </summary>
		public LuaTable extend = null;
		
				/// <summary>
				/// 玩家ID
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = 0;
				/// <summary>
				/// 玩家名字
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
				/// <summary>
				/// 账号ID
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint account_id = 0;
				/// <summary>
				/// 性别
				/// </summary>
				[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex = 0;
			
				/// <summary>
				/// The model_id member is written and read under tag 5 like any other int field; no
				/// meaning is attached here.
				/// </summary>
				[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int model_id = 0;
			
				/// <summary>
				/// 职业
				/// </summary>
				[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career = 0;
			
				/// <summary>
				/// 玩家等级
				/// </summary>
				[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level = 0;
			
				/// <summary>
				/// 经验
				/// </summary>
				[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong experience = 0;
			
				/// <summary>
				/// 战力
				/// </summary>
				[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combat = 0;
			
				/// <summary>
				/// 玩家属性
				/// </summary>
				[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "base_fight_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(EntityFightAttr))]
		public EntityFightAttr base_fight_attr = null;
			
				/// <summary>
				/// 初始化标志，用于标识角色是否已经初始过，目前用于初始技能配置
				/// </summary>
				[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "init_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int init_flag = 0;
			
				/// <summary>
				/// 元宝
				/// </summary>
				[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "yuan_bao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int yuan_bao = 0;
			
				/// <summary>
				/// 金币
				/// </summary>
				[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold = 0;
			
				/// <summary>
				/// 铜钱
				/// </summary>
				[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int silver = 0;
			
				/// <summary>
				/// 世界GUID
				/// </summary>
				[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "guid_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guid_id = 0;
			
				/// <summary>
				/// 帮派名字
				/// </summary>
				[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
				/// <summary>
				/// 帮派贡献值
				/// </summary>
				[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int contribution = 0;
			
				/// <summary>
				/// 每周增长的帮派贡献值
				/// </summary>
				[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "week_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int week_contribution = 0;
			
				/// <summary>
				/// 总的帮派贡献值
				/// </summary>
				[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_contribution = 0;
			
				/// <summary>
				/// 天下第一榜
				/// </summary>
				[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = "mirror_arena_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mirror_arena_score = 0;
			
				/// <summary>
				/// 商城道具购买历史
				/// </summary>
				[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = "shopitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap shopitem = null;
			
				/// <summary>
				/// 神符点数
				/// </summary>
				[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "sfnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sfnumber = 0;
			
				/// <summary>
				/// 预知点数
				/// </summary>
				[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = "rfnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rfnumber = 0;
			
				/// <summary>
				/// 组队PVE领取挑战的次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = "teampve_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teampve_count = 0;
			
				/// <summary>
				/// 竞技场点数
				/// </summary>
				[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = "arena_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arena_point = 0;
			
				/// <summary>
				/// 竞技场当天挑战的次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = "arena_challenge_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arena_challenge_times = 0;
			
				/// <summary>
				/// PVP数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = "pvpdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(PlayerPvPData))]
		public PlayerPvPData pvpdata = null;
			
				/// <summary>
				/// 玩家签到时间
				/// </summary>
				[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = "logindays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int logindays = 0;
			
				/// <summary>
				/// 已开启的摆摊格子
				/// </summary>
				[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = "stall_opengrids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int stall_opengrids = 0;
			
				/// <summary>
				/// 魔王数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = "demon_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int demon_number = 0;
			
				/// <summary>
				/// 活力成就
				/// </summary>
				[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = "vigorachievemap", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap vigorachievemap = null;
			
				/// <summary>
				/// 每日可获取魔界宝箱的次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = "daily_treasuremap_get_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int daily_treasuremap_get_num = 0;
			
				/// <summary>
				/// 每日擒鬼次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = "daily_catchghost_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int daily_catchghost_ring = 0;
			
				/// <summary>
				/// 侠义值
				/// </summary>
				[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = "chivalrous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chivalrous = 0;
			
				/// <summary>
				/// 每日活跃度
				/// </summary>
				[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = "daily_activity_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int daily_activity_value = 0;
			
				/// <summary>
				/// 双属性可替换双属性数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = "weekly_doubleaward_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(-1)]
		public int weekly_doubleaward_value = -1;
				/// <summary>
				/// 已使用双属性提升数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = "weekly_doubleaward_use_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(-1)]
		public int weekly_doubleaward_use_value = -1;
				/// <summary>
				/// 当日使用内功丹数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = "use_nei_gong_dan_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int use_nei_gong_dan_num = 0;
			
				/// <summary>
				/// 十年幽梦
				/// </summary>
				[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = "nimbus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nimbus = 0;
			
				/// <summary>
				/// 上次增加经验罐经验时间
				/// </summary>
				[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = "last_stroge_exp_add_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_stroge_exp_add_timestamp = 0;
			
				/// <summary>
				/// 经验罐经验
				/// </summary>
				[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = "stroge_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong stroge_exp = 0;
			
				/// <summary>
				/// 今日领取资源找回奖励次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = "today_get_offer_token_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int today_get_offer_token_num = 0;
			
				/// <summary>
				/// 今日资源找回次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = "today_get_offer_award_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int today_get_offer_award_num = 0;
			
				/// <summary>
				/// 答对的题目数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = "answer_right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int answer_right_num = 0;
			
				/// <summary>
				/// 天下第一事件杯数
				/// </summary>
				[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = "arena_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arena_cup = 0;
			
				/// <summary>
				/// 处理多事件
				/// </summary>
				[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = "event_node", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int event_node = 0;
			
				/// <summary>
				/// 战斗布阵（5v5等），原来的alternate_pets字段去掉了
				/// </summary>
				[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = "formation_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(FormationData))]
		public FormationData formation_data = null;
			
				/// <summary>
				/// 帮派等级
				/// </summary>
				[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = "guild_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_level = 0;
			
				/// <summary>
				/// 称号系统数据(2015/7/10类型改变)
				/// </summary>
				[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = "title_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(PlayerTitleData))]
		public PlayerTitleData title_data = null;
				/// <summary>
				/// 帮派职位
				/// </summary>
				[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = "guild_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_place = 0;
			
				/// <summary>
				/// 物品蹭经验罐
				/// </summary>
				[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = "item_stroge_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_stroge_exp = 0;
			
				/// <summary>
				/// 登仙系统数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = "wing_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(WingData))]
		public WingData wing_data = null;
				/// <summary>
				/// 每日 vip点数
				/// </summary>
				[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = "daily_guild_reward_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int daily_guild_reward_ring = 0;
			
				/// <summary>
				/// 达成的成就数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = "playerachievedata", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap playerachievedata = null;
				/// <summary>
				/// 访仙缘次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = "chess_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chess_status = 0;
			
				/// <summary>
				/// 恭喜星星
				/// </summary>
				[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = "stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int stars = 0;
			
				/// <summary>
				/// 每日侠义值
				/// </summary>
				[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = "daily_chivalrous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int daily_chivalrous = 0;
			
				/// <summary>
				/// 结侣Id
				/// </summary>
				[global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = "mate_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mate_id = 0;
			
				/// <summary>
				/// 宠物同步数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = "pet_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(PetSyncRecord))]
		public PetSyncRecord pet_sync_data = null;
			
				/// <summary>
				/// 是否在家园
				/// </summary>
				[global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = "show_home", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int show_home = 0;
			
				/// <summary>
				/// 做侠义任务消耗的内力值
				/// </summary>
				[global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = "task_nimbus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int task_nimbus = 0;
			
				/// <summary>
				/// 侠义任务日次数限制map
				/// </summary>
				[global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = "chivalrouslimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap chivalrouslimit = null;
			
				/// <summary>
				/// 园艺值
				/// </summary>
				[global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = "gardener_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gardener_point = 0;
			
				/// <summary>
				/// 每日达成园艺获取记录
				/// </summary>
				[global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = "dailygetgardenerpointmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap dailygetgardenerpointmap = null;
			
				/// <summary>
				/// 极限战力值
				/// </summary>
				[global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = "max_combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint max_combat = 0;
			
				/// <summary>
				/// 玩家传玩法成就数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = "player_icon_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(PlayerIconData))]
		public PlayerIconData player_icon_data = null;
			
				/// <summary>
				/// 帮派建设
				/// </summary>
				[global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = "city_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(CityData))]
		public CityData city_data = null;
				/// <summary>
				/// 如果帮派建设中等级到了1级需要加锁
				/// </summary>
				[global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = "lock_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lock_state = 0;
			
				/// <summary>
				/// 本周世界庆典次数
				/// </summary>
				[global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = "week_world_celebrate_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int week_world_celebrate_times = 0;
			
				/// <summary>
				/// 符文点
				/// </summary>
				[global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = "rune_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rune_point = 0;
			
				/// <summary>
				/// 已幻化的兵器模型id
				/// </summary>
				[global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = "god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int god_weapon_id = 0;
			
				/// <summary>
				/// 定军之争中受赏类型
				/// </summary>
				[global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = "tian_gang_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tian_gang_class = 0;
			
				/// <summary>
				/// 定军之争中排名，排名越小越好
				/// </summary>
				[global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = "limit_tian_gang_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limit_tian_gang_class = 0;
			
				/// <summary>
				/// 资源找回
				/// </summary>
				[global::ProtoBuf.ProtoMember(80, Name = "resource_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public List<Resource> resource_list = new List<Resource>();
				/// <summary>
				/// 手册数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = "manual_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(ManualData))]
		public ManualData manual_data = null;
				/// <summary>
				/// 在线 离线 工作 离线下水道等其他状态
				/// </summary>
				[global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = "state_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state_id = 0;
			
				/// <summary>
				/// 形象 0帅 1可爱 2霸气
				/// </summary>
				[global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = "head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head_id = 0;
			
				/// <summary>
				/// 充值活动
				/// </summary>
				[global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = "pay_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(PayEvent))]
		public PayEvent pay_event = null;
			
				/// <summary>
				/// 时装数据类型
				/// </summary>
				[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = "fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(Fashion))]
		public Fashion fashion_data = null;
				/// <summary>
				/// 答题累计的数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = "answer_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int answer_value = 0;
			
				/// <summary>
				/// PVE2.0的强化级别
				/// </summary>
				[global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = "refines", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap refines = null;
			
				/// <summary>
				/// 离线挂机数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = "offline_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(OfflineData))]
		public OfflineData offline_data = null;
				/// <summary>
				/// 符文系统数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = "rune_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(RuneSysData))]
		public RuneSysData rune_data = null;
				/// <summary>
				/// 自动吃药开关
				/// </summary>
				[global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = "auto_eat", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool auto_eat = false;
				/// <summary>
				/// 神机百练信息
				/// </summary>
				[global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = "draw_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(DrawStruct))]
		public DrawStruct draw_data = null;
				/// <summary>
				/// 玩家离线提供的聚气丹数量
				/// </summary>
				[global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = "exp_pill_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(ExpPillData))]
		public ExpPillData exp_pill_data = null;
			
				/// <summary>
				/// 开服活动数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = "openserveractivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		public SyncMap openserveractivity = null;
			
				/// <summary>
				/// 开服活动开始的时间为0
				/// </summary>
				[global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = "open_server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int open_server_time = 0;
			
				/// <summary>
				/// 洗炼法宝
				/// </summary>
				[global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = "trump_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trump_id = 0;
			
				/// <summary>
				/// 人物战斗动画选项
				/// </summary>
				[global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = "fight_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fight_mode = 0;
				/// <summary>
				/// 天星装备数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = "star_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(StarEquipData))]
		public StarEquipData star_equip = null;
			
				/// <summary>
				/// 经脉ID
				/// </summary>
				[global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = "meridian_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint meridian_id = 0;
				/// <summary>
				/// 转职信息
				/// </summary>
				[global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = "career_transfer", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(CareerTransferData))]
		public CareerTransferData career_transfer = null;
			
				/// <summary>
				/// 组队
				/// </summary>
				[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = "team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint team_id = 0;
				/// <summary>
				/// 仙元数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = "immortal", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(ImmortalRecord))]
		public ImmortalRecord immortal = null;
			
				/// <summary>
				/// 许愿数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = "wish_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(WishRecord))]
		public WishRecord wish_data = null;
				/// <summary>
				/// 阵法数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = "matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(MatrixRecord))]
		public MatrixRecord matrix = null;
			
				/// <summary>
				/// 坐骑同步数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = "mount_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(MountSyncRecord))]
		public MountSyncRecord mount_sync_data = null;
				/// <summary>
				/// 合服时间
				/// </summary>
				[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = "merge_server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int merge_server_time = 0;
			
				/// <summary>
				/// 器灵Id
				/// </summary>
				[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = "holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holy_id = 0;
			
				/// <summary>
				/// 盾牌数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = "shenyin_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(ShenYinData))]
		public ShenYinData shenyin_data = null;
				/// <summary>
				/// 仙童数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = "child_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(ImmortalChildRecord))]
		public ImmortalChildRecord child_data = null;
			
				/// <summary>
				/// 炫纹技能数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(109, Name = "names", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public List<UseName> names = new List<UseName>();
				/// <summary>
				/// mythical_creature_data takes tag 110. It stays null until a message carries that
				/// tag, and after that both readers refill the same instance. Write sends it as a
				/// length-delimited record whenever it is not null, even when every field inside it
				/// is still at its default.
				/// </summary>
				[global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = "mythical_creature_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(MythicalCreatureData))]
		public MythicalCreatureData mythical_creature_data = null;
			
				/// <summary>
				/// 昆宝数据
				/// </summary>
				[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = "kun_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(KunRecord))]
		public KunRecord kun_data = null;
			
		/// <summary>
		/// Every new instance carries the same MsgId. The Lua helpers use that id to pick the table
		/// layout for unknown fields, so it must match the id the server and scripts use for this
		/// message.
		/// </summary>
		public Player()
		{
			// Treat this constant as an opaque message id and never change it here alone. It has
			// to stay in step with the server and the Lua side.
			MsgId = 2276098065u;
		}        
		
		 /// <summary>
		 /// Applies a partial update on top of the current state. Fields missing from the stream
		 /// keep their old values. Each field that is present is overwritten and its name is added
		 /// to mUpdateFieldFlag.
		 /// </summary>
		 public override void SyncReadFromStream(ProtoReader reader)
        {
            // This holds the tag of the field being decoded. It is also passed to the Lua reader
            // so an unknown field can be stored under its own number.
            int fieldNumber = 0;

            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Tags are handled in any order, and when a tag repeats the last value wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // Each case number must equal the tag in the matching ProtoMember attribute and in
                // Write. If they differ, the field lands in the Lua fallback instead.
                switch (fieldNumber)
                {
                    // Scalar fields are read straight into the member and flagged by name. The
                    // flag strings must match the member names, because listeners look them up by
                    // name.
                    case 1:
                        // ReadUInt32 decodes an unsigned varint. The header for tag 1 with the
                        // varint type is the single byte 8. A player_id of 300 therefore costs
                        // three bytes on the wire: 8, then 172 and 2 for the value itself.
                        player_id = reader.ReadUInt32();
						// The name is added only after the read returns. If a truncated stream
						// makes a read throw, the exception leaves the method before
						// DispatchFieldUpdate. Fields already applied in this message stay
						// assigned, but none of them is reported.
						mUpdateFieldFlag.Add("player_id");
                        break;
                    case 2:
                        // ReadString takes a length prefix and then that many UTF-8 bytes. A
                        // zero-length payload still assigns and flags player_name, so a sync
                        // update can clear the name. Write, by contrast, never sends the member
                        // while it equals its default.
                        player_name = reader.ReadString();
						mUpdateFieldFlag.Add("player_name");
                        break;
                    case 3:
                        // account_id is unsigned like player_id. A value above 2147483647 keeps
                        // its magnitude here instead of turning negative, as it would in an int
                        // member.
                        account_id = reader.ReadUInt32();
						mUpdateFieldFlag.Add("account_id");
                        break;
                    case 4:
                        // Signed members use ReadInt32 on a varint. A sender that writes -1 in the
                        // ten-byte sign-extended form still gets -1 back here, so negative values
                        // round-trip through Write and both readers.
                        sex = reader.ReadInt32();
						mUpdateFieldFlag.Add("sex");
                        break;
                    case 5:
                        // model_id is stored with no range check. Whatever int32 the sender
                        // encodes is assigned and flagged, so code that uses it as a lookup key
                        // has to cope with values it does not know.
                        model_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("model_id");
                        break;
                    case 6:
                        // career and level can arrive in the same message. Both are assigned
                        // during this one pass, so the single dispatch at the end of the method
                        // sees them together, never one without the other.
                        career = reader.ReadInt32();
						mUpdateFieldFlag.Add("career");
                        break;
                    case 7:
                        // level has no link to experience in this code. Each is assigned only when
                        // its own tag is present, so a message may raise one and leave the other
                        // at its earlier value.
                        level = reader.ReadInt32();
						mUpdateFieldFlag.Add("level");
                        break;
                    case 8:
                        // experience is read as a full uint64, so values past 4294967295 survive.
                        // Write sends it with WriteUInt64, which needs up to ten varint bytes for
                        // the largest values.
                        experience = reader.ReadUInt64();
						mUpdateFieldFlag.Add("experience");
                        break;
                    case 9:
                        // combat is a signed int32, while max_combat at tag 69 is a uint32. In C#
                        // a comparison between the two promotes both to long, so a negative combat
                        // still compares as the smaller value.
                        combat = reader.ReadInt32();
						mUpdateFieldFlag.Add("combat");
                        break;
                    case 10:
                        // StartSubItem limits reading to this nested message's length, so the
                        // nested reader stops at its own end. EndSubItem must follow on every
                        // path, or the outer loop will read past the sub-message.
                        var subItem_10 = ProtoReader.StartSubItem(reader);
                        // The existing object is reused instead of replaced. That way a partial
                        // update only changes the inner fields it carries, and any references
                        // others hold stay valid.
                        if (base_fight_attr == null)
                        {
                            // The object is made only when no earlier message supplied one. The
                            // first tag-10 update allocates it, and every later update works on
                            // that same instance.
                            base_fight_attr = new EntityFightAttr();
                        }
                        // The nested record is read with its own SyncReadFromStream, so it records
                        // and reports its own changed fields as well.
                        base_fight_attr.SyncReadFromStream(reader);
                        // EndSubItem restores the outer message's bounds. Only after that does the
                        // next ReadFieldHeader see the Player's own tags again, instead of
                        // stopping at the end of the nested block.
                        ProtoReader.EndSubItem(subItem_10, reader);
						// The flag is added after EndSubItem, so listeners are never told about a
						// half-read record.
						mUpdateFieldFlag.Add("base_fight_attr");
                        break;
                    case 11:
                        init_flag = reader.ReadInt32();
						mUpdateFieldFlag.Add("init_flag");
                        break;
                    case 12:
                        // yuan_bao, gold and silver are separate int32 members, each flagged under
                        // its own name. A message carrying only gold reports gold alone and leaves
                        // the other two as they were.
                        yuan_bao = reader.ReadInt32();
						mUpdateFieldFlag.Add("yuan_bao");
                        break;
                    case 13:
                        gold = reader.ReadInt32();
						mUpdateFieldFlag.Add("gold");
                        break;
                    case 14:
                        silver = reader.ReadInt32();
						mUpdateFieldFlag.Add("silver");
                        break;
                    // Tag 16 is the first tag whose varint header needs two bytes, because (16 <<
                    // 3) | 0 is 128, one past what seven bits can hold. Tags 1 to 15 get one-byte
                    // headers.
                    case 16:
                        guid_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("guid_id");
                        break;
                    case 17:
                        // guild_name replaces the old string as a whole, because a string payload
                        // carries no merge information. A zero-length payload leaves the member
                        // empty and still flags it.
                        guild_name = reader.ReadString();
						mUpdateFieldFlag.Add("guild_name");
                        break;
                    case 19:
                        // contribution, week_contribution and total_contribution come under
                        // separate tags, so one update may carry any subset of them. Nothing here
                        // checks or keeps any relation between the three.
                        contribution = reader.ReadInt32();
						mUpdateFieldFlag.Add("contribution");
                        break;
                    case 20:
                        week_contribution = reader.ReadInt32();
						mUpdateFieldFlag.Add("week_contribution");
                        break;
                    case 21:
                        total_contribution = reader.ReadInt32();
						mUpdateFieldFlag.Add("total_contribution");
                        break;
                    case 22:
                        // mirror_arena_score is overwritten by each value that arrives. No check
                        // against the previous score is made, so a lower value replaces a higher
                        // one just as readily.
                        mirror_arena_score = reader.ReadInt32();
						mUpdateFieldFlag.Add("mirror_arena_score");
                        break;
                    // Tags 33, 56, 66, 68, 87 and 93 repeat the map pattern used here. Each one
                    // opens a block, creates the SyncMap once, builds key and value callbacks,
                    // reads, closes the block and flags the name.
                    case 23:
                        // Maps arrive as a length-delimited sub-message that holds key/value
                        // entries.
                        var subItem_23 = ProtoReader.StartSubItem(reader);
                        // An existing map is kept and entries are merged into it. Keys missing
                        // from this update stay in the map.
                        if (shopitem == null)
                        {
                            // The container is created the first time it is seen. Neither reader
                            // ever sets it back to null, so entries gathered from earlier messages
                            // stay in it across both sync updates and full reads.
                            shopitem = new SyncMap();
                        }
                        // The map decodes entries through these callbacks, so they must be set
                        // before shopitem.Read. The key is the first field of each entry and is
                        // read as an int here.
                        READKEY keyFun_23 = delegate(ProtoReader subReader)
                        {
                            // This skips the entry's key tag. The key's tag number is not checked.
                            subReader.ReadFieldHeader();
                            // The int key is boxed into object for the Dictionary<object, object>.
                            // Boxed ints compare by value there, so a key sent again in a later
                            // update finds the entry stored earlier.
                            return subReader.ReadInt32();
                        };
                        // This is the value callback. It runs once per entry, after the key is
                        // read.
                        READVALUE valueFun_23 = delegate(object map, object key, ProtoReader subReader)
                        {
                            // The callback reaches the map only through this Dictionary<object,
                            // object> view. Every key it stores is a boxed int, and every value it
                            // stores is a ShopLimittRecord.
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            // The key is given a null slot first so the lookup below never throws
                            // on a new key.
                            if (!proxy.ContainsKey(key))
                            {
                                proxy[key] = null;
                            }
                            // If the key already has a record, that record is updated in place.
                            // For a new key, or a stored value of another type, a fresh
                            // ShopLimittRecord is made.
                            ShopLimittRecord value = proxy[key] as ShopLimittRecord;
                            // The value's field header is consumed without checking its number or
                            // wire type. What follows is then read as a length-delimited
                            // ShopLimittRecord.
                            subReader.ReadFieldHeader();
                            // The value is itself a nested message. It is bounded like the outer
                            // one so that value.Read stops at the end of the entry.
                            var subItem_0 = ProtoReader.StartSubItem(subReader);
                            if (value == null)
                            {
                                // A new record is made only for an empty slot or a slot that holds
                                // some other type. For a key already seen, the stored record
                                // object is reused, so references to it elsewhere stay current.
                                value = new ShopLimittRecord();
                            }
                            // The entry's record is filled by its plain Read, not by
                            // SyncReadFromStream. A change inside one entry therefore reaches
                            // listeners only through the single "shopitem" flag added after the
                            // whole map.
                            value.Read(subReader);
                            // The record is stored back under its key, which covers the case where
                            // it was just created.
                            proxy[key] = value;
                            // EndSubItem closes the value block opened above. That leaves the
                            // reader at the end of this entry when the callback returns.
                            ProtoReader.EndSubItem(subItem_0, subReader);
                        };
                        // Both callbacks are set again on every pass, just before shopitem.Read.
                        // Read sets equivalent delegates for tag 23, so entries decode the same
                        // way in both readers.
                        shopitem.SetReadKeyFun(keyFun_23);
                        shopitem.SetReadValueFun(valueFun_23);
                        // This reads every entry through the callbacks set above. An empty map
                        // sub-message leaves the existing entries untouched.
                        shopitem.Read(reader);
                        ProtoReader.EndSubItem(subItem_23, reader);
						// Only the map's name is flagged. Which keys changed is not recorded
						// anywhere, so a listener that needs to know has to compare the map's
						// contents itself.
						mUpdateFieldFlag.Add("shopitem");
                        break;
                    case 24:
                        // sfnumber and rfnumber sit under the neighbouring tags 24 and 25 but are
                        // separate members. Each is flagged on its own, and neither is derived
                        // from the other.
                        sfnumber = reader.ReadInt32();
						mUpdateFieldFlag.Add("sfnumber");
                        break;
                    case 25:
                        rfnumber = reader.ReadInt32();
						mUpdateFieldFlag.Add("rfnumber");
                        break;
                    case 26:
                        teampve_count = reader.ReadInt32();
						mUpdateFieldFlag.Add("teampve_count");
                        break;
                    case 27:
                        arena_point = reader.ReadInt32();
						mUpdateFieldFlag.Add("arena_point");
                        break;
                    case 28:
                        // arena_challenge_times is taken exactly as sent. Nothing here counts it
                        // up or resets it. It changes only when a message carries tag 28 or the
                        // member is set directly.
                        arena_challenge_times = reader.ReadInt32();
						mUpdateFieldFlag.Add("arena_challenge_times");
                        break;
                    // Tags 29, 70, 71, 88, 92 and 102 hold nested records that are filled by their
                    // plain Read, even in this sync path. Every other nested tag calls the
                    // record's own SyncReadFromStream.
                    case 29:
                        // This record uses Read even in the sync path. It is refilled from the
                        // stream, but its inner fields are not flagged, so only "pvpdata" is
                        // reported.
                        var subItem_29 = ProtoReader.StartSubItem(reader);
                        if (pvpdata == null)
                        {
                            pvpdata = new PlayerPvPData();
                        }
                        pvpdata.Read(reader);
                        ProtoReader.EndSubItem(subItem_29, reader);
						// The parent name is flagged whenever tag 29 appears, even if its nested
						// block is empty. The case runs as soon as the header is seen and never
						// looks at what was inside.
						mUpdateFieldFlag.Add("pvpdata");
                        break;
                    case 30:
                        logindays = reader.ReadInt32();
						mUpdateFieldFlag.Add("logindays");
                        break;
                    case 31:
                        stall_opengrids = reader.ReadInt32();
						mUpdateFieldFlag.Add("stall_opengrids");
                        break;
                    case 32:
                        demon_number = reader.ReadInt32();
						mUpdateFieldFlag.Add("demon_number");
                        break;
                    case 33:
                        // vigorachievemap maps int32 keys to int32 values. It is decoded with
                        // callbacks that are built fresh every time tag 33 arrives.
                        var subItem_33 = ProtoReader.StartSubItem(reader);
                        if (vigorachievemap == null)
                        {
                            vigorachievemap = new SyncMap();
                        }
                        // The keys of this map are int32.
                        READKEY keyFun_33 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        READVALUE valueFun_33 = delegate(object map, object key, ProtoReader subReader)
                        {
                            // Plain int values just overwrite the slot, so no null placeholder or
                            // reuse is needed.
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            subReader.ReadFieldHeader();
                            // The indexer adds the key or overwrites its value. If the map holds
                            // {1: 5, 2: 7} and an update carries only key 2 with 9, the map ends
                            // as {1: 5, 2: 9}.
                            proxy[key] = subReader.ReadInt32();
                        };
                        vigorachievemap.SetReadKeyFun(keyFun_33);
                        vigorachievemap.SetReadValueFun(valueFun_33);
                        vigorachievemap.Read(reader);
                        ProtoReader.EndSubItem(subItem_33, reader);
						mUpdateFieldFlag.Add("vigorachievemap");
                        break;
                    case 34:
                        // Daily counters like this one are overwritten by whatever value arrives.
                        // Nothing in this class resets them when a day starts. A reset only shows
                        // up as a new value from a message or from a direct assignment.
                        daily_treasuremap_get_num = reader.ReadInt32();
						mUpdateFieldFlag.Add("daily_treasuremap_get_num");
                        break;
                    case 35:
                        daily_catchghost_ring = reader.ReadInt32();
						mUpdateFieldFlag.Add("daily_catchghost_ring");
                        break;
                    case 36:
                        // chivalrous at tag 36 and daily_chivalrous at tag 59 are independent
                        // members. Updating one never touches the other, and each has its own
                        // flag.
                        chivalrous = reader.ReadInt32();
						mUpdateFieldFlag.Add("chivalrous");
                        break;
                    case 37:
                        daily_activity_value = reader.ReadInt32();
						mUpdateFieldFlag.Add("daily_activity_value");
                        break;
                    case 38:
                        // weekly_doubleaward_value defaults to -1, not 0, so a received 0 is a
                        // real value. It is stored and flagged here, and Write sends it back out.
                        // -1 is the value that Write leaves off the wire.
                        weekly_doubleaward_value = reader.ReadInt32();
						mUpdateFieldFlag.Add("weekly_doubleaward_value");
                        break;
                    case 39:
                        // This member also defaults to -1. A new Player reports -1 here until a
                        // message carries tag 39.
                        weekly_doubleaward_use_value = reader.ReadInt32();
						mUpdateFieldFlag.Add("weekly_doubleaward_use_value");
                        break;
                    case 40:
                        use_nei_gong_dan_num = reader.ReadInt32();
						mUpdateFieldFlag.Add("use_nei_gong_dan_num");
                        break;
                    case 41:
                        // nimbus at tag 41 and task_nimbus at tag 65 are separate int32 members.
                        // Neither is computed from the other anywhere in this class.
                        nimbus = reader.ReadInt32();
						mUpdateFieldFlag.Add("nimbus");
                        break;
                    case 42:
                        // The value is kept as a signed int32 and copied unchanged. No time
                        // conversion happens here, so whatever unit it carries comes from the
                        // sender.
                        last_stroge_exp_add_timestamp = reader.ReadInt32();
						mUpdateFieldFlag.Add("last_stroge_exp_add_timestamp");
                        break;
                    case 43:
                        // stroge_exp is a uint64 like experience. item_stroge_exp at tag 53 is a
                        // separate int32 member and is never combined with it here.
                        stroge_exp = reader.ReadUInt64();
						mUpdateFieldFlag.Add("stroge_exp");
                        break;
                    case 44:
                        // today_get_offer_token_num and today_get_offer_award_num come under tags
                        // 44 and 45 and are flagged separately. A message may change one without
                        // the other.
                        today_get_offer_token_num = reader.ReadInt32();
						mUpdateFieldFlag.Add("today_get_offer_token_num");
                        break;
                    case 45:
                        today_get_offer_award_num = reader.ReadInt32();
						mUpdateFieldFlag.Add("today_get_offer_award_num");
                        break;
                    case 46:
                        answer_right_num = reader.ReadInt32();
						mUpdateFieldFlag.Add("answer_right_num");
                        break;
                    case 47:
                        arena_cup = reader.ReadInt32();
						mUpdateFieldFlag.Add("arena_cup");
                        break;
                    case 48:
                        // event_node is a plain int32. This class copies and flags it like any
                        // counter and never reads its value.
                        event_node = reader.ReadInt32();
						mUpdateFieldFlag.Add("event_node");
                        break;
                    case 49:
                        var subItem_49 = ProtoReader.StartSubItem(reader);
                        if (formation_data == null)
                        {
                            formation_data = new FormationData();
                        }
                        // formation_data uses its own SyncReadFromStream. Whatever that nested
                        // reader reports happens while this Player is still in the middle of the
                        // message, before the single dispatch at the end of this method.
                        formation_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_49, reader);
						mUpdateFieldFlag.Add("formation_data");
                        break;
                    case 50:
                        // guild_level, guild_place and guild_name arrive under unrelated tags. A
                        // guild change may therefore update them across several messages, and each
                        // one flags only itself.
                        guild_level = reader.ReadInt32();
						mUpdateFieldFlag.Add("guild_level");
                        break;
                    case 51:
                        var subItem_51 = ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new PlayerTitleData();
                        }
                        // title_data is sync-read, so its inner changes go through its own reader.
                        // Here only the parent name is added, once the block is closed.
                        title_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_51, reader);
						mUpdateFieldFlag.Add("title_data");
                        break;
                    case 52:
                        guild_place = reader.ReadInt32();
						mUpdateFieldFlag.Add("guild_place");
                        break;
                    case 53:
                        item_stroge_exp = reader.ReadInt32();
						mUpdateFieldFlag.Add("item_stroge_exp");
                        break;
                    case 54:
                        var subItem_54 = ProtoReader.StartSubItem(reader);
                        if (wing_data == null)
                        {
                            wing_data = new WingData();
                        }
                        wing_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_54, reader);
						mUpdateFieldFlag.Add("wing_data");
                        break;
                    case 55:
                        daily_guild_reward_ring = reader.ReadInt32();
						mUpdateFieldFlag.Add("daily_guild_reward_ring");
                        break;
                    case 56:
                        var subItem_56 = ProtoReader.StartSubItem(reader);
                        if (playerachievedata == null)
                        {
                            // playerachievedata is keyed by int32. It holds AchievementData
                            // records, which are refilled in place when their key already exists.
                            playerachievedata = new SyncMap();
                        }
                        READKEY keyFun_56 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        READVALUE valueFun_56 = delegate(object map, object key, ProtoReader subReader)
                        {
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            if (!proxy.ContainsKey(key))
                            {
                                proxy[key] = null;
                            }
                            // The as cast gives null for a new key, whose slot was just set to
                            // null. It also gives null for a slot that holds some other type. In
                            // both cases a fresh AchievementData is created below and stored back.
                            AchievementData value = proxy[key] as AchievementData;
                            subReader.ReadFieldHeader();
                            var subItem_0 = ProtoReader.StartSubItem(subReader);
                            if (value == null)
                            {
                                value = new AchievementData();
                            }
                            value.Read(subReader);
                            proxy[key] = value;
                            ProtoReader.EndSubItem(subItem_0, subReader);
                        };
                        playerachievedata.SetReadKeyFun(keyFun_56);
                        playerachievedata.SetReadValueFun(valueFun_56);
                        playerachievedata.Read(reader);
                        ProtoReader.EndSubItem(subItem_56, reader);
						mUpdateFieldFlag.Add("playerachievedata");
                        break;
                    case 57:
                        chess_status = reader.ReadInt32();
						mUpdateFieldFlag.Add("chess_status");
                        break;
                    case 58:
                        stars = reader.ReadInt32();
						mUpdateFieldFlag.Add("stars");
                        break;
                    case 59:
                        daily_chivalrous = reader.ReadInt32();
						mUpdateFieldFlag.Add("daily_chivalrous");
                        break;
                    case 62:
                        mate_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("mate_id");
                        break;
                    case 63:
                        var subItem_63 = ProtoReader.StartSubItem(reader);
                        if (pet_sync_data == null)
                        {
                            pet_sync_data = new PetSyncRecord();
                        }
                        // pet_sync_data is sync-read like formation_data. The nested record gets
                        // the same treatment: created once, then updated in place.
                        pet_sync_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_63, reader);
						mUpdateFieldFlag.Add("pet_sync_data");
                        break;
                    case 64:
                        // show_home is stored as an int, not a bool. auto_eat at tag 90 is the
                        // only member decoded with ReadBoolean.
                        show_home = reader.ReadInt32();
						mUpdateFieldFlag.Add("show_home");
                        break;
                    case 65:
                        task_nimbus = reader.ReadInt32();
						mUpdateFieldFlag.Add("task_nimbus");
                        break;
                    case 66:
                        var subItem_66 = ProtoReader.StartSubItem(reader);
                        if (chivalrouslimit == null)
                        {
                            chivalrouslimit = new SyncMap();
                        }
                        // The keys here are uint32, not int32. This matters for lookups, because a
                        // boxed uint key will not match a boxed int key of the same value.
                        READKEY keyFun_66 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadUInt32();
                        };
                        READVALUE valueFun_66 = delegate(object map, object key, ProtoReader subReader)
                        {
                            // The stored value is a boxed uint, so callers must cast it to uint
                            // and not to int.
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            subReader.ReadFieldHeader();
                            proxy[key] = subReader.ReadUInt32();
                        };
                        chivalrouslimit.SetReadKeyFun(keyFun_66);
                        chivalrouslimit.SetReadValueFun(valueFun_66);
                        chivalrouslimit.Read(reader);
                        ProtoReader.EndSubItem(subItem_66, reader);
						mUpdateFieldFlag.Add("chivalrouslimit");
                        break;
                    case 67:
                        // gardener_point is a single int32, while dailygetgardenerpointmap at tag
                        // 68 is a separate map. One update may change either of them without the
                        // other.
                        gardener_point = reader.ReadInt32();
						mUpdateFieldFlag.Add("gardener_point");
                        break;
                    case 68:
                        var subItem_68 = ProtoReader.StartSubItem(reader);
                        if (dailygetgardenerpointmap == null)
                        {
                            dailygetgardenerpointmap = new SyncMap();
                        }
                        // This map also uses uint32 keys and values, as in chivalrouslimit.
                        READKEY keyFun_68 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadUInt32();
                        };
                        READVALUE valueFun_68 = delegate(object map, object key, ProtoReader subReader)
                        {
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            subReader.ReadFieldHeader();
                            // The boxed value is a uint, so unboxing it directly as int throws
                            // InvalidCastException. Unbox it as uint first, then convert.
                            proxy[key] = subReader.ReadUInt32();
                        };
                        dailygetgardenerpointmap.SetReadKeyFun(keyFun_68);
                        dailygetgardenerpointmap.SetReadValueFun(valueFun_68);
                        dailygetgardenerpointmap.Read(reader);
                        ProtoReader.EndSubItem(subItem_68, reader);
						mUpdateFieldFlag.Add("dailygetgardenerpointmap");
                        break;
                    case 69:
                        // ReadUInt32 lets max_combat reach 4294967295. That is about twice the
                        // largest value combat can hold as an int32.
                        max_combat = reader.ReadUInt32();
						mUpdateFieldFlag.Add("max_combat");
                        break;
                    case 70:
                        // player_icon_data and city_data use Read in the sync path too. Their
                        // inner fields are not flagged, only the parent name is.
                        var subItem_70 = ProtoReader.StartSubItem(reader);
                        if (player_icon_data == null)
                        {
                            player_icon_data = new PlayerIconData();
                        }
                        player_icon_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_70, reader);
						mUpdateFieldFlag.Add("player_icon_data");
                        break;
                    case 71:
                        var subItem_71 = ProtoReader.StartSubItem(reader);
                        if (city_data == null)
                        {
                            city_data = new CityData();
                        }
                        city_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_71, reader);
						mUpdateFieldFlag.Add("city_data");
                        break;
                    // lock_state is an int32 copied as sent. Whatever lock rule it stands for is
                    // applied outside this class, which only stores and flags it.
                    case 74:
                        lock_state = reader.ReadInt32();
						mUpdateFieldFlag.Add("lock_state");
                        break;
                    case 75:
                        week_world_celebrate_times = reader.ReadInt32();
						mUpdateFieldFlag.Add("week_world_celebrate_times");
                        break;
                    case 76:
                        rune_point = reader.ReadInt32();
						mUpdateFieldFlag.Add("rune_point");
                        break;
                    case 77:
                        god_weapon_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("god_weapon_id");
                        break;
                    case 78:
                        // tian_gang_class and limit_tian_gang_class use the separate tags 78 and
                        // 79. Each is set and flagged on its own, so a message may carry one
                        // without the other.
                        tian_gang_class = reader.ReadInt32();
						mUpdateFieldFlag.Add("tian_gang_class");
                        break;
                    case 79:
                        limit_tian_gang_class = reader.ReadInt32();
						mUpdateFieldFlag.Add("limit_tian_gang_class");
                        break;
                    // A repeated field arrives as one header per element. This case handles the
                    // run of consecutive elements that starts at the current header.
                    case 80:
                        // The tag is saved because TryReadFieldHeader only moves forward when the
                        // next header has this same number. If the next header has another number,
                        // it is left for the outer loop.
                        int num_80 = reader.FieldNumber;
                        // The list is replaced, not appended to. A sync update that carries this
                        // field must therefore carry the whole list. For example, an update with
                        // two Resource entries leaves exactly two in the list, whatever it held
                        // before.
                        resource_list.Clear();
                        // The outer loop has already consumed the first tag-80 header. Take
                        // headers 80, 80, 82 in a row. The body reads element one,
                        // TryReadFieldHeader consumes the second 80, and the body reads element
                        // two. Then 82 makes it return false, and that header is left for the
                        // outer loop.
                        do
                        {
                            // Every element is its own length-delimited block behind its own
                            // header, so each pass opens and closes exactly one block.
                            var subItem_80 = ProtoReader.StartSubItem(reader);
                            // Each element is a fresh object, so references to old elements no
                            // longer reflect the player's current list.
                            Resource item = new Resource();
                            // The element is sync-read even though it is brand new. Any
                            // changed-field record and dispatch therefore belong to this fresh
                            // object, not to the Player.
                            item.SyncReadFromStream(reader);
                            // Elements are appended in wire order, so list indexes match the order
                            // in which the sender wrote them.
                            resource_list.Add(item);
                            ProtoReader.EndSubItem(subItem_80, reader);
                        } while (reader.TryReadFieldHeader(num_80));
						// Tag-80 elements can appear again later in the same message, after some
						// other tag. The case then runs again and Clear drops the first run. For
						// example, headers 80, 81, 80 leave one Resource in the list, and Add is
						// called with "resource_list" twice.
						mUpdateFieldFlag.Add("resource_list");
                        break;
                    case 81:
                        var subItem_81 = ProtoReader.StartSubItem(reader);
                        if (manual_data == null)
                        {
                            manual_data = new ManualData();
                        }
                        manual_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_81, reader);
						mUpdateFieldFlag.Add("manual_data");
                        break;
                    case 82:
                        // state_id is an int32 copied as sent. Nothing here ties its value to a
                        // fixed set of states.
                        state_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("state_id");
                        break;
                    case 83:
                        // No check limits head_id to a range. The value is stored and flagged as
                        // it arrives.
                        head_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("head_id");
                        break;
                    case 84:
                        var subItem_84 = ProtoReader.StartSubItem(reader);
                        if (pay_event == null)
                        {
                            pay_event = new PayEvent();
                        }
                        pay_event.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_84, reader);
						mUpdateFieldFlag.Add("pay_event");
                        break;
                    case 85:
                        var subItem_85 = ProtoReader.StartSubItem(reader);
                        if (fashion_data == null)
                        {
                            fashion_data = new Fashion();
                        }
                        fashion_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_85, reader);
						mUpdateFieldFlag.Add("fashion_data");
                        break;
                    case 86:
                        // answer_value at tag 86 and answer_right_num at tag 46 are separate
                        // members. Each is updated and flagged on its own.
                        answer_value = reader.ReadInt32();
						mUpdateFieldFlag.Add("answer_value");
                        break;
                    case 87:
                        var subItem_87 = ProtoReader.StartSubItem(reader);
                        if (refines == null)
                        {
                            refines = new SyncMap();
                        }
                        // The keys of refines are uint32, while the values are Refine records,
                        // which are reused when the key already exists.
                        READKEY keyFun_87 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadUInt32();
                        };
                        READVALUE valueFun_87 = delegate(object map, object key, ProtoReader subReader)
                        {
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            if (!proxy.ContainsKey(key))
                            {
                                proxy[key] = null;
                            }
                            // keyFun_87 stores boxed uint keys. In this dictionary the Refine for
                            // key 7 is therefore found with proxy[(uint)7] but not with proxy[7],
                            // because a boxed int does not equal a boxed uint.
                            Refine value = proxy[key] as Refine;
                            subReader.ReadFieldHeader();
                            var subItem_0 = ProtoReader.StartSubItem(subReader);
                            if (value == null)
                            {
                                value = new Refine();
                            }
                            value.Read(subReader);
                            proxy[key] = value;
                            ProtoReader.EndSubItem(subItem_0, subReader);
                        };
                        refines.SetReadKeyFun(keyFun_87);
                        refines.SetReadValueFun(valueFun_87);
                        refines.Read(reader);
                        ProtoReader.EndSubItem(subItem_87, reader);
						mUpdateFieldFlag.Add("refines");
                        break;
                    case 88:
                        var subItem_88 = ProtoReader.StartSubItem(reader);
                        // offline_data, exp_pill_data and wish_data are also refilled with Read,
                        // not with the sync reader.
                        if (offline_data == null)
                        {
                            offline_data = new OfflineData();
                        }
                        offline_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_88, reader);
						mUpdateFieldFlag.Add("offline_data");
                        break;
                    case 89:
                        var subItem_89 = ProtoReader.StartSubItem(reader);
                        if (rune_data == null)
                        {
                            rune_data = new RuneSysData();
                        }
                        // rune_data is a sync-read record, while rune_point at tag 76 is a
                        // separate scalar handled by its own case. This code never updates the two
                        // together.
                        rune_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_89, reader);
						mUpdateFieldFlag.Add("rune_data");
                        break;
                    case 90:
                        // This reads a varint as a bool. Any value other than zero becomes true.
                        auto_eat = reader.ReadBoolean();
						mUpdateFieldFlag.Add("auto_eat");
                        break;
                    case 91:
                        var subItem_91 = ProtoReader.StartSubItem(reader);
                        if (draw_data == null)
                        {
                            draw_data = new DrawStruct();
                        }
                        draw_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_91, reader);
						mUpdateFieldFlag.Add("draw_data");
                        break;
                    case 92:
                        var subItem_92 = ProtoReader.StartSubItem(reader);
                        if (exp_pill_data == null)
                        {
                            exp_pill_data = new ExpPillData();
                        }
                        exp_pill_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_92, reader);
						mUpdateFieldFlag.Add("exp_pill_data");
                        break;
                    case 93:
                        var subItem_93 = ProtoReader.StartSubItem(reader);
                        if (openserveractivity == null)
                        {
                            openserveractivity = new SyncMap();
                        }
                        // The keys of openserveractivity are int32, and existing
                        // OpenServerActivity records are updated in place.
                        READKEY keyFun_93 = delegate(ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        READVALUE valueFun_93 = delegate(object map, object key, ProtoReader subReader)
                        {
                            Dictionary<object, object> proxy = map as Dictionary<object, object>;
                            if (!proxy.ContainsKey(key))
                            {
                                proxy[key] = null;
                            }
                            // The cast picks up an existing OpenServerActivity for this int key so
                            // it can be refilled in place. A missing or differently typed slot
                            // gets a new one instead.
                            OpenServerActivity value = proxy[key] as OpenServerActivity;
                            subReader.ReadFieldHeader();
                            var subItem_0 = ProtoReader.StartSubItem(subReader);
                            if (value == null)
                            {
                                value = new OpenServerActivity();
                            }
                            value.Read(subReader);
                            proxy[key] = value;
                            ProtoReader.EndSubItem(subItem_0, subReader);
                        };
                        openserveractivity.SetReadKeyFun(keyFun_93);
                        openserveractivity.SetReadValueFun(valueFun_93);
                        openserveractivity.Read(reader);
                        ProtoReader.EndSubItem(subItem_93, reader);
						mUpdateFieldFlag.Add("openserveractivity");
                        break;
                    case 94:
                        // open_server_time and merge_server_time at tag 105 are both plain int32
                        // values copied as sent. No conversion or comparison between them happens
                        // here.
                        open_server_time = reader.ReadInt32();
						mUpdateFieldFlag.Add("open_server_time");
                        break;
                    case 95:
                        trump_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("trump_id");
                        break;
                    case 96:
                        // fight_mode is a uint32. Like every scalar here it has no range check,
                        // and Write leaves it out when it is 0.
                        fight_mode = reader.ReadUInt32();
						mUpdateFieldFlag.Add("fight_mode");
                        break;
                    case 97:
                        var subItem_97 = ProtoReader.StartSubItem(reader);
                        if (star_equip == null)
                        {
                            star_equip = new StarEquipData();
                        }
                        star_equip.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_97, reader);
						mUpdateFieldFlag.Add("star_equip");
                        break;
                    case 98:
                        // meridian_id is unsigned, so it is read with ReadUInt32 and never turns
                        // negative for large values.
                        meridian_id = reader.ReadUInt32();
						mUpdateFieldFlag.Add("meridian_id");
                        break;
                    case 99:
                        var subItem_99 = ProtoReader.StartSubItem(reader);
                        if (career_transfer == null)
                        {
                            career_transfer = new CareerTransferData();
                        }
                        career_transfer.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_99, reader);
						mUpdateFieldFlag.Add("career_transfer");
                        break;
                    case 100:
                        // team_id is a uint32 with default 0. A message that sets it to 0 still
                        // assigns and flags it here, even though Write would leave a 0 out.
                        team_id = reader.ReadUInt32();
						mUpdateFieldFlag.Add("team_id");
                        break;
                    case 101:
                        var subItem_101 = ProtoReader.StartSubItem(reader);
                        if (immortal == null)
                        {
                            immortal = new ImmortalRecord();
                        }
                        immortal.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_101, reader);
						mUpdateFieldFlag.Add("immortal");
                        break;
                    case 102:
                        var subItem_102 = ProtoReader.StartSubItem(reader);
                        if (wish_data == null)
                        {
                            wish_data = new WishRecord();
                        }
                        wish_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_102, reader);
						mUpdateFieldFlag.Add("wish_data");
                        break;
                    case 103:
                        var subItem_103 = ProtoReader.StartSubItem(reader);
                        if (matrix == null)
                        {
                            matrix = new MatrixRecord();
                        }
                        matrix.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_103, reader);
						mUpdateFieldFlag.Add("matrix");
                        break;
                    case 104:
                        var subItem_104 = ProtoReader.StartSubItem(reader);
                        if (mount_sync_data == null)
                        {
                            mount_sync_data = new MountSyncRecord();
                        }
                        mount_sync_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_104, reader);
						mUpdateFieldFlag.Add("mount_sync_data");
                        break;
                    case 105:
                        merge_server_time = reader.ReadInt32();
						mUpdateFieldFlag.Add("merge_server_time");
                        break;
                    case 106:
                        holy_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("holy_id");
                        break;
                    case 107:
                        var subItem_107 = ProtoReader.StartSubItem(reader);
                        if (shenyin_data == null)
                        {
                            shenyin_data = new ShenYinData();
                        }
                        shenyin_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_107, reader);
						mUpdateFieldFlag.Add("shenyin_data");
                        break;
                    case 108:
                        var subItem_108 = ProtoReader.StartSubItem(reader);
                        if (child_data == null)
                        {
                            child_data = new ImmortalChildRecord();
                        }
                        child_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_108, reader);
						mUpdateFieldFlag.Add("child_data");
                        break;
                    case 109:
                        // This is the same repeated-field pattern as resource_list. The names list
                        // is cleared and rebuilt from the run of tag-109 elements.
                        int num_109 = reader.FieldNumber;
                        // Clearing first means the count always matches the update. An update with
                        // three UseName elements leaves exactly three, whether the list held none
                        // or five before.
                        names.Clear();
                        do
                        {
                            var subItem_109 = ProtoReader.StartSubItem(reader);
                            UseName item = new UseName();
                            // Each UseName is a new, sync-read object. It carries no state from
                            // the element at the same index in the old list.
                            item.SyncReadFromStream(reader);
                            names.Add(item);
                            ProtoReader.EndSubItem(subItem_109, reader);
                        } while (reader.TryReadFieldHeader(num_109));
						mUpdateFieldFlag.Add("names");
                        break;
                    case 110:
                        var subItem_110 = ProtoReader.StartSubItem(reader);
                        if (mythical_creature_data == null)
                        {
                            mythical_creature_data = new MythicalCreatureData();
                        }
                        mythical_creature_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_110, reader);
						mUpdateFieldFlag.Add("mythical_creature_data");
                        break;
                    case 111:
                        var subItem_111 = ProtoReader.StartSubItem(reader);
                        if (kun_data == null)
                        {
                            kun_data = new KunRecord();
                        }
                        kun_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItem_111, reader);
						mUpdateFieldFlag.Add("kun_data");
                        break;
                    // Any tag without a case lands here, including unused numbers such as 15, 18,
                    // 60, 61, 72 and 73. The field is handed to Lua so that fields added on the
                    // server still arrive before this class knows about them.
                    default:
						// LuaManager.Instance must already have a Lua environment when an unknown
						// field arrives. Known fields never touch it.
						LuaEnv lua_env = LuaManager.Instance.LuaEnv;
						// The table is created lazily with MsgId, so messages made up only of
						// known fields never allocate a Lua table.
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
                        // mUpdateFieldFlag is passed in so the Lua reader can add change flags for
                        // script-side fields. Those flags go out in the same dispatch as the C#
                        // fields.
                        LuaProtoUtility.SyncReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, fieldNumber, mUpdateFieldFlag);
                        // The Lua reader has to consume the whole payload of the unknown field.
                        // The next ReadFieldHeader assumes the stream is positioned right after
                        // it.
                        break;
                }
            }

            // This runs once, after every field has been applied. Listeners then see the whole
            // updated state and never a half-applied one.
            DispatchFieldUpdate();
        }
		
        
		/// <summary>
		/// Reads a full copy of the state. It records no change flags and dispatches nothing.
		/// Fields missing from the stream still keep their current values, because nothing is reset
		/// here except extend.
		/// </summary>
		public override void Read(ProtoReader reader)
        {
			// The Lua extension table is dropped so that unknown fields from an earlier message do
			// not survive a full read.
			extend = null;
            int fieldNumber = 0;

            // Tags may come in any order, and a repeated scalar tag keeps its last value, just as
            // in SyncReadFromStream. The loops differ only in the flags, in which nested reader
            // they call, and in the Lua call under default.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The full-read scalar cases mirror the sync cases one for one, minus the
                        // flag. A tag added to one switch but not the other goes to the Lua
                        // fallback in the switch that lacks it.
                        player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        player_name = reader.ReadString();
                        break;
                    case 3:
                        account_id = reader.ReadUInt32();
                        break;
                    case 4:
                        sex = reader.ReadInt32();
                        break;
                    case 5:
                        model_id = reader.ReadInt32();
                        break;
                    case 6:
                        career = reader.ReadInt32();
                        break;
                    case 7:
                        level = reader.ReadInt32();
                        break;
                    case 8:
                        experience = reader.ReadUInt64();
                        break;
                    case 9:
                        combat = reader.ReadInt32();
                        break;
                    case 10:
                        var subItem_10 = ProtoReader.StartSubItem(reader);
                        // Read also reuses an existing base_fight_attr instead of replacing it,
                        // just as the sync path does. Both readers therefore leave the same object
                        // in the member.
                        if (base_fight_attr == null)
                        {
                            base_fight_attr = new EntityFightAttr();
                        }
                        // Nested records use their plain Read here, so no change flags appear
                        // anywhere in the tree.
                        base_fight_attr.Read(reader);
                        ProtoReader.EndSubItem(subItem_10, reader);
                        break;
                    case 11:
                        init_flag = reader.ReadInt32();
                        break;
                    case 12:
                        yuan_bao = reader.ReadInt32();
                        break;
                    case 13:
                        gold = reader.ReadInt32();
                        break;
                    case 14:
                        silver = reader.ReadInt32();
                        break;
                    case 16:
                        guid_id = reader.ReadInt32();
                        break;
                    case 17:
                        guild_name = reader.ReadString();
                        break;
                    case 19:
                        contribution = reader.ReadInt32();
                        break;
                    case 20:
                        week_contribution = reader.ReadInt32();
                        break;
                    case 21:
                        total_contribution = reader.ReadInt32();
                        break;
                    case 22:
                        mirror_arena_score = reader.ReadInt32();
                        break;
                    case 23:
						// This uses the same entry callbacks as the sync path. Existing entries
						// are still merged, not cleared.
						var subItem_23 = ProtoReader.StartSubItem(reader);
						// A full read reuses any map an earlier sync built. Entries learned from
						// earlier messages remain after Read unless this snapshot overwrites their
						// keys.
						if (shopitem == null)
						{
							shopitem = new SyncMap();
						}
						READKEY keyFun_23 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						READVALUE valueFun_23 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							if (!proxy.ContainsKey(key))
							{
								proxy[key] = null;
							}
							ShopLimittRecord value = proxy[key] as ShopLimittRecord;
							subReader.ReadFieldHeader();
							var subItem_0 = ProtoReader.StartSubItem(subReader);
							if (value == null)
							{
								value = new ShopLimittRecord();
							}
							// This is the same plain ShopLimittRecord.Read the sync path uses for
							// entries, so a shop entry decodes identically in both readers.
							value.Read(subReader);
							proxy[key] = value;
							ProtoReader.EndSubItem(subItem_0, subReader);
						};
						shopitem.SetReadKeyFun(keyFun_23);
						shopitem.SetReadValueFun(valueFun_23);
                        shopitem.Read(reader);
                        ProtoReader.EndSubItem(subItem_23, reader);
                        break;
                    case 24:
                        sfnumber = reader.ReadInt32();
                        break;
                    case 25:
                        rfnumber = reader.ReadInt32();
                        break;
                    case 26:
                        teampve_count = reader.ReadInt32();
                        break;
                    case 27:
                        arena_point = reader.ReadInt32();
                        break;
                    case 28:
                        arena_challenge_times = reader.ReadInt32();
                        break;
                    case 29:
                        var subItem_29 = ProtoReader.StartSubItem(reader);
                        if (pvpdata == null)
                        {
                            pvpdata = new PlayerPvPData();
                        }
                        // pvpdata is filled by its plain Read in both paths, so the full read and
                        // the sync read treat it the same way.
                        pvpdata.Read(reader);
                        ProtoReader.EndSubItem(subItem_29, reader);
                        break;
                    case 30:
                        logindays = reader.ReadInt32();
                        break;
                    case 31:
                        stall_opengrids = reader.ReadInt32();
                        break;
                    case 32:
                        demon_number = reader.ReadInt32();
                        break;
                    case 33:
						var subItem_33 = ProtoReader.StartSubItem(reader);
						if (vigorachievemap == null)
						{
							vigorachievemap = new SyncMap();
						}
						READKEY keyFun_33 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						READVALUE valueFun_33 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							subReader.ReadFieldHeader();
							// As in the sync path, each int value overwrites its key's slot, and
							// keys absent from the snapshot keep their earlier values.
							proxy[key] = subReader.ReadInt32();
						};
						vigorachievemap.SetReadKeyFun(keyFun_33);
						vigorachievemap.SetReadValueFun(valueFun_33);
                        vigorachievemap.Read(reader);
                        ProtoReader.EndSubItem(subItem_33, reader);
                        break;
                    case 34:
                        daily_treasuremap_get_num = reader.ReadInt32();
                        break;
                    case 35:
                        daily_catchghost_ring = reader.ReadInt32();
                        break;
                    case 36:
                        chivalrous = reader.ReadInt32();
                        break;
                    case 37:
                        daily_activity_value = reader.ReadInt32();
                        break;
                    case 38:
                        // A snapshot without tag 38 leaves this member at whatever it held. For a
                        // Player that was never updated, that value is -1, not 0.
                        weekly_doubleaward_value = reader.ReadInt32();
                        break;
                    case 39:
                        weekly_doubleaward_use_value = reader.ReadInt32();
                        break;
                    case 40:
                        use_nei_gong_dan_num = reader.ReadInt32();
                        break;
                    case 41:
                        nimbus = reader.ReadInt32();
                        break;
                    case 42:
                        last_stroge_exp_add_timestamp = reader.ReadInt32();
                        break;
                    case 43:
                        stroge_exp = reader.ReadUInt64();
                        break;
                    case 44:
                        today_get_offer_token_num = reader.ReadInt32();
                        break;
                    case 45:
                        today_get_offer_award_num = reader.ReadInt32();
                        break;
                    case 46:
                        answer_right_num = reader.ReadInt32();
                        break;
                    case 47:
                        arena_cup = reader.ReadInt32();
                        break;
                    case 48:
                        event_node = reader.ReadInt32();
                        break;
                    case 49:
                        var subItem_49 = ProtoReader.StartSubItem(reader);
                        if (formation_data == null)
                        {
                            formation_data = new FormationData();
                        }
                        formation_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_49, reader);
                        break;
                    case 50:
                        guild_level = reader.ReadInt32();
                        break;
                    case 51:
                        var subItem_51 = ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new PlayerTitleData();
                        }
                        title_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_51, reader);
                        break;
                    case 52:
                        guild_place = reader.ReadInt32();
                        break;
                    case 53:
                        item_stroge_exp = reader.ReadInt32();
                        break;
                    case 54:
                        var subItem_54 = ProtoReader.StartSubItem(reader);
                        if (wing_data == null)
                        {
                            wing_data = new WingData();
                        }
                        wing_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_54, reader);
                        break;
                    case 55:
                        daily_guild_reward_ring = reader.ReadInt32();
                        break;
                    case 56:
						var subItem_56 = ProtoReader.StartSubItem(reader);
						if (playerachievedata == null)
						{
							playerachievedata = new SyncMap();
						}
						READKEY keyFun_56 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						READVALUE valueFun_56 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							if (!proxy.ContainsKey(key))
							{
								proxy[key] = null;
							}
							AchievementData value = proxy[key] as AchievementData;
							subReader.ReadFieldHeader();
							var subItem_0 = ProtoReader.StartSubItem(subReader);
							if (value == null)
							{
								value = new AchievementData();
							}
							value.Read(subReader);
							proxy[key] = value;
							ProtoReader.EndSubItem(subItem_0, subReader);
						};
						playerachievedata.SetReadKeyFun(keyFun_56);
						playerachievedata.SetReadValueFun(valueFun_56);
                        playerachievedata.Read(reader);
                        ProtoReader.EndSubItem(subItem_56, reader);
                        break;
                    case 57:
                        chess_status = reader.ReadInt32();
                        break;
                    case 58:
                        stars = reader.ReadInt32();
                        break;
                    case 59:
                        daily_chivalrous = reader.ReadInt32();
                        break;
                    case 62:
                        mate_id = reader.ReadInt32();
                        break;
                    case 63:
                        var subItem_63 = ProtoReader.StartSubItem(reader);
                        if (pet_sync_data == null)
                        {
                            pet_sync_data = new PetSyncRecord();
                        }
                        pet_sync_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_63, reader);
                        break;
                    case 64:
                        show_home = reader.ReadInt32();
                        break;
                    case 65:
                        task_nimbus = reader.ReadInt32();
                        break;
                    case 66:
						var subItem_66 = ProtoReader.StartSubItem(reader);
						if (chivalrouslimit == null)
						{
							chivalrouslimit = new SyncMap();
						}
						READKEY keyFun_66 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadUInt32();
						};
						READVALUE valueFun_66 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							subReader.ReadFieldHeader();
							// Values are stored as boxed uint here too, so both readers leave the
							// map with the same key and value types.
							proxy[key] = subReader.ReadUInt32();
						};
						chivalrouslimit.SetReadKeyFun(keyFun_66);
						chivalrouslimit.SetReadValueFun(valueFun_66);
                        chivalrouslimit.Read(reader);
                        ProtoReader.EndSubItem(subItem_66, reader);
                        break;
                    case 67:
                        gardener_point = reader.ReadInt32();
                        break;
                    case 68:
						var subItem_68 = ProtoReader.StartSubItem(reader);
						if (dailygetgardenerpointmap == null)
						{
							dailygetgardenerpointmap = new SyncMap();
						}
						READKEY keyFun_68 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadUInt32();
						};
						READVALUE valueFun_68 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							subReader.ReadFieldHeader();
							proxy[key] = subReader.ReadUInt32();
						};
						dailygetgardenerpointmap.SetReadKeyFun(keyFun_68);
						dailygetgardenerpointmap.SetReadValueFun(valueFun_68);
                        dailygetgardenerpointmap.Read(reader);
                        ProtoReader.EndSubItem(subItem_68, reader);
                        break;
                    case 69:
                        max_combat = reader.ReadUInt32();
                        break;
                    case 70:
                        var subItem_70 = ProtoReader.StartSubItem(reader);
                        if (player_icon_data == null)
                        {
                            player_icon_data = new PlayerIconData();
                        }
                        player_icon_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_70, reader);
                        break;
                    case 71:
                        var subItem_71 = ProtoReader.StartSubItem(reader);
                        if (city_data == null)
                        {
                            city_data = new CityData();
                        }
                        city_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_71, reader);
                        break;
                    case 74:
                        lock_state = reader.ReadInt32();
                        break;
                    case 75:
                        week_world_celebrate_times = reader.ReadInt32();
                        break;
                    case 76:
                        rune_point = reader.ReadInt32();
                        break;
                    case 77:
                        god_weapon_id = reader.ReadInt32();
                        break;
                    case 78:
                        tian_gang_class = reader.ReadInt32();
                        break;
                    case 79:
                        limit_tian_gang_class = reader.ReadInt32();
                        break;
                    case 80:
                        // The list is rebuilt from the consecutive tag-80 elements, as in the sync
                        // path.
                        int num_80 = reader.FieldNumber;
                        // The list is cleared here as well. A snapshot that carries tag 80 sets
                        // exactly its own elements, and one without tag 80 leaves the old list
                        // unchanged.
                        resource_list.Clear();
                        do
                        {
                            var subItem_80 = ProtoReader.StartSubItem(reader);
                            Resource item = new Resource();
                            // Elements in a full read are filled by Resource.Read, not by
                            // SyncReadFromStream, so none of them records changes.
                            item.Read(reader);
                            resource_list.Add(item);
                            ProtoReader.EndSubItem(subItem_80, reader);
                        } while (reader.TryReadFieldHeader(num_80));
                        break;
                    case 81:
                        var subItem_81 = ProtoReader.StartSubItem(reader);
                        if (manual_data == null)
                        {
                            manual_data = new ManualData();
                        }
                        manual_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_81, reader);
                        break;
                    case 82:
                        state_id = reader.ReadInt32();
                        break;
                    case 83:
                        head_id = reader.ReadInt32();
                        break;
                    case 84:
                        var subItem_84 = ProtoReader.StartSubItem(reader);
                        if (pay_event == null)
                        {
                            pay_event = new PayEvent();
                        }
                        pay_event.Read(reader);
                        ProtoReader.EndSubItem(subItem_84, reader);
                        break;
                    case 85:
                        var subItem_85 = ProtoReader.StartSubItem(reader);
                        if (fashion_data == null)
                        {
                            fashion_data = new Fashion();
                        }
                        fashion_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_85, reader);
                        break;
                    case 86:
                        answer_value = reader.ReadInt32();
                        break;
                    case 87:
						var subItem_87 = ProtoReader.StartSubItem(reader);
						if (refines == null)
						{
							refines = new SyncMap();
						}
						READKEY keyFun_87 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadUInt32();
						};
						READVALUE valueFun_87 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							if (!proxy.ContainsKey(key))
							{
								proxy[key] = null;
							}
							Refine value = proxy[key] as Refine;
							subReader.ReadFieldHeader();
							var subItem_0 = ProtoReader.StartSubItem(subReader);
							if (value == null)
							{
								value = new Refine();
							}
							value.Read(subReader);
							proxy[key] = value;
							ProtoReader.EndSubItem(subItem_0, subReader);
						};
						refines.SetReadKeyFun(keyFun_87);
						refines.SetReadValueFun(valueFun_87);
                        refines.Read(reader);
                        ProtoReader.EndSubItem(subItem_87, reader);
                        break;
                    case 88:
                        var subItem_88 = ProtoReader.StartSubItem(reader);
                        if (offline_data == null)
                        {
                            offline_data = new OfflineData();
                        }
                        offline_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_88, reader);
                        break;
                    case 89:
                        var subItem_89 = ProtoReader.StartSubItem(reader);
                        if (rune_data == null)
                        {
                            rune_data = new RuneSysData();
                        }
                        rune_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_89, reader);
                        break;
                    // auto_eat is decoded with ReadBoolean in both readers, so both paths give the
                    // same result for the same payload.
                    case 90:
                        auto_eat = reader.ReadBoolean();
                        break;
                    case 91:
                        var subItem_91 = ProtoReader.StartSubItem(reader);
                        if (draw_data == null)
                        {
                            draw_data = new DrawStruct();
                        }
                        draw_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_91, reader);
                        break;
                    case 92:
                        var subItem_92 = ProtoReader.StartSubItem(reader);
                        if (exp_pill_data == null)
                        {
                            exp_pill_data = new ExpPillData();
                        }
                        exp_pill_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_92, reader);
                        break;
                    case 93:
						var subItem_93 = ProtoReader.StartSubItem(reader);
						if (openserveractivity == null)
						{
							openserveractivity = new SyncMap();
						}
						READKEY keyFun_93 = delegate(ProtoReader subReader)
						{
							subReader.ReadFieldHeader();
							return subReader.ReadInt32();
						};
						READVALUE valueFun_93 = delegate(object map, object key, ProtoReader subReader)
						{
							Dictionary<object, object> proxy = map as Dictionary<object, object>;
							if (!proxy.ContainsKey(key))
							{
								proxy[key] = null;
							}
							OpenServerActivity value = proxy[key] as OpenServerActivity;
							subReader.ReadFieldHeader();
							var subItem_0 = ProtoReader.StartSubItem(subReader);
							if (value == null)
							{
								value = new OpenServerActivity();
							}
							value.Read(subReader);
							proxy[key] = value;
							ProtoReader.EndSubItem(subItem_0, subReader);
						};
						openserveractivity.SetReadKeyFun(keyFun_93);
						openserveractivity.SetReadValueFun(valueFun_93);
                        openserveractivity.Read(reader);
                        ProtoReader.EndSubItem(subItem_93, reader);
                        break;
                    case 94:
                        open_server_time = reader.ReadInt32();
                        break;
                    case 95:
                        trump_id = reader.ReadInt32();
                        break;
                    case 96:
                        fight_mode = reader.ReadUInt32();
                        break;
                    case 97:
                        var subItem_97 = ProtoReader.StartSubItem(reader);
                        if (star_equip == null)
                        {
                            star_equip = new StarEquipData();
                        }
                        star_equip.Read(reader);
                        ProtoReader.EndSubItem(subItem_97, reader);
                        break;
                    case 98:
                        meridian_id = reader.ReadUInt32();
                        break;
                    case 99:
                        var subItem_99 = ProtoReader.StartSubItem(reader);
                        if (career_transfer == null)
                        {
                            career_transfer = new CareerTransferData();
                        }
                        career_transfer.Read(reader);
                        ProtoReader.EndSubItem(subItem_99, reader);
                        break;
                    case 100:
                        team_id = reader.ReadUInt32();
                        break;
                    case 101:
                        var subItem_101 = ProtoReader.StartSubItem(reader);
                        if (immortal == null)
                        {
                            immortal = new ImmortalRecord();
                        }
                        immortal.Read(reader);
                        ProtoReader.EndSubItem(subItem_101, reader);
                        break;
                    case 102:
                        var subItem_102 = ProtoReader.StartSubItem(reader);
                        if (wish_data == null)
                        {
                            wish_data = new WishRecord();
                        }
                        wish_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_102, reader);
                        break;
                    case 103:
                        var subItem_103 = ProtoReader.StartSubItem(reader);
                        if (matrix == null)
                        {
                            matrix = new MatrixRecord();
                        }
                        matrix.Read(reader);
                        ProtoReader.EndSubItem(subItem_103, reader);
                        break;
                    case 104:
                        var subItem_104 = ProtoReader.StartSubItem(reader);
                        if (mount_sync_data == null)
                        {
                            mount_sync_data = new MountSyncRecord();
                        }
                        mount_sync_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_104, reader);
                        break;
                    case 105:
                        merge_server_time = reader.ReadInt32();
                        break;
                    case 106:
                        holy_id = reader.ReadInt32();
                        break;
                    case 107:
                        var subItem_107 = ProtoReader.StartSubItem(reader);
                        if (shenyin_data == null)
                        {
                            shenyin_data = new ShenYinData();
                        }
                        shenyin_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_107, reader);
                        break;
                    case 108:
                        var subItem_108 = ProtoReader.StartSubItem(reader);
                        if (child_data == null)
                        {
                            child_data = new ImmortalChildRecord();
                        }
                        child_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_108, reader);
                        break;
                    case 109:
                        int num_109 = reader.FieldNumber;
                        // names is cleared and rebuilt the same way as in the sync path, with
                        // UseName.Read for each element.
                        names.Clear();
                        do
                        {
                            var subItem_109 = ProtoReader.StartSubItem(reader);
                            UseName item = new UseName();
                            item.Read(reader);
                            names.Add(item);
                            ProtoReader.EndSubItem(subItem_109, reader);
                        } while (reader.TryReadFieldHeader(num_109));
                        break;
                    case 110:
                        var subItem_110 = ProtoReader.StartSubItem(reader);
                        if (mythical_creature_data == null)
                        {
                            mythical_creature_data = new MythicalCreatureData();
                        }
                        mythical_creature_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_110, reader);
                        break;
                    case 111:
                        var subItem_111 = ProtoReader.StartSubItem(reader);
                        if (kun_data == null)
                        {
                            kun_data = new KunRecord();
                        }
                        kun_data.Read(reader);
                        ProtoReader.EndSubItem(subItem_111, reader);
                        break;
                    default:
						// The default case needs LuaManager.Instance to hold a Lua environment,
						// just as the sync path does. A snapshot made only of known tags never
						// reaches this line.
						LuaEnv lua_env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							// extend was set to null at the top of Read. The first unknown field
							// of each full read therefore creates a new table here.
							extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						// This is the full-read variant. Without the flag set, no change names are
						// recorded for script-side fields.
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, fieldNumber);
                        // ReadFieldItem must consume the field's payload, as its sync counterpart
                        // does, so the loop can resume at the next header.
                        break;
                }
            }
            
        }
		
		
        
        /// <summary>
        /// This writes fields in ascending tag order. Any field equal to its default is skipped.
        /// The receiver keeps its old value for a skipped field, so setting a value back to 0, ""
        /// or null cannot be sent this way.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // player_id
			if (this.player_id != default(uint))
			{
				// Int fields are written as varints. A negative int32 is sign-extended to 64 bits,
				// so a value like -1 takes 10 bytes on the wire, while 1 takes only 1 byte.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				// WriteUInt32 emits an unsigned varint. An id of 4294967295 takes five bytes after
				// the one-byte header.
				ProtoWriter.WriteUInt32(this.player_id, writer);
			}
            // player_name
			if (this.player_name != "")
			{
				// Strings use the length-delimited type. The header is (2 << 3) | 2, which is 18,
				// followed by the byte length and then the UTF-8 bytes.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.player_name, writer);
			}
            // account_id
			if (this.account_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.account_id, writer);
			}
            // sex
			if (this.sex != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.sex, writer);
			}
            // model_id
			if (this.model_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.model_id, writer);
			}
            // career
			if (this.career != default(int))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.career, writer);
			}
            // level
			if (this.level != default(int))
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.level, writer);
			}
            // experience
			if (this.experience != default(ulong))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				// WriteUInt64 needs up to ten varint bytes. 18446744073709551615 is the largest
				// value and takes all ten.
				ProtoWriter.WriteUInt64(this.experience, writer);
			}
            // combat
			if (this.combat != default(int))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.combat, writer);
			}
            // base_fight_attr
			if (this.base_fight_attr != null)
			{
				// Nested records use the length-delimited wire type. StartSubItem and EndSubItem
				// fill in the length once the inner record has been written.
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                // A non-null base_fight_attr is written even when everything inside it is at its
                // default, which gives the header byte 82 and a zero length. A reader that sees
                // this still creates or reuses the object and, on the sync path, flags it.
                var subItemToken_10 = ProtoWriter.StartSubItem(this.base_fight_attr, writer);
                this.base_fight_attr.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_10, writer);
			}
            // init_flag
			if (this.init_flag != default(int))
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.init_flag, writer);
			}
            // yuan_bao
			if (this.yuan_bao != default(int))
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				// yuan_bao, gold and silver each get their own header. Each of the three is
				// written only when it is non-zero, so three zeros write nothing.
				ProtoWriter.WriteInt32(this.yuan_bao, writer);
			}
            // gold
			if (this.gold != default(int))
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.gold, writer);
			}
            // silver
			if (this.silver != default(int))
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.silver, writer);
			}
            // guid_id
			if (this.guid_id != default(int))
			{
				// From tag 16 upward every header takes two bytes. The highest tag here, 111,
				// gives (111 << 3) | 2, which is 890 and still fits in two varint bytes.
				ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.guid_id, writer);
			}
            // guild_name
			if (this.guild_name != "")
			{
				// guild_name is written with header 138, which is (17 << 3) | 2 and takes two
				// bytes, followed by its length and bytes.
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				ProtoWriter.WriteString(this.guild_name, writer);
			}
            // contribution
			if (this.contribution != default(int))
			{
				ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.contribution, writer);
			}
            // week_contribution
			if (this.week_contribution != default(int))
			{
				ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.week_contribution, writer);
			}
            // total_contribution
			if (this.total_contribution != default(int))
			{
				ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.total_contribution, writer);
			}
            // mirror_arena_score
			if (this.mirror_arena_score != default(int))
			{
				ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.mirror_arena_score, writer);
			}
            // shopitem
			if (this.shopitem != null)
			{
				// The whole map is written, with every entry it holds, through SyncMap.Write.
				ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                // The map is written whenever the member is not null, even with no entries. That
                // costs header 186, which takes two bytes, plus a zero length.
                var subItemToken_23 = ProtoWriter.StartSubItem(this.shopitem, writer);
                this.shopitem.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_23, writer);
			}
            // sfnumber
			if (this.sfnumber != default(int))
			{
				ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.sfnumber, writer);
			}
            // rfnumber
			if (this.rfnumber != default(int))
			{
				ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.rfnumber, writer);
			}
            // teampve_count
			if (this.teampve_count != default(int))
			{
				ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.teampve_count, writer);
			}
            // arena_point
			if (this.arena_point != default(int))
			{
				ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.arena_point, writer);
			}
            // arena_challenge_times
			if (this.arena_challenge_times != default(int))
			{
				ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.arena_challenge_times, writer);
			}
            // pvpdata
			if (this.pvpdata != null)
			{
				ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                var subItemToken_29 = ProtoWriter.StartSubItem(this.pvpdata, writer);
                this.pvpdata.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_29, writer);
			}
            // logindays
			if (this.logindays != default(int))
			{
				ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.logindays, writer);
			}
            // stall_opengrids
			if (this.stall_opengrids != default(int))
			{
				ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.stall_opengrids, writer);
			}
            // demon_number
			if (this.demon_number != default(int))
			{
				ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.demon_number, writer);
			}
            // vigorachievemap
			if (this.vigorachievemap != null)
			{
				ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
                var subItemToken_33 = ProtoWriter.StartSubItem(this.vigorachievemap, writer);
                // vigorachievemap is written under the same rule as shopitem. It is present
                // whenever it is not null, whatever it holds.
                this.vigorachievemap.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_33, writer);
			}
            // daily_treasuremap_get_num
			if (this.daily_treasuremap_get_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.daily_treasuremap_get_num, writer);
			}
            // daily_catchghost_ring
			if (this.daily_catchghost_ring != default(int))
			{
				ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.daily_catchghost_ring, writer);
			}
            // chivalrous
			if (this.chivalrous != default(int))
			{
				ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.chivalrous, writer);
			}
            // daily_activity_value
			if (this.daily_activity_value != default(int))
			{
				ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.daily_activity_value, writer);
			}
            // weekly_doubleaward_value
			if (this.weekly_doubleaward_value != -1)
			{
				// Here -1 is the skipped value, not 0. A Player holding 0 sends header 304, which
				// takes two bytes, followed by the single byte 0.
				ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.weekly_doubleaward_value, writer);
			}
            // weekly_doubleaward_use_value
			if (this.weekly_doubleaward_use_value != -1)
			{
				// Tag 39 follows the same -1 rule. A value of 0 is sent under header 312.
				ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.weekly_doubleaward_use_value, writer);
			}
            // use_nei_gong_dan_num
			if (this.use_nei_gong_dan_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.use_nei_gong_dan_num, writer);
			}
            // nimbus
			if (this.nimbus != default(int))
			{
				ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.nimbus, writer);
			}
            // last_stroge_exp_add_timestamp
			if (this.last_stroge_exp_add_timestamp != default(int))
			{
				ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.last_stroge_exp_add_timestamp, writer);
			}
            // stroge_exp
			if (this.stroge_exp != default(ulong))
			{
				ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
				ProtoWriter.WriteUInt64(this.stroge_exp, writer);
			}
            // today_get_offer_token_num
			if (this.today_get_offer_token_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.today_get_offer_token_num, writer);
			}
            // today_get_offer_award_num
			if (this.today_get_offer_award_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.today_get_offer_award_num, writer);
			}
            // answer_right_num
			if (this.answer_right_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.answer_right_num, writer);
			}
            // arena_cup
			if (this.arena_cup != default(int))
			{
				ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.arena_cup, writer);
			}
            // event_node
			if (this.event_node != default(int))
			{
				ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.event_node, writer);
			}
            // formation_data
			if (this.formation_data != null)
			{
				ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                var subItemToken_49 = ProtoWriter.StartSubItem(this.formation_data, writer);
                // formation_data is written whole through its own Write, as a complete record and
                // not as a set of changes.
                this.formation_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_49, writer);
			}
            // guild_level
			if (this.guild_level != default(int))
			{
				ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.guild_level, writer);
			}
            // title_data
			if (this.title_data != null)
			{
				ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                var subItemToken_51 = ProtoWriter.StartSubItem(this.title_data, writer);
                this.title_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_51, writer);
			}
            // guild_place
			if (this.guild_place != default(int))
			{
				ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.guild_place, writer);
			}
            // item_stroge_exp
			if (this.item_stroge_exp != default(int))
			{
				ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_stroge_exp, writer);
			}
            // wing_data
			if (this.wing_data != null)
			{
				ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
                var subItemToken_54 = ProtoWriter.StartSubItem(this.wing_data, writer);
                this.wing_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_54, writer);
			}
            // daily_guild_reward_ring
			if (this.daily_guild_reward_ring != default(int))
			{
				ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.daily_guild_reward_ring, writer);
			}
            // playerachievedata
			if (this.playerachievedata != null)
			{
				ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
                var subItemToken_56 = ProtoWriter.StartSubItem(this.playerachievedata, writer);
                this.playerachievedata.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_56, writer);
			}
            // chess_status
			if (this.chess_status != default(int))
			{
				ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.chess_status, writer);
			}
            // stars
			if (this.stars != default(int))
			{
				ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.stars, writer);
			}
            // daily_chivalrous
			if (this.daily_chivalrous != default(int))
			{
				ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.daily_chivalrous, writer);
			}
            // mate_id
			if (this.mate_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.mate_id, writer);
			}
            // pet_sync_data
			if (this.pet_sync_data != null)
			{
				ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
                var subItemToken_63 = ProtoWriter.StartSubItem(this.pet_sync_data, writer);
                this.pet_sync_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_63, writer);
			}
            // show_home
			if (this.show_home != default(int))
			{
				ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.show_home, writer);
			}
            // task_nimbus
			if (this.task_nimbus != default(int))
			{
				ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.task_nimbus, writer);
			}
            // chivalrouslimit
			if (this.chivalrouslimit != null)
			{
				ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
                var subItemToken_66 = ProtoWriter.StartSubItem(this.chivalrouslimit, writer);
                // chivalrouslimit is written through SyncMap.Write. The readers above store its
                // entries with boxed uint keys and values.
                this.chivalrouslimit.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_66, writer);
			}
            // gardener_point
			if (this.gardener_point != default(int))
			{
				ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.gardener_point, writer);
			}
            // dailygetgardenerpointmap
			if (this.dailygetgardenerpointmap != null)
			{
				ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
                var subItemToken_68 = ProtoWriter.StartSubItem(this.dailygetgardenerpointmap, writer);
                this.dailygetgardenerpointmap.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_68, writer);
			}
            // max_combat
			if (this.max_combat != default(uint))
			{
				ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
				// max_combat goes out as an unsigned varint, which matches ReadUInt32 in both
				// readers.
				ProtoWriter.WriteUInt32(this.max_combat, writer);
			}
            // player_icon_data
			if (this.player_icon_data != null)
			{
				ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
                var subItemToken_70 = ProtoWriter.StartSubItem(this.player_icon_data, writer);
                this.player_icon_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_70, writer);
			}
            // city_data
			if (this.city_data != null)
			{
				ProtoWriter.WriteFieldHeader(71, WireType.String, writer);
                var subItemToken_71 = ProtoWriter.StartSubItem(this.city_data, writer);
                this.city_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_71, writer);
			}
            // lock_state
			if (this.lock_state != default(int))
			{
				ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.lock_state, writer);
			}
            // week_world_celebrate_times
			if (this.week_world_celebrate_times != default(int))
			{
				ProtoWriter.WriteFieldHeader(75, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.week_world_celebrate_times, writer);
			}
            // rune_point
			if (this.rune_point != default(int))
			{
				ProtoWriter.WriteFieldHeader(76, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.rune_point, writer);
			}
            // god_weapon_id
			if (this.god_weapon_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(77, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.god_weapon_id, writer);
			}
            // tian_gang_class
			if (this.tian_gang_class != default(int))
			{
				ProtoWriter.WriteFieldHeader(78, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.tian_gang_class, writer);
			}
            // limit_tian_gang_class
			if (this.limit_tian_gang_class != default(int))
			{
				ProtoWriter.WriteFieldHeader(79, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.limit_tian_gang_class, writer);
			}
            // resource_list
			if (this.resource_list != null)
			{
				// Each element gets its own tag-80 header. An empty list writes nothing, and a
				// reader then keeps whatever list it already had.
				foreach (var stream_80 in this.resource_list)
                {
                    // Three Resource entries produce three tag-80 headers in a row. That is
                    // exactly the run a reader's do-while loop consumes in one pass of its case.
                    ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
                    var subItemToken_80 = ProtoWriter.StartSubItem(stream_80, writer);
                    // Elements are written in list order, and a reader keeps that order because it
                    // appends them as they arrive.
                    stream_80.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken_80, writer);
                }
			}
            // manual_data
			if (this.manual_data != null)
			{
				ProtoWriter.WriteFieldHeader(81, WireType.String, writer);
                var subItemToken_81 = ProtoWriter.StartSubItem(this.manual_data, writer);
                this.manual_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_81, writer);
			}
            // state_id
			if (this.state_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(82, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state_id, writer);
			}
            // head_id
			if (this.head_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(83, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.head_id, writer);
			}
            // pay_event
			if (this.pay_event != null)
			{
				ProtoWriter.WriteFieldHeader(84, WireType.String, writer);
                var subItemToken_84 = ProtoWriter.StartSubItem(this.pay_event, writer);
                this.pay_event.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_84, writer);
			}
            // fashion_data
			if (this.fashion_data != null)
			{
				ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
                var subItemToken_85 = ProtoWriter.StartSubItem(this.fashion_data, writer);
                this.fashion_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_85, writer);
			}
            // answer_value
			if (this.answer_value != default(int))
			{
				ProtoWriter.WriteFieldHeader(86, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.answer_value, writer);
			}
            // refines
			if (this.refines != null)
			{
				ProtoWriter.WriteFieldHeader(87, WireType.String, writer);
                var subItemToken_87 = ProtoWriter.StartSubItem(this.refines, writer);
                this.refines.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_87, writer);
			}
            // offline_data
			if (this.offline_data != null)
			{
				ProtoWriter.WriteFieldHeader(88, WireType.String, writer);
                var subItemToken_88 = ProtoWriter.StartSubItem(this.offline_data, writer);
                this.offline_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_88, writer);
			}
            // rune_data
			if (this.rune_data != null)
			{
				ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
                var subItemToken_89 = ProtoWriter.StartSubItem(this.rune_data, writer);
                this.rune_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_89, writer);
			}
            // auto_eat
			if (this.auto_eat != default(bool))
			{
				// A bool is written only when it is true. False is the default and is never sent.
				ProtoWriter.WriteFieldHeader(90, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(this.auto_eat, writer);
			}
            // draw_data
			if (this.draw_data != null)
			{
				ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
                var subItemToken_91 = ProtoWriter.StartSubItem(this.draw_data, writer);
                this.draw_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_91, writer);
			}
            // exp_pill_data
			if (this.exp_pill_data != null)
			{
				ProtoWriter.WriteFieldHeader(92, WireType.String, writer);
                var subItemToken_92 = ProtoWriter.StartSubItem(this.exp_pill_data, writer);
                this.exp_pill_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_92, writer);
			}
            // openserveractivity
			if (this.openserveractivity != null)
			{
				ProtoWriter.WriteFieldHeader(93, WireType.String, writer);
                var subItemToken_93 = ProtoWriter.StartSubItem(this.openserveractivity, writer);
                this.openserveractivity.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_93, writer);
			}
            // open_server_time
			if (this.open_server_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(94, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.open_server_time, writer);
			}
            // trump_id
			if (this.trump_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(95, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.trump_id, writer);
			}
            // fight_mode
			if (this.fight_mode != default(uint))
			{
				ProtoWriter.WriteFieldHeader(96, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.fight_mode, writer);
			}
            // star_equip
			if (this.star_equip != null)
			{
				ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
                var subItemToken_97 = ProtoWriter.StartSubItem(this.star_equip, writer);
                this.star_equip.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_97, writer);
			}
            // meridian_id
			if (this.meridian_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(98, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.meridian_id, writer);
			}
            // career_transfer
			if (this.career_transfer != null)
			{
				ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
                var subItemToken_99 = ProtoWriter.StartSubItem(this.career_transfer, writer);
                this.career_transfer.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_99, writer);
			}
            // team_id
			if (this.team_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.team_id, writer);
			}
            // immortal
			if (this.immortal != null)
			{
				ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
                var subItemToken_101 = ProtoWriter.StartSubItem(this.immortal, writer);
                this.immortal.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_101, writer);
			}
            // wish_data
			if (this.wish_data != null)
			{
				ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
                var subItemToken_102 = ProtoWriter.StartSubItem(this.wish_data, writer);
                this.wish_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_102, writer);
			}
            // matrix
			if (this.matrix != null)
			{
				ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
                var subItemToken_103 = ProtoWriter.StartSubItem(this.matrix, writer);
                this.matrix.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_103, writer);
			}
            // mount_sync_data
			if (this.mount_sync_data != null)
			{
				ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
                var subItemToken_104 = ProtoWriter.StartSubItem(this.mount_sync_data, writer);
                this.mount_sync_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_104, writer);
			}
            // merge_server_time
			if (this.merge_server_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(105, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.merge_server_time, writer);
			}
            // holy_id
			if (this.holy_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(106, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.holy_id, writer);
			}
            // shenyin_data
			if (this.shenyin_data != null)
			{
				ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
                var subItemToken_107 = ProtoWriter.StartSubItem(this.shenyin_data, writer);
                this.shenyin_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_107, writer);
			}
            // child_data
			if (this.child_data != null)
			{
				ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
                var subItemToken_108 = ProtoWriter.StartSubItem(this.child_data, writer);
                this.child_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_108, writer);
			}
            // names
			if (this.names != null)
			{
				// This uses the same repeated pattern as resource_list, with one tag-109 header
				// per element.
				foreach (var stream_109 in this.names)
                {
                    ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
                    var subItemToken_109 = ProtoWriter.StartSubItem(stream_109, writer);
                    // names elements are written in list order under tag 109, one block each. The
                    // readers rebuild them into a list of the same length and order.
                    stream_109.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken_109, writer);
                }
			}
            // mythical_creature_data
			if (this.mythical_creature_data != null)
			{
				ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
                var subItemToken_110 = ProtoWriter.StartSubItem(this.mythical_creature_data, writer);
                this.mythical_creature_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_110, writer);
			}
            // kun_data
			if (this.kun_data != null)
			{
				// kun_data has the highest tag, 111, so it is written last. Nothing from extend
				// follows, because Write emits only the members of this class. Fields kept in the
				// Lua table are not sent back out.
				ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
                var subItemToken_111 = ProtoWriter.StartSubItem(this.kun_data, writer);
                this.kun_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken_111, writer);
			}
		}
    }
}
