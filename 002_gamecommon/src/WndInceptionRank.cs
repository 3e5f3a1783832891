/*
 * Shows the full Inception ranking window and defines its row type. InceptionRankItem fills one
 * row from an InceptionRankData, and WndInceptionRank uses it both for the scroll list and for the
 * pinned row of the local player. OnShow registers UpdateData for OnInceptionRankUpdate and then
 * requests the ranking, so the list is filled when the reply event fires; OnHide removes the
 * listener.
 */
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class InceptionRankItem : UIScrollItem
{
    Text _rankText;
    Text _nameText;
    Text _gangText;
    Text _floorText;
    Text _timeText;
    InceptionRankData _data;

    public InceptionRankItem(GameObject go) : base(go)
    {
        this._root = go;
        this._rankText = UGUITools.GetComponent<Text>(_root, "rank");
        this._nameText = UGUITools.GetComponent<Text>(this._root, "name");
        this._gangText = UGUITools.GetComponent<Text>(this._root, "gang");
        this._floorText = UGUITools.GetComponent<Text>(this._root, "floor");
        this._timeText = UGUITools.GetComponent<Text>(this._root, "time");
    }

    public override void SetData(object obj)
    {
        _data = obj as InceptionRankData;
        // Rank 0 marks an unranked entry, which shows a placeholder label instead of the number.
        _rankText.text = _data.rank == 0 ? "未上榜" : _data.rank.ToString();
        _nameText.text = _data.name.ToString();
        _gangText.text = _data.guild_name.ToString();
        _floorText.text = _data.floor.ToString();
        // utime is divided by 1000 into whole seconds: 125000 gives 125, formatted with
        // Util.FormatTime as minutes and seconds, while 45000 gives 45, shown in seconds only.
        uint time = _data.utime / 1000;
        string str = null;
        if (time >= 60)
        {
            str = Util.FormatTime(time, TimeFormatType.Min_Sec, "{0}分{1}秒");
        }
        else
        {
            str = string.Format("{0}秒", time);
        }
        _timeText.text = str;
        // For unranked entries, floor and time are replaced with placeholder text after the normal
        // formatting has run.
        if (_data.rank == 0)
        {
            _floorText.text = "不记录";
            _timeText.text = "不记录";
        }
    }

    public override void Dispose()
    {

    }
}

public class WndInceptionRank : WndBase
{
    List<InceptionRankData> _dynamicDatas = new List<InceptionRankData>();
    Button _closeBtn;
    UIScrollView _scrollView;
    GameObject _scrollRoot;
    GameObject _itemTemplateGo;
    GameObject _mySelfItemGo;
    InceptionRankItem _myItem;
    /// <summary>
    /// Reused placeholder for a player with no ranking data; it is rewritten on every UpdateData.
    /// </summary>
    InceptionRankData _myDefaultData = new InceptionRankData();
    InceptionModel _inceptionModel;
    InceptionControl _inceptionControl;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NoBg;
        _inceptionModel = ModelManager.Get<InceptionModel>();
        _inceptionControl = ControlManager.Get<InceptionControl>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = UGUITools.GetComponent<Button>(this._go, "btnClose");
        _closeBtn.onClick.AddListener(() =>
       {
           IsVisible = false;
       });
        _mySelfItemGo = UGUITools.Find(this._go, "content/selfInfo");
        _myItem = new InceptionRankItem(_mySelfItemGo);
        _scrollRoot = UGUITools.Find(this._go, "content/scroll");
        _itemTemplateGo = UGUITools.Find(this._go, "content/scroll/item");
        // The template is hidden so that only the clones made by the scroll view appear.
        _itemTemplateGo.SetActive(false);
        _scrollView = new UIScrollView(_scrollRoot, _itemTemplateGo, "InceptionRankItem", 735, 355);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
    }

    /// <summary>
    /// Takes an object parameter so it can be registered directly as the event handler. It refills
    /// the list from the model and then the pinned self row.
    /// </summary>
    protected void UpdateData(object obj = null)
    {
        _dynamicDatas = _inceptionModel.GetRankDats();
        _scrollView.SetDatas(_dynamicDatas.Cast<object>().ToList(), false);

        _myDefaultData.rank = 0;
        _myDefaultData.name = RoleControl.SelfData._name;
        _myDefaultData.guild_name = RoleControl.SelfData.guildName;
        _myDefaultData.floor = 0;
        _myDefaultData.utime = 0;

        var data = _inceptionModel.GetMyRankData();
        // Without own-rank data from the model, the rank-0 placeholder is used, which renders as
        // unranked.
        if (data == null)
        {
            data = _myDefaultData;
        }
        // Name and guild always come from the local role, and they also overwrite those in the
        // model's own-rank object.
        data.name = _myDefaultData.name;
        data.guild_name = _myDefaultData.guild_name;

        _myItem.SetData(data);
    }

    protected void AddEvent()
    {
        EventManager.Regist(EventEnum.OnInceptionRankUpdate, UpdateData);
    }

    protected void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnInceptionRankUpdate, UpdateData);
    }

    public void SetVisible(bool visible)
    {
        if (_go != null)
        {
            Util.SetActiveExt(_go, visible);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddEvent();
        // The listener is registered before the request, so a reply arriving any time after it is
        // handled.
        _inceptionControl.RequestInceptionRank();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
    }

    public override void Dispose()
    {
        base.Dispose();
        _scrollView.Dispose();
    }

}
