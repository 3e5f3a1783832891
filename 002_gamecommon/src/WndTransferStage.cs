/*
 * Career-transfer stage window. OnShow keeps only the ConfigCareertransfer rows matching the
 * player's career, sex and the model's TransferLevel. It then passes their count to a
 * GridScroller, which calls OnScrollChange to bind each row it displays. Clicking a row moves the
 * highlight and refreshes the detail pane. selectKey is a zero-based row index while the model's
 * stage numbers are one-based, hence the -1 when showing and the +1 when reading details. InitUI
 * must run before OnShow, since it wires the scroller and text fields that OnShow uses.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using game_common;
using BRIBETEC.Base.Utils;

public class WndTransferStage :WndBase
{
    TransferModel model;
    Button _closeBtn;
    Text _textStageName;
    Text _textStageDesc;
    Image _imgStage;
    GameObject tempGo;
    GameObject _scrowRectGo;
    GridScroller _gridScroller;
    List<ConfigCareertransfer> _listData = new List<ConfigCareertransfer>();
    /// <summary>
    /// Keyed by the row Transform's hash code, so each row object the scroller reuses gets one
    /// TransferStageItem wrapper that is rebound rather than recreated.
    /// </summary>
    Dictionary<int, TransferStageItem> _dicItem = new Dictionary<int, TransferStageItem>();
    public int selectKey = 0;
    //初始化脚本类型
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        model = ModelManager.Get<TransferModel>();
    }
    //初始化UI
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonPopupWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _textStageName = GetComponent<Text>("GoDetail/textName");
        _textStageDesc = GetComponent<Text>("GoDetail/textDesc");
        _imgStage = GetComponent<Image>("GoDetail/imgStage");
        tempGo = GetGameObject("GoStageList/stageItem");
        _scrowRectGo = GetGameObject("GoStageList/scroll");
        _gridScroller = _scrowRectGo.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("GoStageList/scroll/grid").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
    }
    //打开窗口时执行,每次打开窗口都会执行
    protected override void OnShow()
    {
        base.OnShow();
        _listData.Clear();
        int career = ModelManager.Get<RoleModel>().SelfScenePlayer.player.career;
        int sex = ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex;
        List<ConfigBase> tmpList = ConfigManager.GetConfigs<ConfigCareertransfer>();
        for (int i = 0; i < tmpList.Count; i++)
        {
            ConfigCareertransfer tmpData = tmpList[i] as ConfigCareertransfer;
            if (tmpData.CareerId == career && tmpData.Sex == sex && tmpData.TransferNum == model.TransferLevel)
            {
                _listData.Add(tmpData);
            }
        }
        // Highlights the player's current stage. Example: TransferStage 2 selects row index 1.
        // With stage 0, selectKey is -1, so no row matches the highlight.
        selectKey = model.TransferStage - 1;
        _gridScroller.UpdateItemCount(_listData.Count, false);
        UpdateDetailView();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
    public override void Dispose()
    {
        base.Dispose();
        // Drops the wrappers so a later InitUI starts with no stale row objects.
        _dicItem.Clear();
    }
    #region 按钮事件
    void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }
    #endregion
    void OnScrollChange(Transform trans, int index)
    {
        // The same Transform can show different indices as the list scrolls, so lookup is by row
        // object and the data is reset from _listData[index] every time.
        int tmpID = trans.GetHashCode();
        if (!_dicItem.ContainsKey(tmpID))
        {
            TransferStageItem tmpItem = new TransferStageItem(trans.gameObject);
            _dicItem.Add(tmpID, tmpItem);
        }
        ConfigCareertransfer tmpData = _listData[index];
        TransferStageItem item = _dicItem[tmpID];
        item.SetData(tmpData);

        item.OnClick = OnItemClickHandler;
        // Set on every bind so a reused row does not keep the highlight from the index it showed
        // before.
        item.Selected(selectKey == index);
    }
    private void OnItemClickHandler(BaseItemView item)
    {
        UpdateSelect(item);
    }
    void UpdateSelect(BaseItemView item)
    {
        // Every wrapper is cleared first because only one row may look selected. selectKey then
        // comes from the clicked item's curKey, which UpdateDetailView treats as zero-based.
        foreach (var pair in _dicItem)
        {
            pair.Value.Selected(false);
        }
        item.Selected(true);
        selectKey = (item as TransferStageItem).curKey;

        UpdateDetailView();
    }
    void UpdateDetailView()
    {
        // Looks the stage up as selectKey + 1 within the current transfer level. The icon is only
        // replaced when StageIcon is non-empty, so an empty value leaves the previous image
        // showing.
        ConfigCareertransfer tmpData = model.GetTransferData(model.TransferLevel, selectKey + 1);
        _textStageName.text = tmpData.StageName;
        _textStageDesc.text = tmpData.StageDesc;
        if (!string.IsNullOrEmpty(tmpData.StageIcon))
        {
            _imgStage.SetImage("ui/transfer", tmpData.StageIcon);
        }

    }
}
