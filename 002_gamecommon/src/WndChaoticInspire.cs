/*
 * Runs the inspire window of a dungeon, where the player spends silver or yuanbao for attack
 * bonuses, up to a cap for each currency. Init registers for dungeon info changes and reads the
 * caps from constant 360003, with index 0 for silver and index 1 for yuanbao. OnShow reads the
 * costs from constants 360004 and 360005 and refreshes the text. Each change event copies the used
 * counts from CopyModel. Both the manual buttons and the auto-inspire toggles check those counts
 * against the caps before asking CopyModel to send a request. Auto-inspire flags live in
 * SettingModel and are sent to the server as setting 3 for silver and setting 4 for yuanbao.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using game_common.net_msg;

/// <summary>
/// 混乱秘境鼓舞界面
/// </summary>
public class WndChaoticInspire : WndBase
{
    /// <summary>
    /// The costs are filled on each OnShow. The counts are the inspires already used, copied from
    /// the dungeon info on every change event.
    /// </summary>
    private int silverCost = 0;
    private int yuanbaoCost = 0;
    private int silverCount = 0;
    private int yuanbaoCount = 0;

    private CopyModel _copyModel;
    private List<int> _inspireCount;

    private Text _txtInspireSilver;
    private Text _txtInspireYuanbao;
    private Text _txtCountSilver;
    private Text _txtCountYuanbao;
    private Text _txtCostSilver;
    private Text _txtCostYuanbao;
    private Image _cbInspireSilverMark;
    private Image _cbInspireYuanbaoMark;
    private Button _btnInspireSilver;
    private Button _btnInspireYuanbao;
    private Button _cbAutoInspireSilver;
    private Button _cbAutoInspireYuanbao;
    private Button _btnClose;


    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;

        _copyModel = ModelManager.Get<CopyModel>();
        _inspireCount = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(360003).ConstList, ',');

        // Registered once in Init, so the counts keep updating while the window is hidden. The
        // text catches up on the next OnShow.
        EventManager.Regist(EventEnum.OnDungeChaoticInfoChange, ListenChaoticInfoChange);
    }

    protected override void InitUI()
    {
        base.InitUI();
        
        _txtInspireSilver = Util.GetComponent<Text>(_go, "txts/txtInspireSilver");
        _txtInspireYuanbao = Util.GetComponent<Text>(_go, "txts/txtInspireYuanBao");
        _txtCountSilver = Util.GetComponent<Text>(_go, "txts/txtCountSilver");
        _txtCountYuanbao = Util.GetComponent<Text>(_go, "txts/txtCountYuanBao");
        _txtCostSilver = Util.GetComponent<Text>(_go, "txts/txtCostSilver");
        _txtCostYuanbao = Util.GetComponent<Text>(_go, "txts/txtCostYuanBao");
        _cbInspireSilverMark = Util.GetComponent<Image>(_go, "buttons/cbSilverCoin/checkmark");
        _cbInspireYuanbaoMark = Util.GetComponent<Image>(_go, "buttons/cbYuanBao/checkmark");
        _btnInspireSilver = Util.GetComponent<Button>(_go, "buttons/btnInspireSilver");
        _btnInspireSilver.onClick.AddListener(RequestInspireSilver);
        _btnInspireYuanbao = Util.GetComponent<Button>(_go, "buttons/btnInspireYuanBao");
        _btnInspireYuanbao.onClick.AddListener(RequestInspireYuanbao);
        _cbAutoInspireSilver = Util.GetComponent<Button>(_go, "buttons/cbSilverCoin");
        _cbAutoInspireSilver.onClick.AddListener(RequestAutoInspireSilver);
        _cbAutoInspireYuanbao = Util.GetComponent<Button>(_go, "buttons/cbYuanBao");
        _cbAutoInspireYuanbao.onClick.AddListener(RequestAutoInspireYuanbao);
        _btnClose = Util.GetComponent<Button>(_go, "bgs/btnClose");
        _btnClose.onClick.AddListener(ClosePanel);
    }

    protected override void OnShow()
    {
        base.OnShow();
        InitView();
        UpdateInspireText();
    }

    private void InitView()
    {
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(360004);
        // Each cost is the second element of its constant's comma-separated list. The first
        // element is not read.
        this.silverCost = StringUtil.FormatStr2ListInt(config.ConstList, ',')[1];
        config = ConfigManager.GetConfig<ConfigConstconfig>(360005);
        this.yuanbaoCost = StringUtil.FormatStr2ListInt(config.ConstList, ',')[1];

        _cbInspireSilverMark.gameObject.SetActive(SettingModel.IsAutoInspireSilver);
        _cbInspireYuanbaoMark.gameObject.SetActive(SettingModel.IsAutoInspireYuanbao);

        _txtCostSilver.text = silverCost.ToString();
        _txtCostYuanbao.text = yuanbaoCost.ToString();
    }

    private void ListenChaoticInfoChange(object obj)
    {
        MsgResponseExpPveDungeonInfo info = _copyModel.CopyMonsterWaveDungeonInfo;
        if (info == null)
            return;

        this.silverCount = info.sliver_num;
        this.yuanbaoCount = info.yuanbao_num;
        UpdateInspireText();
    }

    private void AutoInspireByType(int type)
    {
        // Switching auto on requests an inspire at once unless that currency's cap is already
        // reached. It does not check the player's balance as the manual buttons do. Any type other
        // than 1 or 2 goes straight to the request.
        switch (type)
        {
            case 1:
                if (silverCount >= _inspireCount[0])
                    return;
                break;
            case 2:
                if (yuanbaoCount >= _inspireCount[1])
                    return;
                break;
        }

        _copyModel.ReqDungeonAutoInspire(type);
    }

    private void RequestInspireSilver()
    {
        if (silverCount >= _inspireCount[0])
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000032));
            return;
        }

        // The silver cost is compared with NumOwn(3) alone. The yuanbao cost below is compared
        // with NumOwn(1) plus NumOwn(2).
        if (silverCost > BagModel.NumOwn(3))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000035));
            return;
        }

        _copyModel.ReqDungeonInspire(1);
    }

    private void RequestInspireYuanbao()
    {
        if (yuanbaoCount >= _inspireCount[1])
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000033));
            return;
        }
        if (yuanbaoCost > BagModel.NumOwn(1) + BagModel.NumOwn(2))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
            return;
        }
        _copyModel.ReqDungeonInspire(2);
    }

    private void RequestAutoInspireSilver()
    {
        // Each click flips the flag and the checkmark, and only switching on triggers an immediate
        // inspire. The new state is sent to the server afterwards in both directions.
        if (SettingModel.IsAutoInspireSilver)
        {
            _cbInspireSilverMark.gameObject.SetActive(false);
            SettingModel.IsAutoInspireSilver = false;
        }
        else
        {
            _cbInspireSilverMark.gameObject.SetActive(true);
            SettingModel.IsAutoInspireSilver = true;
            AutoInspireByType(1);
        }

        ModelManager.Get<SettingModel>().RequestModifyPlayerSettingData(3, SettingModel.IsAutoInspireSilver ? 1 : 0);
    }

    private void RequestAutoInspireYuanbao()
    {
        if (SettingModel.IsAutoInspireYuanbao)
        {
            _cbInspireYuanbaoMark.gameObject.SetActive(false);
            SettingModel.IsAutoInspireYuanbao = false;
        }
        else
        {
            _cbInspireYuanbaoMark.gameObject.SetActive(true);
            SettingModel.IsAutoInspireYuanbao = true;
            AutoInspireByType(2);
        }

        ModelManager.Get<SettingModel>().RequestModifyPlayerSettingData(4, SettingModel.IsAutoInspireYuanbao ? 1 : 0);
    }

    private void UpdateInspireText()
    {
        // Returns before InitUI has run or while the window is hidden, which is why OnShow calls
        // it again.
        if (_txtInspireSilver == null || !IsVisible)
            return;

        float inspPer = (float)ConfigManager.GetConfig<ConfigConstconfig>(360002).ConstValue;
        // The bonus is the count times the configured rate, shown as a percent. A rate of 0.05
        // with 3 inspires shows 攻击+15%.
        _txtInspireSilver.text = string.Format("攻击+{0}%", silverCount * inspPer * 100);
        _txtInspireYuanbao.text = string.Format("攻击+{0}%", yuanbaoCount * inspPer * 100);

        // Shown as remaining over cap, so a cap of 5 with 3 used gives 2/5.
        _txtCountSilver.text = string.Format("{0}/{1}", _inspireCount[0] - silverCount, _inspireCount[0]);
        _txtCountYuanbao.text = string.Format("{0}/{1}", _inspireCount[1] - yuanbaoCount, _inspireCount[1]);
    }

    public void ClosePanel()
    {
        // Only hides the window. The event registration and the auto-inspire flags stay as they
        // are.
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
