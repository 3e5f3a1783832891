/*
 * Drives one cell of the boss-graph grid: it shows the boss name, a status line and two sprites
 * for the BossGraphInfo assigned to info, and it reports clicks on the whole cell through
 * clickCallback. Assigning info runs UpdateView, which picks one of four states from the active
 * flag, CheckCanActive and the main role's level. Bag updates redraw the cell while the
 * WndShanHaiZhi window is visible. A boss-activation event reloads info from the model when its id
 * matches this cell's boss. Dispose unregisters both events and is left for the owner to call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BossGraphItem
{
    GameObject _gameObject;
    GameObject _containerGo;
    Text _txtName;
    Text _txtFragmentCount;
    Text _txtLvOpen;
    Image _imgBg;
    Image _imgIcon;
    Image _imgSelect;
    GameObject _activeBtnGo;
    public Action<BossGraphItem> clickCallback;
    BossGraphInfo _info;
    ShanHaiZhiModel _model;
    BagModel _bagModel;
    public BossGraphItem(GameObject gameObject)
    {
        _model = ModelManager.Get<ShanHaiZhiModel>();
        _bagModel = ModelManager.Get<BagModel>();
        _gameObject = gameObject;
        InitView();
        InitEvent();
    }

    /// <summary>
    /// Every optional part starts hidden, and UpdateView turns on only what the current state
    /// needs.
    /// </summary>
    void InitView()
    {
        _containerGo = GetGameObject("container");
        _txtName = GetComponent<Text>("container/txtName");
        _txtFragmentCount = GetComponent<Text>("container/txtFragment");
        _txtLvOpen = GetComponent<Text>("container/txtLvOpen");
        _imgBg = GetComponent<Image>("container/imgBg");
        _imgIcon = GetComponent<Image>("container/imgIcon");
        _imgSelect = GetComponent<Image>("container/imgSelect");

        if(_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(false);
        }

        _txtLvOpen.gameObject.SetActive(false);
        _txtFragmentCount.gameObject.SetActive(false);

        _activeBtnGo = GetGameObject("attriBtn");
        _activeBtnGo.SetActive(false);

        // The listener sits on the cell root, so a click anywhere on the cell reports this item to
        // clickCallback.
        UIEventListener.Get(_gameObject)._onClick = delegate(GameObject go)
        {
            if(clickCallback != null)
            {
                clickCallback(this);
            }
        };
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
    }

    void ActiveBossGraphBtnClickHandler(GameObject go)
    {
    }

    void OnBagUpdate(object obj)
    {
        WndShanHaiZhi wnd = UIManager.Instance.GetWndIntance<WndShanHaiZhi>();
        if (wnd.IsVisible)
        {
            UpdateView();
        }
    }

    /// <summary>
    /// obj carries the activated boss id as a boxed int. Only the matching cell fetches its info
    /// again, and assigning it through the property redraws the cell.
    /// </summary>
    void OnActiveBossGraph(object obj)
    {
        int id = (int)obj;
        if(id == info.bossId)
        {
            info = _model.GetBossGraphInfoById(id);
        }
    }

    public BossGraphInfo info
    {
        get{
            return _info;
        }
        set{
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// The states are checked in order. An active boss shows only the fixed activated text. A boss
    /// that can be activated shows only the activate button. Below open_lv, only the level-gate
    /// text shows. Otherwise the cell shows owned versus needed fragments.
    /// </summary>
    void UpdateView()
    {
        _txtName.text = _info.bossBookCfg.name;
        if (_info.active)
        {
            _txtFragmentCount.gameObject.SetActive(true);
            _txtFragmentCount.text = "已激活";

            _txtLvOpen.gameObject.SetActive(false);
            _activeBtnGo.SetActive(false);
        }else
        {
            // demand_item[0] holds the needed item id followed by its count, and the owned amount
            // is counted in the HandBook bag. With a need of 3 and 1 owned, the text reads 1/3.
            int needItemId = _info.bossBookCfg.demand_item[0][0];
            int needItemCount = _info.bossBookCfg.demand_item[0][1];
            int hasItemCount = _bagModel.HandBook.NumOf(needItemId);
            if (_info.CheckCanActive())
            {
                _txtFragmentCount.gameObject.SetActive(false);
                _txtLvOpen.gameObject.SetActive(false);
                _activeBtnGo.SetActive(true);
            }else
            {
                _activeBtnGo.SetActive(false);
                int level = RoleControl.MainRole.RoleBaseData._level;
                if (level < _info.bossBookCfg.open_lv)
                {
                    _txtFragmentCount.gameObject.SetActive(false);
                    _txtLvOpen.gameObject.SetActive(true);
                    _txtLvOpen.text = string.Format("{0}级开启", _info.bossBookCfg.open_lv);
                }else
                {
                    _txtFragmentCount.gameObject.SetActive(true);
                    _txtFragmentCount.text = string.Format("{0}/{1}", hasItemCount, needItemCount);
                    _txtLvOpen.gameObject.SetActive(false);
                }
            }

        }

        // The quality border sprite name comes from bossGraphQualityUrl indexed by quality and is
        // loaded from the ui/shanhaizhi resource. An AddRef comes before each load, on every
        // redraw.
        string bgBorder = _model.bossGraphQualityUrl[_info.bossBookCfg.quality];
        ResourceManager.AddRef("ui/shanhaizhi", false);
        ResourceManager.LoadAsset("ui/shanhaizhi", delegate (UnityEngine.Object sp, string path)
        {
            if(sp != null)
            {
                UGUITools.SetSprite(_imgBg, sp as Sprite);
            }
        }, bgBorder);

        // The icon comes from a per-boss resource path built from boss_icon. Gray is applied
        // inside the callback after the sprite is set, so inactive bosses appear gray and active
        // ones in colour.
        string url = string.Format("ui/singlesprite_{0}", _info.bossBookCfg.boss_icon);
        ResourceManager.AddRef(url, false);
        ResourceManager.LoadAsset(url, delegate (UnityEngine.Object sp, string path)
        {
            if(sp != null)
            {
                UGUITools.SetSprite(_imgIcon, sp as Sprite);
            }

            if (_info.active)
            {
                UGUITools.SetGray(_imgIcon.gameObject, false);
            }else
            {
                UGUITools.SetGray(_imgIcon.gameObject, true);
            }
        }, "");
    }

    public void SetActive(bool value)
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Only unregisters the two events; the GameObject itself is left untouched.
    /// </summary>
    public void Dispose()
    {
        RemoveEvent();
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
