/*
 * Maps a numeric message id to the C# class that carries that message, so code holding only an id
 * can get a Type to construct or inspect. The lookup is one stateless switch, so it needs no setup
 * and no particular call order. The ids for the treasure, story, guide, direct, treasure map,
 * offer token and select player messages equal the MsgId values those classes set in their
 * constructors in MsgExtend. Change both places together when an id changes or a message is added.
 */
using game_common.net_msg;
using System;
namespace ProtoBuf.Net
{
    /// <summary>
    ///  主要是用来写Lua时使用
    /// </summary>
    static class MsgEnum
    {
        /// <summary>
        /// Returns the message type for msg_id, or null when no case matches, so callers must check
        /// for null before using the result. For example, Get(2391833716u) yields
        /// typeof(MsgResponseBuyTreasureMap). Get(1305680017u) is the MsgId that
        /// PlayerUseOfferTokenInfo sets for itself, but it matches no case and returns null. In the
        /// shown code that class is only read and written as an entry inside
        /// MsgResponseGetUseOfferToken.
        /// </summary>
        public static Type Get(uint msg_id)
        {
            // Each label is a uint constant, and a duplicated label is a compile error, so two
            // classes cannot share an id within this table. Nothing here checks that a class's own
            // MsgId equals its label, though.
            switch (msg_id)
            {
                case 1328181847u:
                  return typeof(MsgResponseCharacter);
                case 180039394u:
                   return typeof(MsgResponseNew6v6Finsh);
                case 3974129008u:
                  return typeof(MsgRequestOpenGame);//打开游戏请严重信息  无视 game_state
                case 1974778985u:
                  return typeof(MsgRequestCreateCharacter);
                case 1546586092u:
                   return typeof(MsgRequestLoginGame);
                case 201328014u:
                  return typeof(MsgResponseOpenGame);
                case 3325417409u:
                   return typeof(MsgResponseCreateCharacter);
                case 3142394463u:
                  return typeof(MsgResponseLoginGame);
                case 2617208791u:
                  return typeof(MsgRequestLogoutGame);//登出游戏
                case 738101296u:
                   return typeof(MsgRequestEnterBattleBig);
                case 183153854u:
                  return typeof(MsgResponseBattleBegin);//战斗开始
                case 3926392707u:
                  return typeof(MsgResponseEnterBattle); //通知客户端开始加载战斗资源
                case 429433690u:
                   return typeof(MsgRequestEnterBattleData); //客户端加载完成并请求进入战斗
                case 3655095061u:
                   return typeof(MsgRequestClientLoadBattle); //客户端加载完成
                case 1987794042u:
                   return typeof(MsgResponseBattleData); //通知客户端资源加载完成，并开始接受战斗数据
                case 3063729552u:
                   return typeof(MsgResponseEnterBattleStatus); //新增: 是否允许开始战斗
                case 1734206158u:
                   return typeof(MsgResponseHeroBattleMission); //新增: 找同伴直接推送
                case 3184125426u:
                   return typeof(MsgRequestOperation); //其中头部目前有
                case 765302151u:
                   return typeof(MsgResponseOperation);
                case 2747967890u:
                   return typeof(MsgResponsePushGameInfo); //推送操作
                case 2689681810u:
                   return typeof(MsgResponsePushUpdateBattleInfo); //上行推送 服务器--》 客户端
                case 140677186u:
                   return typeof(MsgRequestServerFrameList); //补帧
                case 4051245731u:
                   return typeof(MsgResponseServerFrameList); //补帧应答
                case 539136625u:
                   return typeof(MsgResponseEnterNext); //推送进入下一关
                case 3693251186u:
                   return typeof(MsgResponseOperationServer); //操作推送,v1
                case 2656064464u:
                   return typeof(MsgRequestPlayAgain); //再来一局请求
                case 3637381496u:
                   return typeof(MsgRequestReconnect); //断线重连
                case 1962409864u:
                   return typeof(MsgResponseReconnectData); //断线同步
                case 412987077u:
                   return typeof(MsgRequestChangeAvatar); //自己选手修改
                case 204819725u:
                   return typeof(MsgResponseChangeAvatar);
                case 1361012480u:
                   return typeof(MsgNotifyServerRestartNotice); //推送服务器维护公告
                case 2896577123u:
                   return typeof(MsgResponseBattlePrepare);
                case 2585222600u:
                   return typeof(MsgResponseBattleInfo);
                case 2496257342u:
                   return typeof(MsgNotifyActive);
                case 151088016u:
                   return typeof(MsgResponseBlockColorList);
                case 869794130u:
                   return typeof(MsgResponsePlayerDataNotice);
                case 2462344419u:
                   return typeof(MsgRequestZ);
                case 3383264160u:
                   return typeof(MsgRequestFullZ);
                case 3396914412u:
                   return typeof(LvMsgRequestAlterRoleName);
                case 1328181848u:
                   return typeof(MsgResponseAlterRoleNameResult);
                case 987530684u:
                   return typeof(MsgRequestUseSoulToken);
                case 2419037697u:
                   return typeof(MsgResponseUseSoulToken);
                case 2055418053u:
                   return typeof(MsgResponseUpdateToken);
                case 95028558u:
                   return typeof(MsgRequestAddMedal);
                case 1670137265u:
                   return typeof(MsgRequestDelMedal);
                case 4239221920u:
                   return typeof(MsgNotifyAddMedal);
                case 1828871582u:
                   return typeof(MsgNotifyDelMedal);
                case 391383843u:
                   return typeof(MsgResponseUpdateItem);
                case 3143324482u:
                   return typeof(MsgRequestUseItem);
                case 265568743u:
                   return typeof(MsgResponseUpdateHero);
                case 539108063u:
                   return typeof(MsgResponseAddRes);
                case 2068364695u:
                   return typeof(MsgRequestLvUnRapHero);
                case 1917998088u:
                   return typeof(MsgRequestLvRapHero);
                case 952568980u:
                   return typeof(MsgRequestLvHeroUpgrade);
                case 2069019575u:
                   return typeof(MsgRequestLvHeroUseUpgradeToken);
                case 3255803037u:
                   return typeof(MsgResponseLvHeroUseUpgradeToken);
                case 4172531390u:
                   return typeof(MsgRequestPlayerInfo);
                case 1211309109u:
                   return typeof(MsgResponsePlayerInfo);
                case 4153621261u:
                   return typeof(MsgResponseUserPlayChange);
                case 349064174u:
                   return typeof(MsgResponseChangeHero);
                case 1603150566u:
                   return typeof(MsgRequestLvTestNow);
                case 3391560078u:
                   return typeof(MsgResponseLvHeroUpgrade);
                case 2863499930u:
                  return typeof(MsgResponsePlayerRankInfo);
                case 2884417855u:
                   return typeof(MsgRequestPlayerRankInfo);
                case 3039052976u:
                   return typeof(MsgResponsePlayerRankInfo2);
                case 3110302214u:
                   return typeof(MsgRequestPlayerRankInfo2);
                case 2442972410u:
                   return typeof(MsgPT_HERO_RANK_INFO);
                case 3515599046u:
                   return typeof(MsgRequestViewFriend);
                // From this case down to the default, each value equals the MsgId assigned in the
                // constructor of the named class. For example, MsgRequestCollectTreasure sets
                // 1627970728 and MsgRequestUseOfferToken sets 1497686001.
                case 1627970728u:
                   return typeof(MsgRequestCollectTreasure);
                case 2254550656u:
                   return typeof(MsgResponseCollectTreasure);
                case 938550475u:
                   return typeof(MsgRequestUpdateStoryProgress);
                case 1581481906u:
                   return typeof(MsgRequestFinishGuide);
                case 1398791797u:
                   return typeof(MsgRequestFinishDirect);
                case 1607947130u:
                   return typeof(MsgRequestBuyTreasureMap);
                case 2391833716u:
                   return typeof(MsgResponseBuyTreasureMap);
                case 2912533431u:
                   return typeof(MsgRequestBuyTreasureMapTask);
                case 817624793u:
                   return typeof(MsgResponseBuyTreasureMapTask);
                case 1424290827u:
                   return typeof(MsgRequestBuySuperTreasureMap);
                case 4268988953u:
                   return typeof(MsgResponseBuySuperTreasureMap);
                case 2132341992u:
                   return typeof(MsgRequestGetUseOfferToken);
                case 1246377336u:
                   return typeof(MsgResponseGetUseOfferToken);
                case 1274305997u:
                   return typeof(MsgRequestSelectPlayer);
                case 1497686001u:
                   return typeof(MsgRequestUseOfferToken);
                // Any id not listed above lands here and leaves the switch without choosing a
                // type.
                default:
                   break;
            }
            // null is the only not-found signal; an unrecognised id does not throw.
            return null;
        }
    }
}
