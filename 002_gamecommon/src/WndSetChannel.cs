/*
 * Popup with five toggle buttons, one per chat channel. Each button loads its selected state from
 * local storage under its channel name and saves it back there. The position in the path array
 * decides which channel each button gets through ChatUtil. Close and confirm both just hide the
 * window, because each toggle is saved the moment it is clicked.
 */
using UnityEngine;
using System.Collections.Generic;

public class WndSetChannel : WndBase {

    private GameObject _sureBtnGo;
    private GameObject _closeBtnGo;

    List<SetChannelBtn> _btnList = new List<SetChannelBtn>();
    public override void Init() {
        base.Init();
    }
    
    protected override void InitUI() {
        base.InitUI();
        
        _btnList.Clear();
        // Order matters: array position i is the index ChatUtil turns into the channel name.
        string[] _titleArray = new string[]{
            "CommonPopupWnd2/worldBtn",
            "CommonPopupWnd2/clubBtn",
            "CommonPopupWnd2/currentBtn",
            "CommonPopupWnd2/teamBtn",
            "CommonPopupWnd2/systemBtn"
        };

        for (int i = 0; i < _titleArray.Length; i++) {
            var _go = GetGameObject(_titleArray[i]);
            // Constructing the button is enough to load and show its saved state.
            new SetChannelBtn(_go, i);
        }
        _closeBtnGo = GetGameObject("CommonPopupWnd2/CommonCloseBtn");
        UIButton.Get(_closeBtnGo)._onClick = delegate(GameObject go) {
            this.IsVisible = false;            
        };

        _sureBtnGo = GetGameObject("CommonPopupWnd2/sureBtn");
        UIButton.Get(_sureBtnGo)._onClick = delegate(GameObject go) {
            this.IsVisible = false;
        };
    }
    //显示面板时调用的函数
    protected override void OnShow()
    {
        base.OnShow();
    }

    //清除面板时调用的函数
    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose() {
        base.Dispose();
    }
}

public class SetChannelBtn : BaseItemView {

    private int _index;
    private string _channelName;

    private bool _isSelect;

    public SetChannelBtn(GameObject go, int index) : base(go, null) {
        _index = index;
        _channelName = ChatUtil.GetSetChannelChatChannelNameByIndex(_index);
        // A channel counts as selected when nothing has been saved for it.
        _isSelect = LocalSaveUtil.GetLocalDateToBool(_channelName, true);
        InitView();

        Selected(_isSelect);
    }

    protected override void InitView() {
        base.InitView();
    }

    protected override void ItemViewClickHandler(GameObject go) {
        base.ItemViewClickHandler(go);

        // The view is flipped before the field; the new value is then saved as 1 or 0 and copied
        // into ChatUtil.AddToSmallChatDic under the same channel name.
        Selected(!_isSelect);
        _isSelect = !_isSelect;
        LocalSaveUtil.SetLocalDateToBool(_channelName, _isSelect ? 1 : 0);
        ChatUtil.AddToSmallChatDic[_channelName] = _isSelect;
    }
}
