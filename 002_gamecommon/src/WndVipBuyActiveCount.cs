/*
 * Shows the cost of buying one more use of a VIP privilege and compares the current VIP level's
 * purchase limit with the next level's. Show stores a ConfigVipbuytimes and makes the window
 * visible, OnShow runs UpdateView, and the buy button sends the config ID to the VIP model. While
 * the window is visible, the privilege-purchase response event redraws the view. UpdateView finds
 * the current row of VIPBuyTimes through GetCurVipIndex, and SetVipLvImg draws level numbers as
 * digit sprites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndVipBuyActiveCount: WndBase 
{

    private Image _firstImgVipLv0;
    private Image _firstImgVipLv1;
    private Image _secondImgVipLv0;
    private Image _secondImgVipLv1;
    private Text _txtWarm;
    private Text _firstTxtBuyCount;
    private Text _secondTxtBuyCount;
    private GameObject _arrowGo;
    private GameObject _firstGo;
    private GameObject _secondGo;



    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<VIPModel>();
        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject closeBtn = GetGameObject("CommonPopupWnd2/CommonCloseBtn");
        closeBtn.UIButton()._onClick = CloseBtnClickHandler;

        _firstImgVipLv0 = GetComponent<Image>("grid/first/imgVipLv0");
        _firstImgVipLv1 = GetComponent<Image>("grid/first/imgVipLv1");
        _secondImgVipLv0 = GetComponent<Image>("grid/second/imgVipLv0");
        _secondImgVipLv1  = GetComponent<Image>("grid/second/imgVipLv1");
        _txtWarm = GetComponent<Text>("txtWarm");
        _firstTxtBuyCount = GetComponent<Text>("grid/first/txtBuyCount");
        _secondTxtBuyCount = GetComponent<Text>("grid/second/txtBuyCount");
        _arrowGo = GetGameObject("grid/arrow");
        _firstGo = GetGameObject("grid/first");
        _secondGo = GetGameObject("grid/second");
        GameObject cancleBtn = GetGameObject("cancleBtn");
        cancleBtn.UIButton()._onClick = CancleBtnClickHandler;
        GameObject buyBtn = GetGameObject("buyBtn");
        buyBtn.UIButton()._onClick = BuyBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }


    private VIPModel _model;
    private ConfigVipbuytimes _vipBuyTimesCfg;
    public void Show(ConfigVipbuytimes vipBuyTimesCfg)
    {
        // Assigned before IsVisible so that it is in place when OnShow's UpdateView reads it.
        _vipBuyTimesCfg = vipBuyTimesCfg;
        IsVisible = true;
    }

    private void OnBuyVipPrivligeRespose(System.Object obj)
    {
        if (IsVisible)
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        int moneyType = _vipBuyTimesCfg.MoneyType;
        int price = 0;
        ConfigItemmoney itemMoneyConfig = ConfigManager.GetConfig<ConfigItemmoney>(moneyType);
        string moneyName = itemMoneyConfig.ItemName;
        //当前可购买最大次数
        int maxCount = 0;
        int nextCount = 0;
        int nextVipLv = 0;

        SetVipLvImg(_model.vipLv, _firstImgVipLv0, _firstImgVipLv1);
        int curVipIndex = GetCurVipIndex();
        if (curVipIndex > -1)
        {
            // Each VIPBuyTimes row holds a VIP level and the purchase count at that level; with no
            // row at or below the current level, maxCount stays 0.
            maxCount = _vipBuyTimesCfg.VIPBuyTimes[curVipIndex][1];
        }
        int curBuyCount = _model.GetVipPrivilegesTimesByType(_vipBuyTimesCfg.ID);
        int nextCount1 = curBuyCount;
        // The price comes from Cost row curBuyCount when the limit is positive and that row
        // exists, and from row 0 otherwise: with 3 Cost rows, 2 purchases read Cost[2] and 3
        // purchases read Cost[0].
        if (maxCount > 0 && _vipBuyTimesCfg.Cost.Count - 1 >= nextCount1)
        {
            price = _vipBuyTimesCfg.Cost[nextCount1][1];
        }
        else
        {
            price = _vipBuyTimesCfg.Cost[0][1];
        }
        _txtWarm.text = string.Format(LanguageManager.GetWord(1002057), price, moneyName);
        _firstTxtBuyCount.text = string.Format(LanguageManager.GetWord(1002058), maxCount - curBuyCount, maxCount);
        //VIP最高检查
        if (curVipIndex + 1 <= _vipBuyTimesCfg.VIPBuyTimes.Count - 1)
        {
            _arrowGo.SetActive(true);
            _secondGo.SetActive(true);
            nextVipLv = _vipBuyTimesCfg.VIPBuyTimes[curVipIndex + 1][0];
            nextCount = _vipBuyTimesCfg.VIPBuyTimes[curVipIndex + 1][1];
            SetVipLvImg(nextVipLv, _secondImgVipLv0, _secondImgVipLv1);
            _secondTxtBuyCount.text = string.Format(LanguageManager.GetWord(1002059), nextCount);
        }
        else
        {
            _arrowGo.SetActive(false);
            _secondGo.SetActive(false);
        }
       
    }
    
    private int GetCurVipIndex()
    {
        int vipIndex = -1;
        List<List<int>> vipBuyList = _vipBuyTimesCfg.VIPBuyTimes;
        int len = vipBuyList.Count;
        // Rows are scanned in order, which assumes rising levels. With levels 0, 3 and 6, level 3
        // gives 1, level 4 gives 1 because the row with 6 is the first above it, and level 9 gives
        // 2 as the last row. A level below the first row gives -1, and so does an empty list.
        for (int i = 0; i < len; i++)
        {
            List<int> listTemp = vipBuyList[i];
            int vipLv = listTemp[0];
            if (vipLv == _model.vipLv)
            {
                return i;
            }
            else if (vipLv > _model.vipLv)
            {
                return i - 1;
            }
        }
        if (len == vipBuyList.Count)
        {
            return len - 1;
        }
        return vipIndex;
    }

    private void SetVipLvImg(int vipLv, Image imgVipLv0, Image imgVipLv1)
    {
        // Splits the level into tens and units digits: 12 loads normal1 into the first image and
        // normal2 into the second, and 7 loads normal7 and hides the second image. The sprites are
        // set in load callbacks.
        int cur = vipLv / 10;
        int next = vipLv % 10;

        ResourceManager.AddRef("ui/vip");
        if (cur > 0)
        {
            imgVipLv1.gameObject.SetActive(true);

            ResourceManager.LoadAsset("ui/vip", (sp, p) => {
                imgVipLv0.SetSprite(sp as Sprite);
                imgVipLv0.SetNativeSize();
            }, "normal" + cur);
            
            ResourceManager.LoadAsset("ui/vip", (sp, p) => {
                imgVipLv1.SetSprite(sp as Sprite);        
                imgVipLv1.SetNativeSize();    
            }, "normal" + next);
        }
        else
        {
            ResourceManager.LoadAsset("ui/vip", (sp, p) => {
               imgVipLv0.SetSprite(sp as Sprite);
                imgVipLv0.SetNativeSize();
            }, "normal" + vipLv);
            imgVipLv1.gameObject.SetActive(false);
        }
    }

    private void CancleBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    private void BuyBtnClickHandler(GameObject go)
    {
        _model.MsgRequestCostVipCnt(_vipBuyTimesCfg.ID);
    }

    private void CloseBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
