/// <summary>
/// Turns a configuration name string into a new object of the matching class, returned through the
/// ConfigBase type, with one static lookup. Get compares the name against a fixed set of lowercase
/// keys in a single string switch and builds the paired class with its parameterless constructor.
/// Nothing is cached and no static field is read or written, so calls do not depend on one another
/// or on their order. A name that matches no key is reported through Log.LogError and yields null,
/// which every caller has to handle. Supporting another configuration class means adding one more
/// case line here.
/// </summary>
public class ConfigFactory
    {
        /// <summary>
        /// Returns a new instance on every call: calling Get("configmail") twice produces two
        /// distinct ConfigMail objects, so state set on one is not seen through the other. The
        /// result is statically typed as ConfigBase, and that compiles only because each
        /// constructed class converts implicitly to ConfigBase. Callers that need members of the
        /// concrete class must cast. On an unknown name, including null, the result is null rather
        /// than an exception, so the call itself never fails for a bad name.
        /// </summary>
        public static ConfigBase Get(string configName)
        {
            // A switch on a string matches by ordinal, case-sensitive equality against the whole
            // value. "ConfigMail", or "configmail" with a trailing space, falls through to
            // default, and there is no prefix or partial matching. A null configName matches no
            // label either, since none is written as case null, so it also reaches default. Label
            // order has no effect on which case is chosen. The compiler rejects two identical
            // labels, so each key maps to exactly one class.
            switch (configName)
            {
// Each key equals the created class's name in lower case, so ConfigAbroadpayactproduct is reached
// through "configabroadpayactproduct". Keeping to that pattern when adding a line means the key
// for any class can be read straight off its name. The labels appear in alphabetical order, which
// only helps a reader find entries and place new ones.
case "configabroadpayactproduct":return new ConfigAbroadpayactproduct();
case "configabyssbossconfig":return new ConfigAbyssbossconfig();
case "configaccuseforbid":return new ConfigAccuseforbid();
case "configaccusereason":return new ConfigAccusereason();
case "configachievement":return new ConfigAchievement();
case "configactivity":return new ConfigActivity();
case "configactrewardconfig":return new ConfigActrewardconfig();
case "configannouncement":return new ConfigAnnouncement();
case "configannouncementidlist":return new ConfigAnnouncementidlist();
case "configarenafirstaward":return new ConfigArenafirstaward();
case "configarenarankaward":return new ConfigArenarankaward();
case "configartifactpassive":return new ConfigArtifactpassive();
case "configartifacttrans":return new ConfigArtifacttrans();
case "configartifacttransshow":return new ConfigArtifacttransshow();
case "configartifactupgrade":return new ConfigArtifactupgrade();
case "configasgardconfig":return new ConfigAsgardconfig();
case "configattributedefinenew":return new ConfigAttributedefinenew();
case "configattributeitem":return new ConfigAttributeitem();
case "configattributeitemlevel":return new ConfigAttributeitemlevel();
case "configattributerandconfig":return new ConfigAttributerandconfig();
case "configbigmapsceneid":return new ConfigBigmapsceneid();
case "configbigtypeitem":return new ConfigBigtypeitem();
case "configbirthpoint":return new ConfigBirthpoint();
case "configbonfireexperience":return new ConfigBonfireexperience();
case "configbossbook":return new ConfigBossbook();
case "configbossbookrecord":return new ConfigBossbookrecord();
case "configbossbookresovle":return new ConfigBossbookresovle();
case "configbossbooksuit":return new ConfigBossbooksuit();
case "configbuffconfig":return new ConfigBuffconfig();
case "configcareerconfig":return new ConfigCareerconfig();
case "configcareerinstroduce":return new ConfigCareerinstroduce();
case "configcareertransfer":return new ConfigCareertransfer();
case "configcareertransferinfo":return new ConfigCareertransferinfo();
case "configcfglanguage":return new ConfigCfglanguage();
case "configchangeitemsex":return new ConfigChangeitemsex();
case "configchatbubbleconfig":return new ConfigChatbubbleconfig();
case "configchivalrous":return new ConfigChivalrous();
case "configclassitem":return new ConfigClassitem();
case "configcleardungeon":return new ConfigCleardungeon();
case "configcomactdrawdrop":return new ConfigComactdrawdrop();
// Names that share a stem, like the configcommonactivity family from here on, are still separate
// keys. "configcommonactivityboss" returns ConfigCommonactivityboss and never
// ConfigCommonactivity, because only an exact full-string match selects a case, whatever the
// length of the shared beginning.
case "configcommonactivity":return new ConfigCommonactivity();
case "configcommonactivityboss":return new ConfigCommonactivityboss();
case "configcommonactivitybossrank":return new ConfigCommonactivitybossrank();
case "configcommonactivitybossred":return new ConfigCommonactivitybossred();
case "configcommonactivitybossreward":return new ConfigCommonactivitybossreward();
case "configcommonactivitycapsulereward":return new ConfigCommonactivitycapsulereward();
case "configcommonactivitydraw":return new ConfigCommonactivitydraw();
case "configcommonactivitydrawpicture":return new ConfigCommonactivitydrawpicture();
case "configcommonactivityexchange":return new ConfigCommonactivityexchange();
case "configcommonactivityhigh":return new ConfigCommonactivityhigh();
case "configcommonactivityhighreward":return new ConfigCommonactivityhighreward();
case "configcommonactivitylimitshop":return new ConfigCommonactivitylimitshop();
case "configcommonactivitypaydaily":return new ConfigCommonactivitypaydaily();
case "configcommonactivitypaytask":return new ConfigCommonactivitypaytask();
case "configcommonactivityrank":return new ConfigCommonactivityrank();
case "configcommonactivityrecall":return new ConfigCommonactivityrecall();
case "configcommonactivityreward":return new ConfigCommonactivityreward();
case "configcommonactivityshop":return new ConfigCommonactivityshop();
case "configcommonactivityui":return new ConfigCommonactivityui();
case "configcommonrank":return new ConfigCommonrank();
case "configcommonsetting":return new ConfigCommonsetting();
case "configcompanyandasciitoplatformid":return new ConfigCompanyandasciitoplatformid();
case "configcompose":return new ConfigCompose();
case "configconstconfig":return new ConfigConstconfig();
// Suffixed variants such as "configconstconfig_xm" are their own keys with their own classes, and
// the underscore is part of the key. Get never falls back from a suffixed name to the plain one,
// or the reverse. A caller wanting the variant must pass the suffix itself, and passing
// "configconstconfig" always yields ConfigConstconfig.
case "configconstconfig_xm":return new ConfigConstconfig_xm();
case "configcoordinate":return new ConfigCoordinate();
case "configcountprice":return new ConfigCountprice();
case "configcreaterolecareerinfo":return new ConfigCreaterolecareerinfo();
case "configcrontabconfig":return new ConfigCrontabconfig();
case "configdailyactivites":return new ConfigDailyactivites();
case "configdailyback":return new ConfigDailyback();
case "configdailybackreward":return new ConfigDailybackreward();
case "configdesertdungeon":return new ConfigDesertdungeon();
case "configdisassembleitem":return new ConfigDisassembleitem();
case "configdraw":return new ConfigDraw();
case "configdropitem":return new ConfigDropitem();
case "configdumpcode":return new ConfigDumpcode();
case "configdungeonconfig":return new ConfigDungeonconfig();
case "configdungeoncopy":return new ConfigDungeoncopy();
case "configdungeonreward":return new ConfigDungeonreward();
case "configeffectctrl":return new ConfigEffectctrl();
case "configemotion":return new ConfigEmotion();
case "configenemyfilter":return new ConfigEnemyfilter();
case "configequipcompose":return new ConfigEquipcompose();
case "configequipcomposetype":return new ConfigEquipcomposetype();
case "configequipdisassemble":return new ConfigEquipdisassemble();
case "configequipduanhun":return new ConfigEquipduanhun();
case "configequipholysuit":return new ConfigEquipholysuit();
case "configequipmodelconfig":return new ConfigEquipmodelconfig();
case "configequiprefresh":return new ConfigEquiprefresh();
case "configequipstarsuit":return new ConfigEquipstarsuit();
case "configequipsuit":return new ConfigEquipsuit();
case "configequipsuitmake":return new ConfigEquipsuitmake();
case "configequipzhuling":return new ConfigEquipzhuling();
case "configerrorcode":return new ConfigErrorcode();
case "configexchangeitemconfig":return new ConfigExchangeitemconfig();
case "configfalseplayer":return new ConfigFalseplayer();
case "configfashionbubble":return new ConfigFashionbubble();
case "configfashionbubblestar":return new ConfigFashionbubblestar();
case "configfashiondress":return new ConfigFashiondress();
case "configfashiondressdata":return new ConfigFashiondressdata();
case "configfashiondresstype":return new ConfigFashiondresstype();
case "configfashiondresswardrobe":return new ConfigFashiondresswardrobe();
case "configfashionheadbg":return new ConfigFashionheadbg();
case "configfashionheadbgstar":return new ConfigFashionheadbgstar();
case "configfashionheadicon":return new ConfigFashionheadicon();
case "configfashionheadiconstar":return new ConfigFashionheadiconstar();
case "configfashionheadicontype":return new ConfigFashionheadicontype();
case "configfashionweapon":return new ConfigFashionweapon();
case "configfashionweapondata":return new ConfigFashionweapondata();
case "configfashionweapontype":return new ConfigFashionweapontype();
case "configfashionwing":return new ConfigFashionwing();
case "configfashionwingdata":return new ConfigFashionwingdata();
case "configfastbuyitem":return new ConfigFastbuyitem();
case "configfestivalconfig":return new ConfigFestivalconfig();
case "configfightfigure":return new ConfigFightfigure();
case "configfilterserverlist":return new ConfigFilterserverlist();
case "configfindfault":return new ConfigFindfault();
case "configformationattridescconfig":return new ConfigFormationattridescconfig();
case "configformationconfig":return new ConfigFormationconfig();
case "configformulasconfig":return new ConfigFormulasconfig();
case "configgainitemway":return new ConfigGainitemway();
case "configgameactivity":return new ConfigGameactivity();
case "configgiftpack":return new ConfigGiftpack();
case "configgiftpackbrocast":return new ConfigGiftpackbrocast();
case "configgiftpresent":return new ConfigGiftpresent();
case "configgm":return new ConfigGm();
case "configgodmarkbox":return new ConfigGodmarkbox();
case "configgodmarkloft":return new ConfigGodmarkloft();
case "configgodmarkstrength":return new ConfigGodmarkstrength();
case "configgodmarkstrengthsuit":return new ConfigGodmarkstrengthsuit();
case "configgodmarksuit":return new ConfigGodmarksuit();
case "configgrowguide":return new ConfigGrowguide();
case "configgrowthreward":return new ConfigGrowthreward();
case "configguide":return new ConfigGuide();
case "configguideweb":return new ConfigGuideweb();
case "configguildactivity":return new ConfigGuildactivity();
case "configguildbossconfig":return new ConfigGuildbossconfig();
case "configguildbuildingconfig":return new ConfigGuildbuildingconfig();
case "configguildeventconfig":return new ConfigGuildeventconfig();
case "configguildlandinfo":return new ConfigGuildlandinfo();
case "configguildlandmoba":return new ConfigGuildlandmoba();
// Every case runs only a parameterless constructor and returns at once, without calling anything
// else on the new object. Whatever work that constructor does is repeated on each Get call, since
// no instance is kept for reuse. Any later setup of the object is left to the caller.
case "configguildlandmorewinreward":return new ConfigGuildlandmorewinreward();
case "configguildlandopennum":return new ConfigGuildlandopennum();
case "configguildlandstopwinreward":return new ConfigGuildlandstopwinreward();
case "configguildlandtime":return new ConfigGuildlandtime();
case "configguildlevelconfig":return new ConfigGuildlevelconfig();
case "configguildpermissionconfig":return new ConfigGuildpermissionconfig();
case "configguildtaskaward":return new ConfigGuildtaskaward();
case "configguildtaskconfig":return new ConfigGuildtaskconfig();
case "configguildwage":return new ConfigGuildwage();
case "configheadicon":return new ConfigHeadicon();
case "configherofightconfig":return new ConfigHerofightconfig();
case "confighitedtrack":return new ConfigHitedtrack();
case "configholybook":return new ConfigHolybook();
case "configholybookinfo":return new ConfigHolybookinfo();
case "configimmortalappearance":return new ConfigImmortalappearance();
case "configimmortalchild":return new ConfigImmortalchild();
case "configimmortalchildadvance":return new ConfigImmortalchildadvance();
case "configimmortalgrade":return new ConfigImmortalgrade();
case "configimmortallevel":return new ConfigImmortallevel();
case "configimmortaltransconfig":return new ConfigImmortaltransconfig();
case "configimperialprizes":return new ConfigImperialprizes();
case "configinceptionconfig":return new ConfigInceptionconfig();
case "configinceptionreward":return new ConfigInceptionreward();
case "configintersconfig":return new ConfigIntersconfig();
case "configinterserviceboss":return new ConfigInterserviceboss();
case "configinterserviceguildfight":return new ConfigInterserviceguildfight();
case "configinterserviceguildfightrankreward":return new ConfigInterserviceguildfightrankreward();
case "configinterserviceguildfightseasonreward":return new ConfigInterserviceguildfightseasonreward();
case "configinterserviceguildfighttime":return new ConfigInterserviceguildfighttime();
case "configinterservicestatue":return new ConfigInterservicestatue();
case "configinterservicestatuecoordinate":return new ConfigInterservicestatuecoordinate();
case "configiospublish":return new ConfigIospublish();
case "configitemconsume":return new ConfigItemconsume();
case "configitemequip":return new ConfigItemequip();
case "configitemgodmark":return new ConfigItemgodmark();
case "configitemholyequip":return new ConfigItemholyequip();
case "configitemmoney":return new ConfigItemmoney();
case "configitemmountequip":return new ConfigItemmountequip();
case "configitempetequip":return new ConfigItempetequip();
case "configitemstarsequip":return new ConfigItemstarsequip();
case "configitemstone":return new ConfigItemstone();
case "configkingreward":return new ConfigKingreward();
case "configkun":return new ConfigKun();
case "configkunitem":return new ConfigKunitem();
case "configkunrank":return new ConfigKunrank();
case "configkunstar":return new ConfigKunstar();
case "configlanguage":return new ConfigLanguage();
case "configlevelpromoteself":return new ConfigLevelpromoteself();
case "configlevelpromoteselfmain":return new ConfigLevelpromoteselfmain();
case "configlevelreward":return new ConfigLevelreward();
case "configlimtask":return new ConfigLimtask();
case "configloadingtips":return new ConfigLoadingtips();
case "configlovering":return new ConfigLovering();
case "configmail":return new ConfigMail();
case "configmainui":return new ConfigMainui();
case "configmainuiactivity":return new ConfigMainuiactivity();
case "configmall":return new ConfigMall();
// The keys configmap, configmapcamera and configmapconfig show that a shorter key being a prefix
// of a longer one causes no clash. "configmapcamera" equals only its own label, and "configmap"
// returns ConfigMap alone.
case "configmap":return new ConfigMap();
case "configmapcamera":return new ConfigMapcamera();
case "configmapconfig":return new ConfigMapconfig();
case "configmarryreward":return new ConfigMarryreward();
case "configmatrix":return new ConfigMatrix();
case "configmatrixchanger":return new ConfigMatrixchanger();
case "configmatrixlevel":return new ConfigMatrixlevel();
case "configmergeserver":return new ConfigMergeserver();
case "configmodelconnectcareer":return new ConfigModelconnectcareer();
case "configmodelidtofashionid":return new ConfigModelidtofashionid();
case "configmonster":return new ConfigMonster();
// Because every result comes back as ConfigBase, a wrong key that still exists raises no log
// entry. Passing "configmonster" where "configmonsterwaves" was meant quietly returns a
// ConfigMonster. A cast to the expected type at the call site is where such a mix-up first shows
// up, as an invalid cast rather than a null.
case "configmonsterwaves":return new ConfigMonsterwaves();
case "configmount":return new ConfigMount();
case "configmountequipinlay":return new ConfigMountequipinlay();
case "configmountequipstrength":return new ConfigMountequipstrength();
case "configmountrongzhulevel":return new ConfigMountrongzhulevel();
case "configmountstar":return new ConfigMountstar();
case "configmounttrans":return new ConfigMounttrans();
case "configmythicalcreature":return new ConfigMythicalcreature();
case "configmythicalcreatureitem":return new ConfigMythicalcreatureitem();
case "configmythicalcreaturelevel":return new ConfigMythicalcreaturelevel();
case "configmythicalcreaturestar":return new ConfigMythicalcreaturestar();
case "configmythicalcreaturetype":return new ConfigMythicalcreaturetype();
case "confignamelib":return new ConfigNamelib();
case "confignationalwar":return new ConfigNationalwar();
case "confignationalwardailyrank":return new ConfigNationalwardailyrank();
case "confignationalwarui":return new ConfigNationalwarui();
case "configneigongconditon":return new ConfigNeigongconditon();
case "configneigongconfig":return new ConfigNeigongconfig();
case "configneigongdecs":return new ConfigNeigongdecs();
case "confignewbieparagraph":return new ConfigNewbieparagraph();
case "confignewbiestep":return new ConfigNewbiestep();
case "confignoonpuzzle":return new ConfigNoonpuzzle();
case "confignotice":return new ConfigNotice();
case "confignpc":return new ConfigNpc();
case "confignpctalkconfig":return new ConfigNpctalkconfig();
case "configofflinestandardfight":return new ConfigOfflinestandardfight();
case "configopenfunctionui":return new ConfigOpenfunctionui();
case "configopenserverproduct":return new ConfigOpenserverproduct();
case "configopenserviceactivty":return new ConfigOpenserviceactivty();
case "configopenserviceexchange":return new ConfigOpenserviceexchange();
case "configopenserviceguild":return new ConfigOpenserviceguild();
case "configopenservicehigh":return new ConfigOpenservicehigh();
case "configopenservicehighreward":return new ConfigOpenservicehighreward();
case "configopenserviceland":return new ConfigOpenserviceland();
case "configopenservicemarry":return new ConfigOpenservicemarry();
case "configopenservicerank":return new ConfigOpenservicerank();
case "configopenservicereward":return new ConfigOpenservicereward();
case "configpassiveskill":return new ConfigPassiveskill();
case "configpaycard":return new ConfigPaycard();
case "configpaydailygiftpack":return new ConfigPaydailygiftpack();
case "configpaydailylevelone":return new ConfigPaydailylevelone();
case "configpaydailyleveltwo":return new ConfigPaydailyleveltwo();
case "configpaygrowthfund":return new ConfigPaygrowthfund();
case "configpaygrowthfundelse":return new ConfigPaygrowthfundelse();
case "configpayguide":return new ConfigPayguide();
case "configpaytask":return new ConfigPaytask();
case "configpaytask_xm":return new ConfigPaytask_xm();
case "configpersonbossconfig":return new ConfigPersonbossconfig();
case "configpetconfig":return new ConfigPetconfig();
case "configpetcuilinglevel":return new ConfigPetcuilinglevel();
case "configpetequipinlay":return new ConfigPetequipinlay();
case "configpetequipstrength":return new ConfigPetequipstrength();
case "configpetexpconfig":return new ConfigPetexpconfig();
case "configpetlanguage":return new ConfigPetlanguage();
case "configpetstarconfig":return new ConfigPetstarconfig();
case "configpettransconfig":return new ConfigPettransconfig();
case "configplatwelfare":return new ConfigPlatwelfare();
case "configplayergrowth":return new ConfigPlayergrowth();
case "configpoetrylibrary":return new ConfigPoetrylibrary();
case "configpreload":return new ConfigPreload();
case "configproduct":return new ConfigProduct();
case "configproduct_xm":return new ConfigProduct_xm();
case "configpromoteself":return new ConfigPromoteself();
case "configpromoteselffirstitem":return new ConfigPromoteselffirstitem();
case "configpromoteselfseconditem":return new ConfigPromoteselfseconditem();
case "configpuzzle":return new ConfigPuzzle();
// Three keys lead to three puzzle classes here: "configpuzzle", "configpuzzle_tw" and
// "configpuzzle_xm". Which one a caller receives depends only on the string passed in, since this
// method reads no other setting or state to choose between them.
case "configpuzzle_tw":return new ConfigPuzzle_tw();
case "configpuzzle_xm":return new ConfigPuzzle_xm();
case "configrank":return new ConfigRank();
case "configrareanimals":return new ConfigRareanimals();
case "configrecord":return new ConfigRecord();
case "configrecordfood":return new ConfigRecordfood();
case "configrecordlevel":return new ConfigRecordlevel();
case "configremain":return new ConfigRemain();
case "configrendersettings":return new ConfigRendersettings();
case "configresmodel":return new ConfigResmodel();
case "configreward":return new ConfigReward();
case "configroleai":return new ConfigRoleai();
case "configroleeffectconfig":return new ConfigRoleeffectconfig();
case "configrune":return new ConfigRune();
case "configrunebuyconfig":return new ConfigRunebuyconfig();
case "configruneholeconfig":return new ConfigRuneholeconfig();
case "configrunelevel":return new ConfigRunelevel();
case "configrunesuit":return new ConfigRunesuit();
case "configsale":return new ConfigSale();
case "configsealdemon":return new ConfigSealdemon();
case "configseasonrank":return new ConfigSeasonrank();
case "configseasonrankresult":return new ConfigSeasonrankresult();
case "configseasonrankreward":return new ConfigSeasonrankreward();
case "configserverlisturl":return new ConfigServerlisturl();
case "configsetting":return new ConfigSetting();
case "configshopconfig":return new ConfigShopconfig();
case "configshoprefreshconfig":return new ConfigShoprefreshconfig();
case "configsignreward":return new ConfigSignreward();
case "configsinglechallenge":return new ConfigSinglechallenge();
case "configsinglechallengelevel":return new ConfigSinglechallengelevel();
case "configskillconfig":return new ConfigSkillconfig();
case "configskilldesc":return new ConfigSkilldesc();
case "configskillfightforce":return new ConfigSkillfightforce();
case "configskillsound":return new ConfigSkillsound();
case "configskillstagenew":return new ConfigSkillstagenew();
case "configskillupgrade":return new ConfigSkillupgrade();
case "configskillupgradenew":return new ConfigSkillupgradenew();
case "configsoulstower":return new ConfigSoulstower();
case "configsoundconfig":return new ConfigSoundconfig();
case "configspritedungeon":return new ConfigSpritedungeon();
case "configstallauctionconfig":return new ConfigStallauctionconfig();
case "configstallconfig":return new ConfigStallconfig();
case "configstallnewconfig":return new ConfigStallnewconfig();
case "configstarbosschief":return new ConfigStarbosschief();
case "configstarbosselites":return new ConfigStarbosselites();
case "configstarbosslayer":return new ConfigStarbosslayer();
case "configstars":return new ConfigStars();
case "configstarsequipstrength":return new ConfigStarsequipstrength();
case "configstarsskill":return new ConfigStarsskill();
case "configstatelevel":return new ConfigStatelevel();
case "configstoneinlay":return new ConfigStoneinlay();
case "configstonerefine":return new ConfigStonerefine();
case "configstonesuitconfig":return new ConfigStonesuitconfig();
case "configstonetype":return new ConfigStonetype();
case "configstorydata":return new ConfigStorydata();
case "configstorytrigger":return new ConfigStorytrigger();
case "configstrengthequipconfig":return new ConfigStrengthequipconfig();
case "configstrengthequipsuitconfig":return new ConfigStrengthequipsuitconfig();
case "configsubskillconfig":return new ConfigSubskillconfig();
case "configsuccesscode":return new ConfigSuccesscode();
case "configsystemmessage":return new ConfigSystemmessage();
case "configsystempreopen":return new ConfigSystempreopen();
case "configtalkcontent":return new ConfigTalkcontent();
case "configtaskconfig":return new ConfigTaskconfig();
// Removing or renaming a case line makes that name fall through to default. Existing callers
// passing the old key would then receive null and a log entry instead of an object. A rename
// therefore needs the callers' strings changed together with the label, and the class name kept in
// step to preserve the lower-case pattern.
case "configtaskconfig_xm":return new ConfigTaskconfig_xm();
case "configtaskhelpawarddaylimit":return new ConfigTaskhelpawarddaylimit();
case "configtasklinkconfig":return new ConfigTasklinkconfig();
case "configtaskstate":return new ConfigTaskstate();
case "configteamfightconfig":return new ConfigTeamfightconfig();
case "configtest":return new ConfigTest();
case "configtitleconfig":return new ConfigTitleconfig();
case "configtowerdemon":return new ConfigTowerdemon();
case "configtransport":return new ConfigTransport();
case "configtrialbox":return new ConfigTrialbox();
case "configtrump":return new ConfigTrump();
case "configtrumpchanger":return new ConfigTrumpchanger();
case "configtrumplevel":return new ConfigTrumplevel();
case "configveins":return new ConfigVeins();
case "configvigorachieveconfig":return new ConfigVigorachieveconfig();
case "configvipbuytimes":return new ConfigVipbuytimes();
case "configvipcard":return new ConfigVipcard();
case "configviplv":return new ConfigViplv();
case "configvirtualprop":return new ConfigVirtualprop();
case "configweddingdate":return new ConfigWeddingdate();
case "configweektaskconfig":return new ConfigWeektaskconfig();
case "configwingconfig":return new ConfigWingconfig();
case "configwingconversion":return new ConfigWingconversion();
case "configwinglevelconfig":return new ConfigWinglevelconfig();
case "configwishtree":return new ConfigWishtree();
case "configworldbossconfig":return new ConfigWorldbossconfig();
case "configworldlevelconfig":return new ConfigWorldlevelconfig();
case "configworldleveleffect":return new ConfigWorldleveleffect();
// New entries can go anywhere inside the switch, since matching ignores label position. Placing
// them in sorted order keeps a would-be duplicate next to its twin, where it is easy to spot
// before the compiler reports it.
case "configzhenpin":return new ConfigZhenpin();
                // Reached alike for null, empty, differently cased or unlisted names. For example,
                // Get("ConfigMail") lands here because the switch does not fold case, and
                // Get("config") lands here because no label is that short.
                default:
                    // String concatenation turns a null configName into an empty string, so a null
                    // input logs the text ending in the colon and space with nothing after it. An
                    // empty string produces the same log line, so the two cases cannot be told
                    // apart from the message alone.
                    Log.LogError("unknow configName: " + configName);
                    // Returning null instead of throwing moves the failure to the caller. A caller
                    // that uses the result without checking gets a NullReferenceException at that
                    // later point. The message logged just before is then the clue to which name
                    // was requested.
                    return null;
            }
        }
    }
