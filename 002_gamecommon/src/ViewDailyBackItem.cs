/*
 * Draws one recoverable daily activity row: its name, icon, remaining normal and VIP recover
 * counts, the cost of one recovery in each currency, and a grid of reward cells. UpdateItem reads
 * the activity and reward configs for the entry, sets visibility from backTime and vipBackTime,
 * and publishes sliverCount and bindYuanBaoCount, which ViewDailyBack multiplies into its totals.
 * The row takes a reference on its base bundle when it is built and one on each distinct icon
 * bundle it loads, and OnDispose releases each of those references once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 每日返回 一般的单个找回项
/// </summary>
public class ViewDailyBackItem
{
    /// <summary>
    /// Default bundle: referenced in InitUI, released in OnDispose, and used for icons whose path
    /// names no bundle.
    /// </summary>
    private string _bundle = "ui/guideii";
    /// <summary>已加载的其它资源（图标资源）</summary>
    private List<string> _itemBundleList = new List<string>();
    /// <summary>缓存的绑定物资奖励格子</summary>
    private List<TemplateItemCell> _cacheItem = new List<TemplateItemCell>();
    /// <summary>每日活动找回模块</summary>
    private DailyBackModel _dailyBackModel;
    /// <summary> 时间文本</summary>
    private Text _time;
    /// <summary> 图标</summary>
    private Image _icon;
    /// <summary> 物资数量（这个界面原来未用，现在还是不要用好）</summary>
    private Text _itemCount;
    /// <summary> 活动名称</summary>
    private Text _name;
    /// <summary>可找回图片</summary>
    private GameObject _canbackImgGo;
    /// <summary>一键找回银两按钮</summary>
    private GameObject _button1Go;
    /// <summary>已全数找回图片</summary>
    private GameObject _imgSliverBackFinished;
    private GameObject _infosGo;
    /// <summary>根节点</summary>
    private GameObject _go;
    /// <summary><c>_cacheItem</c>的容器</summary>
    private GameObject _gridGo;
    /// <summary><c>_cacheItem</c>的模板</summary>
    private GameObject _itemGo;
    /// <summary>找回的绑定银两数量的文本</summary>
    private Text _sliverCost;
    /// <summary>找回的绑定元宝数量的文本</summary>
    private Text _yuanBaoCost;
    /// <summary>常规数据</summary>
    private DailyBackItemData _data;

    /// <summary>
    /// 如果有找回，则为找回的绑定银两数量
    /// </summary>
    public int sliverCount { get; private set; }

    /// <summary>
    /// 如果有找回，则为找回的绑定元宝数量
    /// </summary>
    public int bindYuanBaoCount { get; private set; }

    public DailyBackItemData data
    {
        get { return _data; }
    }

    public ViewDailyBackItem(GameObject go)
    {
        _go = go;
        _dailyBackModel = ModelManager.Get<DailyBackModel>();
        InitUI();
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void OnDispose()
    {
        _cacheItem.Clear();
        // Releases the reference taken in InitUI first, then each icon bundle recorded by SetIcon.
        ResourceManager.RemoveRef(_bundle, true);
        for (int i = 0; i < _itemBundleList.Count; i++)
        {
            ResourceManager.RemoveRef(_itemBundleList[i], true);
        }
    }

    /// <summary>
    /// 更新单个项数据
    /// </summary>
    /// <param name="data"></param>
    public void UpdateItem(DailyBackItemData data)
    {
        _data = data;
        int activityid = _data.activityid;
            ConfigDailyback config = ConfigManager.GetConfig<ConfigDailyback>(activityid);
            ConfigDailybackreward rewardConfig = _dailyBackModel.GetDailyBackRewardConfig(data);
            // If either config is missing, the row logs an error and returns, keeping whatever it
            // showed before.
            if (config == null || rewardConfig == null)
            {
                Debug.LogError("不存在的配置数据:" + activityid);
                return;
            }

        ConfigDailyactivites daliyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(activityid);
        // The icon comes from the daily activity config and is left unchanged when that config is
        // absent.
        if (daliyConfig != null)
            {
            SetIcon(daliyConfig.Icon);
            }
            _name.text = config.desc;
            _time.text = string.Format(LanguageManager.GetWord(1001801), data.backTime, data.vipBackTime);
        // The info block shows when either count is positive, and the finished image and recover
        // button follow backTime alone. The outer image shows only when both counts are zero or
        // less. For example, backTime 0 with vipBackTime 2 shows the info block and the finished
        // image but no recover button.
        _infosGo.SetActive(data.backTime > 0 || data.vipBackTime > 0);
        _imgSliverBackFinished.SetActive(data.backTime <= 0);
        _button1Go.SetActive(data.backTime > 0);
        _canbackImgGo.SetActive(data.backTime <= 0 && data.vipBackTime <= 0);

        // Each cost string parses into a list whose second value is the per-time amount. A list
        // with fewer than two values throws below.
        List<int> sliverCostList = StringUtil.FormatStr2IntList(rewardConfig.YinbiCost);
        List<int> yuanBaoCostList = StringUtil.FormatStr2IntList(rewardConfig.BangyuanCost);
        //找回的代价
        sliverCount = sliverCostList[1];
        bindYuanBaoCount = yuanBaoCostList[1];
        // Amounts at or above PublicTenThousandDanWei are divided by it with integer division and
        // given the unit word; smaller amounts are shown in full.
        _sliverCost.text = sliverCount >= LocalConstant.PublicTenThousandDanWei ? (sliverCount / LocalConstant.PublicTenThousandDanWei) + LanguageManager.GetWord(1000155) : sliverCount.ToString();
        _yuanBaoCost.text = bindYuanBaoCount >= LocalConstant.PublicTenThousandDanWei ? bindYuanBaoCount / LocalConstant.PublicTenThousandDanWei + LanguageManager.GetWord(1000155) : bindYuanBaoCount.ToString();
        //找回的奖励
        int level = data.level;
        List<List<long>> itemData = new List<List<long>>();
        // The first reward is experience scaled by level as BangyuanExp × (100 + level²). For
        // example, BangyuanExp 50 at level 10 gives 50 × 200 = 10000. The long cast makes the
        // product a long.
        List<long> rewardBindYuanBaoExp = new List<long>(new long[] { (int)eCurrencyType.CURRENCY_TYPE_WORK_EXP, (long)rewardConfig.BangyuanExp * (100 + level * level) });
        itemData.Add(rewardBindYuanBaoExp);
        // Config rewards follow the experience entry as rows of [templateId, count].
        List<List<long>> itemList = StringUtil.FormatStr2Long2D(rewardConfig.BangyuanItemList);
        itemData.AddRange(itemList);

        for (int i = 0; i < itemData.Count; i++)
        {
            TemplateItemCell itemCell;
            // Cells are created only when the rewards outnumber the cache and are reused after
            // that. Each cell is activated again because an earlier, longer list may have hidden
            // it.
            if (i >= _cacheItem.Count)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
                itemCell = new TemplateItemCell();
                itemCell.go = go;
                _cacheItem.Add(itemCell);
            }
            else
            {
                itemCell = _cacheItem[i];
            }
            List<long> temp = itemData[i];
            itemCell.go.SetActive(true);
            itemCell.templateId = (int)temp[0];
            itemCell.count = temp[1];
        }

        // Cached cells beyond this entry's rewards are hidden. For example, with 5 cached cells
        // and 3 rewards, cells 3 and 4 are hidden.
        for (int i = itemData.Count; i < _cacheItem.Count; i++)
        {
            _cacheItem[i].go.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化项界面
    /// </summary>
    private void InitUI()
    {
        _gridGo = UGUITools.Find(_go, "scrollView/grid");
        _itemGo = UGUITools.Find(_go, "scrollView/grid/typeItem");
        _icon = UGUITools.GetComponent<Image>(_go, "typeItem/icon");
        _itemCount = UGUITools.GetComponent<Text>(_go, "typeItem/text");
        _itemCount.transform.gameObject.SetActive(false);
        _name = UGUITools.GetComponent<Text>(_go, "title");
        _time = UGUITools.GetComponent<Text>(_go, "time");
        _canbackImgGo = UGUITools.Find(_go, "canbackImg");
        _infosGo = UGUITools.Find(_go, "infos");
        _imgSliverBackFinished = UGUITools.Find(_go, "infos/canbackImg");
        _button1Go = UGUITools.Find(_go, "infos/button1");
        _sliverCost = UGUITools.GetComponent<Text>(_go, "infos/button1/money1/count");
        _yuanBaoCost = UGUITools.GetComponent<Text>(_go, "infos/button2/money2/count");
        UIButton.Get(UGUITools.Find(_go, "infos/button1/button"))._onClick = GetBackBySilver;
        UIButton.Get(UGUITools.Find(_go, "infos/button2/button2"))._onClick = GetBackByYuanbao;
        ResourceManager.AddRef(_bundle, false);
    }

    /// <summary>
    /// 用银两找回
    /// </summary>
    /// <param name="go"></param>
    private void GetBackBySilver(GameObject go)
    {
        // A row with no normal recover times shows a message instead of sending a request.
        if (_data.backTime <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001802));
            return;
        }
        // 如果银两不足则提示
        if (MoneyUtil.CheckIsEnough((int)eCurrencyType.CURRENCY_TYPE_UNBIND_YUANBAO, sliverCount))
        {
            ModelManager.Get<DailyBackModel>().MsgReqSingleActivityBackReward(_data, 0, 1);
        }
        else
        {
            MoneyUtil.ShowNotEnoughTip((int)eCurrencyType.CURRENCY_TYPE_UNBIND_YUANBAO);
        }
    }

    /// <summary>
    /// 用元宝找回
    /// </summary>
    /// <param name="go"></param>
    private void GetBackByYuanbao(GameObject go)
    {
        ViewManager.Get<WndDailyBackTip>().Show(_data);
    }

    /// <summary>
    /// 设置图标
    /// </summary>
    /// <param name="iconPath"></param>
    private void SetIcon(string iconPath)
    {
        if (!string.IsNullOrEmpty(iconPath))
        {
            // Three path forms are handled. "a.b" loads bundle "ui/a_b" with an empty asset name;
            // "a/b" loads asset b from bundle a; anything else loads the whole path as an asset
            // from the default bundle. A path with two or more dots, such as "a.b.c", falls
            // through to the slash or default form.
            string[] str = iconPath.Split('.');
            string bundleName = _bundle;
            string assetName = iconPath;
            if (str.Length == 2)
            {
                bundleName = "ui/" + str[0];
                assetName = str[1];
                string newBundleName = bundleName + "_" + assetName;
                // Each icon bundle gets one reference and is recorded so that OnDispose can
                // release it. Later icons from the same bundle add no further reference.
                if (!_itemBundleList.Contains(newBundleName))
                {
                    _itemBundleList.Add(newBundleName);
                    ResourceManager.AddRef(newBundleName, false);
                }
                LoadAsset(newBundleName, "", _icon);
            }
            else
            {
                str = iconPath.Split('/');
                if (str.Length == 2)
                {
                    LoadAsset(str[0], str[1], _icon);
                }
                else
                {
                    LoadAsset(bundleName, assetName, _icon);
                }
            }
        }
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="assetName"></param>
    /// <param name="icon"></param>
    private void LoadAsset(string bundleName, string assetName, Image icon)
    {
        // The sprite is applied inside the load callback.
        ResourceManager.LoadAsset(bundleName, (obj, path) =>
        {
            UGUITools.SetSprite(icon, obj as Sprite);
        }, assetName);
    }

    /// <summary>
    /// 根据需求数量显示切换货币界面
    /// </summary>
    /// <param name="moneyType"></param>
    /// <param name="needNum"></param>
    private void ShowChangeMoneyViewByLackNum(int moneyType, int needNum)
    {
        int lackNum = MoneyUtil.CheckLackMoneyNum(moneyType, needNum);
        if (lackNum > 0 && MoneyUtil.IsCanExchange(moneyType))
        {
            UIManager.Instance.ShowWnd<WndChangeMoney>(moneyType, lackNum);
        }
    }
}
