/*
 * Settings window combining a SettingPanelII with an offline-play section: remaining offline time,
 * an auto-feed toggle, an auto-buy toggle and a button to add time. Init resolves the offline and
 * setting models, and InitUI builds the widgets and registers for offline-info and effect-level
 * events. OnShow asks the server for fresh offline data, and its update event rewrites the time
 * text and the auto-feed toggle. Hiding flushes PlayerPrefs, and Dispose releases the helpers and
 * the offline-info listener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;
using Random = UnityEngine.Random;

/// <summary>
///   <para>设置</para>
/// </summary>
public class WndSetting : WndBase
{
    private OfflineModel _offlineModel;
    private SettingModel _settingModel;

    private Button _closeBtn;

    private GameObject _settingPanelGo;

    private GameObject _offlinePanel;

    private SettingPanelII _settingPanel;
    private CheckMarkHelper _autoPetCheckMark;//离线自动喂食

    private CheckMarkHelper _autoBuyOfflineTime;//离线时间时自动购买
            
    private Text _txtOfflineTime;//离线时间

    private ButtonHelper _btnAdd;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _offlineModel = ModelManager.Get<OfflineModel>();
        _settingModel = ModelManager.Get<SettingModel>();
    }

    protected override void OnShow()
    {
        _settingPanel.OnShow();
        ModelManager.Get<OfflineMsg>().ReqOfflineData();
    }

    protected override void OnHide()
    {
        base.OnHide();
        PlayerPrefs.Save();
    }

    protected override void InitUI()
    {
        base.InitUI();
        IsVisible = true;

        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _settingPanelGo = GetGameObject("settingPanel");

        _settingPanel = new SettingPanelII();
        _settingPanel.InitView(_settingPanelGo);
        _settingPanel.UpdateView();
        _settingPanel.Active = true;

        _offlinePanel = UnityUtils.Search(_go, "settingPanel/goOffline");
        _txtOfflineTime = GetComponent<Text>("settingPanel/goOffline/text4");
        // The rest time is formatted as hours and minutes into a localized template; the same
        // formatting runs again on each offline-info update.
        _txtOfflineTime.text = string.Format(LanguageManager.GetWord(1001644),//"离线时间：{0}
            Util.FormatTime(_offlineModel.OfflineRestTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515)));
        // Toggling sends a change request and flips the local flag at once rather than waiting for
        // a reply; the initial state comes from OfflineModel.IsAutoEat.
        _autoPetCheckMark = new CheckMarkHelper(UnityUtils.Search(_offlinePanel, "checkbox"), isOn =>
        {
            ModelManager.Get<OfflineMsg>().ReqChangeAutoEatState();
            _offlineModel.ChangeAutoEat();
        }) {IsOn = ModelManager.Get<OfflineModel>().IsAutoEat};

        // Auto-buy is saved as player setting 5 with 1 for on and 0 for off, and its initial state
        // is read through SettingKey.AutoBuyOfflineTime.
        _autoBuyOfflineTime = new CheckMarkHelper(UnityUtils.Search(_offlinePanel, "checkbox2"),
            isOn => { _settingModel.RequestModifyPlayerSettingData(5, isOn ? 1 : 0); }) {
            IsOn = SettingModel.IsPlayerSettingAuto(SettingKey.AutoBuyOfflineTime)
        };

        _btnAdd = new ButtonHelper(UnityUtils.Search(_offlinePanel, "btnAdd"));

        // The comma-separated const list is parsed once at setup; its first four numbers go to the
        // store when no matching item is owned.
        var rewardId = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(250005).ConstList, ',');

            _btnAdd.SetClickEvent(
            () =>
            {
                // On click, the first consumable config of Type 20 that the player owns opens
                // batch use for that bag item; if none is owned, the store opens instead.
                var cfgs = ConfigManager.GetConfigs<ConfigItemconsume>().Cast<ConfigItemconsume>().Where(v => v.Type == 20).ToList();

                var cfg = cfgs.FirstOrDefault(v => BagModel.NumOwn(v.ID) > 0);
                if (cfg != null)
                {
                    var info = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).GetItemByItemID((uint) cfg.ID);
                    ViewManager.Get<WndBatchUse>().Show(info);
                }
                else
                {
                    UIManager.Instance.GetWndIntance<WndStore>().Show(rewardId[0], rewardId[1], rewardId[2], rewardId[3]);
                }
            });

        EventManager.Regist(EventEnum.OnOfflineInfoUpdate, ListenOfflineDataUadate);
        EventManager.Regist(EventEnum.onEffectLevelChanged, ChangeEffectLevel);
    }

    private void ChangeEffectLevel(object obj)
    {
        if (_settingPanel != null)
        {
            _settingPanel.SetEffectLevel(SettingModel.EffectLevel);
        }
    }

    private void CloseBtnClickHandler()
    {
        // The panel closes its own state before the window hides.
        _settingPanel.ClosePanel();
        IsVisible = false;
    }


    private void ListenOfflineDataUadate(object obj)
    {
        _txtOfflineTime.text = string.Format(LanguageManager.GetWord(1001644),//"离线时间：{0}
            Util.FormatTime(_offlineModel.OfflineRestTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515)));
        _autoPetCheckMark.IsOn = _offlineModel.IsAutoEat;
    }

    public override void Dispose()
    {
        base.Dispose();
        if (_btnAdd != null)
        {
            _btnAdd.Dispose();
        }
        if (_autoPetCheckMark != null)
        {
            _autoPetCheckMark.Dispose();
        }
        EventManager.UnRegist(EventEnum.OnOfflineInfoUpdate, ListenOfflineDataUadate);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Only a window whose GameObject was built is hidden and disposed on role change.
        if (CachedGo != null)
        {
            IsVisible = false;
            Dispose();
        }
    }
}
