/*
 * Shows the player's own character in a preview and switches its weapon model between the one
 * GodSoldierEquipModel maps from the template ID and none set. InitUI creates the role display and
 * wires the close and change buttons. OnShow triggers one change right away, so the window opens
 * with the mapped weapon, and each later press flips it. Hiding disposes the display and resets
 * the toggle, so the next opening starts with the mapped weapon again.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;


public class WndGodSoldierEquip : WndBase
{
    #region UI parameters

    private Button CommonCloseBtn;
    private GameObject con1;
    private DyeRoleDisplay _roleDisplay;

    private UIButton btnChange;

    #endregion // UI parameters

    #region UI Callback
    #endregion//UI Callback

    #region call function

    /// <summary>
    /// 初始化,只调用一次
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;

    }


    bool isGodEquip = true;
    /// <summary>
    /// 初始化界面回调函数
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        con1 = GetGameObject("con1");

        _roleDisplay = new DyeRoleDisplay(GetGameObject("con1/left/roleDisplay"));//展示视图

        CommonCloseBtn = this.GetComponent<Button>("CommonCloseBtn");
        btnChange = GetGameObject("con1/btnChange").AddComponent<UIButton>();

        AddEvent();
    }
    void AddEvent()
    {
        CommonCloseBtn.onClick.AddListener(CloseClickHander);
        btnChange._onClick = onClickChange;
    }
    void onClickChange(GameObject obj)
    {
        PlayerAppearanceData data = new PlayerAppearanceData();

        // The preview uses a fresh DyeData, not the player's current dye.
        data.cur_dye = new DyeData();
        data.wing_id = RoleControl.SelfData.WingId;
        data.model_id = RoleControl.SelfData._templateId;

        // isGodEquip is read before it is flipped. The call from OnShow sets the mapped weapon,
        // and the next press leaves weapon_model_id unset.
        if (isGodEquip)
        {
            // The role's template ID is passed as the career ID for the lookup; a failed lookup
            // yields 0.
            data.weapon_model_id = GodSoldierEquipModel.GetResIdBycareerId(data.model_id);
        }

        _roleDisplay.ReAddModelThenDyeWithData(data, 15, null, 1200, 900, new Vector3(0, 0, 0), 1f);
        isGodEquip = !isGodEquip;

    }



    protected override void OnShow()
    {
        base.OnShow();
        onClickChange(null);


    }
    /// <summary>
    /// 更新
    /// </summary>
    public override void Update()
    {
        base.Update();
    }


    int frameCount = 0;

    protected override void OnHide()
    {
        base.OnHide();
        _roleDisplay.Dispose();
        // Resetting the toggle here makes the next OnShow start with the mapped weapon.
        frameCount = 0;
        isGodEquip = true;
    }


    #endregion // call function

    #region private function

    private void CloseClickHander()
    {
        IsVisible = false;
    }


    #endregion // private function


    public override void Dispose()
    {
        base.Dispose();
        _roleDisplay.Dispose();
    }
}
