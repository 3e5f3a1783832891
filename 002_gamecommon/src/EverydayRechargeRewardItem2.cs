/*
 * Shows one weekly-recharge stage in its scroll list: a title with progress, the stage's first
 * reward item, a claim button and an optional highlight effect. SetData reads the stage's state
 * from EverydayRechargeModel and caches it. The button handler uses that cached state to either
 * show a tip or send the claim through EverydayRechargeControl. After the claim response the
 * control raises the weekly update event, but the item shows the new state only when SetData runs
 * again.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

// 周充值奖励项
public class EverydayRechargeRewardItem2 : UIScrollItem
{
    private TemplateItemCell _coreCell;
    private Text _titleText;
    private GameObject _tipGo;
    private BRIBETEC.UI.ButtonHelper _getBtn;
    private ConfigPaydailyleveltwo _baseData;
    private EverydayRechargeControl _everyRechargeControl;
    private EverydayRechargeModel _everydayRechargeModel;
    /// <summary>
    /// Cached by SetData and read by the button handler: 0 means not reached, 1 claimable, 2 taken.
    /// </summary>
    private int _rewardState;


    private string _effectPath;
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();

    public EverydayRechargeRewardItem2(GameObject go) : base(go)
    {
        _effectPath = "sfx/prefabs/ui_zhuangbeikegoumai";
        this.ccj = go;
        _everyRechargeControl = ControlManager.Get<EverydayRechargeControl>();
        _everydayRechargeModel = ModelManager.Get<EverydayRechargeModel>();
        _coreCell = new TemplateItemCell();
        GameObject coreCellGo = Search(ccj, "CommonItemCell");
        _coreCell.go = coreCellGo;
        _titleText = Search<Text>(ccj, "name");
        _tipGo = Search(ccj, "tip");
        Util.SetActiveExt(_tipGo, false);
        _getBtn = new BRIBETEC.UI.ButtonHelper(Search(ccj, "getBtn"));
        _getBtn.SetClickEvent(delegate ()
        {
            // A stage not reached yet shows a tip instead of sending a request.
            if (_rewardState == 0)
            {
                string lackTip = LanguageManager.GetWord(36008);
                QuickTips.ShowMsg(lackTip);
                return;
            }
            else if (_rewardState == 2)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000494));
                return;
            }

            // The stage number is sent as the reward id, matching how the model pairs Stage with
            // reward_id.
            _everyRechargeControl.RequestTakeWeekDayTotalPay(_baseData.Stage);
        });
    }

    public override void SetData(System.Object obj)
    {
        _baseData = obj as ConfigPaydailyleveltwo;
        _rewardState = _everydayRechargeModel.GetWeekDayRewardState(_baseData.Stage);
        game_common.net_msg.WeekDayTotalPay dynamicData = _everydayRechargeModel.GetWeekDayDynamicDataByStage(_baseData.Stage);
        // A stage with no server entry shows its progress as 0.
        int curCount = dynamicData == null ? 0 : dynamicData.complte_cnt;
        // Example: complte_cnt 1 and AccessLimit 3 give the title Desc(1/3).
        _titleText.text = string.Format("{0}({1}/{2})", _baseData.Desc, curCount, _baseData.AccessLimit);
        // Only the first Item entry is shown; its three values are item id, count and bind flag.
        _coreCell.templateId = _baseData.Item[0][0];
        _coreCell.count = _baseData.Item[0][1];
        _coreCell.SetBindVisible(_baseData.Item[0][2] == 1);
        // The button looks active only in state 1; states 0 and 1 share one label, and state 2
        // uses the taken label.
        _getBtn.SetGray(_rewardState == 1 ? false : true);
        if (_rewardState == 0 || _rewardState == 1)
        {
            _getBtn.SetName(LanguageManager.GetWord(1000077));
        }
        else if (_rewardState == 2)
        {
            _getBtn.SetName(LanguageManager.GetWord(1000494));
        }

        // Renamed to the item id so the effect's anchor path under content/scroll/scrollGrid can
        // find it.
        this.ccj.name = _baseData.Item[0][0].ToString();
        if (IsShowEffect(_baseData.Item[0][0]))
        {
            ShowEffect(new Vector2(-70, -20));
        }
        else
        {
            HideEffect();
        }
    }

    private bool IsShowEffect(int goodId)
    {
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(340007);

        List<int> itemList = StringUtil.FormatStr2IntList(constConfig.ConstList, ',');
        return itemList.Contains(goodId);
    }

    private void ShowEffect(Vector2 pos)
    {
        GameObject go = null;
        if (!_effectDic.TryGetValue(_effectPath, out go))
        {
            // The placeholder prevents a second load request before the async callback stores the
            // effect.
            _effectDic[_effectPath] = null;
            ViewManager.Get<WndEverydayRecharge>().AddEffect(_effectPath, string.Format("content/scroll/scrollGrid/{0}", ccj.name), pos, t =>
            {
                _effectDic[_effectPath] = t;
            });
        }
        else
        {
            if (null != go)
            {
                go.SetActive(false);
                go.SetActive(true);
            }
        }
    }

    public void HideEffect()
    {
        if (_effectDic.ContainsKey(_effectPath))
        {
            GameObject.DestroyImmediate(_effectDic[_effectPath]);
            _effectDic.Remove(_effectPath);
        }
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
        HideEffect();
    }
}
