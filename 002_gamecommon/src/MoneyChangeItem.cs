/*
 * Shows one shop entry that either exchanges currency (ConfigShopconfig) or sells a recharge
 * product (ConfigProduct), and passes clicks to a callback the caller sets. InitView caches the
 * child widgets and hides the digit template, and InitEvent wires the click on the item root.
 * SetInfo then branches on the data type to fill icons, texts and a bonus amount drawn as digit
 * images, and finally moves the price icon beside the price text. Clear destroys the cloned digit
 * images and drops the data and callback, so the item can be filled again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MoneyChangeItem : BaseSubView
{
    private Image _moneyIcon;
    private Image _targetMoneyIcon;
    private Image _tragetMoneyIcon2;
    private GameObject _zengGo;
    private Image _icon;
    private Text _targetMoneyTxt;
    private Text _moneyTxt;
    private GameObject _gridGo;
    private GameObject _itemGo;
    /// <summary>
    /// Digit images cloned from the hidden template under the grid; UpdateDiscount grows this pool
    /// on demand and only hides surplus entries, and Clear is what destroys them.
    /// </summary>
    private List<Image> _numList = new List<Image>();

    private System.Action<MoneyChangeItem> _callback;
    /// <summary>
    /// Write-only; the stored delegate is called with this item on click and is nulled by Clear.
    /// </summary>
    public System.Action<MoneyChangeItem> callback
    {
        set
        {
            _callback = value;
        }
    }

    //ConfigShopconfig//ConfigProduct
    public object data { get; set; }

    public MoneyChangeItem(GameObject go = null) : base(go)
    {

    }
    protected override void InitView()
    {
        base.InitView();
        _moneyIcon = GetComponent<Image>("moneyIcon");
        _targetMoneyIcon = GetComponent<Image>("targetMoneyIcon");
        _tragetMoneyIcon2 = GetComponent<Image>("zengGo/moneyIcon");
        _icon = GetComponent<Image>("icon");
        _zengGo = GetGameObject("zengGo");
        _targetMoneyTxt = GetComponent<Text>("txts/tragetMoney");
        _moneyTxt = GetComponent<Text>("txts/money");
        _gridGo = GetGameObject("zengGo/grid");
        _itemGo = GetGameObject("zengGo/grid/item");
        // This child is only the template for digit images, so it stays hidden and UpdateDiscount
        // clones it.
        _itemGo.SetActive(false);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_gameObject)._onClick = OnClickHandler;
    }
    public void SetInfo(object info)
    {
        data = info;
        if(data is ConfigShopconfig)
        {
            UpdateSliver(data as ConfigShopconfig);
        }
        else if(data is ConfigProduct)
        {
            UpdateRecharge(data as ConfigProduct);
        }
        // Places the currency icon 25 units left of the price text's left edge, taking the text as
        // centred on its anchor: a text at x 100 with preferred width 60 puts the icon at 100 - 30
        // - 25 = 45. It runs for both data types, even after UpdateRecharge has hidden the icon.
        UIUtil.SetX(_moneyIcon.rectTransform, _moneyTxt.rectTransform.anchoredPosition.x - (_moneyTxt.preferredWidth / 2) - 25);
    }
    private void UpdateRecharge(ConfigProduct info)
    {
        _moneyIcon.gameObject.SetActive(false);
        MoneyUtil.GetMoneyIconSprite(_targetMoneyIcon, 1);
        MoneyUtil.GetMoneyIconSprite(_tragetMoneyIcon2, info.PresentType);
        _targetMoneyTxt.text = info.Worth.ToString();
        _moneyTxt.text = GlobalDefine.Money_TokenFlag + info.Price.ToString();
        int platid = AndroidJavaUtil.PlatformId;//运营商id
        string gameid = AndroidJavaUtil.GameId;//游戏id

        string iconName = info.Icon;
        ConfigCompanyandasciitoplatformid companyCfg = ModelManager.Get<LoginModel>().platSettingCfg;
        // A platform setting with a non-empty rechangeIcon selects a variant sprite named
        // icon_suffix, so Icon "a" with suffix "b" loads "a_b".
        if (companyCfg != null && companyCfg.rechangeIcon != string.Empty)
        {
            iconName = info.Icon + '_' + companyCfg.rechangeIcon;
        }
        LoadSprite("ui/store", iconName);

        PayModel pModel = ModelManager.Get<PayModel>();
        UpdateDiscount(info.Present);
    }

    private void UpdateSliver(ConfigShopconfig info)
    {
        _moneyIcon.gameObject.SetActive(true);
        MoneyUtil.GetMoneyIconSprite(_targetMoneyIcon, info.ItemID);
        MoneyUtil.GetMoneyIconSprite(_moneyIcon, info.MoneyType);
        MoneyUtil.GetMoneyIconSprite(_tragetMoneyIcon2, info.MoneyType);//银币替换原有图标
        _targetMoneyTxt.text = info.Num.ToString();
        _moneyTxt.text = info.Price.ToString();
        //设置折扣
        LoadSprite("ui/store", info.Icon);
        // A zero discount means no bonus; otherwise the bonus is Price divided by (Discount / 10),
        // minus Price, truncated to int.
        if(info.Discount != 0)
        {
            UpdateDiscount((int)(info.Price / (info.Discount / 10) - info.Price) );
        }
        else
        {
            UpdateDiscount(0);
        }
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="iconName"></param>
    private void LoadSprite(string bundleName, string iconName)
    {
        // The sprite arrives in a callback, so the icon is checked again before use, and
        // SetNativeSize then resizes it to the loaded sprite.
        ResourceManager.LoadAsset(bundleName, (obj, p) =>
        {
            if (null == _icon)
            {
                return;
            }
            UGUITools.SetSprite(_icon, obj as Sprite);
            _icon.SetNativeSize();
        }, iconName);
    }
    private void UpdateDiscount(int num)
    {
        // The bonus group shows only for a positive amount; for 0 the digit '0' is still written
        // below but stays hidden with its parent.
        _zengGo.gameObject.SetActive(num > 0);
        // Digits use the sprite list borrowed from WndRole, indexed by digit value, so it needs a
        // sprite for each digit 0 to 9.
        List<Sprite> imageSources = ViewManager.Get<WndRole>().fightValueNumberSprites;
        //设置折扣
        char[] chs = num.ToString().ToCharArray();
        // For num 125 the chars are '1','2','5'; with one image already pooled, two clones are
        // added, then the images get sprites[1], sprites[2] and sprites[5].
        if (chs.Length > _numList.Count)
        {
            //添加空白
            for (int i = _numList.Count; i < chs.Length; i ++)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
                var img = go.GetComponent<Image>();
                _numList.Add(img);
            }
        }
        if (chs.Length < _numList.Count)
        {
            //隐藏空白
            for (int i = chs.Length; i < _numList.Count; i++)
            {
                _numList[i].gameObject.SetActive(false);
            }
        }
        for (int j = 0; j < chs.Length; j++)
        {
            UGUITools.SetSprite(_numList[j], imageSources[int.Parse(chs[j].ToString())]);
            _numList[j].gameObject.SetActive(true);
        }
    }

    public void Clear()
    {
        data = null;
        _callback = null;
        for (int i = 0; i < _numList.Count; i++)
        {
            GameObject.Destroy(_numList[i].gameObject);
        }
        _numList.Clear();
    }

    private void OnClickHandler(GameObject go)
    {
        if (_callback != null)
        {
            _callback(this);
        }
    }
}
