/*
 * Displays the result of a who-is-king battle: a win or lose image, a tip, a timed notice and one
 * icon per reward item. The caller passes the win flag, the reward list and the tip through
 * SetParam, and OnShow draws them through UpdateBattleInfo. Reward icons are cloned from a
 * template inside the reward layout and kept for later results, hidden when fewer are needed. The
 * window hides itself on a scene load or when fewer than three parameters arrive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using UnityEngine.UI;

public class WndWhoIsKingResult : WndBase {
    private List<PanelBase> _panelList;

    private IconHelper _imgResult;
    private ButtonHelper _btnConfirm;
    private Text _txtTip;
    private Text _txtTimeText;

    private GameObject _rewardLayout;

    private GameObject _itemTemplate;

    private List<IconHelper> _rewardList;

    private bool _isWin;
    private string _tip;

    private List<WhoIsKingBattleResultRewardVo> _rewardVoList;

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _rewardList = new List<IconHelper>();
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        _imgResult = new IconHelper(_go.Search<Image>("result"), true);
        _btnConfirm = new ButtonHelper(_go.Search("btnConfirm"));
        _txtTip = _go.Search<Text>("tip");
        _txtTimeText = _go.Search<Text>("time");
        _rewardLayout = _go.Search("rewardLayout");
        _itemTemplate = _rewardLayout.Search("item");

        // The confirm button is hidden here and never shown in this window.
        _btnConfirm.SetVisible(false);
    }

    /// <summary>
    /// 刷新战斗结果信息
    /// </summary>
    private void UpdateBattleInfo()
    {
        // Win and loss use images from different sprite groups.
        _imgResult.SetIcon(_isWin ? "ui/towerdemon" : "ui/pveresult", _isWin ? "zhandoushengli" : "lose");
        _txtTip.text = _tip;
        // Word 1002291 is formatted with constant 170019 truncated to int.
        _txtTimeText.text = string.Format(LanguageManager.GetWord(1002291), (int)ConfigManager.GetConfig<ConfigConstconfig>(170019).ConstValue);

        int newCnt = _rewardVoList.Count;
        int oldCnt = _rewardList.Count;

        // Surplus icons from a longer earlier list are hidden and left in place for reuse.
        if (oldCnt > newCnt)
        {
            for (int i = newCnt; i < oldCnt; i++)
            {
                _rewardList[i].SetVisible(false);
            }
        }
        else if (oldCnt < newCnt)
        {
            // Only the missing count is cloned; for example, 2 existing icons and 5 rewards clone
            // 3.
            int total = newCnt - oldCnt;
            for (int i = 0; i < total; i++)
            {
                GameObject go = GameObject.Instantiate(_itemTemplate);
                _rewardLayout.AddChild(go);
                _rewardList.Add(new IconHelper(go, true));
            }
        }

        var bagModel = ModelManager.Get<BagModel>();

        for (int i = 0; i < newCnt; i++)
        {
            IconHelper iconHelper = _rewardList[i];
            // Each reward's ItemId looks up its item config for the icon and quality; BagModel
            // turns the count into display text, drawn right-aligned at size 22.
            ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_rewardVoList[i].ItemId);
            iconHelper.SetIcon(config.Icon, "", false);
            iconHelper.SetQuality(config.Quality);
            iconHelper.SetNum(bagModel.ConvertCountToStringDesc(_rewardVoList[i].Num), 22, "fefefe", "000000", TextAnchor.MiddleRight);
            iconHelper.SetVisible(true);
        }
    }

    /// <summary>
    /// 监听场景切换
    /// </summary>
    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// 注册系统事件
    /// </summary>
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    /// <summary>
    /// 设置参数
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        // Fewer than three parameters hides the window and leaves the earlier result fields
        // unchanged.
        if (paramlist.Length < 3)
        {
            IsVisible = false;
            return;
        }

        // The order is fixed: win flag, reward list, tip. The list uses as, so a wrong type gives
        // null instead of an exception, while the bool and string casts throw on a wrong type.
        _isWin = (bool)paramlist[0];
        _rewardVoList = paramlist[1] as List<WhoIsKingBattleResultRewardVo>;
        _tip = (string)paramlist[2];
    }

    /// <summary>
    /// 显示
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => { panel.OnViewShow(); });

        // Draws from the fields SetParam stored.
        UpdateBattleInfo();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => { panel.OnViewHide(); });
    }

    /// <summary>
    /// 删除
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _rewardList.ForeachDispose();
        _rewardList.Clear();

        _btnConfirm.Dispose();
    }
}
