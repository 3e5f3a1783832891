/*
 * Account-binding reward tab: a horizontal scroll list of reward cells plus one button whose
 * action depends on the bind state. InitView builds the widgets once. OnActive registers for state
 * changes, fills the list from a config entry and refreshes the button, and OnDeactive
 * unregisters. UpdateRewardState loads the stored state into _state, and the click handler reads
 * _state to switch user, request the reward or show a claimed message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

/// <summary>
/// 绑定账号奖励项
/// </summary>
public class BindAccountRewardItem : UIScrollItem
{
    /// <summary>根节点</summary>
    private GameObject _root;
    /// <summary>奖励格子</summary>
    private TemplateItemCell _coreCell;
    /// <summary>背包模块</summary>
    private BagModel _bagModel;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="go"></param>
    public BindAccountRewardItem(GameObject go) : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _bagModel = ModelManager.Get<BagModel>();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    public override void SetData(object data)
    {
        // Each entry is a list of at least two integers, template id first and count second, as
        // parsed from the config's ConstList.
        List<int> temp = (List<int>)data;
        _coreCell.templateId = temp[0];
        _coreCell.count = temp[1];
    }

    /// <summary>
    /// 获取格子
    /// </summary>
    /// <returns></returns>
    public TemplateItemCell GetCell()
    {
        return _coreCell;
    }

    /// <summary>
    /// 释放
    /// </summary>
    public override void Dispose()
    {
        _coreCell.Dispose();
    }
}

/// <summary>
/// 绑定账号界面
/// </summary>
public class ViewBindAccount : ToggleView
{
    private List<List<int>> _rewardDataList = new List<List<int>>();
    private UIButton _btn;
    private Text _btnText;
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    /// <summary>滚动列表容器</summary>
    private UIScrollView _scrollView;
    private HWControl _hwControl;
    private HWModel _hwModel;
    /// <summary>
    /// Holds the last value set by UpdateRewardState (-1, 0 or 1). The click handler reads it, so
    /// it is only as current as the last refresh.
    /// </summary>
    private int _state;

    protected override void InitView()
    {
        base.InitView();
        _btn = UIButton.Get(GetGameObject("content/btn"));
        _btn._onClick = (GameObject g) =>
        {
            //-1账号切换，可切换账号，0领取，1已领取
            if (_state == -1)
            {
                SDKControl.SwitchUser();
            }
            else if (_state == 0)
            {
                _hwControl.RequestGetBindReward();
            }
            else if (_state == 1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002623));
            }
        };
        _btnText = GetComponent<Text>("content/btn/Text");
        _scrollViewRoot = GetGameObject("content/scrollView");
        _templateGo = GetGameObject("content/scrollView/item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "BindAccountRewardItem", 300, 100);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _hwControl = ControlManager.Get<HWControl>();
        _hwModel = ModelManager.Get<HWModel>();
    }

    /// <summary>
    /// 设置奖励数据
    /// </summary>
    private void SetRewardData()
    {
        // The reward list is parsed from the config only while it is empty, so later activations
        // reuse the list already parsed.
        if (_rewardDataList.Count == 0)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(97104);
            _rewardDataList = StringUtil.FormatStr2Int2D(config.ConstList);
        }
        // Each inner list becomes the data object of one BindAccountRewardItem.
        _scrollView.SetDatas(_rewardDataList.Cast<object>().ToList(), false, false);
    }

    private void UpdateData(object obj)
    {
        UpdateRewardState();
    }

    private void AddEvent()
    {
        // Both the stored common data and the event trigger UpdateRewardState, which ignores the
        // payload it is given.
        CommonDataManager.Regist(CommonDataEnum.TwBindAccountState, UpdateRewardState);
        EventManager.Regist(EventEnum.OnBindAccountState, UpdateRewardState);
    }

    private void RemoveEvent()
    {
        CommonDataManager.UnRegist(CommonDataEnum.TwBindAccountState, UpdateRewardState);
        EventManager.UnRegist(EventEnum.OnBindAccountState, UpdateRewardState);
    }
    //-1未绑定，0绑定未领取，1绑定已领取
    public void UpdateRewardState(object obj = null)
    {
        _state = CommonDataManager.Get(CommonDataEnum.TwBindAccountState).int_value;
        string nickName = SDK.name == null ? string.Empty : SDK.name;
        // A nickname containing "@tmp" overrides the stored state with -1, so the button offers
        // binding whatever value was stored.
        if(nickName.IndexOf("@tmp")!=-1)
        {
            _state = -1;
        }
        if (_state == -1)
        {
            _btnText.text = "绑定账号";
        }
        else if (_state == 0)
        {
            _btnText.text = "领取奖励";
        }
        else if (_state == 1)
        {
            _btnText.text = "已领取";
        }
        // Only state 1 greys the button; states -1 and 0 leave it active.
        _btn.SetGray(_state == 1);
    }

    protected override void OnActive()
    {
        AddEvent();
        SetRewardData();
        UpdateData(null);
    }

    protected override void OnDeactive()
    {
        RemoveEvent();
    }

    public override void OnDispose()
    {
        _scrollView.Dispose();
    }
}
