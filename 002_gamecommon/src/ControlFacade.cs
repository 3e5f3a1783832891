/*
 * Creates one instance of each game control and manager, in the listed order, when Startup is
 * called. Each object is built with new and the reference is dropped at once. The only lasting
 * effect visible here is whatever each constructor does, and that constructor is the only place
 * that can keep its object reachable. A constructor that depends on another object already
 * existing must therefore appear below it. Calling Startup a second time would build a second
 * instance of every type.
 */
using UnityEngine;

public class ControlFacade
{
    public static void Startup()
    {
        new RecyclePoolControl();
        new RecycleManager();
        new LoginSceneControlII();
        new InputControl();
        new LoginControl();
        new SceneControl();
        new RoleControl();
        new TeamControl();
        new NetReconnectControl();
        new LogUtil();
        new GuildControl();
        new NewBieGuideControl();
        new StoreControl();
        new SDKControl();
        new QuickUseControl();
        new ChatControl();
        new WorldLevelControl();
        new ItemRefineControl();
        new AnswerControl();
        new PayControl();
        new EverydayRechargeControl();
        new SingControl();
        new BeautyControl();
        new LoveControl();
        new MobaControl();
        new MomentControl();
        new MarryControl();
        new PartnerEquipControl();
        new RewardControl();
        new Recording();
        new WingControl();
        new ArtifactControl();
        new EquipControl();
        new HolyEquipControl();
        new AbilityStateControl();
        new MasterBudoControl();
        new WhoIsKingControl();
        new LegendRoadControl();
        new RareAnimalsControl();
        new GuildManorControl();
        new InterGuildManorControl();
        new InceptionControl();
        new MagicWeaponControl();
        new WorldBossControl();
        new EffectManager();
        new GambleControl();
        new VeinsControl();
        new RequestBuyControl();
        new RedPackageControl();
        new ChristmasControl();
        new MatrixControl();
        new AchieveControl();
        new HWControl();
        new GameServerControl();
        new SkillManager();
        new TwoDSoundManager();
        new OpenServicesControl();
        new CopyControl();
        new HitedTrackManager();
        new CommonActivityControl();
        new InterServiceBossControl();
        new HotUpdateExtControl();
        new PreloadControl();
        new NationWarControl();
        new Antiaddiction();
    }
}
