/*
 * Runs, one after another, the static Register method of each per-module registration class in
 * game_common.net_msg. The one shown here, AbyssBossSysMsg_register, calls MsgFactory.RegCreator
 * once per message class, pairing that class with the numeric id its constructor stores in MsgId;
 * the other calls follow the same form. The class keeps no state of its own, so every effect of
 * Register lands in MsgFactory.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

/// <summary>
/// Only a static method is used, so callers invoke ProtoFactoryRegistor.Register() directly and
/// never need an instance.
/// </summary>
public class ProtoFactoryRegistor
{
	/// <summary>
	/// Nothing here stops a second run: calling Register again repeats every registration below,
	/// and what happens then depends on how RegCreator treats an id it already holds. No call is
	/// wrapped in try/catch, so an exception from one module's Register stops every call after it
	/// from running.
	/// </summary>
	public static void Register() 
	{
		
		// The calls run strictly in the order written. Each class is named with its full namespace
		// because this file has no using directive for game_common.net_msg. A new module is added
		// with one more line of the same form, and its Register then runs in that position.
		game_common.net_msg.Player_register.Register();
		
		game_common.net_msg.Login_register.Register();
		
		game_common.net_msg.CrossMsg_register.Register();
		
		game_common.net_msg.Artemis_register.Register();
		
		game_common.net_msg.Scene_register.Register();
		
		game_common.net_msg.CommonStruct_register.Register();
		
		game_common.net_msg.Error_register.Register();
		
		game_common.net_msg.Chat_register.Register();
		
		game_common.net_msg.Bag_register.Register();
		
		game_common.net_msg.BagMsg_register.Register();
		
		game_common.net_msg.Fight_register.Register();
		
		game_common.net_msg.NetObj_register.Register();
		
		game_common.net_msg.TeamMsg_register.Register();
		
		game_common.net_msg.Equip_register.Register();
		
		game_common.net_msg.EquipMsg_register.Register();
		
		game_common.net_msg.Monster_register.Register();
		
		game_common.net_msg.Task_register.Register();
		
		game_common.net_msg.TaskMsg_register.Register();
		
		game_common.net_msg.SkillMsg_register.Register();
		
		game_common.net_msg.Skill_register.Register();
		
		game_common.net_msg.Friend_register.Register();
		
		game_common.net_msg.FriendMsg_register.Register();
		
		game_common.net_msg.RankMsg_register.Register();
		
		game_common.net_msg.SuccReplyMsg_register.Register();
		
		game_common.net_msg.GuildMsg_register.Register();
		
		game_common.net_msg.Guild_register.Register();
		
		game_common.net_msg.DungeonMsg_register.Register();
		
		game_common.net_msg.Mail_register.Register();
		
		game_common.net_msg.MailMsg_register.Register();
		
		game_common.net_msg.MirrorArenaMsg_register.Register();
		
		game_common.net_msg.OperationMsg_register.Register();
		
		game_common.net_msg.TeamPve_register.Register();
		
		game_common.net_msg.TeamPvP_register.Register();
		
		game_common.net_msg.OtherPlayerMsg_register.Register();
		
		game_common.net_msg.Log_register.Register();
		
		game_common.net_msg.LogMsg_register.Register();
		
		game_common.net_msg.ShopMsg_register.Register();
		
		game_common.net_msg.Npc_register.Register();
		
		game_common.net_msg.StallMsg_register.Register();
		
		game_common.net_msg.StallData_register.Register();
		
		game_common.net_msg.MarketMsg_register.Register();
		
		game_common.net_msg.MarketData_register.Register();
		
		game_common.net_msg.MomentsData_register.Register();
		
		game_common.net_msg.MomentsMsg_register.Register();
		
		game_common.net_msg.StallGameMsg_register.Register();
		
		game_common.net_msg.DemonMsg_register.Register();
		
		game_common.net_msg.WorldLevel_register.Register();
		
		game_common.net_msg.ShareFeedback_register.Register();
		
		game_common.net_msg.CatchGhostMsg_register.Register();
		
		game_common.net_msg.RewardMsg_register.Register();
		
		game_common.net_msg.ChatMsgTips_register.Register();
		
		game_common.net_msg.BoatMsg_register.Register();
		
		game_common.net_msg.BoatData_register.Register();
		
		game_common.net_msg.PlayerOprationMsg_register.Register();
		
		game_common.net_msg.ActivityMsg_register.Register();
		
		game_common.net_msg.ActivityData_register.Register();
		
		game_common.net_msg.FuncChatMsg_register.Register();
		
		game_common.net_msg.GuildGameMsg_register.Register();
		
		game_common.net_msg.InterMsg_register.Register();
		
		game_common.net_msg.GuildGameMsg_register.Register();
		
		game_common.net_msg.RefineryMsg_register.Register();
		
		game_common.net_msg.TrialMsg_register.Register();
		
		game_common.net_msg.Inter_register.Register();
		
		game_common.net_msg.Gm_register.Register();
		
		game_common.net_msg.SiegeWar_register.Register();
		
		game_common.net_msg.SiegeWarMsg_register.Register();
		
		game_common.net_msg.AnswerMsg_register.Register();
		
		game_common.net_msg.ServerMsg_register.Register();
		
		game_common.net_msg.Pet_register.Register();
		
		game_common.net_msg.Dye_register.Register();
		
		game_common.net_msg.DyeMsg_register.Register();
		
		game_common.net_msg.FCodeMsg_register.Register();
		
		game_common.net_msg.ExchangeMsg_register.Register();
		
		game_common.net_msg.PetMsg_register.Register();
		
		game_common.net_msg.Pay_register.Register();
		
		game_common.net_msg.TeamNoticeMsg_register.Register();
		
		game_common.net_msg.ChristmasMsg_register.Register();
		
		game_common.net_msg.LimitActivityMsg_register.Register();
		
		game_common.net_msg.LimitActivity_register.Register();
		
		game_common.net_msg.TitleMsg_register.Register();
		
		game_common.net_msg.RedPacket_register.Register();
		
		game_common.net_msg.RedPacketMsg_register.Register();
		
		game_common.net_msg.RedPacketGame_register.Register();
		
		game_common.net_msg.RedPacketGameMsg_register.Register();
		
		game_common.net_msg.AttendantMsg_register.Register();
		
		game_common.net_msg.EngagedGame_register.Register();
		
		game_common.net_msg.EngagedGameMsg_register.Register();
		
		game_common.net_msg.EngagedMsg_register.Register();
		
		game_common.net_msg.FormationMsg_register.Register();
		
		game_common.net_msg.TianGangMsg_register.Register();
		
		game_common.net_msg.HeroFightMsg_register.Register();
		
		game_common.net_msg.MobaBattleMsg_register.Register();
		
		game_common.net_msg.MobaBattleMsg_register.Register();
		
		game_common.net_msg.Marriage_register.Register();
		
		game_common.net_msg.MarriageGame_register.Register();
		
		game_common.net_msg.GuildRewardMsg_register.Register();
		
		game_common.net_msg.ServiceGoodVoiceMsg_register.Register();
		
		game_common.net_msg.GameGoodVoiceMsg_register.Register();
		
		game_common.net_msg.ServiceChooseBeautyMsg_register.Register();
		
		game_common.net_msg.GameChooseBeautyMsg_register.Register();
		
		game_common.net_msg.BreakLawInform_register.Register();
		
		game_common.net_msg.WingMsg_register.Register();
		
		game_common.net_msg.ChessMsg_register.Register();
		
		game_common.net_msg.AchievementMsg_register.Register();
		
		game_common.net_msg.AchievementData_register.Register();
		
		game_common.net_msg.HomelandMsg_register.Register();
		
		game_common.net_msg.HomelandYardMsg_register.Register();
		
		game_common.net_msg.HomeProp_register.Register();
		
		game_common.net_msg.HuntWarGameMsg_register.Register();
		
		game_common.net_msg.HuntWarMsg_register.Register();
		
		game_common.net_msg.HuntWar_register.Register();
		
		game_common.net_msg.BuildUdpMsg_register.Register();
		
		game_common.net_msg.MentorGameMsg_register.Register();
		
		game_common.net_msg.MentorMsg_register.Register();
		
		game_common.net_msg.AddictionMsg_register.Register();
		
		game_common.net_msg.DemonTowerMsg_register.Register();
		
		game_common.net_msg.TowerDemonMsg_register.Register();
		
		game_common.net_msg.GodWeaponMsg_register.Register();
		
		game_common.net_msg.ArenaMsg_register.Register();
		
		game_common.net_msg.Manual_register.Register();
		
		game_common.net_msg.ManualMsg_register.Register();
		
		game_common.net_msg.KingBattleMsg_register.Register();
		
		game_common.net_msg.RareAnimalsMsg_register.Register();
		
		game_common.net_msg.StallNewMsg_register.Register();
		
		game_common.net_msg.StallWantedMsg_register.Register();
		
		game_common.net_msg.CatchPetMsg_register.Register();
		
		game_common.net_msg.AuctionMsg_register.Register();
		
		game_common.net_msg.SingleChallengeMsg_register.Register();
		
		game_common.net_msg.Fashion_register.Register();
		
		game_common.net_msg.FashionMsg_register.Register();
		
		game_common.net_msg.BuildBattleTcpMsg_register.Register();
		
		game_common.net_msg.DailyActivityBack_register.Register();
		
		game_common.net_msg.WorldBossMsg_register.Register();
		
		game_common.net_msg.WorldBoss_register.Register();
		
		game_common.net_msg.PersonBoss_register.Register();
		
		game_common.net_msg.OffineMsg_register.Register();
		
		game_common.net_msg.RuneMsg_register.Register();
		
		game_common.net_msg.InceptionMsg_register.Register();
		
		game_common.net_msg.InceptionRankMsg_register.Register();
		
		game_common.net_msg.Vip_register.Register();
		
		game_common.net_msg.DrawMsg_register.Register();
		
		game_common.net_msg.Draw_register.Register();
		
		game_common.net_msg.DrawRecordMsg_register.Register();
		
		game_common.net_msg.DrawRecord_register.Register();
		
		game_common.net_msg.OpenServerActivityData_register.Register();
		
		game_common.net_msg.OpenServerActivityMsg_register.Register();
		
		game_common.net_msg.PlayerViewData_register.Register();
		
		game_common.net_msg.TrumpMsg_register.Register();
		
		game_common.net_msg.OpenServerCarnival_register.Register();
		
		game_common.net_msg.CommonActivityData_register.Register();
		
		game_common.net_msg.CommonActivityMsg_register.Register();
		
		game_common.net_msg.CommonActivitySysMsg_register.Register();
		
		game_common.net_msg.Wedding_register.Register();
		
		game_common.net_msg.WeddingGame_register.Register();
		
		game_common.net_msg.OpenServerCarnivalGame_register.Register();
		
		game_common.net_msg.OpenServerCarnivalMsg_register.Register();
		
		game_common.net_msg.InterServiceBossMsg_register.Register();
		
		game_common.net_msg.InterServiceBossSer_register.Register();
		
		game_common.net_msg.TransferMsg_register.Register();
		
		game_common.net_msg.MeridianMsg_register.Register();
		
		game_common.net_msg.MatrixMsg_register.Register();
		
		game_common.net_msg.LevelUpMsg_register.Register();
		
		game_common.net_msg.LevelUpSysMsg_register.Register();
		
		game_common.net_msg.ImmortalMsg_register.Register();
		
		game_common.net_msg.WishMsg_register.Register();
		
		game_common.net_msg.LoverBoxMsg_register.Register();
		
		game_common.net_msg.SettingMsg_register.Register();
		
		game_common.net_msg.RaidMsg_register.Register();
		
		game_common.net_msg.SeasonMsg_register.Register();
		
		game_common.net_msg.HolyBookMsg_register.Register();
		
		game_common.net_msg.StarEquip_register.Register();
		
		game_common.net_msg.StarEquipMsg_register.Register();
		
		game_common.net_msg.HolyMsg_register.Register();
		
		game_common.net_msg.AsgardMsg_register.Register();
		
		game_common.net_msg.RestMsg_register.Register();
		
		game_common.net_msg.Desert_register.Register();
		
		game_common.net_msg.SoulsTowerMsg_register.Register();
		
		game_common.net_msg.LostRuinMsg_register.Register();
		
		game_common.net_msg.InterGuildManorGameMsg_register.Register();
		
		game_common.net_msg.InterGuildManorMsg_register.Register();
		
		game_common.net_msg.InterGuildContestGameMsg_register.Register();
		
		game_common.net_msg.InterGuildContestMsg_register.Register();
		
		game_common.net_msg.LimitData_register.Register();
		
		game_common.net_msg.LimitDataMsg_register.Register();
		
		game_common.net_msg.SystemPreOpenMsg_register.Register();
		
		game_common.net_msg.NewAnswerMsg_register.Register();
		
		game_common.net_msg.FeedBackData_register.Register();
		
		game_common.net_msg.FeedBackMsg_register.Register();
		
		game_common.net_msg.WorldBossPub_register.Register();
		
		// This is the registration defined in AbyssBossSysMsg_Msg.cs. It makes nine RegCreator
		// calls, one for each message class declared there, and each id equals the MsgId that
		// class sets in its constructor.
		game_common.net_msg.AbyssBossSysMsg_register.Register();
		
		game_common.net_msg.NationWarGame_register.Register();
		
		game_common.net_msg.ShenYin_register.Register();
		
		game_common.net_msg.ShenyinMsg_register.Register();
		
		game_common.net_msg.GuildManorGame_register.Register();
		
		game_common.net_msg.GuildManor_register.Register();
		
		game_common.net_msg.ActivityBossMsg_register.Register();
		
		game_common.net_msg.ChangeSexCareer_register.Register();
		
		game_common.net_msg.PetEquipMsg_register.Register();
		
		game_common.net_msg.MountEquipMsg_register.Register();
		
		// This is the final call. Register returns only after every call above has completed
		// without throwing.
		game_common.net_msg.TwMsg_register.Register();
		
	}

}
