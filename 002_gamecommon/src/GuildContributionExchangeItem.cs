/*
 * One offer in the guild contribution exchange. SetInfo loads a const config entry whose
 * ConstValue is the silver price and whose ConstValueEx is the second amount shown. A click checks
 * guild membership, silver and time in the guild, then sends a purchase request with the stored
 * type.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class GuildContributionExchangeItem : BaseGuildView
{
    private int _type;
    private ConfigConstconfig _cfg;

    private Text _costTxt;
    private Text _guildTxt;
    private GameObject _button;
    private Image _icon;
    private Image _icon1;

    public GuildContributionExchangeItem(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _costTxt = GetComponent<Text>("sliver");
        _guildTxt = GetComponent<Text>("guildTxt");
        _button = GetGameObject("Button");
        UIButton.Get(_button)._onClick = OnClickHandler;
        _icon = GetComponent<Image>("bgs/icon0");
        MoneyUtil.GetMoneyIconSprite(_icon, 3, false);

        _icon1 = GetComponent<Image>("bgs/icon1");
        MoneyUtil.GetMoneyIconSprite(_icon1, 7, false);
    }

    public void SetInfo(int id, int type)
    {
        _type = type;
        var cfg = ConfigManager.GetConfig<ConfigConstconfig>(id);
        _cfg = cfg;
        // With a missing entry _cfg stays null, so later clicks are ignored.
        if (cfg == null)
        {
            Log.LogError("未找到configconst  id = " + id);
            return;
        }

        _costTxt.text = cfg.ConstValue.ToString();
        _guildTxt.text = cfg.ConstValueEx.ToString();
    }

    private void OnClickHandler(GameObject go)
    {
        if (!_model.IsInGuildByGuildId())
        {
            return;
        }

        if (_cfg == null)
        {
            return;
        }

        if (BagModel.NumOwn(MoneyType.SILVER) < _cfg.ConstValue)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000605));
            return;
        }

        // TimeSpan.Days truncates, so with a const 1051 threshold of 3, a member who joined 2.9
        // days ago counts as 2 days and is blocked.
        if ((Util.GetServerDataTime() - Util.ConvertDatetime(_model.selfGuildMemeberData.guildMemberData.join_guild_time)).Days < ConfigManager.GetConfig<ConfigConstconfig>(1051).ConstValue)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9061));
            return;
        }

        _model.ReqBuyGuildContribution(_type);
    }

    /// <summary>
    /// Clearing _cfg turns clicks into no-ops until SetInfo runs again.
    /// </summary>
    public void Clear()
    {
        _cfg = null;
    }
}
