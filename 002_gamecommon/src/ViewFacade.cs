/// <summary>
/// Creates every window and view object in the game UI with parameterless constructors and keeps no
/// reference to any of them. Main.InitMVC calls Startup after ModelFacade.Startup and before
/// ViewManager.Init, so these objects exist by the time ViewManager runs Init over its registry.
/// ViewManager.Regist rejects a second view of the same type and logs an error, and ViewManager.Get
/// looks views up by type. A window type therefore belongs in this list once.
/// </summary>
public class ViewFacade
{
    /// <summary>
    /// Meant to run a single time at startup. Calling it again would construct a second object of
    /// every type listed.
    /// </summary>
    public static void Startup()
    {
        // WndDebug is skipped by ViewManager.CloseTopWnd, so it stays open when the other top
        // windows are hidden.
        new WndDebug();
        new WndLogin();
        new WndServerList();
        new WndCreateRoleII();
        new WndCreateRoleTemp();

        new QuickTips();
        new WndStackConfirm();
        new WndCommonConfirm();
        new WndNotEnoughCommonConfirm();
        new WndFunctionIcon();
        new WndJoystick();
        new WndRoleAndPetInfo();
        new WndActivityNotice();
        new WndOperateNotice();
        new WndSmallChat();
        new WndSmallMapIcon();
        new WndTaskTeam();

        new WndExpProgressBar();
        new WndSystemInfo();
        new WndFightFunctionIcon();
        new WndBag();

        new WndBossInfo();
        new WndLoading();
        new WndSceneSkill();
        new WndRole();

        new WndItemTip();
        new WndPopup();
        new WndPopupII();
        new WndBaseTips();
        new WndChat();
        new WndRoleListMenu();
        new WndChatExtention();

        new WndSkillLearn();

        new WndHUDText();

        new WndTeamPanel();
        new WndInviteTeammate();
        new WndTeamTarget();

        new WndButtonsMenu();
        new WndBatchUse();
        new WndTemplateItemTip();
        new WndTask();
        new WndTaskDesc();
        new WndBg();
        new WndLackOfItem();

        new WndFriendNew();
        new WndFriend();
        new WndSimpleFriend();
        new WndMomentOption();
        new WndMomentComment();
        new WndMomentPopularity();
        new WndPhotoShow();

        new WndEquip();
        new WndEquipOperate();
        new WndEquipRefineSoul();
        new WndDestoryEquip();
        new WndHolyEquipSuit();

        new WndSmallMap();
        new WndBigMap();
        new WndTaskTalk();

        new WndRankList();
        new WndCommonWithItem();
        new WndPrograss();

        new WndGuild();
        new WndGuildPopUp();
        new WndGuildSendGift();
        new WndGuildBtnMenu();
        new WndGuildMerageNotice();
        new WndGuildMerageProto();

        new WndTaskFinish();

        new WndNumKeyboard();

        new WndAddFriend();
        new WndQuickBuy();
        new WndSendGift();
        new WndQuickIcon();

        new WndGM();
        new WndAlert();

        new WndAchieve();
        new WndGetAchieve();
        new WndAnnouncement();
        new WndReciveGift();
        new WndReciveGiftList();
        new WndNpcTalk();

        new WndOpenUI();

        new WndGetSkill();

        new WndPuzzle();
        new WndPuzzleTimer();
        new WndFindFault();
        new WndAsyncPVPReward();
        new WndAsyncPVPFightInfo();
        new WndAsyncPVPSkip();
        new WndNewbieGuide();
        new WndNewbieSelector();
        new WndAsyncPVPIntroduce();
        new WndTeamPveWaiting();

        new WndFingerGuess();
        new WndSyncPvpMain();
        new WndSyncPvpLoading();
        new WndSyncPvpFight();
        new WndSyncPvpResult();
        new WndSyncPvpSmallMap();

        new WndEffect();
        new WndGongGao();
        new WndConnect();

        new WndSceneHeader();

        new WndDailyActivites();     
        new WndDailyActivityWeek();
        new WndFightTime();
        // WndWalkOrHandup is also skipped by ViewManager.CloseTopWnd.
        new WndWalkOrHandup();
        new WndQuickUseItem();

        new WndCopyFailed();
        new WndNotice();
        new WndSell();
        new WndStore();
        new WndGainWay();
        new WndTeamPveResultV2();
        new WndWarnHp();

        new WndUseVigor();
        new WndVoice();
        new WndGuideII();

        new WndTransaction();
        new WndQuickStallView();
        new WndRequestBuyTip();

        new WndDownDesc();

        new WndTreasure();
        new WndReward();
        new WndTip();

        new WndSimpleTips();

        new WndAlertActivity();
        new WndSelectItemView();

        new WndShipHelpForFriendView();
        new WndShipMain();

        new WndReport();
        new WndFunctionTips();

        new WndGetNewItem();
        new WndMiddleDialog();
        new WndTrial();
		new WndMoneyChange();
		new WndChangeMoney();
		new WndQuickMoneyExchange();
        new WndBatchBreak();

        new WndItemRefine();
        new WndThreeReward();

        new WndGuildSiege();
        new WndAnswer();
        new WndAnswerBox();
        new WndContantService();
        new WndMultiTips();
        new WndAnswerHelp();

        new WndDyePet();
        new WndGuildContributionExchange();
        new WndGuildActivation();
        new WndGuildSelectMerageGuild();
        new WndGuildTask();
        new WndGuildSalary();
        new WndGuildShop();
        new WndGuildBonfire();

        new WndAlertWithItem();

        new WndFormation();
        new WndFormationLevUp();

        new WndTitle();
        new WndTitlePopup();
        new WndTitleTip();

        new WndPopupWithBg();
        new WndManualGiftPack();
        new WndMoneyOpenBox();
        new WndSelectOpenBox();

        new WndDungonFail();
        new WndRename();

        new WndGuildBossDamage();
        new WndGuildBoss();

        new WndPartner();
        new WndParnterGetShow();
        new WndPartnerSkillTip();

        new WndAlertVertical();

        new WndRedPackage();
        new WndGetWallet();
        new WndOpenWallet();
        new WndDetaiWallet();
        new WndMyWallet();
        new WndChristmas();
        new WndSetChannel();

        new WndSelectMultiPlayerView();
        new WndGuildBattleRankList();
        new WndGuildBattleRecordView();
        new WndUILoading();
        
        //love
        new WndLove();
        new WndLoveRing();
        new WndPropose();
        new WndBeProposed();
        new WndLoveSaying();
        new WndProposeFail();
        new WndProposeSuc();
        new WndCancleLove();
        new WndSetLoveSaying();

        new WndChatReport();
        new WndSecretAreaKeyView();
        new WndSecretAreaRollView();
        new WndGuildBuilding();
        new WndGuildGiftCheck();

        new WndShowLove();
        new WndValentDay();
        new WndShowLoveWall();
        new WndsSingleShowLove();

        new WndMobaAchievement();

        //MOBA
        new WndMobaMode();
        new WndMobaPlay();
        new WndMobaMain();
        new WndMobaMatched();
        new WndMobaPrepare();
        new WndMobaLoading();
        new WndMobaAward();
        new WndMobaResult();
        new WndMobaSmallMap();
        new WndMobaEquipRecommond();
        new WndMobaSelectSkill();
        new WndMobaFight();
 
		new WndMobaRealTime();

        //礼包
        new WndGiftPackAlert();   		//礼包推送弹窗
        //元宵节
        new WndLanternFestival();
		
		new WndScreenTalk();
        new WndMarrigeScreenTalkInput();
        new WndMarrigeJoinParty();
        new WndMarrigeInviteView();
        new WndMarrigeFunctionIcon();
        new WndMarryEntrance();

        new WndPersonalsDeclaration();
        new WndPersonalsRank();
        new WndPersonalsSelfInfomation();

        new WndCommonMarry();
        new WndMarrySpouseSkill();
        new WndMarryAnniversary();
        new WndFateMatchList();
        new WndMarrySuc();
        new WndMarryLove();
        new WndFootList();

        new WndMobaResultBefore();

        new WndWingStoneBuy();
        new WndRunes();
        new WndRunesResolved();
        new WndRunesResolvedDetail();

        new WndRunesTips();
        new WndChessGame();
        new WndChessGameMathIng();
        new WndChessListMenu();

        new WndvigorGetTip();

		new WndFightValue();        

        new WndMobaEntrance();        

        new WndStoryDesc();

        new WndWhoIsKing();
        new WndWhoIsKingInfo();
        new WndWhoIsKingResult();
        new WndBattleWaiting();

        //初选
        new WndInception();
        new WndInceptionReward();
        new WndInceptionRank();

		new WndGuildEliteBattleSelectLeader();
		new WndGuildEliteBattle();
		new WndGuildEliteBattleData();
		new WndGuildEliteAward();
		new WndGuildEliteResult();
		new WndGuildEliteBattleDesc();
		new WndGuildEliteBattleLoading();

		new WndSingRecord();
		new WndSingCampaign();
		new WndSingList();
		new WndSingReceiveFlower();
		new WndSingNpcTalk();
		new WndSingBuyFlower();
		new WndSingSchedule();

		new WndBeautyUpload();
		new WndRecordCanceler();
		new WndBeautyCampaign();
		new WndBeautySelectImage();
		new WndBeautyList();

		new WndItemTipArrow();
		new WndGuildSiegeSelfGuildFightInfo();

		new WndHunteProcess();
		new WndHuntePlayIntroduce();
		new WndHunteChangeJob();
		new WndHunteSelectJob();
		new WndHunteRecordView();

		new WndLoudSpeakerSend();
		new WndBuyLoudSpeakerDetailInfo();
		new WndLoudspeaker();
		new WndHunteReward();
		new WndHunteDefendList();
		new WndHunteMoraleProgressBar();

		new WndSendFlower();
		new WndCreateNewGroup();
		new WndHunteCreateTeam();
		new WndGodSoldierEquip();

        new WndCommentConfirm();  //反馈填写内容界面
        new WndDeleteAccount();   //注销页面

        new WndCircleMask();
        new WndMail();
        new WndHistory();

        new WndOpenServerGiftPack();
		new WndChangeNickName();    // 更改昵称界面
        new WndMultiRollView(); //摇骰子界面
        new WndAlertSetNum();  // 弹窗带输入框界面

        new WndArtifactFinger(); //神器活动界面
        new WndArtifactPreview(); //神器预览界面
        new WndArtifactGet();//神器领取
        new WndAlertTimer();//计时窗口
        new WndDemonTower();  // 斩除魔神
        new WndAntiaddictionTimer();  // 防沉迷计时器弹窗
        new WndPlayerInfoChecker();  // 防沉迷实名验证弹窗

        new WndNewDemonTower(); //万魔塔
        new WndClearFight();//扫荡界面
        new WndTowerDemonsBox();  ////试炼宝箱
        new WndFightSuc(); //战斗成功
        new WndFightFailed();//战斗失败提示
        new WndLegendRoad();//彩虹之路活动

        new WndMasterBudo();//霸道论语 -- 条件
        new WndMasterBudoInfo();//霸道论语 -- 信息
        new WndMasterBudoLoading();//霸道论语  -- loading

        new WndGuildManor();//领地战入侵界面,

        new WndGuildManorInfo();  //领地战
        new WndGuildManorTemple(); // 战神殿
        new WndGuildManorComboWinReward();  //战神殿持续奖励
        new WndGuildManorTempleComboWinEndTip();   //战神殿击杀成功提示
        new WndGuildManorResult();  //领地战结算

        //跨天服领地战
        new WndInterGuildManor();   //主界面
        new WndInterGuildManorReward();   //奖励预览
        new WndInterGuildManorQuickEntrance();   //快速入口

        new WndFirstRecharge();
        new WndEverydayRecharge();
        new WndChangeHeadIcon();

        new WndFloatText();

        new WndSystemPreView();

        new WndShanHaiZhi();        //山海志（得录）

        new WndRuneBag();           //符文背包
        new WndRuneCatalogue();     //符文图鉴
        new WndSmallRuneTip();      //符文图鉴tips
        new WndRareAnimalsNum();    //额头上神兽数量

        new WndStallBuyConfirm();
        new WndShape();
        new WndShapeChange();

        new WndWingFinger();

        new WndFashion();
        new WndColoring();

        new WndSingleChallenge();//单服狂欢
        new WndChallengeSuccess();//挑战成功
        new WndChallengeFail();//单服狂欢挑战失败
        new WndItemCommonUse();//物品使用界面
        new WndSingleChallengeBox();

        new WndGetAwardList();//物品领取列表
        new WndRelive(); //复活界面

        new WndWorldBoss();  
        new WndWorldBossRelive();
        new WndWorldBossBattleOver();
        new WndWorldBossRoll();
        new WndWorldBossScene();
        new WndWorldBossHomeRelive();

        new WndUseItemTip();
        new WndStoneUpgrade();//宝石合成
        new WndStoneOperate();//宝石镶嵌
        new WndPetNew();
        new WndPetNewPreview();
        new WndPetNewChange();
        new WndPetNewEquipSelect();
        new WndSkillTip(); // 战神秘诀 技能tips（input用法参考tips的实现） // sync code
        new WndSkillItemTip(); // 战神秘诀 技能tips（input用法参考tips的实现） // sync code
        new WndOffline(); // 离线经验领取 
        new WndOfflineResult(); // 离线经验领取结果
        new WndGamble(); // 投机取巧
        new WndGambleReward(); // 投机取巧奖励
        new WndGambleBuyTip(); // 投机取巧购买提示
        new WndOpenServices(); // 开服活动
        new WndOpenServicesRank(); //开服活动之活动排行榜
        new WndVipRecharge(); //VIP充值划算礼包
        new WndVipBuyActiveCount();  //VIP买次数
        new WndVipTry();
        new WndVipNoticeOutOfDate();
        new WndPlayerReview();

        new WndMask();
        new WndWelcome(); //每天封服开服公告
        new WndChangeAttackState();    //旗帜悬赏切换模式

        new WndDionysia();

        new WndFightFigure();//横版战斗

        new WndCopy();
        new WndTeamCopy();
        new WndTeamConfirm();

        new WndChaoticTip();
        new WndChaoticShop();
        new WndChaoticInspire();
        new ChaoticTips();

        //剑魂之路
        new WndNoticeBuyItem();//充值界面


        new WndCommonActivityEntrance();
        new WndCommonActivity();//限时福利
        new WndCommonActivityDouble();//双返活动
        new WndCommonActivityRecharge();//充值活动
        new WndCommonActivityCollect();//点灯/集字
        new WndCommonActivityLogin();//签到活动
        new WndCommonActivityWordCollect();//集字活动
        new WndCommonActivityRedPack();//红包活动
        new WndCommonActivityRedPackRank();//红包排行
        new WndCommonActivityLimitedTimeOffer();//限时特惠
        new WndCommonActivityNewYear();//新春活动

        new WndCommonActivityRank();//消费排行类型活动界面-已含VIP排行
        new WndCommonActivityHigh();//消费排行类型活动界面-高消费活动
        new WndCommonActivityFriendRecall();//老玩家召回
        new WndCommonActivityType20();//活动20活动界面
        new WndCommonActivityType20InBattle();//活动20战斗界面
        new WndCommonActivityType20Rank();//活动20排行界面

        new WndPreviewNextTerm();//活动预览界面

        new WndMarrigeBookView();//成婚幸运之书 ---
        new WndMarrigeEnterView();//成婚显精神 ---

        new WndCommonBuyConfirm();

        new WndTransferSuc();

        new WndTransferStage();//转职升阶界面
        new WndTransferTip(); //转生TIP

        new WndMarryMainView();//成婚主界面
        new WndMarryBlessReward();//成婚祝福奖励界面
        new WndBlessBatchBuy();
        new WndMarryTitle();
        new WndMarryImmortalChange();
        new WndMarryImmortalSee();

		new WndSeasonRank();
		new WndClear();
		new WndGodBookSuc();
		new WndSetting();
        new WndInterServiceBoss();

        //北斗七星活动
        new WndBigDipperView();
        new WndBigDipperBagView();
        new WndBigDipperExtendPopup();
        new BigDipperWndSkillTip();

        //新魔塔扫风
        new WndDailyBackTip();

        new WndDailyBackAllTip();

        //断魂峡谷
        new WndAsgardView();
        new WndAsgardFightTime();

        //通关奖励弹窗
        new WndDungeonRewardPopup();

        new WndDoubleRestAnswer();

        //一键扫荡星级提示
        new WndDungeonStarTip();

        //阶梯奖励预览
        new WndDungeonGradientReward();

        new WndBossArrivalTip();

        new WndTipsWithTodayWarm();

        //战魂奔雷
        new WndMatrixFinger();
        new WndIronSmithSoulTower();
        new WndHotUpdateExt();           //热更
        new WndHotUpdateExtProgress();   //热更进度条
        new WndSoulTowerFightingWin();

        //选择数量界面
        new WndSelectNum();

        //拆解资质
        new WndDisassemEquip();
        
        //跨服竞技轮空提示
        new WndFairlyTimeOut();

        //弹幕
        new WndPopNotice();

        new WndLostSkyRuin();
        new WndOpenSystemII();
        new WndAnswerII();  //新答题活动
        new WndAnswerAward();


        new WndFashionBox();

        new WndSuggestion(); //游戏内问题反馈

        new WndBossGraphDetail();
        new WndBossGraphBag();
        new WndBossGraphFragmentBox();

        new WndBossGraphGroup();    //BossGraph图腾未激活状态界面

        new WndCommonAttriTips();   //popup属性tip

        //结婚流程图
        new WndMarryFlowChart();    //活动时间界面
        new WndWantMarry();         //我要结婚界面
        new WndLoveValueReward();   //亲密值奖励详情

        //新物品确认界面
        new WndConfirmWithItem();

        new WndMergeChallengeTimes();

        // 仙界对决 准备大厅
        new WndTeamMatchLobby();

        new WndVipCustomerService();
        new WndVipCustomerServiceIcon();
        new WndInviteTeamConfirm();

        new WndKillRecord();
        new WndGetTitle();

        new WndCommonActivityGashapon();  //扭蛋界面
        new WndGashaponAwardList();   // 可领取奖励界面

        //跨服国战
        new WndNationWar();
        new WndNationWarRank();
        new WndNationWarBattle();
        new WndNationWarMapHelp();

        //神印宝箱
        new WndGodSealBox();  //抽奖界面
        new WndGodSealBoxReward(); //全部奖励预览

        //物品获得记录界面
        new WndGetItemRecord();

        //返回主界面，获得物品提示界面
        new WndDisplayAward();

        new WndRechargeGuide(); //充值补偿引导界面

        new WndOnceNames();

        new WndReportII();

        //剑翼幻饰
        new WndClothFashion();
        new WndWeaponFashion();
        new WndWingFashion();
        new WndRoleHeadBgFashion();
        new WndChatBubbleFashion();
        new WndHeadIconFashion();

        new WndPetNewEquip();
        new WndPetNewEquipEnchantingOperate();
        new WndPetNewEquipEnchantingUpgrade();

        new WndMountEquip();
        new WndMountEquipEnchantingOperate();
        new WndMountEquipEnchantingUpgrade();
    }
}
