/*
 * Shows the role attribute tab: the attribute values, life and experience bars, guild name, player
 * id and combat value, all read from RoleModel and its AttriData. The constructor binds the fixed
 * child objects, fills them once and registers the fight-value event for the object's whole
 * lifetime. UpdateView, run when the tab is shown, registers the sync-field callbacks and events
 * and refreshes everything; OnHide removes those same registrations. _curDisplayAttriMode chooses
 * which tip list a pressed row uses, and the two mode handlers swap highlights and text colours.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WndRoleAttriTab
{
    private GameObject _go;

    
    private Text _expText;
    private Text _huoliText;
    private Text _qixueText;
    private Image _expImage;
    private Image _huoliImage;
    private Image _qiexueImage;
    private Text _guildText;
    private Text _roleIdText;
    private Text _fightValueText;
    /// <summary>
    /// These lists are parallel and indexed by row. Row i shows entry i of AttriInfo.allAttriCfg
    /// and allAttriList.
    /// </summary>
    private List<Text> _attriNameTextList = new List<Text>();
    private List<Text> _attriTextList = new List<Text>();
    private List<GameObject> _attriTipsGo = new List<GameObject>();

    private Button _useHuoLiBtn;
    private Button _basicAttBtn;
    private Button _hightAttBtn;
    private Button _explainBtn;
    private Button _huoliExplainBtn;
    private Image _basicHightLightBg;
    private Image _hHightLightBg;

    private DisplayAttriMode _curDisplayAttriMode;

    /// <summary>
    /// These widths are captured once in InitView. They are the full-bar width that the percentage
    /// bars are scaled from.
    /// </summary>
    private float _qiXueImgOriWidth;
    private float _huoLiImgOriWidth;
    private float _huoLiImgOriHeight;

    private Text _basicBtnText;
    private Text _hightBtnText;
    /// <summary>
    /// Text colours for the selected and unselected mode buttons.
    /// </summary>
    private Color _SelectColor = new Color(101f / 255f, 49f / 255f, 7f / 255f);
    private Color _NormalColor = new Color(021 / 255f, 58f / 255f, 96f / 255f);

    public WndRoleAttriTab(GameObject go)
    {
        _go = go;
        InitView();

        // This registration is made here, not in RegisterEvent, so the combat value keeps updating
        // while the tab is hidden.
        EventManager.Regist(EventEnum.SelfFightValueChange,SelfFightValueChange);
    }

    private void InitView()
    {
        _expText = UGUITools.GetComponent<Text>(_go, "exp/bg/expText");
        _huoliText = UGUITools.GetComponent<Text>(_go, "huoli/huoliText");
        _qixueText = UGUITools.GetComponent<Text>(_go, "qixue/qixueText");
        _expImage = UGUITools.GetComponent<Image>(_go, "exp/bg/expTiao");
        _roleIdText = UGUITools.GetComponent<Text>(_go, "ID/roleIdText");
        _fightValueText = UGUITools.GetComponent<Text>(_go, "FightValue/fightValueText");
        _fightValueText.text = "";
        _huoliImage = UGUITools.GetComponent<Image>(_go, "huoli/huoliTiao");
        // A top-left pivot keeps the bar's left edge fixed, so shrinking the width through
        // sizeDelta shortens the bar from the right.
        _huoliImage.rectTransform.pivot = new Vector2(0, 1);
        _huoLiImgOriWidth = _huoliImage.rectTransform.rect.width;
        _qiexueImage = UGUITools.GetComponent<Image>(_go, "qixue/qixueTiao");
        _qiexueImage.rectTransform.pivot = new Vector2(0, 1);
        _qiXueImgOriWidth = _qiexueImage.rectTransform.rect.width;
        _guildText = UGUITools.GetComponent<Text>(_go, "bangpai/bangpaiText");

        _useHuoLiBtn = UGUITools.GetComponent<Button>(_go, "useHuoLiBtn");
        _useHuoLiBtn.onClick.AddListener(UseHuoLiBtnClickHandler);

        _explainBtn = UGUITools.GetComponent<Button>(_go, "exp/explainBtn");
        _explainBtn.onClick.AddListener(ExplainBtn);
        UIButton.Get(_explainBtn.gameObject);

        _huoliExplainBtn = UGUITools.GetComponent<Button>(_go, "huoliExplianBtn");
        _huoliExplainBtn.onClick.AddListener(HuoliExplainBtnClickHandler);
        UIButton.Get(_huoliExplainBtn.gameObject);

        Text attriNameText, attriText;
        GameObject attriGroupTips;
        // Binds twenty rows at "attriGroup/attriText1" to "attriText20". List index i holds row i
        // + 1, and UpdateAtrrText needs no more than twenty configured attributes.
        for (int i = 1; i <= 20; ++i)
        {
            attriNameText = UGUITools.GetComponent<Text>(_go, "attriGroup/attriText" + i + "/desText");
            attriText = UGUITools.GetComponent<Text>(_go, "attriGroup/attriText" + i + "/countText");
            attriGroupTips = UGUITools.Find(_go, "attriGroup/attriText" + i.ToString());

            _attriNameTextList.Add(attriNameText);
            _attriTextList.Add(attriText);
        }

        _basicHightLightBg = UGUITools.GetComponent<Image>(_go, "basicAttBtn/hightLight");
        // The basic highlight is shown and the high highlight hidden at start.
        _basicHightLightBg.gameObject.SetActive(true);
        _hHightLightBg = UGUITools.GetComponent<Image>(_go, "hightAttBtn/hightLight");
        _hHightLightBg.gameObject.SetActive(false);

        _basicBtnText = UGUITools.GetComponent<Text>(_go, "basicAttBtn/Text");
        _hightBtnText = UGUITools.GetComponent<Text>(_go, "hightAttBtn/Text");


        InitDataToView();
    }

    /// <summary>
    /// Fills the view from whatever AttriData holds at construction. UpdateView later splits the
    /// scene player's attributes again before refreshing.
    /// </summary>
    private void InitDataToView()
    {
        UpdateAtrrText();

        UpdateExpHuoliHp();

        UpdateVigor(null);

    }

    /// <summary>
    /// 注册响应数据改变事件
    /// </summary>
    private void RegisterEvent()
    {
        // A change to final_fight_attr calls OnResponseSelfPlayerData, which splits the attributes
        // again. A change to experience calls OnExpUpdate, which only redraws.
        RoleControl.MainRole.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("final_fight_attr", OnResponseSelfPlayerData);
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("experience", OnExpUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateVigor);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, UpdateGuildText);
    }

    private void UnRegisterEvent()
    {
        RoleControl.MainRole.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("final_fight_attr", OnResponseSelfPlayerData);
        RoleControl.MainRole.RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("experience", OnExpUpdate);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateVigor);
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, UpdateGuildText);
    }

    private void AttriTextDownHandler(GameObject go)
    {
        // The pressed row's position in _attriTipsGo selects the tip text from the current mode's
        // tip array.
        int index = _attriTipsGo.IndexOf(go);

        string attriTips = "";
        if (_curDisplayAttriMode == DisplayAttriMode.Basic)
        {
            attriTips = AttriData.basicAttriTips[index];
        }
        else
        {
            attriTips = AttriData.hightAttriTips[index];
        }


        Vector3 worldPos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        // The tip is placed 50 units left of the pointer.
        worldPos = worldPos - new Vector3(50.0f, 0, 0);
        UIManager.Instance.GetWndIntance<WndBaseTips>().Show(attriTips, worldPos);
    }

    private void AttriTextUpHandler(GameObject go)
    {
        UIManager.Instance.HideWnd<WndBaseTips>();
    }

    private void HuoliExplainBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndvigorGetTip>();
    }

    private void ExplainBtn()
    {
        UIManager.Instance.GetWndIntance<WndOffline>().Show((int)VipChargeTab.tab_1);
    }

    /// <summary>
    /// 点击使用活力按钮
    /// </summary>
    private void UseHuoLiBtnClickHandler()
    {
    }

    private void BasicAttBtnClickHandler()
    {
        // Clicking the mode that is already active does nothing, so the view is not redrawn.
        if (_curDisplayAttriMode == DisplayAttriMode.Basic)
        {
            return;
        }

        _basicBtnText.color = _SelectColor;
        _hightBtnText.color = _NormalColor;
        _basicHightLightBg.gameObject.SetActive(true);
        _hHightLightBg.gameObject.SetActive(false);

        _curDisplayAttriMode = DisplayAttriMode.Basic;
        UpdateAtrrText();
    }

    private void HightAttBtnClickHandler()
    {
        if (_curDisplayAttriMode == DisplayAttriMode.Hight)
        {
            return;
        }
            
        _basicBtnText.color = _NormalColor;
        _hightBtnText.color = _SelectColor;
        _basicHightLightBg.gameObject.SetActive(false);
        _hHightLightBg.gameObject.SetActive(true);
        _curDisplayAttriMode = DisplayAttriMode.Hight;
        UpdateAtrrText();
        
    }

    private void UpdateAtrrText()
    {
        if (_go == null)
        {
            return;
        }
        List<double> attriList = AttriInfo.allAttriList;

        // The loop runs over the configured attributes. Values are read from allAttriList at the
        // same index.
        int listCount = AttriInfo.allAttriCfg.Count;
        for (int i = 0; i < listCount; ++i)
        {
            Text attriNameText = _attriNameTextList[i];
            Text attriNumText = _attriTextList[i];
            attriNameText.text = AttriInfo.allAttriCfg[i].attriName;
            // Format 2 values are stored in ten-thousandths and shown as a percentage. For
            // example, 1250 becomes 1250 / 10000 * 100 = "12.50%". Other formats are cast to long,
            // which drops any fraction, so 3.9 shows as "3".
            if (AttriInfo.allAttriCfg[i].attriFormat == 2)
            {
                attriNumText.text = ((float)attriList[i] / 10000f * 100f).ToString("#0.00") + "%";
            }
            else
            {
				attriNumText.text = ((long) attriList[i]).ToString();
            }
        }
    }

    /// <summary>
    /// 刷新热血条 经验条等显示
    /// </summary>
    private void UpdateExpHuoliHp()
    {
        if (_go == null)
        {
            return;
        }

        _qixueText.text = AttriInfo.curLife.ToString() + "/" + AttriInfo.maxLife.ToString();
        float percent = 0f;
        // When maxLife is 0, percent stays 0, so the bar gets zero width instead of dividing by
        // zero.
        if (AttriInfo.maxLife != 0)
        {
            percent = (float)(AttriInfo.curLife / AttriInfo.maxLife);
        }
        _qiexueImage.rectTransform.sizeDelta = new Vector2(_qiXueImgOriWidth * percent, _qiexueImage.rectTransform.rect.height);
        // The current-level growth config is used in both branches below, so a row must exist for
        // CurLv.
        ConfigPlayergrowth configPlayergrowth = ConfigManager.GetConfig<ConfigPlayergrowth>(AttriInfo.CurLv);
        ConfigPlayergrowth nextConfigPlayergrowth = ConfigManager.GetConfig<ConfigPlayergrowth>(AttriInfo.CurLv + 1);

        // When experience equals the current level's NeedExp exactly, the bar shows "0/" with the
        // next level's requirement and an empty fill. Otherwise it shows exp/need with a matching
        // fill, for example 300/1200 gives 0.25.
        if (AttriInfo.curExp == configPlayergrowth.NeedExp)
        {
            _expText.text = "0/" + nextConfigPlayergrowth.NeedExp.ToString();
            _expImage.fillAmount = 0.0f;
        }
        else
        {
            _expText.text = AttriInfo.curExp.ToString() + "/" + configPlayergrowth.NeedExp.ToString();
            _expImage.fillAmount = AttriInfo.curExp / (float)configPlayergrowth.NeedExp;
        }

        _qiexueImage.rectTransform.sizeDelta = new Vector2(_qiXueImgOriWidth * percent, _qiexueImage.rectTransform.rect.height);

    }

    private void UpdateVigor(object data)
    {
    }

    public void UpdateGuildText(object obj)
    {
		GuildModel guildModel = ModelManager.Get<GuildModel>();
		// The guild name is shown only when the player is in a guild and the guild data has
		// loaded. Otherwise text 1000313 is shown.
		_guildText.text = guildModel.IsInGuildByGuildId() && guildModel.selfGuildData != null ? guildModel.selfGuildData.guild_name : LanguageManager.GetWord(1000313);
    }

    /// <summary>
    /// Registers callbacks before refreshing, splits the scene player's attributes into AttriData,
    /// then redraws every section. The id and combat value come directly from the scene player.
    /// </summary>
    public void UpdateView()
    {
        RegisterEvent();

        AttriInfo.SeparateAttri(ModelManager.Get<RoleModel>().SelfScenePlayer);
        UpdateAtrrText();
        UpdateExpHuoliHp();
        UpdateVigor(null);
        UpdateGuildText(null);
        _roleIdText.text = ModelManager.Get<RoleModel>().SelfScenePlayer.playerid.ToString();
        int fightValue = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
        _fightValueText.text = fightValue.ToString();
    }

    /// <summary>
    /// Removes only what RegisterEvent added. The fight-value event from the constructor stays
    /// registered.
    /// </summary>
    public void OnHide()
    {
        UnRegisterEvent();
    }

    /// <summary>
    /// Redraws the attribute rows and bars from the current AttriData without splitting the
    /// attributes again.
    /// </summary>
    private void OnExpUpdate()
    {
        UpdateAtrrText();
        UpdateExpHuoliHp();
    }

    /// <summary>
    /// UpdateView also re-splits attributes and registers the callbacks again; registering an
    /// already registered callback replaces it, so registrations do not add up.
    /// </summary>
    private void OnResponseSelfPlayerData()
    {
        AttriInfo.SeparateAttri(ModelManager.Get<RoleModel>().SelfScenePlayer);
        UpdateView();
    }

    /// <summary>
    /// RoleModel is looked up on each access, so this always returns the model's current attriData
    /// object.
    /// </summary>
    private AttriData AttriInfo
    {
        get
        {
            return ModelManager.Get<RoleModel>().attriData;
        }
    }

    private void SelfFightValueChange(object obj)
    {
        // Skips the update if the event arrives before InitView has bound the text.
        if (_fightValueText != null)
        {
            int fightValue = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
            _fightValueText.text = fightValue.ToString();
        }
    }
}
