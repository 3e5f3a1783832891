/*
 * Runs the dye window, which contains a role preview, three color lists (hair, clothes, peishi),
 * two weapon lists and a wardrobe page. The Sel* indices are the shared state: item clicks,
 * random, reset and the tab switches all pass through ChangeRole. ChangeRole updates the toggles,
 * the cost labels and the preview colors. dyeType comes from SetParam and decides which tabs show,
 * whether costs are shown and which level the weapon save needs. OnShow calls RefuseData, which
 * opens the color tab and arms Update to reload the model two frames later. That reload's callback
 * restores the saved dye. Saving sends the chosen indices and both costs to DyeModel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

using DG.Tweening;

//染色界面
public class WndDye : WndBase
{
    /// <summary>
    /// The template item that AddItem clones for every list, including the weapon lists. The
    /// template itself is hidden.
    /// </summary>
    private GameObject item0;
    /// <summary>
    /// Each item's Toggle joins its list's group, so only one color per part stays selected.
    /// </summary>
    private ToggleGroup hairGrip;
    private ToggleGroup clotheGrip;
    private ToggleGroup peishiGrip;

    private ToggleGroup weaponGrip;
    private ToggleGroup weapon1Grip;

    /// <summary>
    /// goright holds the color lists and goright2 holds the weapon lists. OnClickAction and
    /// OnClickbtnweponAction swap which of the two is active.
    /// </summary>
    private GameObject goright;

    private GameObject goright2;

    private GameObject btnAction;

    private GameObject btnwepon;

    /// <summary>
    /// 衣柜按钮
    /// </summary>
    private GameObject btnWordrobe;

    /// <summary>
    /// 染色按钮
    /// </summary>
    private UIButton btnRandon;

    /// <summary>
    /// The W buttons belong to the weapon panel. Both reset buttons share OnResetClick.
    /// </summary>
    private UIButton btnReset;

    private UIButton btnSave;

    private UIButton btnRandonW;

    private UIButton btnResetW;

    private UIButton btnSaveW;

    /// <summary>
    /// 染色花费数量
    /// </summary>
    private Text lblCost1;

    /// <summary>
    /// lblCost1 shows GetCostByIndex index 0 and lblCost2 shows index 1.
    /// </summary>
    private Text lblCost2;

    /// <summary>
    /// Filled with the names of two consumable items read from config in InitUI.
    /// </summary>
    private Text TxtNeed1;

    private Text TxtNeed2;

    private Button CommonCloseBtn;

    /// <summary>
    /// Holds the dye page. It is hidden while the wardrobe page (con2) is shown.
    /// </summary>
    private GameObject con1;

    //角色显示
    private DyeRoleDisplay _roleDisplay;
    private DyeWardRobe dyeWardRole;




    //所有的发色配置
    private List<DyeColorItem> hairList;
    //所有的衣服配置
    private List<DyeColorItem> clotheList;
    /// <summary>
    /// Item lists that AddItem reuses by position, so calling AddItem again does not duplicate
    /// items.
    /// </summary>
    private List<DyeColorItem> peishiList;

    private List<DyeColorItem> weaponList;
    private List<DyeColorItem> weapon1List;

    private DyeModel dyeMode;

    /// <summary>
    /// Comes from SetParam and is reset to 0 in OnHide. A value of 0 enables costs, the wardrobe
    /// tab and the level-60 weapon save rule.
    /// </summary>
    private int dyeType;

    /// <summary>
    /// Indices into the DyeModel list data for each part. When every index is 0, the preview's dye
    /// is reset instead.
    /// </summary>
    int SelHair;        //选中的发色
    int SelClothes;     //选中的衣服
    int SelGreen;       //选中的配饰

    int SelWeapon;
    int SelWeapon1;

    /// <summary>
    /// isShow and frameCount drive the delayed model reload in Update.
    /// </summary>
    bool isShow = false;

    int frameCount = 0;

    /// <summary>
    /// The weapon tab's original position, restored when it is not moved to the action tab's
    /// position.
    /// </summary>
    Vector3 tabWinit = Vector3.zero;

    /// <summary>
    /// Read from SelfData on show. A value of 0 makes CheckWeaponItem build the weapon lists.
    /// </summary>
    int weaponID;

    int resId;

    //界面初始化
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    //界面初始化
    protected override void InitUI()
    {
        base.InitUI();
        // InitData must run before AddItem because the item lists are read from the model's list
        // data.
        dyeMode = ModelManager.Get<DyeModel>();
        dyeMode.InitData();
        hairList = new List<DyeColorItem>();
        clotheList = new List<DyeColorItem>();
        peishiList = new List<DyeColorItem>();
        weaponList = new List<DyeColorItem>();
        weapon1List = new List<DyeColorItem>();
        con1 = GetGameObject("con1");
        dyeWardRole = new DyeWardRobe(GetGameObject("con2"));        //衣橱
        _roleDisplay = new DyeRoleDisplay(GetGameObject("con1/left/roleDisplay"));
        goright = GetGameObject("con1/right");
        goright2 = GetGameObject("con1/right2");
        goright2.SetActive(false);
        goright.SetActive(true);
        lblCost1 = GetComponent<Text>("con1/left/lblCost1");
        lblCost2 = GetComponent<Text>("con1/left/lblCost2");
        TxtNeed1 = GetComponent<Text>("con1/left/TxtNeed1");
        TxtNeed2 = GetComponent<Text>("con1/left/TxtNeed2");

        item0 = GetGameObject("con1/right/Group1/item0");
        hairGrip = GetGameObject("con1/right/Group1").GetComponent<ToggleGroup>();
        clotheGrip = GetGameObject("con1/right/Group2").GetComponent<ToggleGroup>();
        peishiGrip = GetGameObject("con1/right/Group3").GetComponent<ToggleGroup>();

        weaponGrip = GetGameObject("con1/right2/Group1").GetComponent<ToggleGroup>();
        weapon1Grip = GetGameObject("con1/right2/Group2").GetComponent<ToggleGroup>();

        // The templates in the other grids are hidden and never cloned; every list clones item0
        // from Group1.
        GetGameObject("con1/right/Group2/item0").SetActive(false);
        GetGameObject("con1/right/Group3/item0").SetActive(false);
        GetGameObject("con1/right2/Group1/item0").SetActive(false);
        GetGameObject("con1/right2/Group2/item0").SetActive(false);
        item0.SetActive(false);
        dyeWardRole.gameObject.SetActive(false);
        btnAction = GetGameObject("tabBtns/attriBtn");

        btnwepon = GetGameObject("tabBtns/weaponBtn");

        btnWordrobe = GetGameObject("tabBtns/infoBtn");
        CommonCloseBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");


        btnRandon = GetGameObject("con1/right/btns/btnRandon").AddComponent<UIButton>();
        btnReset = GetGameObject("con1/right/btns/btnReset").AddComponent<UIButton>();
        btnSave = GetGameObject("con1/right/btns/btnSave").AddComponent<UIButton>();

        btnRandonW = GetGameObject("con1/right2/btns/btnRandon").AddComponent<UIButton>();
        btnResetW = GetGameObject("con1/right2/btns/btnReset").AddComponent<UIButton>();
        btnSaveW = GetGameObject("con1/right2/btns/btnSave").AddComponent<UIButton>();
        // Recorded before OnShow can move the weapon tab.
        tabWinit = btnwepon.transform.localPosition;
        // fontlistData entries 0, 1 and 2 give the text color for the hair, clothes and peishi
        // items.
        AddItem(dyeMode.hairlistData, hairGrip.gameObject, hairList, DyeType.Hair, dyeMode.fontlistData[0]);
        AddItem(dyeMode.clothlistData, clotheGrip.gameObject, clotheList, DyeType.Clothes, dyeMode.fontlistData[1]);
        AddItem(dyeMode.peishilistData, peishiGrip.gameObject, peishiList, DyeType.Green, dyeMode.fontlistData[2]);
        // The costs stay 0 until a selection changes through ChangeRole with cost updates enabled.
        lblCost1.text = "0";
        lblCost2.text = "0";
        // If a config is missing, its TxtNeed label keeps its prefab text.
        var config = ConfigManager.GetConfig<ConfigItemconsume>(122001);
        //设置消耗传令物信息
        if (config != null)
            TxtNeed1.text = string.Format(LanguageManager.GetWord(1000591), config.ItemName);
        config = ConfigManager.GetConfig<ConfigItemconsume>(122002);
        if (config != null)
            TxtNeed2.text = string.Format(LanguageManager.GetWord(1000591), config.ItemName);
        AddEvent();
    }



    //加载武器
    private void CheckWeaponItem(int weapon_model_id)
    {
        // The weapon lists are built only for weapon model id 0. Any other id leaves them as they
        // were, possibly empty.
        if (weapon_model_id == 0)
        {
            AddItem(dyeMode.weaponlistData, weaponGrip.gameObject, weaponList, DyeType.Weapon, dyeMode.fontlistData[1]);
            AddItem(dyeMode.weapon1listData, weapon1Grip.gameObject, weapon1List, DyeType.Weapon1, dyeMode.fontlistData[2]);
        }
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist[0] must be a boxed int; otherwise the cast throws.
        dyeType = (int)paramlist[0];
    }

    //添加事件监听
    private void AddEvent()
    {
        UIEventListener.Get(btnAction)._onClick = OnClickAction;
        UIEventListener.Get(btnwepon)._onClick = OnClickbtnweponAction;
        UIEventListener.Get(btnWordrobe)._onClick = OnClickWordrobe;
        btnRandon._onClick = OnRandonClick;
        btnReset._onClick = OnResetClick;
        btnSave._onClick = OnSaveClick;


        btnRandonW._onClick = OnRandonWClick;
        btnResetW._onClick = OnResetClick;
        btnSaveW._onClick = OnSaveWClick;
        // Added once in InitUI, so there is a single listener for the lifetime of the window.
        CommonCloseBtn.onClick.AddListener(CloseClickHander);
    }
    /// <summary>
    /// 染物随机响应点击事件
    /// </summary>
    /// <param name="go"></param>
    private void OnRandonClick(GameObject go)
    {
        // Random.Range with ints excludes the upper bound, so a list with 5 entries yields 0–4.
        // The weapon selections keep their current values.
        int hair = UnityEngine.Random.Range(0, dyeMode.hairlistData.Count);
        int clothes = UnityEngine.Random.Range(0, dyeMode.clothlistData.Count);
        int peishi = UnityEngine.Random.Range(0, dyeMode.peishilistData.Count);
        ChangeRole(hair, clothes, peishi, SelWeapon, SelWeapon1, true);
    }

    /// <summary>
    /// 染物随机响应点击事件
    /// </summary>
    /// <param name="go"></param>
    private void OnRandonWClick(GameObject go)
    {
    }

    //重置染物
    public void OnResetClick(GameObject go)
    {
        // Waits 0.2 seconds before restoring the saved dye from SyncData, or all zeros when none
        // exists. It updates the toggles and passes isChangeCost false, so both cost labels read
        // "0".
        TimerManager.Regist(0.2f, (int tiemrId) =>
        {
            DyeData cur_dye = RoleControl.SelfData.SyncData.cur_dye;
            if (cur_dye == null)
            {
                ChangeRole(0, 0, 0, 0, 0, true, false);
            }
            else
            {
                ChangeRole(cur_dye.hair, cur_dye.clothes, cur_dye.peishi, cur_dye.weapon, cur_dye.weapon1, true, false);
            }
        }, 1);
    }

    /// <summary>
    /// 设置选中项的勾选
    /// </summary>
    /// <param name="list"></param>
    /// <param name="ind"></param>
    private void SetSeleItemGou(List<DyeColorItem> list, int ind)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Only the item at position ind is switched on. An ind past the end switches every
            // item off.
            list[i].gameObject.GetComponent<Toggle>().isOn = ind == i;
        }
    }

    /// <summary>
    /// 设置选择染色
    /// </summary>
    /// <param name="hair">选择的头发染色index</param>
    private void ChangeRole(int hair, int clothes, int peishi, int weapon, int weapon1, bool isChangeToggle = false, bool isChangeCost = true)
    {
        // Toggles are updated only when the change does not come from a click. Item clicks pass
        // false because the clicked toggle is already on.
        if (isChangeToggle)
        {
            SetSeleItemGou(hairList, hair);
            SetSeleItemGou(clotheList, clothes);
            SetSeleItemGou(peishiList, peishi);

            SetSeleItemGou(weaponList, weapon);
            SetSeleItemGou(weapon1List, weapon1);
        }

        SelHair = hair;
        SelClothes = clothes;
        SelGreen = peishi;

        SelWeapon = weapon;
        SelWeapon1 = weapon1;
        // Costs are shown only for dyeType 0 with cost updates enabled. Every other case writes
        // "0" to both labels.
        if (isChangeCost && dyeType == 0)
        {
            lblCost1.text = dyeMode.GetCostByIndex(0, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1).ToString();
            lblCost2.text = dyeMode.GetCostByIndex(1, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1).ToString();
        }
        else
        {
            lblCost1.text = "0";
            lblCost2.text = "0";
        }
        // An all-zero selection means default colors, so the preview's dye is reset instead of
        // loaded.
        if (SelHair == 0 && SelClothes == 0 && SelGreen == 0 && SelWeapon == 0 && SelWeapon1 == 0)
        {
            _roleDisplay.ResetRoleDye();
        }
        else
        {
            // The part colors are staged first, and LoadColor then applies them.
            LoadColorCallBackChangeRole();
            _roleDisplay.LoadColor(null);
        }
    }

    /// <summary>
    /// 替换角色的颜色
    /// </summary>
    private void LoadColorCallBackChangeRole()
    {
        // The model data is reloaded before indexing, and each Sel index must be inside its list.
        // The weapon indices are not applied to the preview here.
        dyeMode.InitData();
        _roleDisplay.ChangeRole(DyeType.Hair, "Red", dyeMode.hairlistData[SelHair]);
        _roleDisplay.ChangeRole(DyeType.Clothes, "Blue", dyeMode.clothlistData[SelClothes]);
        _roleDisplay.ChangeRole(DyeType.Green, "Green", dyeMode.peishilistData[SelGreen]);
    }
    /// <summary>
    /// Item点击响应
    /// </summary>
    /// <param name="type">染色部位</param>
    /// <param name="_index">配置索引</param>
    private void ChangeItem(DyeType type, int _index)
    {
        if (type == DyeType.Hair)
        {
            SelHair = _index;
        }
        else if (type == DyeType.Clothes)
        {
            SelClothes = _index;
        }
        else if (type == DyeType.Green)
        {
            SelGreen = _index;
        }
        else if (type == DyeType.Weapon)
        {
            SelWeapon = _index;
        }
        else if (type == DyeType.Weapon1)
        {
            SelWeapon1 = _index;
        }
        ChangeRole(SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1);
    }

    /// <summary>
    /// Compares only the hair, clothes and peishi indices with the saved dye, which is 0 when none
    /// is saved. With a saved (2,0,1) and a selection of (2,0,1), only the tip is shown and nothing
    /// is sent.
    /// </summary>
    private void OnSaveClick(GameObject go)
    {
        int hair = 0;
        int clothes = 0;
        int peishi = 0;
        int weapon = 0;
        int weapon1 = 0;
        DyeData ydata = RoleControl.SelfData.SyncData.cur_dye;
        if (ydata != null)
        {
            hair = ydata.hair;
            clothes = ydata.clothes;
            peishi = ydata.peishi;
            weapon = ydata.weapon;
            weapon1 = ydata.weapon1;
        }

        if (SelHair == hair && SelClothes == clothes && SelGreen == peishi)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000592));
        }
        else
        {
            // Both cost kinds are recalculated from the current selection and sent together with
            // dyeType.
            ModelManager.Get<DyeModel>().SaveDyeSetting(SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1, dyeMode.GetCostByIndex(0, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1), dyeMode.GetCostByIndex(1, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1), dyeType);
        }
    }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, dyeType 0 needs level 60 and a positive
        /// dyeType needs dyeOpenLv (config 18002, default 30). For example, level 45 is blocked for
        /// dyeType 0 but allowed for dyeType 5 with the default of 30.
        /// </summary>
        private void OnSaveWClick(GameObject go)
    {
        if (RoleControl.SelfData != null)
        {
            int dyeOpenLv = 30;
            ConfigConstconfig openLvCfg = ConfigManager.GetConfig<ConfigConstconfig>(18002);
            if (openLvCfg != null)
            {
                dyeOpenLv = (int)openLvCfg.ConstValue;
            }
            if (dyeType == 0 && RoleControl.SelfData._level < 60 || dyeType > 0 && RoleControl.SelfData._level < dyeOpenLv)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(33017));
                return;
            }
        }

        int hair = 0;
        int clothes = 0;
        int peishi = 0;
        int weapon = 0;
        int weapon1 = 0;
        DyeData ydata = RoleControl.SelfData.SyncData.cur_dye;
        if (ydata != null)
        {
            hair = ydata.hair;
            clothes = ydata.clothes;
            peishi = ydata.peishi;
            weapon = ydata.weapon;
            weapon1 = ydata.weapon1;
        }

        // Only the two weapon indices decide whether anything changed.
        if (SelWeapon == weapon && SelWeapon1 == weapon1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000592));
        }
        else
        {
            ModelManager.Get<DyeModel>().SaveDyeSetting(SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1, dyeMode.GetCostByIndex(0, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1), dyeMode.GetCostByIndex(1, SelHair, SelClothes, SelGreen, SelWeapon, SelWeapon1), dyeType);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The wardrobe tab appears only for dyeType 0, and the action tab for dyeType 0 or
        // Dye_Item_Id.
        if (btnWordrobe != null)
            btnWordrobe.SetActive(dyeType == 0);
        if (btnAction != null)
            btnAction.SetActive(dyeType == 0 || dyeType == IDStaticDefine.Dye_Item_Id);

        if (RoleControl.SelfData != null)
        {
            weaponID = RoleControl.SelfData.weaponId;
            resId = RoleControl.SelfData.ResId;
        }


        // If SelfData was null, weaponID keeps the value from the previous show.
        CheckWeaponItem(weaponID);
        // Runs before the weapon branch, so a weapon dyeType overrides the color tab that
        // RefuseData selects.
        RefuseData();
        if (btnwepon != null)
        {
            btnwepon.SetActive(dyeType == 0 || dyeType == IDStaticDefine.Dye_Item_Id_wepon);
            if (dyeType == IDStaticDefine.Dye_Item_Id_wepon)
            {
                btnwepon.GetComponent<Toggle>().isOn = true;
                OnClickbtnweponAction(null);
                // For the weapon item type, the weapon tab takes the action tab's position.
                btnwepon.transform.localPosition = btnAction.transform.localPosition;
            }
            else
            {
                btnwepon.transform.localPosition = tabWinit;
            }
        }

        
    }

    /// <summary>
    /// 界面刷新数据
    /// </summary>
    public void RefuseData()
    {

        // Asks for the wardrobe data, shows the dye page with the color tab selected and arms the
        // reload in Update.
        ModelManager.Get<DyeModel>().MsgDyeResquestWardrobeSend();//发送协议获取衣柜数据
        con1.SetActive(true);
        dyeWardRole.gameObject.SetActive(false);
        dyeWardRole.OnShow();
        btnAction.GetComponent<Toggle>().isOn = true;
        btnWordrobe.GetComponent<Toggle>().isOn = false;
        btnwepon.GetComponent<Toggle>().isOn = false;
        OnClickAction(null);
        isShow = true;
        // Restarts the frame count so the model is reloaded two frames after this call.
        frameCount = 0;
    }

    private void CallBackModel()
    {
        // Runs after the model reload so the saved dye is applied to the new model.
        OnResetClick(null);
    }

    public override void Update()
    {
        base.Update();
        // frameCount advances through 0, 1 and 2. On the pass where it equals 2 the model is
        // reloaded, after which nothing happens until RefuseData resets it.
        if (isShow && frameCount <= 2)
        {
            if (frameCount == 2)
            {
                _roleDisplay.ReAddModel(new Action(CallBackModel), 600, 450, Vector3.zero, true, 1f, null, RoleControl.SelfData.weaponId);

            }
            frameCount++;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Clears both displays and reactivates both right panels. dyeType returns to 0, so a later
        // show without SetParam uses the default behavior.
        Clear();
        goright.SetActive(true);
        goright2.SetActive(true);
        isShow = false;
        frameCount = 0;
        dyeType = 0;
        dyeMode.isNeedRefuse = false;
    }

    #region Item操作
    /// <summary>
    /// 添加item
    /// </summary>
    private void AddItem(List<List<string>> listData, GameObject grid, List<DyeColorItem> list, DyeType dyeType, List<string> fontColor)
    {
        // Reuses existing items by position and clones item0 only when the list is shorter than
        // the data. A newly created item 0 is switched on. Items beyond the data are hidden; for
        // example, 8 entries and 10 items hide items 8 and 9.
        int index = 0;
        DyeColorItem item;
        for (index = 0; index < listData.Count; index++)
        {
            if (index < list.Count)
            {
                item = list[index];
            }
            else
            {
                item = new DyeColorItem(UGUITools.AddChild(grid, item0));
                // Clicks on the item report its dyeType and IndexDye to ChangeItem.
                item.clickBack = ChangeItem;
                list.Add(item);
                var toggle = item.gameObject.GetComponent<Toggle>();
                toggle.group = grid.GetComponent<ToggleGroup>();
                if (index == 0)
                {
                    toggle.isOn = true;
                }
            }

            item.dyeType = dyeType;
            item.IndexDye = index;
            // Passes entry [2] of each data row. The font color strings are 0–255 values scaled to
            // 0–1, so "255","128","0" becomes (1, 0.502, 0).
            item.ResetData(listData[index][2], new Color(StringUtil.Str2Float(fontColor[0]) / 255f, StringUtil.Str2Float(fontColor[1]) / 255f, StringUtil.Str2Float(fontColor[2]) / 255f));
        }
        for (; index < list.Count; index++)
        {
            item = list[index];
            item.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Switches to the wardrobe page without touching the current dye selection.
    /// </summary>
    private void OnClickWordrobe(GameObject go)
    {
        con1.SetActive(false);
        dyeWardRole.gameObject.SetActive(true);
        dyeWardRole.OnShowChange();
    }

    /// <summary>
    /// Both tab switches show their panel and then restore the saved dye through the delayed reset.
    /// </summary>
    private void OnClickbtnweponAction(GameObject go)
    {
        dyeWardRole.gameObject.SetActive(false);
        con1.SetActive(true);
        goright.SetActive(false);
        goright2.SetActive(true);
        OnResetClick(null);
    }

    private void OnClickAction(GameObject go)
    {
        dyeWardRole.gameObject.SetActive(false);
        con1.SetActive(true);
        goright.SetActive(true);
        goright2.SetActive(false);
        OnResetClick(null);
    }

    private void CloseClickHander()
    {
        // Goes through UIManager rather than setting IsVisible, which leads to OnHide.
        UIManager.Instance.HideWnd<WndDye>();
    }

    private void Clear()
    {
        _roleDisplay.Clear();
        dyeWardRole.Clear();
    }
    #endregion

    public override void Dispose()
    {
        base.Dispose();
        _roleDisplay.Dispose();
        dyeWardRole.Dispose();
    }
}
