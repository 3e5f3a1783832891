/*
 * Shows a merge proposal between two guilds. Items 0 and 1 show the two guilds, and item 2 shows
 * the result of GuildMergeItemInfo.Merge. Show stores the role and both infos before making the
 * window visible, and OnShow fills the items from them. As sender the player picks one guild and
 * the button applies to merge with it; as receiver the items can't be picked and the button
 * agrees. Hiding clears the selected flags on both infos.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;

public class WndGuildMerageProto : WndBase
{
    UnityEngine.UI.Button _closeBtn;

    GameObject _sureBtn;

    /// <summary>
    /// Sender or Receiver; decides the button text, whether items can be picked, and what the
    /// button sends.
    /// </summary>
    GuildMerageType _type;
    GuildMergeItemInfo _info1;
    GuildMergeItemInfo _info2;

    GuildMerageModel _merageModel;
    UnityEngine.UI.Text _sureBtnTxt;

    List<GuildMerageInfoItem> _itemList = new List<GuildMerageInfoItem>();
    GuildMerageInfoItem _currentItem = null;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
        _merageModel = ModelManager.Get<GuildMerageModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Three fixed slots: guildInfoItem0 and guildInfoItem1 for the two guilds, guildInfoItem2
        // for the merged result.
        for (int i = 0; i < 3; i++)
        {
            GuildMerageInfoItem item = new GuildMerageInfoItem();
            item.gameObject = GetGameObject("guildInfoItem" + i);
            item.callBack = OnGuildItemClick;
            _itemList.Add(item);
        }

        _sureBtn = GetGameObject("sureBtn");
        UIButton.Get(_sureBtn)._onClick = OnBtnClick;

        _closeBtn = GetComponent<UnityEngine.UI.Button>("closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _sureBtnTxt = GetComponent<UnityEngine.UI.Text>("sureBtn/Text");
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Both infos must be set by Show first, because SetInfo reads them without a null check.
        _itemList[0].SetInfo(_info1);
        _itemList[1].SetInfo(_info2);
        UpdateMergedItemInfo();
        UpdateBtnTxt();
    }

    private void UpdateBtnTxt()
    {
        if (_type == GuildMerageType.Sender)
        {
            _sureBtnTxt.text = LanguageManager.GetWord(1000989); 
        }
        else
        {
            _sureBtnTxt.text = LanguageManager.GetWord(1000990);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Selection flags live on the info objects, so they are reset before the references are
        // dropped.
        if (_info1 != null)
        {
            _info1.IsSelected = false;
            _info1 = null;
        }

        if (_info2 != null)
        {
            _info2.IsSelected = false;
            _info2 = null;
        }

        _currentItem = null;
    }

    void OnBtnClick(GameObject go)
    {
        if (_type == GuildMerageType.Sender)
        {
            // Sending needs a picked guild; otherwise a tip is shown and the window stays open.
            if (_currentItem != null)
            {
                _merageModel.ReqApplyMergeGuild(_currentItem.mergeInfo.mergeInfo.guild_name);
                IsVisible = false;
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000991));
            }
        }
        else //同意合并
        {
            _merageModel.AgreeMergeGuild();
            IsVisible = false;
        }
    }

    void UpdateMergedItemInfo()
    {
        // When Merge returns null, the merged slot keeps whatever it showed before.
        GuildMergeItemInfo info = GuildMergeItemInfo.Merge(_info1, _info2);
        if (info == null)
        {
            return;
        }
        _itemList[2].SetInfo(info);
    }

    void OnGuildItemClick(GuildMerageInfoItem item)
    {
        // Receivers only view the proposal, so their clicks are ignored.
        if (_type == GuildMerageType.Receiver)
        {
            return;
        }

        if (_currentItem == item)
        {
            return;
        }

        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }
        _currentItem = item;
        _currentItem.isSelected =true;
        // The merged preview is recomputed after each pick, with the selected flags now set on the
        // infos.
        UpdateMergedItemInfo();
    }

    public override void Dispose()
    {
        base.Dispose();
        _itemList.Clear();

    }

    public void Show(GuildMerageType type, GuildMergeItemInfo info1, GuildMergeItemInfo info2)
    {
        _type = type;
        _info1 = info1;
        _info2 = info2;

        IsVisible = true;
    }
}

/// <summary>
/// Displays one guild's merge info and keeps selection in step across an optional toggle, its own
/// flag and the info object's IsSelected.
/// </summary>
class GuildMerageInfoItem:BaseSubView
{
    UnityEngine.UI.Text _nameTxt;
    UnityEngine.UI.Text _numTxt;
    UnityEngine.UI.Text _levelTxt;
    UnityEngine.UI.Text _membersTxt;
    UnityEngine.UI.Text _masterNameTxt;
    public System.Action<GuildMerageInfoItem> callBack;
    NormalToggleView _toggle;

    public GuildMergeItemInfo mergeInfo;
    bool _isSelected = false;
    protected override void InitView()
    {
        base.InitView();
        _nameTxt = GetComponent<UnityEngine.UI.Text>("txts/name");
        _numTxt = GetComponent<UnityEngine.UI.Text>("txts/num");
        _levelTxt = GetComponent<UnityEngine.UI.Text>("txts/level");
        _membersTxt = GetComponent<UnityEngine.UI.Text>("txts/members");
        _masterNameTxt = GetComponent<UnityEngine.UI.Text>("txts/masterName");

        // The toggle is optional; without a child named toggle, the item can't be clicked and its
        // selection changes only through code.
        Transform t = _gameObject.transform.Find("toggle");

        if (null != t)
        {
            GameObject go = t.gameObject;
            _toggle = new NormalToggleView(OnToggleClick);
            _toggle.gameObject = go;
            _toggle.autoSelect = false;
        }
        Clear();
    }

    void Clear()
    {
        _nameTxt.text = "";
        _numTxt.text = "";
        _levelTxt.text = "";
        _membersTxt.text = "";
        _masterNameTxt.text = "";
    }

    public bool isSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            // An unchanged value returns early, so neither the toggle nor the info is touched.
            if (value == _isSelected)
            {
                return;
            }
            _isSelected = value;
            if (_toggle != null)
            {
                _toggle.IsOn = value;
            }
            if (mergeInfo != null)
            {
                mergeInfo.IsSelected = value;
            }
        }
    }

    public void SetInfo(GuildMergeItemInfo info)
    {
        mergeInfo = info;
        _nameTxt.text = info.mergeInfo.guild_name;
        _numTxt.text = string.Format(LanguageManager.GetWord(1000992), info.mergeInfo.guild_id);
        _levelTxt.text = string.Format(LanguageManager.GetWord(1000993), info.mergeInfo.guild_level);
        string str;
        // A member count above the maximum uses word 1000994 instead of 1000995, so over-full
        // guilds get their own format.
        if (info.mergeInfo.mem_num > info.mergeInfo.mem_max_num)
        {
            str = string.Format(LanguageManager.GetWord(1000994), info.mergeInfo.mem_num, info.mergeInfo.mem_max_num);
        }
        else
        {
            str = string.Format(LanguageManager.GetWord(1000995), info.mergeInfo.mem_num, info.mergeInfo.mem_max_num);
        }
        _membersTxt.text = str;
        _masterNameTxt.text = info.mergeInfo.master_name;
        // Takes the selection state from the info object, bringing the toggle in line with it.
        isSelected = info.IsSelected;
    }

    void OnToggleClick(NormalToggleView toggle)
    {
        // The item only reports the click; the owning window decides whether to select it.
        if (callBack != null)
        {
            callBack(this);
        }
    }
}
