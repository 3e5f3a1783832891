/*
 * Six-step marriage guide whose buttons lead to the proposal, vow playback, wedding booking, guest
 * invitation and wedding entry windows. Most buttons first check the player's love state in
 * LoveModel or the wedding data in MarryModel. On failure they show a tip; otherwise they open the
 * next window through ViewManager. Buttons are found by the path flows/flowN/btn and bound in the
 * order of the handler array.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;

public class WndMarryFlowChart : WndBase
{
    private List<Button> _btnList = new List<Button>();
    MarryModel _model;
    LoveModel _loveModel;
    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<MarryModel>();
        _loveModel = ModelManager.Get<LoveModel>();

        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        UnityEngine.Events.UnityAction[] actions = new UnityEngine.Events.UnityAction[] {
            OnFlowBtn1Click,
            OnFlowBtn2Click,
            OnFlowBtn3Click,
            OnFlowBtn4Click,
            OnFlowBtn5Click,
            OnFlowBtn6Click,
        };

        // Index i binds to flows/flow(i+1)/btn, so the handler array order must match the step
        // numbering in the prefab.
        for (int i = 0; i < actions.Length; i++)
        {
            var btn = UnityUtils.Search<Button>(_go, "flows/flow" + (i + 1) + "/btn");
            _btnList.Add(btn);
            _btnList[i].onClick.AddListener(actions[i]);
        }

        Button _closebtn = GetComponent<Button>("CommonCloseBtn");
        _closebtn.onClick.AddListener(delegate ()
        {
            IsVisible = false;
        });
    }

    void OnFlowBtn1Click()
    {
        // Holding three or more love tokens blocks this step, and only a team captain may start
        // it.
        if (_loveModel.LoveToken.Count >= 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001340));
            return;
        }
        if (!ModelManager.Get<TeamModel>().IsCaptain)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001324));  //必须队长发起
            return;
        }
        // When a ring is held whose template is not yet among the tokens and a proposal is
        // possible, the proposal window opens instead of the ring shop.
        var ring = LoveUtil.FindRing();
        if (ring != null)
        {
            FriendItemInfo _friendinfo;
            bool CanPropse = LoveUtil.CheckPropose(out _friendinfo, false); //不提示发起求婚按钮
            if (!_loveModel.LoveToken.Contains(ring.templateId))
            {
                //打开求婚窗口
                if (CanPropse)
                {
                    ViewManager.Get<WndPropose>().IsVisible = true;
                    return;
                }
            }
        }
        // Otherwise the ring shop opens when the player is single or holds fewer than three
        // tokens.
        if (_loveModel.Status == global::LoveStatus.LoveStatus_Not || _loveModel.LoveToken.Count < 3)
        {
            ViewManager.Get<WndWantMarry>().IsVisible = true;
        }
        else
        {
            QuickTips.ShowErrorMsg(540202);
        }
    }

    void OnFlowBtn2Click()
    {
        if (_loveModel.Status == global::LoveStatus.LoveStatus_Not)
        {
            QuickTips.ShowErrorMsg(540204);  //  只有情侣才能播放
        }
        else
        {
            //结婚誓言播放
            WndMarrySuc wnd = ViewManager.Get<WndMarrySuc>();
            wnd.ConfigParams(0);
            wnd.IsVisible = true;
        }
    }

    void OnFlowBtn3Click()
    {
        if (_loveModel.Status == global::LoveStatus.LoveStatus_Not)
        {
            QuickTips.ShowErrorMsg(540204);  //  只有情侣才能预约婚礼
        }
        else
        {
            //预约婚礼
            //预约婚礼需要达到第二档婚礼的条件
            if (!LoveUtil.HasFinishTwicePurpose())
            {
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage("至少完成第二档结婚，才能预约婚礼.");
                return;
            }
            // Requests the current booking list from the server, then shows the booking view.
            ModelManager.Get<MarryModel>().MsgRequestOrderWeddingList();
            ViewManager.Get<WndMarrigeBookView>().IsVisible = true;
        }
    }

    /// <summary>
    /// Opens the invitation view with no precondition checks.
    /// </summary>
    void OnFlowBtn4Click()
    {
        //邀请宾客
        ViewManager.Get<WndMarrigeInviteView>().IsVisible = true;

    }

    void OnFlowBtn5Click()
    { 
        //参加婚礼
        ConfigWeddingdate weddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(_model.marrigeEnterData.key);
        // When marrigeEnterData.key has no matching wedding date config, error 540205 is shown
        // instead of the entry view.
        if (weddingdate == null)
        {
            QuickTips.ShowErrorMsg(540205);
        }
        else
        {
            ViewManager.Get<WndMarrigeEnterView>().IsVisible = true;
        }
    }

    void OnFlowBtn6Click()
    {
        if (_loveModel.Status == global::LoveStatus.LoveStatus_Not)
        {
            QuickTips.ShowErrorMsg(540204);  //只有情侣才能播放
        }
        else
        {
            //提亲誓言播放
            WndMarrySuc wnd = ViewManager.Get<WndMarrySuc>();
            wnd.ConfigParams(1);
            wnd.IsVisible = true;
        }
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }
}
