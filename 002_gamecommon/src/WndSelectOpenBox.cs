/*
 * A dialog for a gift box with a choice of rewards. It shows the possible rewards in a horizontal
 * list, lets the player pick one reward and a use count, and sends a use-item request with both.
 * SetParam takes a list of reward strings in id_count_bind form and the box's ItemInfo, whose
 * count caps the use count. OnShow then fills the list and asks the scroll view to select its
 * first entry. Clicking an item marks it and records its id, while clicking the already marked
 * item opens a template tip for it. OnHide clears the mark.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using BRIBETEC.UI;
using System.Linq;

/// <summary>
/// 宝箱（可选择）的item 
/// </summary>
public class SelectOpenBox_Item : UIScrollItem
{
    private TemplateItemCell _coreCell;

    private GameObject _selectGo;
    /// <summary>
    /// Kept so the window can read which reward was picked through GetId.
    /// </summary>
    private int _id;

    public SelectOpenBox_Item(GameObject go) : base(go)
    {
        _coreCell = new TemplateItemCell();
        _coreCell.go = go;

        // The select child starts hidden; Select shows or hides it.
        _selectGo = UGUITools.Find(go, "select");
        Util.SetActiveExt(_selectGo, false);
    }

    public override void SetData(object obj)
    {
        // 捆绑格式 1000_1_1(道具id_数量_绑定)
        string raw = obj as string;

        // Splitting on '_' turns "1000_5_1" into id 1000, count 5 and bind flag 1; only a flag of
        // exactly 1 shows the bind mark.
        string[] strArr = raw.Split('_');
        _id = StringUtil.Str2Int(strArr[0]);
        int itemNum = StringUtil.Str2Int(strArr[1]);
        int isBind = StringUtil.Str2Int(strArr[2]);

        _coreCell.templateId = (_id);
        _coreCell.count = (itemNum);
        _coreCell.SetBindVisible(isBind == 1);
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
    }

    public int GetId()
    {
        return _id;
    }

    public void Select(bool selected)
    {
        Util.SetActiveExt(_selectGo, selected);
    }
}


public class WndSelectOpenBox : WndBase
{
    // 关闭按钮
    private Button _closeBtn;
    // 确定按钮
    private Button _sureBtn;
    // 文本
    private Text _descText;

    private UIScrollView _scrollView;
    private GameObject _scrollRoot;
    private GameObject _templateGo;
    private ScrollRect _scrollRect;
    private RectTransform _scrollRectTransform;
    // 加减按钮
    private Button _addBtn;
    private Button _reductBtn;
    // 数量
    private Text _useCntText;

    private List<string> _rewardList = new List<string>();
    private List<int> _baseData = new List<int>();
    private ItemInfo _dynamicData;
    private List<string> _data;

    /// <summary>
    /// The add, reduce and keyboard handlers keep this between 1 and _totalNum, and SetParam resets
    /// it to 1.
    /// </summary>
    private int _useCnt = 1;
    /// <summary>
    /// Id of the last clicked item. OnHide does not clear it, so it keeps its value from an earlier
    /// opening until another item is clicked.
    /// </summary>
    private int _curSelectId;
    private int _totalNum;

    private SelectOpenBox_Item _curItem;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }

    // 界面初始化
    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        _closeBtn = this.Search<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _sureBtn = this.Search<Button>(_go, "sureBtn");
        _sureBtn.onClick.AddListener(() =>
        {
            // 背包格子已满,弹出提示
            if (BagModel.IsFull)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000267));
            }
            else
            {
                // Sends the box's slot and template id, the chosen count and the selected reward
                // id; the window closes whether or not the request was sent.
                var model = ModelManager.Get<BagModel>();
                model.ReqUseItem(_dynamicData.slot, _dynamicData.templateId, _useCnt, _curSelectId);
            }

            IsVisible = false;
        });

        // 描述文本
        _descText = UGUITools.GetComponent<Text>(_go, "desc");

        _scrollRoot = Search(_go, "scrollView");
        _templateGo = Search(_scrollRoot, "item");

        _scrollView = new UIScrollView(_scrollRoot, _templateGo, "SelectOpenBox_Item", 480, 100);

        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _scrollRect = this.Search<ScrollRect>(_go, "scrollView");
        _scrollRectTransform = this.Search<RectTransform>(_go, "scrollView");

        _scrollView.SetItemClickCallBack((object item) =>
        {
            // A second click on the current item opens its tip with the gain-way menu instead of
            // changing the selection.
            if (_curItem != null && _curItem == item)
            {
                WndTemplateItemTip tip = ViewManager.Get<WndTemplateItemTip>();
                tip.fakeQuality = -1;
                ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_curItem.GetId());
                tip.Show(config, ItemMenuType.GainWay, TipCloseOptions.Out);
                return;
            }

            // The old mark is removed before the new one is set, so only one item shows its select
            // child at a time.
            if (_curItem != null)
            {
                _curItem.Select(false);
            }
            _curItem = item as SelectOpenBox_Item;
            if (_curItem != null)
            {
                _curSelectId = _curItem.GetId();
                _curItem.Select(true);
            }
        });

        // 批量操作
        _addBtn = UGUITools.GetComponent<Button>(_go, "batchUse/addBtn");
        _addBtn.onClick.AddListener(() => {
            _useCnt++;
            // Add stops at _totalNum and shows a tip, so with 3 boxes a fourth press leaves the
            // count at 3.
            if (_useCnt > _totalNum)
            {
                _useCnt = _totalNum;
                QuickTips.ShowMsg("超过最大额度");
            }
            UpdateCntText();
        });
        _reductBtn = UGUITools.GetComponent<Button>(_go, "batchUse/reduceBtn");
        _reductBtn.onClick.AddListener(() => {
            _useCnt--;
            if (_useCnt < 1)
            {
                _useCnt = 1;
            }
            UpdateCntText();
        });

        _useCntText = UGUITools.GetComponent<Text>(_go, "batchUse/numText");
        UIUtil.SetClickFunc(_useCntText.gameObject, (t) =>
        {
            RectTransform rect = _useCntText.rectTransform;
            Vector3 position = rect.anchoredPosition;

            position.x -= 175;
            position.y += 280;
            UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(position, 2, (num) =>
            {
                // Keyboard input follows the same range: 0 becomes 1, and values above _totalNum
                // are cut down to it with a tip.
                if(num==0)
                {
                    num = 1;
                }
                
                if (num > _totalNum)
                {
                    num = _totalNum;
                    QuickTips.ShowMsg("超过最大额度");
                }
                _useCnt = num;
                UpdateCntText();
                UIManager.Instance.HideWnd<WndNumKeyboard>();
            });
        });
    }

    private void UpdateCntText() {
        // SetParam calls this as well, and the guard skips the update until the text component has
        // been found.
        if(_useCntText != null) {
            _useCntText.text = _useCnt.ToString();
        }
    }

    private void AddListener()
    {


    }

    private void RemoveListener()
    {
    }

    protected override void SetParam(params object[] paramlist)
    {
        //拆开为2 个参数
        //第一个是 格式是这样的 1000_1_1;
        //第二个是param_dynamic
        base.SetParam(paramlist);
        _data = paramlist[0] as List<string>;
        _dynamicData = paramlist[1] as ItemInfo;
        // The box's stack count caps how many boxes can be opened at once.
        _totalNum = _dynamicData.count;
        _useCnt = 1;
        UpdateCntText();
    }

    //设置值 carry
    private void SetData()
    {
        _descText.text = string.Format("该格子拥有礼包数:{0}", _dynamicData.count);
        _rewardList.Clear();
        // Every string becomes a row; unlike the money box, this list has no header entry.
        for (int i = 0; i < _data.Count; i++)
        {
            _rewardList.Add(_data[i]);
        }


        //缩略值
        _scrollView.SetDatas(_rewardList.Cast<object>().ToList<object>(), false);
        _scrollView.SetSelectFirst();
        if(_rewardList.Count < 5)
        {
            // With fewer than five rewards, x is 630 minus 38 per reward (4 rewards give 478) and
            // scrolling is off; five or more use a fixed x of 400 with scrolling on.
            _scrollRectTransform.anchoredPosition = new Vector3(630 - 38 * _rewardList.Count, -280, 0);
            _scrollRect.enabled = false;
        }
        else
        {
            _scrollRectTransform.anchoredPosition = new Vector3(400, -280, 0);
            _scrollRect.enabled = true;
        }
    }

    // 设置打开时界面数据
    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        SetData();
    }

    // 设置关闭时界面数据
    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Unmarking and forgetting the item means the first click after reopening selects an item
        // rather than opening a tip.
        if(_curItem != null)
        {
            _curItem.Select(false);
            _curItem = null;
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        _scrollView.Dispose();
    }
}
