/*
 * Shows the guild's upgrade summary: main-building and prestige-center levels, daily cost, current
 * funds, and a bar of funds against the model's MoneyMax. UpdateView reads everything from the
 * model on show and whenever OnSelfGuildDataUpdate fires. The buttons open a popup about the money
 * limit, the building window, or the merge-guild window.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GuildUpgradeView : BaseGuildView
{
    Button _moneyBtn;
    Text _levelTxt;
    Text _weihuTxt;
    Text _currentMoneyTxt;
    Slider _expBar;
    Text _goldLevelTxt;
    GameObject _mergeBtn;
    public GuildUpgradeView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _moneyBtn = GetComponent<Button>("moneyBtn");
        _moneyBtn.RaycastEnabled();
        _levelTxt = GetComponent<Text>("txts/level");
        _weihuTxt = GetComponent<Text>("txts/weihu");
        _currentMoneyTxt = GetComponent<Text>("txts/total");
        _expBar = GetComponent<Slider>("bgs/Slider");
        _goldLevelTxt = GetComponent<Text>("txts/goldLevel");

        GameObject go = GetGameObject("buildingBtn");
        go.RaycastEnabled("normal");
        UIButton.Get(go)._onClick = OnClickBuilding;

        _mergeBtn = GetGameObject("merageBtn");
        _mergeBtn.RaycastEnabled("normal");
        // The merge button is hidden when built, and nothing in this class shows it again.
        _mergeBtn.gameObject.SetActive(false);
        UIButton.Get(_mergeBtn)._onClick = OnMergeBtnClick;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _moneyBtn.onClick.AddListener(OnMoneyBtnClickHandler);
        UIButton.Get(_moneyBtn.gameObject);
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
    }

    void OnSelfGuildDataChange(object obj)
    {
        UpdateView();
    }

    public override void OnShow()
    {
        base.OnShow();
        OnSelfGuildDataChange(null);
    }

    void UpdateView()
    {
        // When any model data is missing, the previous texts stay on screen unchanged.
        if (_model.selfGuildData == null)
        {
            return;
        }
        if (_model.BuildingInfo == null)
        {
            return;
        }
        game_common.net_msg.GuildData guildData = _model.selfGuildData;
        GuildBuildItemInfo info = _model.BuildingInfo.MainBuilding;
        if (info == null)
        {
            // A missing main building is logged as an error and stops the update before any text
            // changes.
            Log.LogError("找不到帮派主建筑");
            return;
        }
        _levelTxt.text = _model.BuildingInfo.GetBuildItemInfo(GuildConhouseTypeEnum.MainHouse).Level.ToString();
        // N0 formats with digit grouping and no decimal places.
        _weihuTxt.text = _model.DailyCost.ToString("N0");
        _currentMoneyTxt.text = guildData.guild_money.ToString("N0");
        _goldLevelTxt.text = _model.BuildingInfo.GetBuildItemInfo(GuildConhouseTypeEnum.PrestigeCenter).Level.ToString();
        // The float cast makes the division floating-point, so 3000 funds against a MoneyMax of
        // 10000 fill the bar to 0.3.
        _expBar.value = guildData.guild_money / (float)_model.MoneyMax;
    }

    void OnLevelBtnClickHandler()
    {
        UIManager.Instance.GetWndIntance<WndPopup>().Show(ConfigManager.GetConfig<ConfigLanguage>(9003).Descript,
            string.Format(ConfigManager.GetConfig<ConfigLanguage>(9001).Descript, ConfigManager.GetConfig<ConfigConstconfig>(1001).ConstValue));
    }

    void OnMoneyBtnClickHandler()
    {
        // The popup body formats the current MoneyMax into language entry 9002.
        UIManager.Instance.GetWndIntance<WndPopup>().Show(ConfigManager.GetConfig<ConfigLanguage>(9004).Descript,
            string.Format(ConfigManager.GetConfig<ConfigLanguage>(9002).Descript, _model.MoneyMax));
    }

    void OnClickBuilding(GameObject go)
    {
        // Setting IsVisible to true opens the building window; the merge handler below does the
        // same for its window.
        ViewManager.Get<WndGuildBuilding>().IsVisible = true;
    }

    void OnMergeBtnClick(GameObject go)
    {
        ViewManager.Get<WndGuildSelectMerageGuild>().IsVisible = true;
    }
}
