/*
 * Shows a dialog for opening a money box: a cost line with two currency icons and a horizontal
 * scroll list of rewards, and it sends one use-item request on confirm. SetParam takes a string
 * list and an ItemInfo. The first string is a '#'-separated header parsed into integers, and each
 * later string becomes one MoneyOpenBox_Item row. OnShow calls SetData, so SetParam must run
 * before the window is shown. In the header, entry 0 is a config id and entries 1 and 2 are the
 * two amounts shown; entry 2 is also the number the player must own to confirm.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using BRIBETEC.UI;
using System.Linq;


/// <summary>
/// 钱箱的奖品item 
/// </summary>
public class MoneyOpenBox_Item:UIScrollItem
{
    private TemplateItemCell _coreCell;
    public MoneyOpenBox_Item(GameObject go) : base(go)
    {
        // The cell is bound to the same GameObject that the scroll view hands to this item.
        _coreCell = new TemplateItemCell();
        _coreCell.go = go;
    }
    public override void SetData(object obj)
    {
        string raw = obj as string;

        //发回来的格式是 150001#100  替换#为','变成字符串再格式化为str2int
        string f = raw.Replace('#' ,',');
        // Wrapping the text in braces gives the form FormatStr2IntList parses, for example
        // "{150001,100}"; the list must hold at least two numbers, because both list[0] and
        // list[1] are read.
        f = string.Format("{0}{1}{2}", "{", f, "}");
        List<int> list = StringUtil.FormatStr2IntList(f);
        _coreCell.templateId = (list[0]);
        _coreCell.count = (list[1]);
    }

    public override void  Dispose()
    {
        _coreCell.Dispose();
    }
}

public class WndMoneyOpenBox : WndBase
{
    // 关闭按钮
    private Button _closeBtn;
    // 取消按钮
    private Button _cancelBtn;
    // 确定按钮
    private Button _sureBtn;
    // 文本
    private Text _contentText;
    // 原有资源数量
    private Text _oriText;
    // 现有资源数量
    private Text _curText;

    private IconHelper _oriIcon;
    private IconHelper _curIcon;

    private UIScrollView _scrollView;
    private GameObject _scrollRoot;
    private GameObject _templateGo;
    private ScrollRect _scrollRect;
    private RectTransform _scrollRectTransform;

    private List<string> _rewardList = new List<string>();
    private List<int> _baseData = new List<int>();
    private ItemInfo _dynamicData;
    private List<string> _data;

    public override void Init() {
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

    public void InitView() {
        _closeBtn =  Search<Button>(_go ,"closeBtn");
        _closeBtn.onClick.AddListener(()=>{
            IsVisible = false;
        });

        _cancelBtn = Search<Button>(_go ,"cancelBtn");

        _cancelBtn.onClick.AddListener(()=>{
            IsVisible = false;
        });

        _sureBtn = Search<Button>(_go , "sureBtn");

        _sureBtn.onClick.AddListener(()=>{
            // Confirm first compares how many of item _baseData[0] the player owns against
            // _baseData[2]; if there are too few, a tip with the item name appears and the window
            // stays open.
            int ownNum = BagModel.NumOwn(_baseData[0], true);
            int needNum = _baseData[2];
            if(ownNum < needNum) {
                ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_baseData[0]);
                QuickTips.ShowMsg(config.ItemName + LanguageManager.GetWord(1000004));
                return;
            }
            // A full bag shows a tip instead of sending the request; either way the window closes
            // below.
            if (BagModel.IsFull)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000267));
            }
            else {
                var model = ModelManager.Get<BagModel>();
                // Each confirm uses exactly one box from the slot.
                model.ReqUseItem(_dynamicData.slot, _dynamicData.templateId, 1);
            }

            IsVisible = false;
        });

        //提示内容
        _contentText = Search<Text>(_go, "contentText");
        _oriText = Search<Text>(_go, "oriNumText");
        _curText = Search<Text>(_go, "curNumText");

        var ori = Search<Image>(_go, "oriIcon");
        var cur = Search <Image>(_go, "curIcon");

        _oriIcon = new IconHelper(ori, true);
        _curIcon = new IconHelper(cur, true);

         _scrollRoot = Search(_go, "scrollView");
        _templateGo = Search(_scrollRoot, "item");
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, "MoneyOpenBox_Item", 460, 100);

        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _scrollRect = Search<ScrollRect>(_go, "scrollView");
        _scrollRectTransform = Search<RectTransform>(_go, "scrollView");
    }

    private void AddListener()
    {


    }

    private void RemoveListener()
    {
    }

    protected override void SetParam(params object[] paramlist) {
        base.SetParam(paramlist);
        // paramlist[0] must be a List<string> and paramlist[1] an ItemInfo, because the as-casts
        // yield null for any other type.
        _data = paramlist[0] as List<string>;
        _dynamicData = paramlist[1] as ItemInfo;
    }

    //设置值
    private void SetData()
    {
        _rewardList.Clear();

        #region 获取主数据包
        // The header uses the same '#' format as the reward rows; for example, "1001#50#10"
        // becomes [1001, 50, 10].
        string raw = _data[0];
        string f = raw.Replace('#', ',');
        f = string.Format("{0}{1}{2}", "{", f, "}");
        _baseData = StringUtil.FormatStr2IntList(f);
        #endregion

        _oriText.text = _baseData[1].ToString();
        _curText.text = _baseData[2].ToString();

        // The config for the header id is cast to ConfigItemmoney; the first specialIcon string is
        // appended to "ui/" for the path argument, and the second is passed as the other argument.
        ConfigItemmoney config = ConfigManager.GetConfig<ConfigItemBase>(_baseData[0]) as ConfigItemmoney;

        _oriIcon.SetIcon("ui/" + config.specialIcon[0], config.specialIcon[1]);
        _curIcon.SetIcon("ui/" + config.specialIcon[0], config.specialIcon[1]);

        _contentText.text = string.Format(LanguageManager.GetWord(1000268), _baseData[2], config.ItemName);

        // The loop starts at 1 because entry 0 is the header, not a reward.
        for (int i = 1; i < _data.Count; i++) {
            _rewardList.Add(_data[i]);
        }

        _scrollView.SetDatas(_rewardList.Cast<object>().ToList<object>() , false);

        //缩略值
        if (_rewardList.Count < 5)
        {
            // With fewer than five rewards, x moves left by 38 per reward and scrolling is off;
            // for example, 3 rewards give 606 - 114 = 492.
            _scrollRectTransform.anchoredPosition = new Vector3(606 - 38 * _rewardList.Count, -252, 0);
            _scrollRect.enabled = false;
        }
        else {
            // With five or more rewards, x is fixed at 416, the same as the five-reward value, and
            // the ScrollRect is enabled.
            _scrollRectTransform.anchoredPosition = new Vector3(606-190, -252, 0);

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
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        // The icon helpers and the scroll view are released after base.Dispose.
        _oriIcon.Dispose();
        _curIcon.Dispose();
        _scrollView.Dispose();
    }
}
