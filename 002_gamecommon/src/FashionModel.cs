/*
 * Tracks the local player's appearance collections (outfits, weapon and wing skins, head frames,
 * chat bubbles and head icons) against server-synced fashion data, and sends the requests that
 * change them. Init caches config and open levels, then waits for the selfPlayerCreated event. Its
 * handler builds one item list per category from config and applies the server snapshot in
 * InitServerFashionData. It then registers field and map callbacks, which keep isGet, isEquip,
 * star, colors and the worn IDs current from then on. Each category has a list, a worn ID and a
 * selected item; a worn-ID change moves isEquip, re-sorts the list and raises an event. The Check*
 * methods feed the red-point query, and the *TransMax methods decide which disassemble items in
 * the bag belong to fully upgraded appearances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using BRIBETEC.Linq;

public class FashionModel : ModelBase
{
    /// <summary>
    /// Category codes compared with each disassemble config's Belong value, which
    /// FashionDissBoxItemInfoList passes to IsTransFullLevel as bigType. All fourteen codes have a
    /// case in that switch.
    /// </summary>
    private const int Trans_Type_Fashion = 0;
    private const int Trans_Type_Wing = 1;
    private const int Trans_Type_Pet = 2;
    private const int Trans_Type_Trump = 3;
    private const int Trans_Type_Matrix = 4;
    private const int Trans_Type_Mount = 5;
    private const int Trans_Type_Artifact = 6;
    private const int Trans_Type_BuXiu = 7;
    private const int Trans_Type_Weapon_Fashion = 8;
    private const int Trans_Type_Child = 9;
    private const int Trans_Type_Wing_Fashion = 10;
    private const int Trans_Type_Head_Icon_Fashion = 11;
    private const int Trans_Type_Role_Head_Bg_Fashion = 12;
    private const int Trans_Type_Chat_Bubble_Fashion = 13;

    #region 时装
    //当前正在使用的时装id
    private int _curUsingFashionId;
    /// <summary>
    /// Config ID of the outfit the server reports as worn; UpdateFashionData treats 0 as nothing
    /// worn. It is written only by InitServerFashionData and the using_fashion_id field callback,
    /// so other code can read it but not set it.
    /// </summary>
    public int curUsingFashionId
    {
        get { return _curUsingFashionId; }
    }
    //服务器下发的当前使用时装色调
    private ColorHSV _curHairColorHSV;
    /// <summary>
    /// Copied from fashion_data.hair at the snapshot and again whenever the hair field changes; no
    /// event is raised for that change, so listeners are not notified by this model.
    /// </summary>
    public ColorHSV hairColorHSV
    {
        get { return _curHairColorHSV; }
    }
    private ColorHSV _curOrnamentColorHSV;
    public ColorHSV ornamentColorHSV
    {
        get { return _curOrnamentColorHSV; }
    }
    //时装里面所有的时装项
    private List<FashionItemInfo> _fashionItemInfoList = new List<FashionItemInfo>();
    /// <summary>
    /// Returns the live list itself. When the worn outfit changes it is re-sorted in place with
    /// List.Sort, so a reference held by a caller sees the new order.
    /// </summary>
    public List<FashionItemInfo> fashionItemInfoList
    {
        get { return _fashionItemInfoList; }
    }
    /// <summary>
    /// Set to the first outfit by InitFashionData, moved to the worn outfit by the snapshot, and
    /// moved again by ResetFashionDefaultSelectInfo; CheckClothIsFirstUnlock and
    /// CheckBeforeCurSelectClothHasNotUnlockCloth read it.
    /// </summary>
    public FashionItemInfo curSelectFashionItemInfo;
    /// <summary>
    /// Created anew in OnSelfDataInit for each player; its lv and exp come from the snapshot and
    /// from the lv and exp field callbacks.
    /// </summary>
    public FashionBoxItemInfo fashionBoxItemInfo;
    /// <summary>
    /// Read without a null check by CheckBeforeCurSelectClothHasNotUnlockCloth, so it must be set
    /// whenever an outfit is selected; ResetFashionDefaultSelectInfo sets it only when the worn
    /// cloth is found in the outfit.
    /// </summary>
    public ConfigFashiondressdata curSelectFashionDressDataCfg;
    /// <summary>
    /// Both are cached in Init. _marryMainModel answers two IsTransFullLevel categories, and
    /// _bagModel supplies the bag stacks for the disassemble list.
    /// </summary>
    private MarryMainModel _marryMainModel;
    private BagModel _bagModel;

    //分解道具配表
    private List<ConfigDisassembleitem> _disassembleItemCfgList = new List<ConfigDisassembleitem>();
    #endregion

    #region 武器时装
    private List<WeaponItemInfo> _weaponItemInfoList = new List<WeaponItemInfo>();
    public List<WeaponItemInfo> weaponItemInfoList
    {
        get { return _weaponItemInfoList; }
    }
    public ConfigFashionweapondata curSelectWeaponFashionDressDataCfg;
    private WeaponItemInfo _curSelectWeaponItemInfo;
    public WeaponItemInfo curSelectWeaponItemInfo
    {
        get { return _curSelectWeaponItemInfo; }
        // Besides storing the selection, the setter derives the weapon's defaultClothCfg. If the
        // worn weapon color is one of this weapon's dressID entries, that color's config is used;
        // otherwise coloringClothCfgs[0] is used. Example: dressID {301, 302, 303} with worn color
        // 302 gives config 302; a worn color of 0 or one from another weapon gives the first
        // coloring config. The value must not be null, and the fallback branch needs a non-empty
        // coloring list.
        set
        {
            _curSelectWeaponItemInfo = value;
            if (_curSelectWeaponItemInfo.cfg.dressID.Contains(_curUsingWeaponColorId))
            {
                _curSelectWeaponItemInfo.defaultClothCfg = ConfigManager.GetConfig<ConfigFashionweapondata>(_curUsingWeaponColorId);
            }
            else
            {
                _curSelectWeaponItemInfo.defaultClothCfg = _curSelectWeaponItemInfo.coloringClothCfgs[0];
            }
        }
    }
    private int _curUsingWeaponFashionId;
    public int curUsingWeaponFashionId
    {
        get { return _curUsingWeaponFashionId; }
    }
    /// <summary>
    /// Color config ID of the worn weapon skin. The selection setter and
    /// UpdateCurUsingWeaponFashionColorId use it for defaultClothCfg only when it appears in the
    /// selected weapon's cfg.dressID.
    /// </summary>
    private int _curUsingWeaponColorId;
    public int curUsingWeaponColorId
    {
        get { return _curUsingWeaponColorId; }
    }
    /// <summary>
    /// Minimum role level for the weapon red-point checks; Init replaces this initializer with the
    /// value read from const config.
    /// </summary>
    public int weaponOpenLv = 40;
    #endregion

    #region 翅膀时装
    private List<WingItemInfo> _wingItemInfoList = new List<WingItemInfo>();
    public List<WingItemInfo> wingItemInfoList
    {
        get { return _wingItemInfoList; }
    }
    public ConfigFashionwingdata curSelectWingFashionDressDataCfg;
    private WingItemInfo _curSelectWingItemInfo;
    public WingItemInfo curSelectWingItemInfo
    {
        get { return _curSelectWingItemInfo; }
        // Same rule as the weapon setter, using the worn wing color and ConfigFashionwingdata: a
        // matching color gives its config, otherwise the first coloring config is used.
        set
        {
            _curSelectWingItemInfo = value;
            if (_curSelectWingItemInfo.cfg.dressID.Contains(_curUsingWingColorId))
            {
                _curSelectWingItemInfo.defaultClothCfg = ConfigManager.GetConfig<ConfigFashionwingdata>(_curUsingWingColorId);
            }
            else
            {
                _curSelectWingItemInfo.defaultClothCfg = _curSelectWingItemInfo.coloringClothCfgs[0];
            }
        }
    }
    private int _curUsingWingFashionId;
    public int curUsingWingFashionId
    {
        get { return _curUsingWingFashionId; }
    }
    private int _curUsingWingColorId;
    public int curUsingWingColorId
    {
        get { return _curUsingWingColorId; }
    }
    public int wingOpenLv = 40;
    #endregion

    #region 头像框时装
    private List<RoleHeadBgItemInfo> _roleHeadBgItemInfoList = new List<RoleHeadBgItemInfo>();
    public List<RoleHeadBgItemInfo> roleHeadBgItemInfoList
    {
        get { return _roleHeadBgItemInfoList; }
    }
    private RoleHeadBgItemInfo _curSelectFashionRoleHeadBgItemInfo;
    /// <summary>
    /// Head frame, chat bubble and head icon selections use plain setters that accept null; unlike
    /// weapon and wing, there is no default color config to derive.
    /// </summary>
    public RoleHeadBgItemInfo curSelectFashionRoleHeadBgItemInfo
    {
        get { return _curSelectFashionRoleHeadBgItemInfo; }
        set { _curSelectFashionRoleHeadBgItemInfo = value; }
    }
    /// <summary>
    /// Config ID of the worn head frame; 0 means none when items are marked as equipped. The chat
    /// bubble and head icon IDs below follow the same rule.
    /// </summary>
    private int _curUsingRoleHeadBgId;
    public int curUsingRoleHeadBgId
    {
        get { return _curUsingRoleHeadBgId; }
    }
    public int roleHeadBgOpenLv = 40;
    #endregion

    #region 聊天气泡时装
    private List<ChatBubbleItemInfo> _chatBubbleItemInfoList = new List<ChatBubbleItemInfo>();
    public List<ChatBubbleItemInfo> chatBubbleItemInfoList
    {
        get { return _chatBubbleItemInfoList; }
    }
    private ChatBubbleItemInfo _curSelectFashionChatBubbleItemInfo;
    public ChatBubbleItemInfo curSelectFashionChatBubbleItemInfo
    {
        get { return _curSelectFashionChatBubbleItemInfo; }
        set { _curSelectFashionChatBubbleItemInfo = value; }
    }
    private int _curUsingChatBubbleId;
    public int curUsingChatBubbleId
    {
        get { return _curUsingChatBubbleId; }
    }
    public int fashionChatBubbleOpenLv = 40;
    #endregion

    #region 头像时装
    private List<HeadIconItemInfo> _headIconItemInfoList = new List<HeadIconItemInfo>();
    public List<HeadIconItemInfo> headIconItemInfoList
    {
        get { return _headIconItemInfoList; }
    }
    private HeadIconItemInfo _curSelectFashionHeadIconItemInfo;
    public HeadIconItemInfo curSelectFashionHeadIconItemInfo
    {
        get { return _curSelectFashionHeadIconItemInfo; }
        set { _curSelectFashionHeadIconItemInfo = value; }
    }
    private int _curUsingHeadIconId;
    public int curUsingHeadIconId
    {
        get { return _curUsingHeadIconId; }
    }
    public int fashionHeadIconOpenLv = 40;
    #endregion

    #region 全部已解锁套装属性加成
    /// <summary>
    /// Reused buffers. AllUnlockFashionAttriInfoList clears and refills the list on every call, so
    /// a list returned earlier changes when the method runs again.
    /// </summary>
    private List<AttriInfo> _allUnlockFashionAttriInfoList = new List<AttriInfo>();
    private StringBuilder _allFashionItemAttriSB = new StringBuilder();
    #endregion

    #region 分解宝箱
    /// <summary>
    /// Reused in the same way by FashionDissBoxItemInfoList, which clears it at the start of each
    /// call.
    /// </summary>
    private List<ItemInfo> _disassembleItemInfoList = new List<ItemInfo>(); 
    #endregion

    /// <summary>
    /// Reads only config and other models. Everything that needs the player's career or synced data
    /// waits for the selfPlayerCreated handler registered by InitEvent.
    /// </summary>
    public override void Init()
    {
        base.Init();
        
        // Each open level is read from a const config entry: the weapon read passes 40 as the
        // second argument and the others pass 150. The field initializers are overwritten by
        // whatever the call returns.
        weaponOpenLv = ConstManager.GetConstCfgIntValue(29001, 40);
        wingOpenLv = ConstManager.GetConstCfgIntValue(29002, 150);
        fashionHeadIconOpenLv = ConstManager.GetConstCfgIntValue(29003, 150);
        roleHeadBgOpenLv = ConstManager.GetConstCfgIntValue(29004, 150);
        fashionChatBubbleOpenLv = ConstManager.GetConstCfgIntValue(29005, 150);
        _marryMainModel = ModelManager.Get<MarryMainModel>();
        _bagModel = ModelManager.Get<BagModel>();

        ShaderData.InitShaderCharaterDic();
        // Clearing first keeps a repeated Init from duplicating entries. The disassemble configs
        // are cached here once because FashionDissBoxItemInfoList walks them on every call.
        _disassembleItemCfgList.Clear();
        List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigDisassembleitem>();
        for (int i = 0; i < cfgs.Count; i++)
        {
            ConfigDisassembleitem cfg = cfgs[i] as ConfigDisassembleitem;
            _disassembleItemCfgList.Add(cfg);
        }
        // Listeners are registered last, after the model references above are set, so the handlers
        // can use them whenever they fire.
        InitEvent();
    }

    /// <summary>
    /// Builds one FashionItemInfo per outfit ID in the player's career config, in config order,
    /// with nothing owned yet; InitServerFashionData applies ownership afterwards.
    /// </summary>
    private void InitFashionData()
    {
        _fashionItemInfoList.Clear();
        // The career config is looked up by the player's model_id. The weapon and head icon lists
        // are career-specific in the same way, while wings, head frames and chat bubbles take
        // every config row.
        ConfigCareerconfig careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);
        List<int> fashionCfgIds = careerCfg.Fashiondresslist;
        for (int i = 0; i < fashionCfgIds.Count; ++i)
        {
            int fashionCfgId = fashionCfgIds[i];
            FashionItemInfo info = new FashionItemInfo(fashionCfgId);
            _fashionItemInfoList.Add(info);
        }
        // Fashiondresslist needs at least one entry, or this index throws. The selection is
        // provisional: the snapshot replaces it with the worn outfit when one is found.
        curSelectFashionItemInfo = _fashionItemInfoList[0];
    }

    private void InitWeaponData()
    {
        _weaponItemInfoList.Clear();
        ConfigCareerconfig careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);
        List<int> weaponCfgIds = careerCfg.Fashionweaponlist;
        for (int i = 0; i < weaponCfgIds.Count; ++i)
        {
            int weaponCfgId = weaponCfgIds[i];
            // Each ID is resolved to its weapon config and passed to WeaponItemInfo. The list
            // keeps career-config order until the snapshot re-sorts it.
            ConfigFashionweapon weaponCfg = ConfigManager.GetConfig<ConfigFashionweapon>(weaponCfgId);
            WeaponItemInfo info = new WeaponItemInfo(weaponCfg);
            _weaponItemInfoList.Add(info);
        }
    }

    private void InitWingData()
    {
        _wingItemInfoList.Clear();
        // Takes every wing config row, cast to its concrete type, so the wing list does not depend
        // on the career.
        List<ConfigFashionwing> wingCfgList = Linq.ToList(Linq.Cast<ConfigFashionwing>(ConfigManager.GetConfigs<ConfigFashionwing>()));
        for (int i = 0; i < wingCfgList.Count; ++i)
        {
            ConfigFashionwing wingCfg = wingCfgList[i];
            WingItemInfo info = new WingItemInfo(wingCfg);
            _wingItemInfoList.Add(info);
        }
    }

    private void InitRoleHeadBgData()
    {
        _roleHeadBgItemInfoList.Clear();
        List<ConfigFashionheadbg> headBgCfgList = Linq.ToList(Linq.Cast<ConfigFashionheadbg>(ConfigManager.GetConfigs<ConfigFashionheadbg>()));
        for (int i = 0; i < headBgCfgList.Count; ++i)
        {
            ConfigFashionheadbg headBgCfg = headBgCfgList[i];
            RoleHeadBgItemInfo info = new RoleHeadBgItemInfo(headBgCfg);
            _roleHeadBgItemInfoList.Add(info);
        }
    }

    private void InitChatBubbleData()
    {
        _chatBubbleItemInfoList.Clear();
        List<ConfigFashionbubble> bubbleCfgList = Linq.ToList(Linq.Cast<ConfigFashionbubble>(ConfigManager.GetConfigs<ConfigFashionbubble>()));
        for (int i = 0; i < bubbleCfgList.Count; ++i)
        {
            ConfigFashionbubble bubbleCfg = bubbleCfgList[i];
            ChatBubbleItemInfo info = new ChatBubbleItemInfo(bubbleCfg);
            _chatBubbleItemInfoList.Add(info);
        }
    }

    private void InitHeadIconData()
    {
        _headIconItemInfoList.Clear();
        ConfigCareerconfig careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);
        List<int> headIconCfgIds = careerCfg.FashionHeadIconlist;
        for (int i = 0; i < headIconCfgIds.Count; ++i)
        {
            int headIconCfgId = headIconCfgIds[i];
            ConfigFashionheadicon headIconCfg = ConfigManager.GetConfig<ConfigFashionheadicon>(headIconCfgId);
            HeadIconItemInfo info = new HeadIconItemInfo(headIconCfg);
            _headIconItemInfoList.Add(info);
        }
    }

    /// <summary>
    /// Registers two network responses and the player-created event. The sync-field callbacks
    /// cannot be added here because fashion_data exists only once the player does.
    /// </summary>
    private void InitEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseClothesColorUnlock>(new MsgHandler(OnMsgResponseClothesColorUnlock));
        MsgRouter.instance.AddMsgListener<MsgResponseResolveItem>(new MsgHandler(OnMsgResponseResolveItem));
        EventManager.Regist(EventEnum.selfPlayerCreated, new Action<object>(OnSelfDataInit));
    }

    /// <summary>
    /// Order matters here. The box object and all six item lists must exist before InitSyncMapEvent
    /// applies the snapshot, because the Update*Data methods only find items already in the lists
    /// and log an error for any other ID.
    /// </summary>
    private void OnSelfDataInit(object obj)
    {
        // A new box object for each created player, so the lv and exp of a previous role do not
        // carry over.
        fashionBoxItemInfo = new FashionBoxItemInfo();
        InitFashionData();
        InitWeaponData();
        InitWingData();
        InitRoleHeadBgData();
        InitChatBubbleData();
        InitHeadIconData();
        InitSyncMapEvent();
    }

    private void InitSyncMapEvent()
    {
        // If the player has no fashion_data, neither the snapshot nor any callback is applied, and
        // every item keeps its not-owned state from config.
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data != null)
        {
            Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;

            // The snapshot is applied before any callback is registered, so the first pass goes
            // through the isInitServerData path, which also moves each selection onto the worn
            // item.
            InitServerFashionData();

            // These field callbacks take no arguments; each reads the current value back from
            // fashion_data when it runs.
            fashionData.RegisterFieldUpdateCallBack("using_fashion_id", UpdateCurUsingFashionId);
            fashionData.RegisterFieldUpdateCallBack("hair", UpdateCurUsingHairColorHSV);
            fashionData.RegisterFieldUpdateCallBack("ornament", UpdateCurUsingOrnamentColorHSV);
            fashionData.RegisterFieldUpdateCallBack("lv", UpdateFashionBoxLv);
            fashionData.RegisterFieldUpdateCallBack("exp", UpdateFashionBoxExp);
            // Add and update share one handler because both deliver a full entry, and
            // UpdateFashionData overwrites the item's fields with it.
            fashionData.fashionlist.AddOnAddCallBack(OnUpdateFashionData);
            fashionData.fashionlist.AddOnUpdateCallBack(OnUpdateFashionData);
            // Deletion callbacks are registered for the outfit and weapon maps only.
            fashionData.fashionlist.AddOnDelCallBack(OnDeleteFashionData);

            // Weapon and wing each track two fields, the worn skin ID and the worn color ID. They
            // have separate handlers, so a color change alone does not re-sort the list.
            fashionData.RegisterFieldUpdateCallBack("using_weapon_fashion_id", UpdateCurUsingWeaponFashionId);
            fashionData.RegisterFieldUpdateCallBack("using_weapon_color", UpdateCurUsingWeaponFashionColorId);
            fashionData.weaponfashions.AddOnAddCallBack(OnUpdateWeaponFashionData);
            fashionData.weaponfashions.AddOnUpdateCallBack(OnUpdateWeaponFashionData);
            fashionData.weaponfashions.AddOnDelCallBack(OnDeleteWeaponFashionData);

            fashionData.RegisterFieldUpdateCallBack("using_wing_fashion_id", UpdateCurUsingWingFashionId);
            fashionData.RegisterFieldUpdateCallBack("using_wing_color", UpdateCurUsingWingFashionColorId);
            fashionData.wingfashions.AddOnAddCallBack(OnUpdateWingFashionData);
            fashionData.wingfashions.AddOnUpdateCallBack(OnUpdateWingFashionData);

            // Head frame, chat bubble and head icon each have one worn ID and no color, so each
            // gets one field callback plus an add and an update handler for its map.
            fashionData.RegisterFieldUpdateCallBack("using_headframe", UpdateCurUsingRoleHeadBgFashionId);
            fashionData.headframefashions.AddOnAddCallBack(OnUpdateRoleHeadBgFashionData);
            fashionData.headframefashions.AddOnUpdateCallBack(OnUpdateRoleHeadBgFashionData);

            fashionData.RegisterFieldUpdateCallBack("using_chatbubble", UpdateCurUsingChatBubbleFashionId);
            fashionData.chatbubblefashions.AddOnAddCallBack(OnUpdateChatBubbleFashionData);
            fashionData.chatbubblefashions.AddOnUpdateCallBack(OnUpdateChatBubbleFashionData);

            fashionData.RegisterFieldUpdateCallBack("using_headicon", UpdateCurUsingHeadIconFashionId);
            fashionData.headiconfashions.AddOnAddCallBack(OnUpdateHeadIconFashionData);
            fashionData.headiconfashions.AddOnUpdateCallBack(OnUpdateHeadIconFashionData);
        }
    }

    /// <summary>
    /// 根据按钮显示状态获取排序id
    /// </summary>
    private int SortValue(FashionItemInfo info)
    {
        // Worn outfits get -100000, so they sort ahead of every item whose fashionId is above
        // that; the rest sort by fashionId ascending. Example: ids 1003 (worn), 1001 and 1002 get
        // keys -100000, 1001 and 1002, so the order is 1003, 1001, 1002.
        if(info.isEquip)
        {
            return -100000;
        }
        return info.fashionId;
    }

    /// <summary>
    /// 根据服务器下发的数据初始化本地数据
    /// </summary>
    private void InitServerFashionData()
    {
        // For each category, stores the worn ID, then walks the server map through the matching
        // Update*Data with isInitServerData true. It then sorts the list and fills any selection
        // that is still null with the first item.
        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;

        //时装宝箱数据
        fashionBoxItemInfo.lv = fashionData.lv;
        fashionBoxItemInfo.exp = fashionData.exp;
        //时装数据
        int useFashionId = fashionData.using_fashion_id;
        fashionData.fashionlist.GetValue(useFashionId);
        // The worn ID must be stored before the map walk, because UpdateFashionData compares each
        // entry with _curUsingFashionId to set isEquip and to move curSelectFashionItemInfo onto
        // the worn outfit.
        _curUsingFashionId = fashionData.using_fashion_id;
        _curHairColorHSV = fashionData.hair;
        _curOrnamentColorHSV = fashionData.ornament;

        // Each server entry marks its item as owned; outfits the server does not list keep isGet
        // false from config.
        var start = fashionData.fashionlist.GetMapIEnumerator();
        while (start.MoveNext())
        {
            var cur = start.Current;
            UpdateFashionData(cur.Key, cur.Value, true);
        }
        //根据按钮显示状态排序
        _fashionItemInfoList.Sort(
            delegate(FashionItemInfo a, FashionItemInfo b)
                {
                    // The sort must follow the walk, because SortValue reads isEquip, which is
                    // known only after the worn outfit's entry has been processed.
                    int aValue = SortValue(a);
                    int bValue = SortValue(b);
                    return aValue.CompareTo(bValue);
                });

        //武器时装
        _curUsingWeaponFashionId = fashionData.using_weapon_fashion_id;
        _curUsingWeaponColorId = fashionData.using_weapon_color;

        var start1 = fashionData.weaponfashions.GetMapIEnumerator();
        while(start1.MoveNext())
        {
            var cur = start1.Current;
            UpdateWeaponData(cur.Key, cur.Value, true);
        }
        // Rebuilds the list ordered by isEquip ascending (false before true), then owned before
        // unowned, then higher config ID first. Example: unequipped owned IDs 5 and 7 and unowned
        // ID 9 come out as 7, 5, 9.
        _weaponItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderBy(_weaponItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));
        // Null here means no earlier selection survived and the walk did not select a worn weapon,
        // for example when none is worn. Assigning through the property also derives
        // defaultClothCfg for the chosen item.
        if(curSelectWeaponItemInfo == null)
        {
            // Throws when the career has no weapon skins configured, because the list is then
            // empty.
            curSelectWeaponItemInfo = _weaponItemInfoList[0];
        }

        //翅膀时装
        _curUsingWingFashionId = fashionData.using_wing_fashion_id;
        _curUsingWingColorId = fashionData.using_wing_color;

        var start2 = fashionData.wingfashions.GetMapIEnumerator();
        while (start2.MoveNext())
        {
            var cur = start2.Current;
            UpdateWingData(cur.Key, cur.Value, true);
        }
        // Orders by isEquip descending (worn first), then owned, then higher ID. Example: worn 3,
        // owned 8 and 6, and unowned 9 give 3, 8, 6, 9.
        _wingItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_wingItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));
        if (curSelectWingItemInfo == null)
        {
            curSelectWingItemInfo = _wingItemInfoList[0];
        }

        //头像框时装
        _curUsingRoleHeadBgId = fashionData.using_headframe;

        var start3 = fashionData.headframefashions.GetMapIEnumerator();
        while (start3.MoveNext())
        {
            var cur = start3.Current;
            UpdateRoleHeadBgData(cur.Key, cur.Value, true);
        }
        _roleHeadBgItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_roleHeadBgItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));
        if (curSelectFashionRoleHeadBgItemInfo == null)
        {
            // The head frame list and the two lists below fall back in the same way. After
            // sorting, the first item is the worn one if any, otherwise the highest-ID owned one,
            // otherwise the highest ID.
            curSelectFashionRoleHeadBgItemInfo = _roleHeadBgItemInfoList[0];
        }

        //聊天气泡时装
        _curUsingChatBubbleId = fashionData.using_chatbubble;

        var start4 = fashionData.chatbubblefashions.GetMapIEnumerator();
        while (start4.MoveNext())
        {
            var cur = start4.Current;
            UpdateChatBubbleData(cur.Key, cur.Value, true);
        }
        _chatBubbleItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_chatBubbleItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));
        if (curSelectFashionChatBubbleItemInfo == null)
        {
            curSelectFashionChatBubbleItemInfo = _chatBubbleItemInfoList[0];
        }

        //头像时装
        _curUsingHeadIconId = fashionData.using_headicon;

        var start5 = fashionData.headiconfashions.GetMapIEnumerator();
        while (start5.MoveNext())
        {
            var cur = start5.Current;
            UpdateHeadIconData(cur.Key, cur.Value, true);
        }
        _headIconItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_headIconItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));
        if (curSelectFashionHeadIconItemInfo == null)
        {
            curSelectFashionHeadIconItemInfo = _headIconItemInfoList[0];
        }
    }

    /// <summary>
    /// Merges one server entry into the matching config-built item. The key argument is not read;
    /// the ID comes from the entry. The item becomes owned and takes the entry's expiry, worn
    /// cloth, hair color and dye list.
    /// </summary>
    private void UpdateFashionData(object key, object value, bool isInitServerData = false)
    {
        //数据
        FashionData data = value as FashionData;
        int id = data.fashion_id;
        //方法
        FashionItemInfo curInfo = null;
        // Matches on fashionCfg.ID, the config row ID, so the server's fashion_id must use the
        // same numbering as the career's Fashiondresslist.
        int index = _fashionItemInfoList.FindIndex(a => { if (a.fashionCfg.ID == id) return true; return false; });
        if(index > -1)
        {
            curInfo = _fashionItemInfoList[index];
            curInfo.expiredTime = data.expired_time;
            curInfo.curUsingClothId = data.clothes;
            curInfo.hairColorData = data.hair;
            curInfo.clothDyeDic = data.dyelist;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingFashionId != 0 && _curUsingFashionId == id)
            {
                // isEquip is only set here, never cleared. Clearing the previously worn item is
                // done by UpdateCurUsingFashionId, which runs when using_fashion_id changes.
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    // Only the snapshot pass moves the selection; a live add or update of the worn
                    // outfit leaves the current selection as it is.
                    curSelectFashionItemInfo = curInfo;
                }
            }
        }
        else
        {
            // An ID missing from the career list is logged with a localized message and otherwise
            // ignored, so server data never adds items to the list.
            Debug.LogError(string.Format(LanguageManager.GetWord(1000588), id));
        }
    }

    /// <summary>
    /// Weapon version of UpdateFashionData. The unlocked color list is replaced with the server's,
    /// ownership and worn state are set the same way, and on the snapshot pass selecting the worn
    /// weapon also runs the setter's default-color rule.
    /// </summary>
    private void UpdateWeaponData(object key, object value, bool isInitServerData = false)
    {
        //数据
        WeaponFashionData data = value as WeaponFashionData;
        int id = data.weapon_fashion_id;
        //方法
        WeaponItemInfo curInfo = null;
        int index = _weaponItemInfoList.FindIndex(a =>
        {
            if (a.cfg.ID == id) return true;
            return false;
        });
        if (index > -1)
        {
            curInfo = _weaponItemInfoList[index];
            curInfo.unlockColors = data.unlockcolor;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingWeaponFashionId != 0 && _curUsingWeaponFashionId == id)
            {
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    curSelectWeaponItemInfo = curInfo;
                }
            }
        }
        else
        {
            Debug.LogError("server send weapon fashion data error id is: " + id);
        }
    }

    /// <summary>
    /// Same merge for wings; selecting the worn wing here also derives its defaultClothCfg from the
    /// worn wing color.
    /// </summary>
    private void UpdateWingData(object key, object value, bool isInitServerData = false)
    {
        //数据
        WingFashionData data = value as WingFashionData;
        int id = data.wing_fashion_id;
        //方法
        WingItemInfo curInfo = null;
        int index = _wingItemInfoList.FindIndex(a =>
        {
            if (a.cfg.ID == id) return true;
            return false;
        });
        if (index > -1)
        {
            curInfo = _wingItemInfoList[index];
            curInfo.unlockColors = data.unlockcolor;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingWingFashionId != 0 && _curUsingWingFashionId == id)
            {
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    curSelectWingItemInfo = curInfo;
                }
            }
        }
        else
        {
            Debug.LogError("server send wing fashion data error id is: " + id);
        }
    }

    /// <summary>
    /// Head frames carry a level instead of colors. It is stored as star, which the upgrade-star
    /// and top-star checks read; chat bubbles and head icons below do the same.
    /// </summary>
    private void UpdateRoleHeadBgData(object key, object value, bool isInitServerData = false)
    {
        //数据
        HeadFrameFashionData data = value as HeadFrameFashionData;
        int id = data.headframe_fashion_id;
        //方法
        RoleHeadBgItemInfo curInfo = null;
        int index = _roleHeadBgItemInfoList.FindIndex(a =>
        {
            if (a.cfg.ID == id) return true;
            return false;
        });
        if (index > -1)
        {
            curInfo = _roleHeadBgItemInfoList[index];
            curInfo.star = data.lv;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingRoleHeadBgId != 0 && _curUsingRoleHeadBgId == id)
            {
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    curSelectFashionRoleHeadBgItemInfo = curInfo;
                }
            }
        }
        else
        {
            Debug.LogError("server send role head bg fashion data error id is: " + id);
        }
    }

    private void UpdateChatBubbleData(object key, object value, bool isInitServerData = false)
    {
        //数据
        ChatBubbleFashionData data = value as ChatBubbleFashionData;
        int id = data.chatbubble_fashion_id;
        //方法
        ChatBubbleItemInfo curInfo = null;
        int index = _chatBubbleItemInfoList.FindIndex(a =>
        {
            if (a.cfg.ID == id) return true;
            return false;
        });
        if (index > -1)
        {
            curInfo = _chatBubbleItemInfoList[index];
            curInfo.star = data.lv;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingChatBubbleId != 0 && _curUsingChatBubbleId == id)
            {
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    curSelectFashionChatBubbleItemInfo = curInfo;
                }
            }
        }
        else
        {
            Debug.LogError("server send chat bubble fashion data error id is: " + id);
        }
    }

    private void UpdateHeadIconData(object key, object value, bool isInitServerData = false)
    {
        //数据
        HeadIconFashionData data = value as HeadIconFashionData;
        int id = data.headicon_fashion_id;
        //方法
        HeadIconItemInfo curInfo = null;
        int index = _headIconItemInfoList.FindIndex(a =>
        {
            if (a.cfg.ID == id) return true;
            return false;
        });
        if (index > -1)
        {
            curInfo = _headIconItemInfoList[index];
            curInfo.star = data.lv;
            curInfo.isGet = true;

            //是否标记装备中的item
            if (_curUsingHeadIconId != 0 && _curUsingHeadIconId == id)
            {
                curInfo.isEquip = true;
                //初始化服务器数据
                if (isInitServerData)
                {
                    curSelectFashionHeadIconItemInfo = curInfo;
                }
            }
        }
        else
        {
            Debug.LogError("server send head icon fashion data error id is: " + id);
        }
    }

    /// <summary>
    /// Moves the isEquip flag from the previously worn outfit to the newly worn one, re-sorts so
    /// the worn outfit comes first, and sends the new ID to listeners.
    /// </summary>
    private void UpdateCurUsingFashionId()
    {
        FashionItemInfo oldInfo = GetFashionItemInfoByFashionID(_curUsingFashionId);
        if (oldInfo != null)
        {
            // The old item must be looked up before _curUsingFashionId is overwritten, because the
            // old ID is not stored anywhere else; without this step two items could stay marked as
            // worn.
            oldInfo.isEquip = false;
        }
        //时装数据
        _curUsingFashionId = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data.using_fashion_id;

        // If no item matches the new ID, nothing is marked as worn, and SortValue then orders the
        // list purely by fashionId.
        FashionItemInfo newInfo = GetFashionItemInfoByFashionID(_curUsingFashionId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        //根据按钮显示状态排序
        _fashionItemInfoList.Sort(
            delegate(FashionItemInfo a, FashionItemInfo b)
                {
                    int aValue = SortValue(a);
                    int bValue = SortValue(b);
                    return aValue.CompareTo(bValue);
                });

        // Sent after the flags and the order are updated, so listeners that read
        // fashionItemInfoList see the final state.
        EventManager.Send(EventEnum.onCurUsingFashionUpdate, _curUsingFashionId);
    }

    private void UpdateCurUsingHairColorHSV()
    {
        _curHairColorHSV = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data.hair;
    }

    private void UpdateCurUsingOrnamentColorHSV()
    {
        _curOrnamentColorHSV = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data.ornament;
    }

    /// <summary>
    /// Shared add and update handler for the outfit map. It merges the entry without the snapshot
    /// flag, so the selection does not move, then raises onFashionDataUpdate with the key.
    /// </summary>
    private void OnUpdateFashionData(object key, object value)
    {
        // The map key must be a boxed int, or this cast throws before the entry is merged.
        int id = (int)key;
        UpdateFashionData(key, value);
        // The list is not re-sorted here; the outfit order changes only when the worn ID changes.
        EventManager.Send(EventEnum.onFashionDataUpdate, id);
    }

    /// <summary>
    /// 时装宝箱等级变化
    /// </summary>
    private void UpdateFashionBoxLv()
    {
        Debug.LogError("UpdateFashionBoxLv");
        // Writes into the box created in OnSelfDataInit. Like the experience handler below, it
        // copies the synced value and raises an event with no payload.
        fashionBoxItemInfo.lv = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data.lv;
        EventManager.Send(EventEnum.onFashionBoxLvChange, null);
    }

    /// <summary>
    /// 时装宝箱经验变化
    /// </summary>
    private void UpdateFashionBoxExp()
    {
        Debug.LogError("UpdateFashionBoxExp");
        fashionBoxItemInfo.exp = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data.exp;
        EventManager.Send(EventEnum.onFashionBoxExpChange, null);
    }

    /// <summary>
    /// 根据时装id获取时尚itemInfo
    /// </summary>
    public FashionItemInfo GetFashionItemInfoByFashionID(int id)
    {
        // Linear search of the live list by fashionId that returns the first match or null.
        // UpdateCurUsingFashionId and ResetFashionDefaultSelectInfo rely on the null result to
        // skip flag and selection changes.
        if (fashionItemInfoList == null)
        {
            return null;
        }
        for (int i = 0; i < fashionItemInfoList.Count; i++)
        {
            FashionItemInfo itemInfo = fashionItemInfoList[i];
            if (itemInfo.fashionId == id)
            {
                return itemInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据武器时装id获取武器itemInfo
    /// </summary>
    public WeaponItemInfo GetWeaponItemInfoByWeaponId(int id)
    {
        if (_weaponItemInfoList == null)
        {
            return null;
        }
        // The weapon, wing, head frame, chat bubble and head icon lookups all match on cfg.ID with
        // List.Find, which returns the first match or null.
        return _weaponItemInfoList.Find(a => a.cfg.ID == id);
    }

    /// <summary>
    /// 根据翅膀时装id获取翅膀itemInfo
    /// </summary>
    public WingItemInfo GetWingItemInfoByWingId(int id)
    {
        if (_wingItemInfoList == null)
        {
            return null;
        }
        return _wingItemInfoList.Find(a => a.cfg.ID == id);
    }

    /// <summary>
    /// 根据头像框时装id获取头像框itemInfo
    /// </summary>
    public RoleHeadBgItemInfo GetRoleHeadBgItemInfoById(int id)
    {
        if (_roleHeadBgItemInfoList == null)
        {
            return null;
        }
        return _roleHeadBgItemInfoList.Find(a => a.cfg.ID == id);
    }

    /// <summary>
    /// 根据聊天气泡时装id获取聊天气泡itemInfo
    /// </summary>
    public ChatBubbleItemInfo GetChatBubbleItemInfoById(int id)
    {
        if (_chatBubbleItemInfoList == null)
        {
            return null;
        }
        return _chatBubbleItemInfoList.Find(a => a.cfg.ID == id);
    }

    /// <summary>
    /// 根据头像时装id获取头像itemInfo
    /// </summary>
    public HeadIconItemInfo GetHeadIconItemInfoById(int id)
    {
        if (_headIconItemInfoList == null)
        {
            return null;
        }
        return _headIconItemInfoList.Find(a => a.cfg.ID == id);
    }

    //根据角色当前使用的时装数据获取当前默认选择
    public void ResetFashionDefaultSelectInfo()
    {
        // Reads the worn outfit from RoleBaseData.CurUsingFashionData rather than
        // _curUsingFashionId. If there is no worn outfit, or its ID is not in the list, both
        // selections are left as they were.
        UsingFashionData usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        if (usingFashionData != null)
        {
            int curUsingFashionId = usingFashionData.fashion_id;
            FashionItemInfo curUsingFashionItemInfo = GetFashionItemInfoByFashionID(curUsingFashionId);
            if (curUsingFashionItemInfo != null)
            {
                curSelectFashionItemInfo = curUsingFashionItemInfo;
                // An index of -1 is treated as no match; the dress selection then keeps its
                // previous value.
                int index = curSelectFashionItemInfo.GetClothIndex(curSelectFashionItemInfo.curUsingClothId);
                if (index != -1)
                {
                    curSelectFashionDressDataCfg = curSelectFashionItemInfo.coloringClothCfgs[index];
                }
            }
        }
    }

    //重置翅膀默认选中的信息
    public void ResetFashionWingDefaultSelectInfo()
    {
        // A worn ID of 0 means no wing is worn, and the selection is left unchanged.
        if(curUsingWingFashionId != 0)
        {
            WingItemInfo info = GetWingItemInfoByWingId(curUsingWingFashionId);
            if(info != null)
            {
                // The setter runs first and recomputes defaultClothCfg from the worn wing color;
                // only then is that value copied into curSelectWingFashionDressDataCfg.
                curSelectWingItemInfo = info;
                curSelectWingFashionDressDataCfg = curSelectWingItemInfo.defaultClothCfg;
            }
        }
    }

    //重置头像框默认选择的信息
    public void ResetFashionRoleHeadBgDefaultSelectInfo()
    {
        // The head frame, chat bubble and head icon resets only move the selection; there is no
        // color config to restore.
        if (curUsingRoleHeadBgId != 0)
        {
            RoleHeadBgItemInfo info = GetRoleHeadBgItemInfoById(curUsingRoleHeadBgId);
            if (info != null)
            {
                curSelectFashionRoleHeadBgItemInfo = info;
            }
        }
    }

    //重置聊天气泡默认选择的信息
    public void ResetFashionChatBubbleDefaultSelectInfo()
    {
        if (curUsingChatBubbleId != 0)
        {
            ChatBubbleItemInfo info = GetChatBubbleItemInfoById(curUsingChatBubbleId);
            if (info != null)
            {
                curSelectFashionChatBubbleItemInfo = info;
            }
        }
    }

    //重置头像默认选择的信息
    public void ResetFashionHeadIconDefaultSelectInfo()
    {
        if (curUsingHeadIconId != 0)
        {
            HeadIconItemInfo info = GetHeadIconItemInfoById(curUsingHeadIconId);
            if (info != null)
            {
                curSelectFashionHeadIconItemInfo = info;
            }
        }
    }

    /// <summary>
    /// 判断时装所有染色是否已解锁
    /// </summary>
    public bool CheckClothHasUnlock(int clothCfgId)
    {
        // Finds the first outfit whose color list contains the cloth and returns that outfit's
        // unlock state for it. All outfits are searched, not only the selected one, and a cloth
        // that no outfit contains counts as locked.
        for (int i = 0; i < _fashionItemInfoList.Count; i++)
        {
            FashionItemInfo info = _fashionItemInfoList[i];
            if (info.ContainsCloth(clothCfgId))
            {
                return info.CheckClothUnlock(clothCfgId);
            }
        }
        return false;
    }

    /// <summary>
    /// 判断武器所有染色是否已解锁
    /// </summary>
    public bool CheckWeaponColorHasUnlock(int colorCfgId)
    {
        for (int i = 0; i < _weaponItemInfoList.Count; i++)
        {
            WeaponItemInfo info = _weaponItemInfoList[i];
            // Weapon colors are matched through cfg.dressID rather than ContainsCloth; the first
            // weapon that lists the color decides the result.
            if (info.cfg.dressID.Contains(colorCfgId))
            {
                return info.CheckClothUnlock(colorCfgId);
            }
        }
        return false;
    }

    /// <summary>
    /// 判断翅膀所有染色是否已解锁
    /// </summary>
    public bool CheckWingColorHasUnlock(int colorCfgId)
    {
        for (int i = 0; i < _wingItemInfoList.Count; i++)
        {
            WingItemInfo info = _wingItemInfoList[i];
            if (info.cfg.dressID.Contains(colorCfgId))
            {
                return info.CheckClothUnlock(colorCfgId);
            }
        }
        return false;
    }

    /// <summary>
    /// 判断某颜色时装是否是第一个需要解锁
    /// </summary>
    public bool CheckClothIsFirstUnlock(int clothId)
    {
        // Returns true when every color listed before clothId in the selected outfit is unlocked,
        // so clothId is next in line. Example: colors A, B, C with clothId C give index 2; A and B
        // are checked, and a locked B returns false. Index 0, index -1 or no selected outfit skips
        // the loop and returns true.
        bool result = true;
        if (curSelectFashionItemInfo != null)
        {
            int index = curSelectFashionItemInfo.GetClothIndex(clothId);
            List<ConfigFashiondressdata> colorList = curSelectFashionItemInfo.coloringClothCfgs;
            for (int i = 0; i < index; ++i)
            {
                ConfigFashiondressdata cfg = colorList[i];
                bool isUnlock = CheckClothHasUnlock(cfg.ID);
                if (!isUnlock)
                {
                    return false;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 判断当前选中时装颜色的前面是否有未解锁的
    /// </summary>
    public bool CheckBeforeCurSelectClothHasNotUnlockCloth()
    {
        bool result = false;
        if (curSelectFashionItemInfo != null)
        {
            // Same walk as CheckClothIsFirstUnlock with the result inverted, up to the index of
            // curSelectFashionDressDataCfg. Its ID is read without a null check.
            int index = curSelectFashionItemInfo.GetClothIndex(curSelectFashionDressDataCfg.ID);
            List<ConfigFashiondressdata> colorList = curSelectFashionItemInfo.coloringClothCfgs;
            for (int i = 0; i < index; ++i)
            {
                ConfigFashiondressdata cfg = colorList[i];
                bool isUnlock = CheckClothHasUnlock(cfg.ID);
                if (!isUnlock)
                {
                    return true;
                }
            }
        }
        return result;
    }

    private void OnUpdateWeaponFashionData(object key, object value)
    {
        // Same pattern as OnUpdateFashionData, here and for the categories below: merge without
        // selecting, then raise the category's event with the int key.
        int id = (int)key;
        UpdateWeaponData(key, value);
        EventManager.Send(EventEnum.onWeaponFashionDataUpdate, id);
    }

    private void OnUpdateWingFashionData(object key, object value)
    {
        int id = (int)key;
        UpdateWingData(key, value);
        EventManager.Send(EventEnum.onWingFashionDataUpdate, id);
    }

    private void OnUpdateRoleHeadBgFashionData(object key, object value)
    {
        int id = (int)key;
        UpdateRoleHeadBgData(key, value);
        EventManager.Send(EventEnum.onRoleHeadBgFashionDataUpdate, id);
    }

    private void OnUpdateChatBubbleFashionData(object key, object value)
    {
        int id = (int)key;
        UpdateChatBubbleData(key, value);
        EventManager.Send(EventEnum.onChatBubbleFashionDataUpdate, id);
    }

    private void OnUpdateHeadIconFashionData(object key, object value)
    {
        int id = (int)key;
        UpdateHeadIconData(key, value);
        EventManager.Send(EventEnum.onHeadIconFashionDataUpdate, id);
    }

    private void UpdateCurUsingWeaponFashionId()
    {
        // Same swap as UpdateCurUsingFashionId: clear the old worn weapon's flag while its ID is
        // still stored, mark the new one, rebuild the sorted list, then notify.
        WeaponItemInfo oldInfo = GetWeaponItemInfoByWeaponId(_curUsingWeaponFashionId);
        if (oldInfo != null)
        {
            oldInfo.isEquip = false;
        }

        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingWeaponFashionId = fashionData.using_weapon_fashion_id;

        WeaponItemInfo newInfo = GetWeaponItemInfoByWeaponId(_curUsingWeaponFashionId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        // Uses the same sort keys as InitServerFashionData, so the order after a swap matches the
        // order after login.
        _weaponItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderBy(_weaponItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));

        EventManager.Send(EventEnum.onUsingWeaponFashionDataUpdate, _curUsingWeaponFashionId);
    }

    private void UpdateCurUsingWeaponFashionColorId()
    {
        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        // Applies the selection setter's default-color rule to the currently selected weapon,
        // which need not be the worn one. The selection must not be null when this field changes.
        _curUsingWeaponColorId = fashionData.using_weapon_color;

        if(_curSelectWeaponItemInfo.cfg.dressID.Contains(_curUsingWeaponColorId))
        {
            _curSelectWeaponItemInfo.defaultClothCfg = ConfigManager.GetConfig<ConfigFashionweapondata>(_curUsingWeaponColorId);
        }
        else
        {
            _curSelectWeaponItemInfo.defaultClothCfg = _curSelectWeaponItemInfo.coloringClothCfgs[0];
        }

        EventManager.Send(EventEnum.onUsingWeaponFashionColorDataUpdate, _curUsingWeaponColorId);
    }

    private void UpdateCurUsingWingFashionId()
    {
        WingItemInfo oldInfo = GetWingItemInfoByWingId(_curUsingWingFashionId);
        if (oldInfo != null)
        {
            oldInfo.isEquip = false;
        }

        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingWingFashionId = fashionData.using_wing_fashion_id;

        WingItemInfo newInfo = GetWingItemInfoByWingId(_curUsingWingFashionId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        _wingItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_wingItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));

        EventManager.Send(EventEnum.onUsingWingFashionDataUpdate, _curUsingWingFashionId);
    }

    private void UpdateCurUsingWingFashionColorId()
    {
        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingWingColorId = fashionData.using_wing_color;

        if (_curSelectWingItemInfo.cfg.dressID.Contains(_curUsingWingColorId))
        {
            _curSelectWingItemInfo.defaultClothCfg = ConfigManager.GetConfig<ConfigFashionwingdata>(_curUsingWingColorId);
        }
        else
        {
            _curSelectWingItemInfo.defaultClothCfg = _curSelectWingItemInfo.coloringClothCfgs[0];
        }

        EventManager.Send(EventEnum.onUsingWingFashionColorDataUpdate, _curUsingWingColorId);
    }

    private void UpdateCurUsingRoleHeadBgFashionId()
    {
        RoleHeadBgItemInfo oldInfo = GetRoleHeadBgItemInfoById(_curUsingRoleHeadBgId);
        if (oldInfo != null)
        {
            oldInfo.isEquip = false;
        }

        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingRoleHeadBgId = fashionData.using_headframe;

        RoleHeadBgItemInfo newInfo = GetRoleHeadBgItemInfoById(_curUsingRoleHeadBgId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        _roleHeadBgItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_roleHeadBgItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));

        EventManager.Send(EventEnum.onUsingRoleHeadBgFashionDataUpdate, _curUsingRoleHeadBgId);
    }

    private void UpdateCurUsingChatBubbleFashionId()
    {
        ChatBubbleItemInfo oldInfo = GetChatBubbleItemInfoById(_curUsingChatBubbleId);
        if (oldInfo != null)
        {
            oldInfo.isEquip = false;
        }

        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingChatBubbleId = fashionData.using_chatbubble;

        ChatBubbleItemInfo newInfo = GetChatBubbleItemInfoById(_curUsingChatBubbleId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        _chatBubbleItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_chatBubbleItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));

        EventManager.Send(EventEnum.onUsingChatBubbleFashionDataUpdate, _curUsingChatBubbleId);
    }

    private void UpdateCurUsingHeadIconFashionId()
    {
        HeadIconItemInfo oldInfo = GetHeadIconItemInfoById(_curUsingHeadIconId);
        if (oldInfo != null)
        {
            oldInfo.isEquip = false;
        }

        Fashion fashionData = RoleControl.MainRole.RoleBaseData.SyncData.player.fashion_data;
        _curUsingHeadIconId = fashionData.using_headicon;

        HeadIconItemInfo newInfo = GetHeadIconItemInfoById(_curUsingHeadIconId);
        if (newInfo != null)
        {
            newInfo.isEquip = true;
        }

        _headIconItemInfoList = Linq.ToList(Linq.ThenByDescending(Linq.ThenByDescending(Linq.OrderByDescending(_headIconItemInfoList, info => info.isEquip), info => info.isGet), info => info.cfg.ID));

        EventManager.Send(EventEnum.onUsingHeadIconFashionDataUpdate, _curUsingHeadIconId);
    }

    /// <summary>
    /// 是否有时装可以解锁
    /// </summary>
    public bool CheckHasFashionCanUnlock()
    {
        // Asks each outfit whether it can be unlocked now and stops at the first yes; an empty
        // list gives false. Unlike the other categories there is no level gate.
        bool result = false;
        for (int i = 0; i < _fashionItemInfoList.Count; ++i)
        {
            if (_fashionItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有时装颜色可以洗染
    /// </summary>
    public bool CheckHasClothCanColoring()
    {
        // Red-point test for recoloring owned outfits. Colors are treated as unlocking in list
        // order, so only the first locked color of each owned outfit is priced: if affordable the
        // method returns true at once, otherwise it moves on to the next outfit.
        bool result = false;
        //时装
        for (int i = 0; i < _fashionItemInfoList.Count; ++i)
        {
            FashionItemInfo info = _fashionItemInfoList[i];
            if (info.isGet)
            {
                List<ConfigFashiondressdata> dressCfgList = info.coloringClothCfgs;
                for (int j = 0; j < dressCfgList.Count; ++j)
                {
                    ConfigFashiondressdata cfg = dressCfgList[j];
                    bool isUnLock = info.CheckClothUnlock(cfg.ID);
                    if (!isUnLock)
                    {
                        if (!ItemUtil.ItemsEnougth(cfg.ClothCost))
                        {
                            // Example: color A unlocked, B locked and unaffordable, C locked and
                            // affordable. B ends this outfit's loop, so C is never priced.
                            break;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有武器时装可以解锁
    /// </summary>
    public bool CheckHasWeaponCanUnlock()
    {
        bool result = false;
        // This check and the ones below return false when the main role or its base data is
        // missing, or when the role's level is below the open level for the category set in Init.
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        //武器
        if (curLv < weaponOpenLv)
        {
            // Example: with weaponOpenLv at 40, a level 39 role gets false however many skins
            // could be unlocked.
            return result;
        }
        for (int i = 0; i < _weaponItemInfoList.Count; ++i)
        {
            if (_weaponItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有武器时装颜色可以洗染
    /// </summary>
    public bool CheckHasWaponFashionCanColoring()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        //武器
        if (curLv < weaponOpenLv)
        {
            return result;
        }
        // Same first-locked-color rule as CheckHasClothCanColoring, applied to owned weapon skins;
        // the wing version below works the same way.
        for (int i = 0; i < _weaponItemInfoList.Count; ++i)
        {
            WeaponItemInfo info = _weaponItemInfoList[i];
            if (info.isGet)
            {
                List<ConfigFashionweapondata> dressCfgList = info.coloringClothCfgs;
                for (int j = 0; j < dressCfgList.Count; ++j)
                {
                    ConfigFashionweapondata cfg = dressCfgList[j];
                    bool isUnLock = info.CheckClothUnlock(cfg.ID);
                    if (!isUnLock)
                    {
                        if (!ItemUtil.ItemsEnougth(cfg.ClothCost))
                        {
                            break;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有翅膀时装可以解锁
    /// </summary>
    public bool CheckHasWingCanUnlock()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        //翅膀
        if (curLv < wingOpenLv)
        {
            return result;
        }
        for (int i = 0; i < _wingItemInfoList.Count; ++i)
        {
            if (_wingItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有翅膀时装颜色可以洗染
    /// </summary>
    public bool CheckHasWingFashionCanColoring()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        //翅膀
        if (curLv < wingOpenLv)
        {
            return result;
        }
        for (int i = 0; i < _wingItemInfoList.Count; ++i)
        {
            WingItemInfo info = _wingItemInfoList[i];
            if (info.isGet)
            {
                List<ConfigFashionwingdata> dressCfgList = info.coloringClothCfgs;
                for (int j = 0; j < dressCfgList.Count; ++j)
                {
                    ConfigFashionwingdata cfg = dressCfgList[j];
                    bool isUnLock = info.CheckClothUnlock(cfg.ID);
                    if (!isUnLock)
                    {
                        if (!ItemUtil.ItemsEnougth(cfg.ClothCost))
                        {
                            break;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有头像框可以解锁
    /// </summary>
    public bool CheckHasRoleHeadBgCanUnlock()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < roleHeadBgOpenLv)
        {
            return result;
        }
        //头像框
        for (int i = 0; i < _roleHeadBgItemInfoList.Count; ++i)
        {
            if (_roleHeadBgItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有头像框可以升星
    /// </summary>
    public bool CheckHasRoleHeadBgFashionCanUpgradeStar()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < roleHeadBgOpenLv)
        {
            return result;
        }
        //头像框
        for (int i = 0; i < _roleHeadBgItemInfoList.Count; ++i)
        {
            RoleHeadBgItemInfo info = _roleHeadBgItemInfoList[i];
            if (info.isGet)
            {
                // Only owned head frames are asked whether they can gain a star. Unowned ones
                // count only through CheckHasRoleHeadBgCanUnlock; the chat bubble and head icon
                // checks below follow the same split.
                bool canUpgradeStar = info.CheckCanUpgradeStar();
                if (canUpgradeStar)
                {
                    return true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有聊天气泡可以解锁
    /// </summary>
    public bool CheckHasChatBubbleCanUnlock()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < fashionChatBubbleOpenLv)
        {
            return result;
        }
        //聊天气泡
        for (int i = 0; i < _chatBubbleItemInfoList.Count; ++i)
        {
            if (_chatBubbleItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有聊天气泡可以升星
    /// </summary>
    public bool CheckHasChatBubbleFashionCanUpgradeStar()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < fashionChatBubbleOpenLv)
        {
            return result;
        }
        //聊天气泡
        for (int i = 0; i < _chatBubbleItemInfoList.Count; ++i)
        {
            ChatBubbleItemInfo info = _chatBubbleItemInfoList[i];
            if (info.isGet)
            {
                bool canUpgradeStar = info.CheckCanUpgradeStar();
                if (canUpgradeStar)
                {
                    return true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有头像可以解锁
    /// </summary>
    public bool CheckHasHeadIconCanUnlock()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < fashionHeadIconOpenLv)
        {
            return result;
        }
        //头像
        for (int i = 0; i < _headIconItemInfoList.Count; ++i)
        {
            if (_headIconItemInfoList[i].CheckFashionCanUnlock())
            {
                return true;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有头像可以升星
    /// </summary>
    public bool CheckHasHeadIconFashionCanUpgradeStar()
    {
        bool result = false;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return result;
        }
        int curLv = RoleControl.MainRole.RoleBaseData._level;
        if (curLv < fashionHeadIconOpenLv)
        {
            return result;
        }
        //头像
        for (int i = 0; i < _headIconItemInfoList.Count; ++i)
        {
            HeadIconItemInfo info = _headIconItemInfoList[i];
            if (info.isGet)
            {
                bool canUpgradeStar = info.CheckCanUpgradeStar();
                if (canUpgradeStar)
                {
                    return true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 全部已解锁套装属性加成总和
    /// </summary>
    public List<AttriInfo> AllUnlockFashionAttriInfoList()
    {
        // Sums each outfit's unlocked-cloth attributes by attriId. Example: one outfit gives
        // attack 10, another gives attack 5 and health 20; the result holds attack 15 and health
        // 20, in first-seen order.
        _allUnlockFashionAttriInfoList.Clear();

        for (int i = 0; i < _fashionItemInfoList.Count; ++i)
        {
            List<AttriInfo> curList = _fashionItemInfoList[i].GetAllUnlockClothAttriInfoList(false);
            for (int j = 0; j < curList.Count; ++j)
            {
                AttriInfo attriInfo = curList[j];
                int index = _allUnlockFashionAttriInfoList.FindIndex(info => info.attriId == attriInfo.attriId);
                if (index > -1)
                {
                    _allUnlockFashionAttriInfoList[index].attriValue += attriInfo.attriValue;
                }
                else
                {
                    // A new AttriInfo is created instead of storing attriInfo itself, so the +=
                    // above changes only this model's copy and never the object returned by the
                    // outfit.
                    AttriInfo info = new AttriInfo();
                    info.attriId = attriInfo.attriId;
                    info.attriValue = attriInfo.attriValue;
                    _allUnlockFashionAttriInfoList.Add(info);
                }
            }
        }
        // Returns the reused buffer; the next call clears and refills this same list object.
        return _allUnlockFashionAttriInfoList;
    }

    /// <summary>
    /// 全部已解锁套装属性加成总和（字符串）
    /// </summary>
    public string AllUnlockFashionAttriInfoStr()
    {
        // Remove(0, Length) empties the reused builder before it is refilled.
        _allFashionItemAttriSB.Remove(0, _allFashionItemAttriSB.Length);

        // Refills _allUnlockFashionAttriInfoList, which the loop below reads directly instead of
        // using the return value.
        AllUnlockFashionAttriInfoList();
        for (int i = 0; i < _allUnlockFashionAttriInfoList.Count; ++i)
        {
            AttriInfo info = _allUnlockFashionAttriInfoList[i];
            string name = AttriUtil.GetAttriNameById(info.attriId);
            // Each line is the attribute name, a full-width colon, the value and a newline, so the
            // result also ends with a newline. Example: two attributes give "Name1：10\nName2：5\n".
            string curStr = string.Format("{0}：{1}\n", name, info.attriValue);
            _allFashionItemAttriSB.Append(curStr);
        }
        return _allFashionItemAttriSB.ToString();
    }

    /// <summary>
    /// 时装被服务器删除的监听
    /// </summary>
    private void OnDeleteFashionData(object key, object value)
    {

    }

    /// <summary>
    /// 武器时装被服务器删除的监听
    /// </summary>
    private void OnDeleteWeaponFashionData(object key, object value)
    {

    }

    /// <summary>
    /// 请求使用某件时装
    /// </summary>
    public void MsgRequestUseFashion(int id, int clothId)
    {
        // The request methods build and send a message and change no local state. The model
        // changes only when the server updates fashion_data and the callbacks registered in
        // InitSyncMapEvent run.
        MsgRequestUseFashion msgRequestUseFashion = new MsgRequestUseFashion();
        msgRequestUseFashion.fashion_id = id;
        msgRequestUseFashion.clothes_id = clothId;
        NetManager.SendMsg(msgRequestUseFashion);
    }

    /// <summary>
    /// 请求时装染色洗练
    /// </summary>
    public void MsgRequestClothesColorUnlock(int fashionId)
    {
        MsgRequestClothesColorUnlock msgRequestClothesColorUnlock = new MsgRequestClothesColorUnlock();
        msgRequestClothesColorUnlock.fashion_id = fashionId;
        NetManager.SendMsg(msgRequestClothesColorUnlock);
    }

    /// <summary>
    /// 请求使用某件武器时装
    /// </summary>
    public void MsgRequestUseWeaponFashion(int weaponFashionId, int colorId)
    {
        MsgRequestUseWeaponFashion msgRequestUseWeaponFashion = new MsgRequestUseWeaponFashion();
        msgRequestUseWeaponFashion.weapon_fashion_id = weaponFashionId;
        msgRequestUseWeaponFashion.color_id = colorId;
        NetManager.SendMsg(msgRequestUseWeaponFashion);
    }

    /// <summary>
    /// 请求武器时装染色洗练
    /// </summary>
    public void MsgRequestUnlockWeaponFashionColor(int weaponFashionId)
    {
        MsgRequestUnlockWeaponFashionColor msgRequestUnlockWeaponFashionColor = new MsgRequestUnlockWeaponFashionColor();
        msgRequestUnlockWeaponFashionColor.weapon_fashion_id = weaponFashionId;
        NetManager.SendMsg(msgRequestUnlockWeaponFashionColor);
    }

    private void OnMsgResponseClothesColorUnlock(Msg kmsg, BaseConnector connector)
    {
        MsgResponseClothesColorUnlock msg = kmsg as MsgResponseClothesColorUnlock;
        int fashionId = msg.fashion_id;
        int clothesId = msg.clothes_id;
        bool own = msg.own;
        ConfigFashiondressdata cfg = ConfigManager.GetConfig<ConfigFashiondressdata>(clothesId);
        // A cloth ID with no config logs an error and shows no tip.
        if(cfg == null)
        {
            Debug.LogError("client not find cloth config:" + clothesId);
            return;
        }
        // The own flag chooses between two localized tips, each formatted with the cloth's
        // configured name.
        if(own)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000589), cfg.Name));
        }
        else
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000590), cfg.Name));
        }
    }

    /// <summary>
    /// 请求使用某件翅膀时装
    /// </summary>
    public void MsgRequestUseWingFashion(int wingFashionId, int coloringId)
    {
        MsgRequestUseWingFashion msgRequestUseWingFashion = new MsgRequestUseWingFashion();
        msgRequestUseWingFashion.wing_fashion_id = wingFashionId;
        msgRequestUseWingFashion.color_id = coloringId;
        NetManager.SendMsg(msgRequestUseWingFashion);
    }

    /// <summary>
    /// 请求翅膀时装染色洗练
    /// </summary>
    public void MsgRequestUnlockWingFashionColor(int wingFashionId)
    {
        MsgRequestUnlockWingFashionColor msgRequestUnlockWingFashionColor = new MsgRequestUnlockWingFashionColor();
        msgRequestUnlockWingFashionColor.wing_fashion_id = wingFashionId;
        NetManager.SendMsg(msgRequestUnlockWingFashionColor);
    }

    /// <summary>
    /// 请求使用某件头像框时装
    /// </summary>
    public void MsgRequestUseRoleHeadBgFashion(int roleHeadBgId)
    {
        MsgRequestUseRoleHeadBgFashion msgRequestUseRoleHeadBgFashion = new MsgRequestUseRoleHeadBgFashion();
        msgRequestUseRoleHeadBgFashion.role_head_bg_fashion_id = roleHeadBgId;
        NetManager.SendMsg(msgRequestUseRoleHeadBgFashion);
    }

    /// <summary>
    /// 请求头像框时装解锁/升级
    /// </summary>
    public void MsgRequestUnlockOrUpgradeRoleHeadBgFashion(int roleHeadBgId)
    {
        MsgRequestUnlockOrUpgradeRoleHeadBgFashion msgRequestUnlockOrUpgradeRoleHeadBgFashion = new MsgRequestUnlockOrUpgradeRoleHeadBgFashion();
        msgRequestUnlockOrUpgradeRoleHeadBgFashion.role_head_bg_fashion_id = roleHeadBgId;
        NetManager.SendMsg(msgRequestUnlockOrUpgradeRoleHeadBgFashion);
    }

    /// <summary>
    /// 请求使用某个聊天气泡时装
    /// </summary>
    public void MsgRequestUseChatBubbleFashion(int chatBubbleId)
    {
        MsgRequestUseChatBubbleFashion msgRequestUseChatBubbleFashion = new MsgRequestUseChatBubbleFashion();
        msgRequestUseChatBubbleFashion.chat_bubble_fashion_id = chatBubbleId;
        NetManager.SendMsg(msgRequestUseChatBubbleFashion);
    }

    /// <summary>
    /// 请求聊天气泡时装解锁/升级
    /// </summary>
    public void MsgRequestUnlockOrUpgradeChatBubbleFashion(int chatBubbleId)
    {
        MsgRequestUnlockOrUpgradeChatBubbleFashion msgRequestUnlockOrUpgradeChatBubbleFashion = new MsgRequestUnlockOrUpgradeChatBubbleFashion();
        msgRequestUnlockOrUpgradeChatBubbleFashion.chat_bubble_fashion_id = chatBubbleId;
        NetManager.SendMsg(msgRequestUnlockOrUpgradeChatBubbleFashion);
    }

    /// <summary>
    /// 请求使用某件头像时装
    /// </summary>
    public void MsgRequestUseHeadIconFashion(int headIconId)
    {
        MsgRequestUseHeadIconFashion msgRequestUseHeadIconFashion = new MsgRequestUseHeadIconFashion();
        msgRequestUseHeadIconFashion.head_icon_fashion_id = headIconId;
        NetManager.SendMsg(msgRequestUseHeadIconFashion);
    }

    /// <summary>
    /// 请求头像时装解锁/升级
    /// </summary>
    public void MsgRequestUnlockOrUpgradeHeadIconFashion(int headIconId)
    {
        MsgRequestUnlockOrUpgradeHeadIconFashion msgRequestUnlockOrUpgradeHeadIconFashion = new MsgRequestUnlockOrUpgradeHeadIconFashion();
        msgRequestUnlockOrUpgradeHeadIconFashion.head_icon_fashion_id = headIconId;
        NetManager.SendMsg(msgRequestUnlockOrUpgradeHeadIconFashion);
    }

    /// <summary>
    /// 请求染发
    /// </summary>
    public void MsgRequestHairColorChange(float h, float s, float v)
    {
        MsgRequestHairColorChange msgRequestHairColorChange = new MsgRequestHairColorChange();
        msgRequestHairColorChange.h = h;
        msgRequestHairColorChange.s = s;
        msgRequestHairColorChange.v = v;
        NetManager.SendMsg(msgRequestHairColorChange);
    }

    /// <summary>
    /// 设置挂饰颜色
    /// </summary>
    public void MsgRequestOrnamentColorChange(float h, float s, float v)
    {
        MsgRequestOrnamentColorChange msgRequestOrnamentColorChange = new MsgRequestOrnamentColorChange();
        msgRequestOrnamentColorChange.h = h;
        msgRequestOrnamentColorChange.s = s;
        msgRequestOrnamentColorChange.v = v;
        NetManager.SendMsg(msgRequestOrnamentColorChange);
    }

    /// <summary>
    /// 请求一键分解道具
    /// </summary>
    public void MsgRequestResolveItem(List<ItemInfo> items)
    {
        // Each bag item is sent as its slot index and its whole count, so the full stack count is
        // requested; an empty list sends a message with no items.
        List<ExpItems> itemList = new List<ExpItems>();
        for (int i = 0; i < items.Count; i++)
        {
            ExpItems expItem = new ExpItems();
            expItem.index = items[i].slot;
            expItem.num = items[i].count;
            itemList.Add(expItem);
        }

        MsgRequestResolveItem msg = new MsgRequestResolveItem();
        msg.items = itemList;
        NetManager.SendMsg(msg);            
    }

    private void OnMsgResponseResolveItem(Msg kmsg, BaseConnector connector)
    {
        // The response body is not read; listeners receive onTransformItemDissBack with no
        // payload.
        EventManager.Send(EventEnum.onTransformItemDissBack, null);
    }

    /// <summary>
    /// 判断时装是否转换到满级
    /// </summary>
    public bool FashionItemTransMax(int smallType)
    {
        // True only when smallType names a dress type config, the career maps it to an outfit in
        // the list, the outfit is owned and all its colors are unlocked. A missing config or
        // outfit logs an error and returns false.
        bool isMax = false;
        ConfigFashiondresstype cfg = ConfigManager.GetConfig<ConfigFashiondresstype>(smallType);
        if (cfg != null)
        {
            int careerId = RoleControl.MainRole.RoleBaseData.SyncData.player.model_id;
            int fashionCfgId = 0;
            // Career model IDs 3 to 6 pick the type config's Rogue0, Rogue1, Mage0 or Mage1
            // column. Any other career leaves the ID at 0, so the lookup fails and logs an error
            // unless an item has config ID 0.
            if (careerId == 3)
            {
                fashionCfgId = cfg.Rogue0;
            }
            else if (careerId == 4)
            {
                fashionCfgId = cfg.Rogue1;
            }
            else if (careerId == 5)
            {
                fashionCfgId = cfg.Mage0;
            }
            else if (careerId == 6)
            {
                fashionCfgId = cfg.Mage1;
            }
            FashionItemInfo fashionItemInfo = _fashionItemInfoList.Find(itemInfo => itemInfo.fashionCfg.ID == fashionCfgId);
            if (fashionItemInfo != null)
            {
                if (fashionItemInfo.isGet)
                {
                    if (fashionItemInfo.IsAllUnlockCloth())
                    {
                        isMax = true;
                    }
                }
            }
            else
            {
                Debug.LogError("could not find fashion cfg: " + fashionCfgId);
            }
        }
        else
        {
            Debug.LogError("FashionItemTransMax Error: " + smallType);
        }
        return isMax;
    }

    /// <summary>
    /// 判断武器时装转换是否到满星
    /// </summary>
    public bool WeaponFashionItemTransMax(int smallType)
    {
        // Weapon version of FashionItemTransMax, with the same career columns, checked against the
        // weapon skin list.
        bool isMax = false;
        ConfigFashionweapontype cfg = ConfigManager.GetConfig<ConfigFashionweapontype>(smallType);
        if (cfg != null)
        {
            int careerId = RoleControl.MainRole.RoleBaseData.SyncData.player.model_id;
            int fashionCfgId = 0;
            if (careerId == 3)
            {
                fashionCfgId = cfg.Rogue0;
            }
            else if (careerId == 4)
            {
                fashionCfgId = cfg.Rogue1;
            }
            else if (careerId == 5)
            {
                fashionCfgId = cfg.Mage0;
            }
            else if (careerId == 6)
            {
                fashionCfgId = cfg.Mage1;
            }
            WeaponItemInfo fashionItemInfo = _weaponItemInfoList.Find(itemInfo => itemInfo.cfg.ID == fashionCfgId);
            if (fashionItemInfo != null)
            {
                if (fashionItemInfo.isGet)
                {
                    if (fashionItemInfo.IsAllUnlockCloth())
                    {
                        isMax = true;
                    }
                }
            }
            else
            {
                Debug.LogError("could not find fashion cfg: " + fashionCfgId);
            }
        }
        else
        {
            Debug.LogError("FashionItemTransMax Error: " + smallType);
        }
        return isMax;
    }

    /// <summary>
    /// 判断翅膀时装转换是否到满星
    /// </summary>
    public bool WingFashionItemTransMax(int smallType)
    {
        bool isMax = false;
        // Wings use smallType directly as the wing config ID, with no type table or career
        // mapping; an unknown ID gives false.
        WingItemInfo info = GetWingItemInfoByWingId(smallType);
        if (info != null)
        {
            isMax = info.IsAllUnlockCloth();
        }
        return isMax;
    }

    /// <summary>
    /// 判断头像时装转换是否到满星
    /// </summary>
    public bool HeadIconFashionItemTransMax(int smallType)
    {
        bool isMax = false;
        // Head icons use a type table and career columns like outfits. Here, full means the owned
        // icon has reached its top star rather than unlocking all colors.
        ConfigFashionheadicontype cfg = ConfigManager.GetConfig<ConfigFashionheadicontype>(smallType);
        if (cfg != null)
        {
            int careerId = RoleControl.MainRole.RoleBaseData.SyncData.player.model_id;
            int fashionCfgId = 0;
            if (careerId == 3)
            {
                fashionCfgId = cfg.Rogue0;
            }
            else if (careerId == 4)
            {
                fashionCfgId = cfg.Rogue1;
            }
            else if (careerId == 5)
            {
                fashionCfgId = cfg.Mage0;
            }
            else if (careerId == 6)
            {
                fashionCfgId = cfg.Mage1;
            }
            HeadIconItemInfo fashionItemInfo = _headIconItemInfoList.Find(itemInfo => itemInfo.cfg.ID == fashionCfgId);
            if (fashionItemInfo != null)
            {
                if (fashionItemInfo.isGet)
                {
                    if (fashionItemInfo.IsUpgradeTopStar())
                    {
                        isMax = true;
                    }
                }
            }
            else
            {
                Debug.LogError("could not find fashion cfg: " + fashionCfgId);
            }
        }
        else
        {
            Debug.LogError("FashionItemTransMax Error: " + smallType);
        }
        return isMax;
    }

    /// <summary>
    /// 判断头像框时装转换是否到满星
    /// </summary>
    public bool RoleHeadBgItemTransMax(int smallType)
    {
        bool isMax = false;
        // Head frames and chat bubbles take smallType directly as the item ID and count as full at
        // the top star.
        RoleHeadBgItemInfo info = GetRoleHeadBgItemInfoById(smallType);
        if (info != null)
        {
            isMax = info.IsUpgradeTopStar();
        }
        return isMax;
    }

    /// <summary>
    /// 判断聊天气泡时装转换是否到满星
    /// </summary>
    public bool ChatBubbleItemTransMax(int smallType)
    {
        bool isMax = false;
        ChatBubbleItemInfo info = GetChatBubbleItemInfoById(smallType);
        if (info != null)
        {
            isMax = info.IsUpgradeTopStar();
        }
        return isMax;
    }

    /// <summary>
    /// 判断超凡进阶时装是否满状态
    /// </summary>
    public bool IsTransFullLevel(int bigType, int smallType)
    {
        bool result = false;
        // Dispatches on the category code from the disassemble config. Outfit, weapon skin, wing
        // skin, head icon, head frame and chat bubble are answered in this class; the other codes
        // go to other models or to Lua, and an unmatched code stays false.
        switch (bigType)
        {
            case Trans_Type_Fashion:
                result = FashionItemTransMax(smallType);
                break;
            case Trans_Type_Wing:
                result = ModelManager.Get<WingModel>().IsTransMax(smallType);
                break;
            case Trans_Type_Pet:
                result = ModelManager.Get<PetNewLogicMain>().GetTransPetIsFullLevel(smallType);
                break;
            case Trans_Type_Trump:
                result = ModelManager.Get<MagicWeaponModel>().IsTransMax(smallType);
                break;
            case Trans_Type_Matrix:
                result = ModelManager.Get<MatrixModel>().IsTransMax(smallType);
                break;
            case Trans_Type_Mount:
                result = LuaManager.Instance.GetMountIsMaxTrans(smallType);
                break;
            case Trans_Type_Artifact:
                result = ModelManager.Get<ArtifactModel>().IsTransMax(smallType);
                break;
            case Trans_Type_BuXiu:
                result = _marryMainModel.IsImmortalTransMax(smallType); 
                break;
            case Trans_Type_Weapon_Fashion:
                result = WeaponFashionItemTransMax(smallType);
                break;
            case Trans_Type_Child:
                // For this category the test is whether the child is activated, not a
                // transformation level.
                result = _marryMainModel.IsImmortalChildActivation(smallType);
                break;
            case Trans_Type_Wing_Fashion:
                result = WingFashionItemTransMax(smallType);
                break;
            case Trans_Type_Role_Head_Bg_Fashion:
                result = RoleHeadBgItemTransMax(smallType);
                break;
            case Trans_Type_Chat_Bubble_Fashion:
                result = ChatBubbleItemTransMax(smallType);
                break;
            case Trans_Type_Head_Icon_Fashion:
                result = HeadIconFashionItemTransMax(smallType);
                break;
        }
        return result;
    }
    
    /// <summary>
    /// 获取分解宝箱itemInfoList
    /// </summary>
    public List<ItemInfo> FashionDissBoxItemInfoList()
    {
        // Builds the bag stacks offered for disassembly: each disassemble item the player owns
        // whose target appearance is already full adds all of its stacks.
        _disassembleItemInfoList.Clear();
        for (int i = 0; i < _disassembleItemCfgList.Count; ++i)
        {
            ConfigDisassembleitem cfg = _disassembleItemCfgList[i];
            int bigType = cfg.Belong;
            int smallType = cfg.AppearanceId;
            int itemId = cfg.ID;
            // The owned count is checked first, so IsTransFullLevel, which may query other models,
            // runs only for items that are in the bag.
            int ownedNum = BagModel.NumOwn(itemId);
            if (ownedNum > 0)
            {
                bool isFullLevel = IsTransFullLevel(bigType, smallType);
                if (isFullLevel)
                {
                    // GetItemsByID returns every stack of the item, so one config can add several
                    // entries.
                    List<ItemInfo> list = _bagModel.Pack.GetItemsByID(itemId);
                    _disassembleItemInfoList.AddRange(list);
                }
            }
        }
        return _disassembleItemInfoList;
    }

    /// <summary>
    /// 时装是否显示红点
    /// </summary>
    public bool FashionNeedShowRedPoint()
    {
        // Every check runs before the results are combined, so all twelve queries execute even
        // when the first is already true. The result is true if any category has something to
        // unlock, recolor or upgrade.
        bool hasFashionCanUnlock = CheckHasFashionCanUnlock();
        bool hasClothCanColoring = CheckHasClothCanColoring();

        bool hasWeaponCanUnlock = CheckHasWeaponCanUnlock();
        bool hasWaponFashionCanColoring = CheckHasWaponFashionCanColoring();

        bool hasWingCanUnlock = CheckHasWingCanUnlock();
        bool hasWingFashionCanColoring = CheckHasWingFashionCanColoring();

        bool hasRoleHeadBgCanUnlock = CheckHasRoleHeadBgCanUnlock();
        bool hasRoleHeadBgFashionCanUpgradeStar = CheckHasRoleHeadBgFashionCanUpgradeStar();

        bool hasChatBubbleCanUnlock = CheckHasChatBubbleCanUnlock();
        bool hasChatBubbleFashionCanUpgradeStar = CheckHasChatBubbleFashionCanUpgradeStar();

        bool hasHeadIconCanUnlock = CheckHasHeadIconCanUnlock();
        bool hasHeadIconFashionCanUpgradeStar = CheckHasHeadIconFashionCanUpgradeStar();

        bool result = hasFashionCanUnlock || hasClothCanColoring
            || hasWeaponCanUnlock || hasWaponFashionCanColoring
                || hasWingCanUnlock || hasWingFashionCanColoring
                    || hasRoleHeadBgCanUnlock || hasRoleHeadBgFashionCanUpgradeStar
                        || hasChatBubbleCanUnlock || hasChatBubbleFashionCanUpgradeStar
                            || hasHeadIconCanUnlock || hasHeadIconFashionCanUpgradeStar;

        return result;
    }

    /// <summary>
    /// Only the selections are reset on role change; the item lists are rebuilt by OnSelfDataInit
    /// when the next player is created.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        // The weapon, wing, head frame, chat bubble and head icon selections are reset here. The
        // next server init then re-picks them, because it checks for null.
        _curSelectWeaponItemInfo = null;
        // The backing fields are written directly because the weapon and wing setters read the new
        // value's config and would throw on null.
        _curSelectWingItemInfo = null;
        _curSelectFashionRoleHeadBgItemInfo = null;
        _curSelectFashionChatBubbleItemInfo = null;
        _curSelectFashionHeadIconItemInfo = null;
    }
}
