/*
 * Window for one word-collect activity: a vertical GridScroller lists its exchange rows and a text
 * counts down once per second. SetParam finds the activity by id in the combine or common list and
 * then shows or reshows the window. InitUI, OnShow and the timer all read that activity, so
 * SetParam must have run first. Each pooled cell Transform is wrapped once in a RewardItem and
 * rebound to a new index as it scrolls. RewardItem lays out the needed items, a separator and the
 * reward, and sends an exchange request when its button is pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using Object = UnityEngine.Object;

public class WndCommonActivityWordCollect : WndBase
{
    //协议model
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private List<PanelBase> _panelList;
    private CommonActivityWordCollectVo _curCommonActivityVo;
    private Timer _timer;
    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each pooled cell Transform to the RewardItem built on it, so one view is created per
    /// cell and then reused.
    /// </summary>
    private Dictionary<Transform, RewardItem> _showItemDic;
    private Text _txtTime;

    private bool _isCombineService;
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _timer = new Timer();
        // Ticks every 1.0 s and has three states: before StartTime it shows the time until start,
        // before EndTime the time until end, and otherwise a fixed word. For example, StartTime
        // 1000 and server time 940 formats 60 seconds until start.
        _timer.Set(1.0f, i =>
        {
            int now = Util.GetServerTime();
            if (now < _curCommonActivityVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000489),
                    Util.FormatTime(_curCommonActivityVo.StartTime - now, TimeFormatType.Day_Hour_Min_Sec,
                        LanguageManager.GetWord(1000490)));
            }
            else if (now < _curCommonActivityVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000491),
                    Util.FormatTime(_curCommonActivityVo.EndTime - now, TimeFormatType.Day_Hour_Min_Sec,
                        LanguageManager.GetWord(1000492)));
            }
            else
            {
                _txtTime.text = LanguageManager.GetWord(1000493);
            }
        }, true);
    }

    protected override void InitUI()
    {
        base.InitUI();
       
        _txtTime = _go.Search<Text>("tipTime");
        _showItemDic = new Dictionary<Transform, RewardItem>();
    
        GameObject scrollView = _go.Search("ScrollView");

        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // The initial row count comes from the activity chosen in SetParam.
        _gridScroller.Init(OnScrollChange, _curCommonActivityVo.ConfigList.Count);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        RewardItem item;
        // The scroller reuses cells, so a RewardItem is built only the first time a Transform
        // appears; later calls only rebind it to the new index.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        var itemView = _showItemDic[trans];
        itemView.SetData(_curCommonActivityVo, index);
    }
    
    private void UpdateList()
    {
        // SetData computes owned counts and the gray state of the get button from the bag, so a
        // bag change has to redraw the rows.
        _gridScroller.RefreshCurrent();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist[0] must be the activity id as an int and paramlist[1] the combine flag as a
        // bool; any other types make these casts throw.
        int id = (int) paramlist[0];

        _isCombineService = (bool) paramlist[1];
        
        // First throws if no activity has this id, and the as cast gives null if the match is not
        // a word-collect activity.
        _curCommonActivityVo =
            _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService
                ? CommonActivityTypeEnum.CombineActivity
                : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityWordCollectVo;
        // If the window is already visible, OnShow reruns so the new activity's rows and timer
        // apply; otherwise setting IsVisible opens it.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(delegate(PanelBase panel) { panel.OnViewShow(); });
        // A later SetParam may pick an activity with another row count than the one InitUI read;
        // setting the count also redraws the rows in view.
        _gridScroller.UpdateItemCount(_curCommonActivityVo.ConfigList.Count);
        _timer.Start(true);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(delegate(PanelBase panel) { panel.OnViewHide(); });
        // The timer is stopped while the window is hidden and restarted in OnShow.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _timer.Dispose();
    }

    /// <summary>
    /// One row: the needed items, a separator, then the reward, plus a get button bound to
    /// ConfigList[_index] of the stored activity.
    /// </summary>
    class RewardItem : BaseItemView
    {
        private CommonActivityWordCollectVo _wordCollectVo;
        private int _index;
        private ButtonHelper _btnGet;
        private GameObject _template;
        private List<IconHelper> _itemList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _template = _go.Search("consume/item");
            _itemList = new List<IconHelper>();
            _btnGet = new ButtonHelper(_go.Search("btnGet"));
            _btnGet.GetEffect();
            _btnGet.SetClickEvent(delegate
            {
                // The activity and index are read at click time, so a reused cell requests the row
                // it currently shows. Nothing is sent unless IsGettable passes for that config;
                // otherwise one exchange of config.Exchangeid is requested.
                if (_wordCollectVo != null)
                {
                    var config = _wordCollectVo.ConfigList[_index];
                    if (_wordCollectVo.IsGettable(config.ID))
                    {
                        ModelManager.Get<ExchangeMsg>().ReqExchangeItem(config.Exchangeid, false, 1);
                    }
                }
            });
        }

        public void SetData(CommonActivityWordCollectVo vo, int i)
        {
            _wordCollectVo = vo;
            _index = i;
            var config = vo.ConfigList[i];
            _btnGet.SetGray(!vo.IsGettable(config.ID));
            // Each inner list is one entry: [0] the item id, [1] the count, and, for rewards, [2]
            // a bind flag where 1 means bound.
            List<List<int>> needListInfo = StringUtil.FormatStr2Int2D(config.NeedItemList);
            List<List<int>> giftListInfo = StringUtil.FormatStr2Int2D(config.ExchangeList);
            // One slot per needed item and per reward, plus one for the separator. For example, 2
            // needs and 1 reward give 4 slots: 0 and 1 are needs, 2 is the separator and 3 is the
            // reward.
            int itemCount = needListInfo.Count + giftListInfo.Count + 1;

            int dif = itemCount - _itemList.Count;
            // Missing slots are cloned from the template and added under the template's parent, so
            // the pool only grows.
            if (dif > 0)
            {
                for (int j = 0; j < dif; j++)
                {
                    GameObject itemCell = Object.Instantiate(_template);
                    _template.transform.parent.AddChild(itemCell);
                    _itemList.Add(new IconHelper(itemCell));
                }
            }
            else if (dif < 0)
            {
                for (int j = -(dif + 1); j < _itemList.Count; j++)
                {
                    _itemList[j].SetVisible(false);
                }
            }

            // Visibility is then set by position: slots below itemCount are shown and the rest are
            // hidden.
            _itemList.Visibled(index => index < itemCount);

            int normalIndex = 0;
            for (int index = 0; index < itemCount; index++)
            {
                // Slot itemCount - 2 is the separator; every other slot shows an item.
                if (index != (itemCount - 2))
                {
                    List<int> info;
                    // Needed items fill the slots first; after them, the first reward entry is
                    // used.
                    if (normalIndex < needListInfo.Count)
                    {
                        info = needListInfo[normalIndex];
                    }
                    else
                    {
                        info = giftListInfo[0];
                    }

                    var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(info[0]);
                    _itemList[index].SetIcon(itemConfig.Folder, itemConfig.Icon, true);
                    _itemList[index].GetIconImage().rectTransform.localScale = Vector3.one;
                    // Need slots show owned/required, for example "3/5"; the last slot shows only
                    // the reward count.
                    if ((index) < (itemCount - 1))
                    {
                        _itemList[index].SetNum(string.Format("{0}/{1}", BagModel.NumOwn(info[0]), info[1]));
                    }
                    else
                    {
                        _itemList[index].SetNum(info[1]);
                    }

                    _itemList[index].SetNumVisible(true);
                    _itemList[index].SetQuality(itemConfig.Quality);
                    _itemList[index].SetIconBorderVisible(true);

                    // The bind mark appears only on a reward entry whose third value is 1.
                    _itemList[index].SetIconBindVisible(normalIndex >= needListInfo.Count && info[2] == 1);
                    _itemList[index].SetClickEvent((go)=>{
                        ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    });
                    // Slots sit 81 apart, with the reward shifted 30 left and the separator 15
                    // left. With 4 slots, the needs sit at 0 and 81, the separator at 147 and the
                    // reward at 213.
                    if (index == (itemCount - 1))
                    {
                        RectTransform rectTransform;
                        Vector2 ap;
                        rectTransform = _itemList[index].GameObject.Search<RectTransform>();
                        ap = rectTransform.anchoredPosition;
                        ap.x = index * 81 - 30;
                        _itemList[index].GameObject.Search<RectTransform>().anchoredPosition = ap;
                    }
                    else
                    {
                        RectTransform rectTransform;
                        Vector2 ap;
                        rectTransform = _itemList[index].GameObject.Search<RectTransform>();
                        ap = rectTransform.anchoredPosition;
                        ap.x = index * 81;
                        _itemList[index].GameObject.Search<RectTransform>().anchoredPosition = ap;
                    }

                    normalIndex++;
                }
                else
                {
                    // In the separator slot the number, background, border and bind mark are
                    // hidden, and the icon is drawn at half scale.
                    _itemList[index].SetNum(0);
                    _itemList[index].SetNumVisible(false);
                    _itemList[index].SetIcon("ui/new",index == (itemCount - 2)? "deng" : "jia" ,true);
                    _itemList[index].GetIconImage().rectTransform.localScale = new Vector3(0.5f,0.5f,0.5f);
                    _itemList[index].SetNumVisible(false);
                    _itemList[index].SetBgVisible(false);
                    _itemList[index].SetIconBindVisible(false);
                    _itemList[index].SetIconBorderVisible(false);
                    // Replacing the click handler clears any item tip handler left from an earlier
                    // binding of this reused cell.
                    _itemList[index].SetClickEvent((go) => { });
                    
                    RectTransform rectTransform;
                    Vector2 ap;
                    rectTransform = _itemList[index].GameObject.Search<RectTransform>();
                    ap = rectTransform.anchoredPosition;
                    ap.x = index * 81 - 15;
                    _itemList[index].GameObject.Search<RectTransform>().anchoredPosition = ap;
                }
            }
        }

        public override void Dispose()
        {
            _btnGet.Dispose();
            _itemList.ForeachDispose();
            _itemList.Clear();
        }
    }
}
