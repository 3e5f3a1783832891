/*
 * Shows a tab for a like task whose button has three states, taken from HWModel.ThumbsupState.
 * State 0 opens an external page chosen by the platform game id, state 1 claims the reward and
 * finishes a task, and state 2 shows a message. OnActive registers for OnThumbsupUpdate, fills a
 * horizontal reward list, requests the like data from HWControl, and sets the button from the
 * current state. Each later update event sets the button again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class ViewThumbsup : ToggleView
{
    private UIButton _btn;
    private Text _btnText;

    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    UIScrollView _scrollView;

    private HWControl _hwControl;
    private HWModel _hwModel;

    private int _state; //0立即按赞 1领取奖励 2已领取

    List<List<int>> _rewardDataList = new List<List<int>>();

    protected override void InitView()
    {
        base.InitView();
        _btn = UIButton.Get(GetGameObject("content/btn"));
        _btn._onClick = (g ) =>
        {
            if (_state == 0)
            {
                // The page id is chosen from the platform config's game id. Unmatched ids get the
                // same page as the first branch.
                string pageId = string.Empty;
                ConfigCompanyandasciitoplatformid cfg = ModelManager.Get<LoginModel>().platSettingCfg;
                if (cfg.gameId.Equals("<HW_GLOBAL_GAME_ID>") || cfg.gameId.Equals("<HW_ANDROID_GAME_ID>"))
                {
                    pageId = "<FACEBOOK_PAGE_ID_GGZJW>";
                }
                else if (cfg.gameId.Equals("<HW_ANDROID_IOS_GAME_ID>"))
                {
                    pageId = "<FACEBOOK_PAGE_ID_YGZ>";
                }
                else if (cfg.gameId.Equals("<HW_GLOBAL_GAME_ID_2>") || cfg.gameId.Equals("<HW_ANDROID_GAME_ID_2>"))
                {
                    pageId = "<FACEBOOK_PAGE_ID_GGZJW_2>";
                }
                else if (cfg.gameId.Equals("<HW_GLOBAL_GAME_ID_YYW>") || cfg.gameId.Equals("<HW_ANDROID_GAME_ID_YYW>"))
                {
                    pageId = "<FACEBOOK_PAGE_ID_YYW>";
                }
                else
                {
                    pageId = "<FACEBOOK_PAGE_ID_GGZJW>";
                }
                // The success event is sent before the page opens, without checking whether a like
                // actually happened.
                EventManager.Send(EventEnum.OnThumbsupSuccess, null);
                SDK.HW_OpenFacebookPage(pageId);

            }
            else if (_state == 1)
            {
                // Both requests go out together. The button changes only when an OnThumbsupUpdate
                // event later calls UpdateData.
                _hwControl.RequestGetLikeReward();
                // 完成按赞任务
                ModelManager.Get<TaskModel>().RequestFinishTask(131063, 0);
            }
            else if (_state == 2)
            {
                QuickTips.ShowMsg("奖励已领取");
            }
        };
        _btnText = this.GetComponent<Text>("content/btn/Text");
        _scrollViewRoot = GetGameObject("content/scrollView");
        _templateGo = GetGameObject("content/scrollView/item");
        // Items are created as ThumbsupRewardItem by class name, so each one receives one reward
        // row.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "ThumbsupRewardItem", 300, 100);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);
        
        _hwControl = ControlManager.Get<HWControl>();
        _hwModel = ModelManager.Get<HWModel>();
    }

    private void SetRewardData()
    {
        // The config is parsed only on the first activation, and later activations reuse the
        // cached list. Each row is [templateId, count], as ThumbsupRewardItem reads it.
        if (_rewardDataList.Count == 0)
        {
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(97101);
            _rewardDataList = StringUtil.FormatStr2Int2D(cfg.ConstList);
        }
        
        _scrollView.SetDatas(_rewardDataList.Cast<object>().ToList());
    }

    private void UpdateData(object obj)
    {
        // A state outside 0 to 2 leaves the label unchanged, but the gray flag below is still
        // updated.
        _state = _hwModel.ThumbsupState;
        
        if (_state == 0)
        {
            _btnText.text = "立即按赞";
        }
        else if (_state == 1)
        {
            _btnText.text = "领取奖励";
        }
        else if (_state == 2)
        {
            _btnText.text = "已领取";
        }

        // Gray only changes the look; a click in state 2 still reaches the handler and shows the
        // message.
        _btn.SetGray(_state == 2);
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnThumbsupUpdate, UpdateData);
    }
    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnThumbsupUpdate, UpdateData);
    }

    protected override void OnActive()
    {
        AddEvent();
        SetRewardData();
        _hwControl.RequestGiveLikeData();
        UpdateData(null);
    }

    protected override void OnDeactive()
    {
        RemoveEvent();
    }

    public override void OnDispose()
    {
        // Only the scroll view is disposed; the event handler is removed in OnDeactive.
        _scrollView.Dispose();

    }
}
