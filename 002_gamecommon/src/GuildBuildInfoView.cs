/*
 * Fills a detail panel for one guild building. SetBuilding stores a GuildBuildItemInfo and calls
 * Refresh, which fills the title, effect, upkeep, upgrade time, condition and cost texts from the
 * item, its config row and the GuildModel. A null item hides the panel. OnHide clears the item, so
 * the panel only holds data while it is shown. The explain button opens a fixed tip that does not
 * depend on the building.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuildBuildInfoView : UIViewBase
{
    private Text _title;
    private Text _effect;
    private Text _upgrade;
    private Text _build;
    private Text _condition;
    private Text _costmoney;
    private Text _requiremoney;

    private GuildBuildItemInfo _info;

    public GuildBuildInfoView() : base(true)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        _title = Find<Text>("texts/title");
        _effect = Find<Text>("texts/effectTxt");
        _upgrade = Find<Text>("texts/upgradeTxt");
        _build = Find<Text>("texts/buildTxt");
        _condition = Find<Text>("texts/conditionTxt");
        _costmoney = Find<Text>("texts/costmoney");
        _requiremoney = Find<Text>("texts/requiremoney");

        UIButton.Get(Find("explainBtn"))._onClick = OnClickIntroduce;
    }

    protected override void OnHide()
    {
        // Clearing the item here means a later Refresh without a new SetBuilding hides the panel
        // instead of showing the old building.
        _info = null;
        base.OnHide();
    }

    #region -- 设置建筑信息 --
    public GuildBuildItemInfo Info
    {
        get { return _info; }
    }

    public void SetBuilding(GuildBuildItemInfo iteminfo)
    {
        _info = iteminfo;
        Refresh();
    }
    #endregion

    #region -- 刷新UI显示 --
    public void Refresh()
    {
        if (_info == null)
        {
            IsVisible = false;
            return;
        }

        GuildModel gm = ModelManager.Get<GuildModel>();
        GuildBuildingInfo gbi = gm.BuildingInfo;
        ConfigGuildbuildingconfig gbc = _info.Cfg;
        IsVisible = true;

        // 建筑名称
        _title.text = string.Format("{0} Lv{1}", _info.Name, _info.Level);

        // 加成效果
        if (gbc.ID == 1)
        {
            // Config IDs 1 to 3 each pass a different argument list to the effect text; any other
            // ID leaves the text from the previously shown building.
            _effect.text = LanguageManager.GetWord(gbc.EffectLang, gbc.EffectArgs[0]);
        }
        else if (gbc.ID == 2)
        {
            _effect.text = LanguageManager.GetWord(gbc.EffectLang, gbc.EffectArgs[0], gbc.EffectArgs[1]);
        }
        else if (gbc.ID == 3)
        {
            // The first argument is EffectArgs[0] divided by 10000, and the second adds it once
            // per level to the base. With EffectArgs[0] 500, DefEffect[0] 1000 and level 3 this
            // passes 0.05 and 2500.
            _effect.text = LanguageManager.GetWord(gbc.EffectLang, gbc.EffectArgs[0] / 10000f, gbc.DefEffect[0] + gbc.EffectArgs[0] * _info.Level);
        }

        // 维持消耗
        int cost = gbc.DailyCost.Count < 2 ? 999 : gbc.DailyCost[1];
        // Costs above 10000 are shown in units of 10000 with a "w" suffix: 25000 becomes "2.5w",
        // while exactly 10000 stays "10000". A DailyCost with fewer than two entries shows 999.
        string costStr = cost > 10000 ? cost / 10000f + "w" : cost.ToString();
        _upgrade.text = LanguageManager.GetWord(gbc.UpgradeLang, costStr);

        // 升级时间
        _build.text = LanguageManager.GetWord(gbc.CostTimeLang, _info.UpgradeNeedTime);

        // 升级条件
        if (_info.IsMainBuilding)
        {
            // Only the main building's condition also passes the total level of the guild's other
            // buildings, as its first argument.
            _condition.text = LanguageManager.GetWord(gbc.ConditionLang, gbi.NonMainBuildingLevelTotal, _info.UpgradeTargetLevelLimit);
        }
        else
        {
            _condition.text = LanguageManager.GetWord(gbc.ConditionLang, _info.UpgradeTargetLevelLimit);
        }

        // 升级花费
        if (_info.Level >= _info.LevelMax)
        {
            // At or above LevelMax both labels show the same fixed word instead of numbers, and
            // their colors are left as they were.
            _costmoney.text = LanguageManager.GetWord(1000950);
            _requiremoney.text = LanguageManager.GetWord(1000950);
        }
        else
        {
            _costmoney.text = _info.UpgradeCost.ToString();
            bool isEnough = gm.selfGuildData.guild_money >= _info.UpgradeCost;
            // Color index 8 is used when guild_money covers the amount and index 4 when it does
            // not.
            _costmoney.color = ColorUtil.Colors[isEnough ? 8 : 4];

            // 升级需要繁荣度
            _requiremoney.text = _info.UpgradeNeedMoney.ToString();
            isEnough = gm.selfGuildData.guild_money >= _info.UpgradeNeedMoney;
            _requiremoney.color = ColorUtil.Colors[isEnough ? 8 : 4];
        }
    }
    #endregion

    private void OnClickIntroduce(GameObject go)
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(60020), 360, TextAnchor.MiddleLeft);
    }
}
