/*
 * A ring-buying window for a proposal. Each time it is shown, it fills a reused pool of
 * LoveRingItemView cells, one per ring config. It tracks one selected ring, whose price and coin
 * icon it shows. The OK button runs a chain of checks and then asks LoveModel to buy the selected
 * ring. Cells are created once and then reused across shows, and Dispose releases them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndLoveRing : WndBase
{
    Text _text;
    GameObject _btnOkGo;
    UIButton _btnOK;
    Button _btnClose;
    Image _coinIcon;
    Text _price;
    GameObject _ringPrefab;
    GameObject _ringParent;
    FriendItemInfo _friendinfo;
    LoveModel _mod;
    LoveRingItemView _curRing;
    List<LoveRingItemView> _rings = new List<LoveRingItemView>();

	public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _mod = ModelManager.Get<LoveModel>();
        base.InitUI();

        _btnOkGo = GetGameObject("buttonOK");
        _btnOK = UIButton.Get(_btnOkGo);
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _ringPrefab = GetGameObject("RingPrefab");
        _ringParent = GetGameObject("scroll/grid");

        _text = GetComponent<Text>("Text");
        _coinIcon = GetComponent<Image>("coinIcon");
        _price = GetComponent<Text>("price");

        _btnClose.onClick.AddListener(OnClickClose);
        _btnOK._onClick = OnClickBtn;
    }

    public override void Dispose()
    {
        // Every pooled ring view is disposed of before the list is cleared, because the views
        // outlive single shows.
        if(_rings.Count > 0)
        {
            for (int i = 0; i < _rings.Count; i++)
            {
                _rings[i].Dispose();
            }
            _rings.Clear();
        }

        base.Dispose();
    }

    private void OnClickClose()
    {
        // Closing needs a confirmation; only the confirm callback hides the window.
        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(70008), () =>
        {
            IsVisible = false;
        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    void OnClickBtn(GameObject go)
    {
        FriendItemInfo info;
        // The checks run in order: proposal conditions, bag space, a ring chosen, the ring not
        // used before. The first one that fails stops the purchase.
        if (!LoveUtil.CheckPropose(out info, true))
            return;

        //背包检测临时设定
        if (ModelManager.Get<BagModel>().Pack.IsFull)
        {
            QuickTips.ShowMsg(70009);
            return;
        }

        if (_curRing == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001342));//请选择戒指
            return;
        }

        if (RingIsToken(_curRing.Ring.ID))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001343));//不可选择已使用过的戒指
            return;
        }

        _mod.ReqBuyRing(_curRing.Ring.ID);
        IsVisible = false;
    }

    protected override void OnShow()
    {
        // The friend info is filled here with the second argument false, before Refresh reads it
        // for the header text.
        LoveUtil.CheckPropose(out _friendinfo, false);

        base.OnShow();

        Refresh();
    }

    protected override void OnHide()
    {
        _curRing = null;
        _friendinfo = null;
        SelectRing(null);
        base.OnHide();
    }

    void Refresh()
    {
        if (_friendinfo == null)
        {
            _text.text = LanguageManager.GetWord(70029);
        }
        else
        {
            _text.text = LanguageManager.GetWord(70007, _friendinfo.friendStruct.name);
        }

        // Existing cells are reused by index, and new ones are created from the prefab only when
        // the config list is longer than the pool. For example, with 3 configs and 5 cells, cells
        // 0 to 2 are filled and cells 3 and 4 are hidden below.
        List<ConfigBase> cfgLoveRings = ConfigManager.GetConfigs<ConfigLovering>();
        int len = 0;
        if (cfgLoveRings != null)
        {
            len += cfgLoveRings.Count;
            LoveRingItemView riv = null;
            for (int i = 0; i < cfgLoveRings.Count; i++)
            {
                ConfigLovering cfgLoveRing = cfgLoveRings[i] as ConfigLovering;
                riv = null;
                if (i < _rings.Count)
                {
                    riv = _rings[i];
                }
                else
                {
                    riv = new LoveRingItemView();
                    riv._onClick = OnClickRing;
                    riv.CachedGo = UGUITools.AddChild(_ringParent, _ringPrefab);
                    _rings.Add(riv);
                }

                riv.IsVisible = true;
                riv.IsSelected = false;
                riv.SetRing(cfgLoveRing.ID);
            }

            // After the loop, riv holds the last ring, so the last config entry starts selected.
            if (riv != null)
            {
                SelectRing(riv);
            }
        }

        // len stays 0 when there are no configs, which hides every pooled cell.
        for (int i = len; i < _rings.Count; i++)
        {
            _rings[i].IsVisible = false;
        }
    }

    private void OnClickRing(LoveRingItemView ringiv)
    {
        SelectRing(ringiv);
    }

    private void SelectRing(LoveRingItemView ringiv)
    {
        // The old highlight is cleared first, so at most one cell shows as selected.
        if (_curRing != null)
        {
            _curRing.IsSelected = false;
        }

        _curRing = ringiv;

        if (_curRing != null)
        {
            _curRing.IsSelected = true;
            ConfigLovering cfgRing = _curRing.Ring;
            if (cfgRing != null)
            {
                _price.text = cfgRing.CoinCount.ToString();

                ConfigItemmoney cfgMoney = ConfigManager.GetConfig<ConfigItemmoney>(cfgRing.CoinID);

                // The icon loads asynchronously. The path is the first specialIcon entry under
                // "ui/", the second entry is passed as the extra argument, and OnIconLoaded
                // applies the sprite when it arrives.
                ResourceManager.LoadAsset("ui/" + cfgMoney.specialIcon[0], OnIconLoaded, cfgMoney.specialIcon[1]);
            }
            // The OK button is greyed out when the selected ring is already in
            // LoveModel.LoveToken.
            UGUITools.SetGray(_btnOkGo, RingIsToken(_curRing.Ring.ID), null);
        }
    }

    /// <summary>
    /// 检测玩家是否已经使用过当前选中的戒指求婚
    /// </summary>
    /// <returns></returns>
    private bool RingIsToken(int ringId)
    {
        // Linear search of the used-ring IDs; the loop compares each entry with the currently
        // selected ring's ID.
        List<int> temp = _mod.LoveToken;
        int ringIdTarget = _curRing.Ring.ID;
        for (int i = 0; i < temp.Count; i++)
        {
            int rId = temp[i];
            if (ringIdTarget == rId)
                return true;
        }
        return false;
    }

    private void OnIconLoaded(UnityEngine.Object obj, string p)
    {
        UGUITools.SetSprite(_coinIcon,obj as Sprite);
        _coinIcon.SetNativeSize();
    }
}
