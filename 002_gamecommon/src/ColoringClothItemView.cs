/*
 * Wraps one pooled row of the coloring-variant list. It caches the row's widgets and forwards
 * clicks through clickCallback. SetInfo draws the quality background, an asynchronously loaded
 * icon and the name, plus a dark overlay when the variant is locked and an equipped mark when it
 * is the variant worn for the selected fashion. Unlock and equip state are read from FashionModel,
 * including its curSelectFashionItemInfo, so the row reflects whichever fashion the panel has
 * selected. Each instance registers for the fashion-data event when constructed and redraws itself
 * when it fires.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColoringClothItemView
{
    private GameObject _gameObject;
	private Image _imgBg;
	private Image _imgIcon;
	private Image _imgSelect;
	private Image _imgBlack;
	private Image _imgRedPoint;
	private Image _imgEquip;
	private Text _txtName;
    
    /// <summary>
    /// Unlock state cached by UpdateView and read by SetRedPoint, so UpdateView must run first.
    /// </summary>
    private bool _unlock;
    private ConfigFashiondressdata _fashionDressDataCfg;

    private FashionModel _model;
    /// <summary>
    /// Set by the owning panel; clicks are ignored while it is null.
    /// </summary>
    public System.Action<ColoringClothItemView> clickCallback;

    private T GetComponent<T>(string path) where T: Component
    {
        return UGUITools.GetComponent<T>(_gameObject,path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject,path);
    }
    
    public ColoringClothItemView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<FashionModel>();
        InitView();
    }

    /// <summary>
    /// The red point, select and equip images are null-checked as optional, but the background,
    /// icon and name are used without checks.
    /// </summary>
    private void InitView()
    {
        _imgBg = GetComponent<Image>("imgBg");
        _imgIcon = GetComponent<Image>("imgIcon");
        _imgSelect = GetComponent<Image>("imgSelect");
        _imgBlack = GetComponent<Image>("imgBlack");
        _imgRedPoint = GetComponent<Image>("redPoint");
        _imgEquip = GetComponent<Image>("imgEquip");

        if (_imgRedPoint != null)
        {
            _imgRedPoint.gameObject.SetActive(false);
        }
        
        _txtName = GetComponent<Text>("txtName");
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(false);
        }

        if (_imgEquip != null)
        {
            _imgEquip.gameObject.SetActive(false);
        }
        InitEvent();
    }

    private void InitEvent()
    {
        // The click target is the whole row object.
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        EventManager.Regist(EventEnum.onFashionDataUpdate, OnFashionDataUpdate);
    }

    private void ClickHandler(GameObject go)
    {
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    /// <summary>
    /// Redraws when fashion data changes, as long as the row object still exists.
    /// </summary>
    private void OnFashionDataUpdate(object data)
    {
        if (_gameObject != null)
        {
            UpdateView();
        }
    }
    
    private void OnBagUpdate(object obj)
    {
        if (_gameObject != null)
        {
            SetRedPoint();
        }
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    public ConfigFashiondressdata info
    {
        get
        {
            return _fashionDressDataCfg;
        }
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetInfo(ConfigFashiondressdata fashionDressDataCfg)
    {
        // A null config is stored but leaves the previous visuals on screen.
        _fashionDressDataCfg = fashionDressDataCfg;
        if (_fashionDressDataCfg != null)
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        // Part1 ImgBg Quality 染色方案背景品阶
        int quality = _fashionDressDataCfg.Quality;
        // Part2 ImgIcon 染色方案图标
        string icon = _fashionDressDataCfg.Icon;
        Quality.ShowImageByQuality(_imgBg, quality, false);
        
        // The icon arrives asynchronously from the ui/dye bundle and is applied only when a sprite
        // is returned.
        ResourceManager.LoadAsset("ui/dye", (sp, path) =>
        {
            if (sp != null)
            {
                UGUITools.SetSprite(_imgIcon, sp as Sprite);
            }
        }, icon);
        _txtName.text = _fashionDressDataCfg.Name;
        
        // Also stored in _unlock for SetRedPoint.
        _unlock = _model.CheckClothHasUnlock(_fashionDressDataCfg.ID);
        
        // 黑色图片
        if (_imgBlack != null)
        {
           _imgBlack.gameObject.SetActive(!_unlock); 
        }
        
        SetEquip();
    }
    
    /// <summary>
    /// The equipped mark shows only when the panel's selected fashion is equipped and its current
    /// variant ID equals this row's ID.
    /// </summary>
    private void SetEquip()
    {
        if (_imgEquip != null)
        {
            if (_model.curSelectFashionItemInfo.isEquip && _model.curSelectFashionItemInfo.curUsingClothId == _fashionDressDataCfg.ID)
            {
                _imgEquip.gameObject.SetActive(true);
            }
            else
            {
                _imgEquip.gameObject.SetActive(false);
            }
        }
    }
    
    
    /// <summary>
    /// 设置红点状态
    /// </summary>
    private void SetRedPoint()
    {
        // Without a red point image there is nothing to update.
        if (_imgRedPoint == null)
        {
            return;
        }

        // 如果有了，不要红点了
        if (_unlock)
        {
            _imgRedPoint.gameObject.SetActive(false);
            return;
        }
        
        var isFirstUnlock = _model.CheckClothIsFirstUnlock(_fashionDressDataCfg.ID);
        var enough = ItemUtil.ItemsEnougth(_fashionDressDataCfg.ClothCost);
        var isGet = _model.curSelectFashionItemInfo.isGet;
        // 是首个
        // 材料充足
        // 已解锁
        // 时装才是显示红点的
        if (isFirstUnlock && enough && isGet)
        {
            _imgRedPoint.gameObject.SetActive(true);
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(false);
        }
        
    }
    
    /// <summary>
    /// 设置选中状态
    /// </summary>
    public void Select(bool value)
    {
        // Only toggles the highlight image; selection state itself is kept by the owner.
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }
}
