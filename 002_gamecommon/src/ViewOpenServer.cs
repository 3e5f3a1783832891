/*
 * Open-server gift shop tab with one row per ConfigOpenserverproduct, each cloned from a hidden
 * prefab into the grid. A timer that runs once per second shows the countdown to RewardModel's
 * activity end time. Rows are cached by product id in _productMap, so reactivating the tab reuses
 * them. OpenServerYuanbao events redraw every row on a null payload, or one row on an int id, by
 * reassigning ProductID, whose setter does all the drawing.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;

public class ViewOpenServer : ToggleView
{
    private Dictionary<int, OpenServerItemView> _productMap;
    private GameObject _goGrid;
    private GameObject _goItemPrefab;
    private UnityEngine.UI.Text _txtTime;
    private RewardModel _mod;
    private int _timerID;
    protected override void InitView()
    {
        _mod = ModelManager.Get<RewardModel>();
        _productMap = new Dictionary<int, OpenServerItemView>();
        _goGrid = GetGameObject("scroll/grid");
        _goItemPrefab = GetGameObject("scroll/itemPrefab");
        // Hides the prefab so that only its clones show in the grid.
        _goItemPrefab.SetActive(false);
        _txtTime = GetComponent<UnityEngine.UI.Text>("_txtTime");
    }

    protected override void OnActive()
    {
        
        EventManager.Regist(EventEnum.OpenServerYuanbao, OnOpenServerYuanbao);
        var configs = ConfigManager.GetConfigs<ConfigOpenserverproduct>();
        for (var i = 0; i < configs.Count; i++)
        {
            var cfg = configs[i] as ConfigOpenserverproduct;
            OpenServerItemView item = null;
            // A row is created only the first time a product id is seen; later activations keep
            // the clone.
            if (!_productMap.TryGetValue(cfg.ID, out item))
            {
                _productMap[cfg.ID] = item = new OpenServerItemView();   
                item.Init(UGUITools.AddChild(_goGrid, _goItemPrefab), _mod);
            }
            // The setter redraws the row, so this runs on every activation, cached rows included.
            item.ProductID = cfg.ID;
        }
        // The timer id is kept so OnDeactive can unregister this exact timer.
        _timerID = TimerManager.Regist(1f, OnTime);
    }

    protected override void OnDeactive()
    {
        EventManager.UnRegist(EventEnum.OpenServerYuanbao, OnOpenServerYuanbao);
        TimerManager.UnRegist(_timerID);
        base.OnDeactive();
    }

    private void OnOpenServerYuanbao(object obj)
    {
        if (null == obj)
        {
            foreach (var item in _productMap)
            {
                var view = item.Value;
                // Assigning the same value runs the setter again, which re-reads the config and
                // purchase count and redraws the row.
                view.ProductID = view.ProductID;
            }
            return;
        }
        if (obj is int)
        {
            int productId = (int) obj;
            OpenServerItemView view = null;
            // Ids not in the map are ignored, as are payloads that are neither null nor int.
            if (_productMap.TryGetValue(productId, out view))
            {
                view.ProductID = view.ProductID;
            }
        }
    }

    private void OnTime(int id)
    {
        var endTime = _mod.openServerActivityEndTime;
        var left = Util.GetLeftTime(endTime);
        // The remaining seconds are scaled to milliseconds for TimeInfo; for example, 90.5 becomes
        // 90500.
        TimeInfo ti = new TimeInfo((long)(left*1000));
        _txtTime.text = string.Format(LanguageManager.GetWord(1001817), ti.ToString());
    }
}
/// <summary>
/// Wraps one cloned shop row. Init must run before ProductID is set, because the setter uses the
/// widgets and the model.
/// </summary>
public class OpenServerItemView
{
    private GameObject _go;
    private UnityEngine.UI.Text _txtPrice;
    private UnityEngine.UI.Text _txtNewPrice;
    private UnityEngine.UI.Text _txtBtn;
    private UnityEngine.UI.Text _txtLeftCount;
    private UnityEngine.UI.Image _imgIcon;
    private UIButton _btn;
    private int _productID;
    private RewardModel _mod;
    public void Init(GameObject go, RewardModel mod)
    {
        _mod = mod;
        _go = go;
        var commonItem = UGUITools.Find(_go, "CommonItemCell");
        if (null != commonItem)
        {
            commonItem.SetActive(false);
        }
        _txtPrice = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "_txtPrice");
        _txtNewPrice = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "_txtNewPrice");
        _txtNewPrice.text = LanguageManager.GetWord(1001818);
        _btn = UIButton.Get(UGUITools.Find(_go, "btn"));
        _btn._onClick = this.OnClickBtn;
        _imgIcon = UGUITools.GetComponent<UnityEngine.UI.Image>(_go, "icon");
        _txtBtn = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "btn/Text");
        _txtLeftCount = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "_txtLeftCount");
        // The whole row is also a button that opens the detail window, while the inner btn sends
        // the buy request.
        var bg = UIButton.Get(_go);
        bg._onClick = this.OnClickDetail;
    }
    
    public int ProductID
    {
        get { return _productID; }
        // Remaining count is max(0, limit - bought). For example, limit 3 and bought 1 leaves 2
        // and keeps the button active; bought 5 gives 0 and grays the button.
        set
        {
            _productID = value;
            var cfg = ConfigManager.GetConfig<ConfigOpenserverproduct>(_productID);
            _txtPrice.text = cfg.NewPrice.ToString();
            var countBought = _mod.GetNumOpenServerProductBought(_productID);
            var count = null == cfg ? 0 : Mathf.Max(0,cfg.BuyLimitCount - countBought);
            var canBuy = count > 0;
            _btn.isGray = !(canBuy);
            if (canBuy)
            {
                _txtBtn.text = LanguageManager.GetWord(1001819);
            }
            else
            {
                _txtBtn.text = LanguageManager.GetWord(1001820);
            }
            _txtLeftCount.text = string.Format(LanguageManager.GetWord(1001821), count, null == cfg ? 0 : cfg.BuyLimitCount);           
            // The icon sprite is applied in the OnLoaded callback once the asset load finishes.
            ResourceManager.LoadAsset("ui/reward", OnLoaded, null == cfg ? string.Empty : cfg.Icon);
        }
    }

    private void OnLoaded(UnityEngine.Object obj, string p)
    {
        _imgIcon.SetSprite(obj as Sprite);
    }

    private void OnClickBtn(GameObject go)
    {
        _mod.ReqBuyOpenServerGift(_productID);
    }

    private void OnClickDetail(GameObject g)
    {
        ViewManager.Get<WndOpenServerGiftPack>().Show(_productID);
    }
}
