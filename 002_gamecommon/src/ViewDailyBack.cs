/*
 * Daily recovery tab. Each time the view becomes visible it asks DailyBackModel for the list of
 * recoverable activities, then builds or reuses one ViewDailyBackItem per entry when the response
 * event arrives. While filling the rows it adds up each row's per-time cost multiplied by its
 * remaining recover count, and shows both totals on the two one-click buttons. The silver button
 * checks the balance and then either requests recovery of all entries or offers a currency
 * exchange, while the yuanbao button opens a confirmation window. Listeners and button handlers
 * are attached only between OnVisible and OnInvisible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 找回奖励
/// </summary>
public class ViewDailyBack : ToggleView
{
    /// <summary>找回列表容器</summary>
    private GameObject _gridGo;
    /// <summary>找回项</summary>
    private GameObject _gridItem;
    /// <summary>一键找回银两按钮</summary>
    private GameObject _silverGo;
    /// <summary>银两图标</summary>
    private Image _silverImg;
    /// <summary>银两数量</summary>
    private Text _silverTxt;
    /// <summary>银两需求数量</summary>
    private int _silverCount;
    /// <summary>一键找回元宝按钮</summary>
    private GameObject _yuanBaoGo;
    /// <summary>元宝图标</summary>
    private Image _yuanBaoImg;
    /// <summary>元宝数量</summary>
    private Text _yuanBaoTxt;
    /// <summary>元宝需求数量</summary>
    private int _yuanbaoCount;
    /// <summary>缓存中的找回项（避免重复创建）</summary>
    private List<ViewDailyBackItem> _cacheItem = new List<ViewDailyBackItem>();
    private Text _tipTop;
    private Text _tipMiddle;
    private Text _tipDown;

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("content/scrollView/grid");
        _gridItem = GetGameObject("content/scrollView/grid/item");

        _silverImg = GetComponent<Image>("money1/image");
        _silverTxt = GetComponent<Text>("money1/count");
        MoneyUtil.GetMoneyIconSprite(_silverImg, (int)eCurrencyType.CURRENCY_TYPE_UNBIND_YUANBAO, false);//银

        _yuanBaoImg = GetComponent<Image>("money2/image");
        _yuanBaoTxt = GetComponent<Text>("money2/count");
        MoneyUtil.GetMoneyIconSprite(_yuanBaoImg, (int)eCurrencyType.CURRENCY_TYPE_YUANBAO, false);

        _silverGo = GetGameObject("button");
        _yuanBaoGo = GetGameObject("button2");

        _tipTop = GetComponent<Text>("tip/tip2");
        _tipMiddle = GetComponent<Text>("tip2/tip2");
        _tipDown = GetComponent<Text>("tip3/tip2");
    }

    public override void OnDispose()
    {
        // Each cached row releases its own resource references before the list is cleared.
        for (int i = 0; i < _cacheItem.Count; i++)
        {
            _cacheItem[i].OnDispose();
        }
        _cacheItem.Clear();
        base.OnDispose();
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        //每日找回不显示红点
        ModelManager.Get<DailyBackModel>().hideRedPoint = true;

        // The response handler is registered before the request is sent, so
        // OnRespDailyActivityBackList receives the reply.
        EventManager.Regist(EventEnum.OnRespDailyActivityBackList, OnRespDailyActivityBackList);
        UIButton.Get(_silverGo)._onClick = GetBackQuickBySilver;
        UIButton.Get(_yuanBaoGo)._onClick = GetBackQuickByYuanbao;
        ModelManager.Get<DailyBackModel>().MsgReqDailyActivityBackList();

        _tipTop.text = LanguageManager.GetWord(280002);
        _tipMiddle.text = LanguageManager.GetWord(280003);
        _tipDown.text = LanguageManager.GetWord(280004);
    }

    protected override void OnInvisible()
    {
        EventManager.UnRegist(EventEnum.OnRespDailyActivityBackList, OnRespDailyActivityBackList);
        // The handlers are cleared, so clicks do nothing until the next OnVisible attaches them
        // again.
        UIButton.Get(_silverGo)._onClick = null;
        UIButton.Get(_yuanBaoGo)._onClick = null;
        base.OnInvisible();
    }

    /// <summary>
    /// 响应找回列表
    /// </summary>
    /// <param name="obj"></param>
    private void OnRespDailyActivityBackList(object obj)
    {
        // Both totals start again from zero on each response because they are rebuilt from the
        // full list.
        _silverCount = 0;
        _yuanbaoCount = 0;
        List<DailyBackItemData> serverData = obj as List<DailyBackItemData>;
        for (int i = 0; i < serverData.Count; i++)
        {
            ViewDailyBackItem dailyBackItem;
            // Rows beyond the cache are cloned from the grid template and kept for reuse on later
            // responses.
            if (i >= _cacheItem.Count)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _gridItem);
                dailyBackItem = new ViewDailyBackItem(go);
                _cacheItem.Add(dailyBackItem);
            }
            else
            {
                dailyBackItem = _cacheItem[i];
            }
            dailyBackItem.UpdateItem(serverData[i]);

            // Only entries with normal recover times add to the totals. For example, a row costing
            // 2000 with backTime 3 adds 6000.
            if (dailyBackItem.data.backTime > 0)
            {
                _silverCount += dailyBackItem.sliverCount * dailyBackItem.data.backTime;
                _yuanbaoCount += dailyBackItem.bindYuanBaoCount * dailyBackItem.data.backTime;
            }
        }

        // A total at or above PublicTenThousandDanWei is shown divided by 10000, with the unit
        // word appended, and the integer division drops the remainder. For example, 25000 shows as
        // 2 followed by the unit word when it reaches the threshold.
        _silverTxt.text = (_silverCount >= LocalConstant.PublicTenThousandDanWei) ? (_silverCount / 10000) + LanguageManager.GetWord(1000155) : _silverCount.ToString();
        _yuanBaoTxt.text = (_yuanbaoCount >= LocalConstant.PublicTenThousandDanWei) ? (_yuanbaoCount / 10000) + LanguageManager.GetWord(1000155) : _yuanbaoCount.ToString();
    }

    /// <summary>
    /// 快捷找回（绑定银两）
    /// </summary>
    /// <param name="go"></param>
    private void GetBackQuickBySilver(GameObject go)
    {
        // 如果银两不足则提示显示快捷兑换按钮
        if (MoneyUtil.CheckIsEnough((int)eCurrencyType.CURRENCY_TYPE_UNBIND_YUANBAO, _silverCount))
        {
            // The balance checked above is _silverCount as summed by the last list response.
            ModelManager.Get<DailyBackModel>().MsgReqAllActivityBackReward(0, false);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000605));
            ShowChangeMoneyViewByLackNum((int)eCurrencyType.CURRENCY_TYPE_UNBIND_YUANBAO, _silverCount);
        }
    }

    /// <summary>
    /// 快捷找回（绑定元宝）
    /// </summary>
    /// <param name="go"></param>
    private void GetBackQuickByYuanbao(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndDailyBackAllTip>();
    }

    /// <summary>
    /// 根据需求数量显示切换货币界面
    /// </summary>
    /// <param name="moneyType"></param>
    /// <param name="needNum"></param>
    private void ShowChangeMoneyViewByLackNum(int moneyType, int needNum)
    {
        int lackNum = MoneyUtil.CheckLackMoneyNum(moneyType, needNum);
        // The exchange window opens only when a shortfall remains and that currency can be
        // exchanged; otherwise only the earlier message is shown.
        if (lackNum > 0 && MoneyUtil.IsCanExchange(moneyType))
        {
            UIManager.Instance.ShowWnd<WndChangeMoney>(moneyType, lackNum);
        }
    }
}
