/*
 * Shows the list of marriage titles in a vertical GridScroller. Each OnShow rereads the rows of
 * const config 96017 and sets the item count. The scroller then calls OnScrollChange for each row
 * it fills, which binds a MarryTitleItem to that row's Transform and passes it the matching config
 * row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

/// <summary>
/// 称号界面
/// </summary>
public class WndMarryTitle : WndBase
{
    private Button _closeBtn;
    private Button _btnDesc;

    private GameObject tempGo;
    private GameObject _scrowRectGo;
    private GridScroller _gridScroller;

    //数据源(1.存储每个称号对应的值,2.存储每个称号对应的item)
    private List<List<int>> _listData = new List<List<int>>();
    /// <summary>
    /// Holds one MarryTitleItem per row Transform, keyed by its hash code, so recycled rows reuse
    /// their item and only SetData runs again.
    /// </summary>
    private Dictionary<int, MarryTitleItem> _dicItem = new Dictionary<int, MarryTitleItem>();

    public override void Init()
    {
        base.Init();
        // The window is disposed along with the scene, and Dispose then empties the item cache.
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonPopupWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _btnDesc = GetComponent<Button>("BtnDesc");
        _btnDesc.onClick.AddListener(OnClickDesc);

        //不用预设
        tempGo = GetGameObject("GoTitleList/TitleItem");
        _scrowRectGo = GetGameObject("GoTitleList/scroll");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("GoTitleList/scroll/grid").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
        GetComponent<Text>("BtnDesc/textDesc").text = LanguageManager.GetWord(530013);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Reread on every show, so the list follows the current config.
        _listData = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(96017).ConstList);

        _gridScroller.UpdateItemCount(_listData.Count, false, false);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        _dicItem.Clear();
    }

    #region events
    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void OnClickDesc()
    {
    }

    #endregion

    /// <summary>
    /// index is the row's position in _listData, so it stays below the count given to
    /// UpdateItemCount.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        int _key = trans.GetHashCode();
        MarryTitleItem _view;
        if (!_dicItem.ContainsKey(_key))
        {
            _view = new MarryTitleItem(trans.gameObject);
            _dicItem.Add(_key, _view);
        }
        List<int> _data = _listData[index];
        MarryTitleItem _item = _dicItem[_key];
        _item.SetData(_data);
    }
}
