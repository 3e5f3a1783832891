/*
 * Shows one team member slot. SetInfo stores a TeamPlayer, fills the name, level and fight-point
 * texts, rebuilds the rendered role model, and starts async loads of the career and team-position
 * icons. InitView must run before SetInfo because it binds the UI children that the setters write
 * to. InitEvent hooks clicks on the role display. Clicking a member who is neither the local
 * player nor a partner opens a WndButtonsMenu beside the slot, with buttons from the overridable
 * GetMenuBtnInfos. The item owns _uiModel: ShowDisplay disposes the old one before making another,
 * and Clear disposes it when the slot is released.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class BaseTeamMemberItem:BaseSubView
{
    /// <summary>
    /// 玩家名字
    /// </summary>
    protected Text _nameTxt;
    /// <summary>
    /// 战斗力文本
    /// </summary>
    protected Text _fightPointTxt;
    /// <summary>
    /// 玩家等级
    /// </summary>
    protected Text _lvlTxt;
    /// <summary>
    /// 职业图标标识
    /// </summary>
    protected Image _campIcon;
    /// <summary>
    /// 队伍图标
    /// </summary>
    protected Image _teamPosIcon;
    /// <summary>
    /// 玩家模型头像
    /// </summary>
    protected GameObject _roleDisplay;
    /// <summary>
    /// 大ui renderTexture管理
    /// </summary>
    protected UIColoringModel _uiModel;

    /// <summary>
    /// Member last passed to SetInfo. The click handler, model display and icon loaders all read
    /// it, so they rely on SetInfo having run first.
    /// </summary>
    protected TeamPlayer _player;

    protected Image _selected;

    protected Image _bg;

    public BaseTeamMemberItem(GameObject go = null):base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _nameTxt = GetComponent<Text>("texts/name");
        _fightPointTxt = GetComponent<Text>("texts/fightPoint");
        _lvlTxt = GetComponent<Text>("texts/lvl");
        _campIcon = GetComponent<Image>("icons/campIcon");
        _teamPosIcon = GetComponent<Image>("icons/teamPosIcon");
        _roleDisplay = GetGameObject("icons/roleIcon");
        // The role display rect is forced to 220 by 250 before a model is rendered into it.
        RectTransform rTrsfm = _roleDisplay.GetComponent<RectTransform>();
        UIUtil.SetWH(rTrsfm, 220, 250);
        UGUITools.AddMissingComponent<CanvasGroup>(_roleDisplay);

        _selected = GetComponent<Image>("icons/selected");
        // The selection highlight starts hidden.
        _selected.gameObject.SetActive(false);

        _bg = GetComponent<Image>("bgs/bg");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        // The click is bound to the role display, so the whole model area acts as the member's
        // button.
        UIButton.Get(_roleDisplay)._onClick = OnGoClickHandler;
    }

    /// <summary>
    /// 队员点击
    /// </summary>
    /// <param name="go"></param>
    protected void OnGoClickHandler(GameObject go)
    {
        // Clicking your own slot opens no menu.
        if(_player.playerid == RoleModel.PlayerId)
        {
            return;
        }
        // Partners get no menu either.
        if(TeamUtil.IsParnter(_player))
        {
            return;
        }

        // Puts the menu right of the slot when the slot's right edge plus a button width stays
        // under half the panel width; otherwise it goes left. Example: x=100, bg width 200,
        // menuBtnWidth 150, teamPanelWidth 1000 gives 100+100+150=350 < 500, so
        // posx=100+100+75=275. At x=300 the sum is 550 ≥ 500, so posx=300-100-75=125.
        float posx;
        if (rectTransfrom.localPosition.x + _bg.rectTransform.sizeDelta.x / 2 + TeamUtil.menuBtnWidth < TeamUtil.teamPanelWidth / 2)
        {
            posx = rectTransfrom.localPosition.x + _bg.rectTransform.sizeDelta.x / 2 + TeamUtil.menuBtnWidth / 2;
        }
        else
        {
            posx = rectTransfrom.localPosition.x - _bg.rectTransform.sizeDelta.x / 2 - TeamUtil.menuBtnWidth/2;
        }
        // posy is the slot's top edge plus the parent's own y offset; x gets no parent offset.
        float posy = rectTransfrom.localPosition.y + _bg.rectTransform.sizeDelta.y / 2 + rectTransfrom.parent.localPosition.y;

        List<MenuBtnInfo> btnInfos = GetMenuBtnInfos();

        // The menu window receives the player, buttons and position as one object array. Setting
        // teamItem lets the menu refer back to this slot.
        WndButtonsMenu menu = UIManager.Instance.ShowWnd<WndButtonsMenu>(new object[] { _player, btnInfos, posx, posy });
        menu.teamItem = this;
    }

    /// <summary>
    /// 获取菜单按钮列表信息
    /// </summary>
    /// <returns></returns>
    protected virtual List<MenuBtnInfo> GetMenuBtnInfos()
    {   
        // The default buttons are send-message and add-friend; subclasses override this to change
        // the menu.
        List<MenuBtnInfo> btnInfos = new List<MenuBtnInfo>() { TeamUtil.SendMessageHandler, TeamUtil.AddFriendHandler };
        return btnInfos;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="player"></param>
    public virtual void SetInfo(TeamPlayer player)
    {
        _player = player;
        _nameTxt.text = player.name;
        // Shows text like "Lv 35".
        _lvlTxt.text = "Lv "+ player.level;
        string fightStr = ModelManager.Get<BagModel>().ConvertCountToStringDesc(player.fightpoint);
        // The label from language config 4019 is prefixed to the fight point formatted by
        // BagModel.
        _fightPointTxt.text = ConfigManager.GetConfig<ConfigLanguage>(4019).Descript + fightStr;//角色属性上面的战力字样

        // modelid is first looked up as a career config id; if no career matches, it is used
        // directly as a resource model id.
        var career = ConfigManager.GetConfig<ConfigCareerconfig>(player.modelid);
        ConfigResmodel resModel;
        if(career == null)
        {
            resModel = ConfigManager.GetConfig<ConfigResmodel>(player.modelid);
        }
        else
        {
            resModel = ConfigManager.GetConfig<ConfigResmodel>(career.ModelId);
        }
        // All three calls read _player, so it must be assigned above first.
        ShowDisplay();
        SetCareerIcon();
        SetPositionIcon();
    }

    /// <summary>
    /// 显示体验玩家装备外观
    /// </summary>
    private void ShowDisplay()
    {
        // Disposing the previous coloring model first keeps one render model per slot when SetInfo
        // is called again.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        _uiModel = new UIColoringModel(_roleDisplay);
        // The local player's look comes from the self fashion data. For others, a PlayerBody is
        // rebuilt from the TeamPlayer fields, then weapon and wing fashion ids and colours are
        // copied onto the resulting fashion data.
        if(_player.playerid == RoleModel.PlayerId)
        {
            PlayerFashionData playerFashionData = PlayerFashionData.GetSelfPlayerFashionDataInstance();
            _uiModel.ShowCompleteBody(playerFashionData, 600, 450);
        }
        else
        {
            PlayerBody body = new PlayerBody();
            body.model_id = _player.modelid;
            body.holy_id = _player.holy_id;
            body.god_weapon_id = _player.god_weapon_id;
            body.wing_id = _player.wing_id;
            body.using_fashion_data = _player.using_fashion_data;
            PlayerFashionData playerFashionData = PlayerFashionData.GetPlayerFashionDataInstance(body);
            playerFashionData.fashionWeaponId = _player.using_weapon_fashion_id;
            playerFashionData.fashionWeaponColorId = _player.using_weapon_color;
            playerFashionData.fashionWingId = _player.using_wing_fashion_id;
            playerFashionData.fashionWingColorId = _player.using_wing_color;
            
            _uiModel.ShowCompleteBody(playerFashionData, 600, 450);
        }

        UIEventListener uie = UIEventListener.Get(_roleDisplay);
        uie.enable = false;
    }

    /// <summary>
    /// 设置位置图标
    /// </summary>
    protected virtual void SetPositionIcon()
    {
        // The sprite name is the one-based slot number, so index 0 loads sprite "1" from
        // ui/mainui.
        ResourceManager.LoadAsset("ui/mainui", (o, p) => {
            Sprite sp = o as Sprite;
            _teamPosIcon.SetSprite(sp);
        }, (_player.index + 1).ToString());
    }

    /// <summary>
    /// 设置职业图标
    /// </summary>
    private void SetCareerIcon()
    {
        // The icon arrives asynchronously through LoadCallBack.
        CareerUtil.GetCareerIconSprite(_player.career, LoadCallBack);
    }

    /// <summary>
    /// 职业图标加载回调
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="p"></param>
    void LoadCallBack(object obj,string p)
    {
        // A result that is not a Sprite becomes null through the as cast.
        _campIcon.SetSprite(obj as Sprite);
    }

    /// <summary>
    /// 清空
    /// </summary>
    public virtual void Clear()
    {
        // The field is nulled after disposal, so a second call does nothing.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }

    /// <summary>
    /// 取消选中
    /// </summary>
    public virtual void CanelSelected()
    {
        
    }
}
