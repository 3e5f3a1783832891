/*
 * Lets the player buy a dungeon aura boost with one of two currencies, chosen by two check boxes:
 * index 0 for silver and index 1 for yuanbao, per the existing comments. Caps and costs come from
 * constant configs. The counts already bought come from CopyModel's dungeon info and are refreshed
 * on OnDungeChaoticInfoChange. CheckInspireCount validates a selection against the caps and
 * UpdateCheckBox shows the chosen tag. RequestInspire checks the cap and funds before sending the
 * request, and hiding the view resets the selection and counts.
 */
using System;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 容器
/// </summary>
public partial class ChaoticInspireView : BaseSubView
{
    /// <summary>
    /// Matches the children named cb0 and cb1 and the two cap entries indexed below.
    /// </summary>
    private int checkBoxCount = 2;
    private List<Button> _listCheckBox = new List<Button>();
    private List<GameObject> _listCheckBoxTag = new List<GameObject>();

    private int curCheckBox;
    private int silverCost;
    private int yuanbaoCost;
    private int silverCount;
    private int yuanbaoCount;

    private Text _txtTip;
    private Button _btnOK;
    private Button _btnCancel;

    private List<int> _inspireCount;
    private CopyModel _copyModel;


    protected override void InitView()
    {
        base.InitView();

        InitUI();

        // Registered once at init, so count updates arrive whether or not the view is showing.
        EventManager.Regist(EventEnum.OnDungeChaoticInfoChange, ListenChaoticInfoChange);
    }

    private void InitUI()
    {
        _btnOK = Util.GetComponent<Button>(_gameObject, "btnOK");
		_btnOK.onClick.AddListener(RequestInspire);
        _btnCancel = Util.GetComponent<Button>(_gameObject, "btnCancel");
		_btnCancel.onClick.AddListener(OnClickClose);
    }

    private void UpdateView()
    {
        _listCheckBox.Clear();
        _listCheckBoxTag.Clear();

        for (int i = 0; i < checkBoxCount; i++)
        {
            Button cb = Util.GetComponent<Button>(_gameObject, "cb" + i);
            GameObject tagGo = UGUITools.Find(cb.gameObject, "tag");
            // The buttons are rebound on every showing, so old listeners are removed first to stop
            // them stacking.
            cb.onClick.RemoveAllListeners();
            // The index is looked up at click time, giving the button's place in the rebuilt list.
            cb.onClick.AddListener(delegate { CheckInspireCount(_listCheckBox.IndexOf(cb)); });

            _listCheckBox.Add(cb);
            _listCheckBoxTag.Add(tagGo);
        }

        _copyModel = ModelManager.Get<CopyModel>();
        double percent = ConfigManager.GetConfig<ConfigConstconfig>(360002).ConstValue;
        // Entry 0 is the silver cap and entry 1 the yuanbao cap, as the checks below use them.
        _inspireCount = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(360003).ConstList, ',');
        // For example, percent 0.05 with caps 3 and 5 gives a per-boost figure of 5 and a total of
        // 40.
        Util.GetComponent<Text>(_gameObject, "txtTip").text = string.Format(LanguageManager.GetWord(1000029), percent*100,
                                                                            (_inspireCount[0]+_inspireCount[1])*percent*100);

        // Only element 1 of each cost list is read, so each config list needs at least two
        // entries.
        silverCost = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(360004).ConstList, ',')[1];
        yuanbaoCost = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(360005).ConstList, ',')[1];
        Util.GetComponent<Text>(_listCheckBox[0].gameObject, "txt").text = string.Format(LanguageManager.GetWord(1000030), silverCost);
        Util.GetComponent<Text>(_listCheckBox[1].gameObject, "txt").text = string.Format(LanguageManager.GetWord(1000031), yuanbaoCost);
    }

    #region Override
    protected override void OnVisible()
    {
        base.OnVisible();
        // UpdateView sets _copyModel, which UpdateInspireCount needs, so this order matters.
        UpdateView();
        UpdateInspireCount();
        // isActive is already true when OnVisible runs, so the check passes. Passing false
        // suppresses the silver tip while restoring the last choice.
        CheckInspireCount(curCheckBox, false);
    }

    private void ListenChaoticInfoChange(object obj)
    {
        UpdateInspireCount();
    }

    /// <summary>
    /// 获取后端的面板信息，其中包含已远古迷宫的光环数
    /// </summary>
    private void UpdateInspireCount()
    {
        // Without a model or dungeon info, the previous counts stay.
        if (_copyModel == null)
        {
            return;
        }

        MsgResponseExpPveDungeonInfo info = _copyModel.CopyMonsterWaveDungeonInfo;
        if (info == null)
        {
            return;
        }

        silverCount = info.sliver_num;
        yuanbaoCount = info.yuanbao_num;
    }
#endregion

    /// <summary>
    /// 能测是否超过最大增加额度
    /// </summary>
    public void CheckInspireCount(int index, bool isShowTip = true)
    {
	    if (!isActive)
	    {
	        return;
	    }

        switch (index)
        {
            case 0: //银两
                // When silver is at its cap but yuanbao is not, the selection moves to box 1. For
                // example, caps 3 and 5 with counts 3 and 2 switch the selection to yuanbao.
                if (silverCount >= _inspireCount[0] && yuanbaoCount < _inspireCount[1])
                {
                    if (isShowTip)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000032));
                    }
                    UpdateCheckBox(1);
                    return;
                }
                break;
            case 1: //元宝
                // When yuanbao is at its cap but silver is not, only a tip is shown and the
                // selection stays.
                if (yuanbaoCount >= _inspireCount[1] && silverCount < _inspireCount[0])
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000033));
                    return;
                }
                break;
        }

        // When both caps are reached nothing can be bought, so the selection is left unchanged.
        if (silverCount >= _inspireCount[0] && yuanbaoCount >= _inspireCount[1])
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000034));
            return;
        }

        UpdateCheckBox(index);
    }

    private void UpdateCheckBox(int index = 0)
    {
        curCheckBox = index;
        for (int i = 0; i < _listCheckBox.Count; i++)
        {
            _listCheckBoxTag[i].SetActive(i == index);
        }
    }

    #region invotsibl
    protected override void OnInvisible()
    {
        // Resets the selection and counts. The next OnVisible reloads the counts from the model.
        Clear();
        base.OnInvisible();
    }

    /// <summary>
    /// 远古迷宫 选择鼓舞
    /// </summary>
    private void RequestInspire()
    {
        // 如果 光环数 大约额定数，提示玩家不用增强光环 ( 0.银两;1.元宝 )
        switch (curCheckBox)
        {
            // Funds are compared with NumOwn(3) for box 0 and with NumOwn(1) plus NumOwn(2) for
            // box 1.
            case 0:
                // A full silver cap moves the choice to yuanbao without sending anything, so the
                // player must press OK again.
                if (silverCount >= _inspireCount[0])
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000032));
                    UpdateCheckBox(1);
                    return;
                }
                else if (silverCost > BagModel.NumOwn(3))
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000035));
                    return;
                }
                break;
            case 1:
                if (yuanbaoCount >= _inspireCount[1])
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000033));
                    return;
                }
                else if(yuanbaoCost > (BagModel.NumOwn(1) + BagModel.NumOwn(2)))
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
                    return;
                }
                break;
        }
        // The request type is one-based: 1 for box 0 and 2 for box 1.
        _copyModel.ReqDungeonInspire(curCheckBox + 1);
    }

    private void OnClickClose()
    {
        ClosePanel();
        // Cancel also closes the WndChaoticShop panel.
        ViewManager.Get<WndChaoticShop>().ClosePanel();
    }

    public void ClosePanel()
    {
        Clear();
        // Setting isActive to false runs OnInvisible, which clears again. If the view is already
        // hidden, only this Clear runs.
        isActive = false;
    }

    private void Clear()
    {
        curCheckBox = 0;
        silverCount = 0;
        yuanbaoCount = 0;

        for (int i = 0; i < _listCheckBox.Count; i++)
        {
            _listCheckBoxTag[i].SetActive(false);
        }
    }
    #endregion

    #region Dispose
    public override void OnDispose()
    {
        base.OnDispose();
    }
    #endregion
}
