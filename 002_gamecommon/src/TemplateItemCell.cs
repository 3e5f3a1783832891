/*
 * Cell that shows a configured item by template id. Setting templateId looks up the config, runs
 * UpdateCell, then sets the star, rank, operate-state and fragment badges according to item type.
 * GetIconPath derives the bundle and asset from the config, UpdateBorder draws a quality frame,
 * and UpdateText formats the count into scaled units. Clicking a cell that has a template raises
 * _onClick and, unless useDefaultClick is off, opens the item tip window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRIBETEC.UI;


/// <summary>
/// 配置表格相关视图单元，可以实例化到列表中。
/// </summary>
public class TemplateItemCell : CellBase
{
    /// <summary>
    /// Menu set passed to the tip window when it opens from a click.
    /// </summary>
    protected ItemMenuType _autoShowMenus = ItemMenuType.GainWay;
    private int _templateId = -1;
    private GameObject _zhenpinGo;
    protected long _count;
    protected ConfigItemBase _template;
    /// <summary>
    /// Shows the count text even for counts below 2.
    /// </summary>
    public bool needShowTextCountAways;
    /// <summary>
    /// A value of 0 or more overrides the template's quality in both the frame and the tip; -1 uses
    /// the template's own quality.
    /// </summary>
    public int fakeQulity = -1;//是否需要显示不是配置表的品质
    /// <summary>
    /// 当前道具tip显示的菜单，默认为GainWay，开发者可以根据自己的需求改变
    /// </summary>
    public ItemMenuType autoShowMenus {
        get {
            return _autoShowMenus;
        }
        set {
            _autoShowMenus = value;
        }
    }
    /// <summary>
    /// 对应物品的标记
    /// </summary>
    public ItemFlag itemFlag{
        get;
        set;
    }
    public object flagValue {
        get;
        set;
    }

    public bool useDefaultClick = true;

    protected override void Init()
    {
        base.Init();
        _zhenpinGo = UGUITools.Find(go, "zhenpin");
    }

    /// <summary>
    /// Cells without a template swallow the click entirely, so _onClick is not raised for empty
    /// cells.
    /// </summary>
    protected override void OnClick(GameObject go)
    {
        if(null == go)
        {
            Log.LogError("null == go");
            return;
        }

        if(template == null)
        {
            return;
        }

        base.OnClick(go);

        if(!useDefaultClick)
        {
            return;
        }

        WndTemplateItemTip tip = ViewManager.Get<WndTemplateItemTip>();
        if (template != null)
        { 
            // Type 36 forces quality 0 in the tip, which matches the frame drawn by UpdateBorder.
            tip.fakeQuality = template.Type == 36 ? 0 : fakeQulity;
            tip.Show(template, _autoShowMenus, TipCloseOptions.Out);
        }
    }

	/// <summary>
	/// Behaves like a click, so it also raises _onClick.
	/// </summary>
	public void ShowTip()
	{
        OnClick(go);
	}

    /// <summary>
    /// 道具模板ID，参考ItemTemplate，用于获取图标、背景品质等靠ID来标识的表现
    /// </summary>
    public virtual int templateId {
        get {
            return _templateId;
        }
        set {
            // The same id skips the refresh unless the icon still has no sprite, so reassigning it
            // retries the load. An id of 0 is treated as empty and logs no error.
            if (_templateId != value || null == _icon.sprite)
            {
                _templateId = value;
                _template = ConfigManager.GetConfig<ConfigItemBase>(_templateId);
                if(_templateId != 0 && _template == null)
                {
                    Log.LogError("道具表不存在ID： " + _templateId + " 的数据，导致道具图标没法显示！");
                }

                UpdateCell();
                //道具星星
                if (_template!=null && _template.Type == 30)
                {
                    ConfigItemstarsequip equipData = _template as ConfigItemstarsequip;
                    SetStarVisible(equipData != null, equipData != null ? equipData.ExtendAttrNum : 0);
                    
                }
                else if (_template != null && _template.Type==35)
                {
                    ConfigItemholyequip equipHolyData = _template as ConfigItemholyequip;
                    SetStarVisible(equipHolyData != null, equipHolyData != null ? equipHolyData.StarNum : 0);
                    SetRankVisible(false, 0);
                }
                else if (_template != null && _template.Type==36)
                {
                    ConfigItemgodmark equipGodMarkData = _template as ConfigItemgodmark;
                    SetStarVisible(equipGodMarkData != null, equipGodMarkData != null ? equipGodMarkData.StarNum : 0);
                    SetRankVisible(false, 0);
                }
                else
                {
                    ConfigItemequip equipData = _template as ConfigItemequip;
                    SetRankVisible(equipData != null, equipData != null ? equipData.Rank : 0);
                    SetStarVisible(equipData != null, equipData != null ? equipData.ExtendAttrNum : 0);
                }

                //道具操作状态
                SetOperateState(GetOperateState(template));
                if (_template!=null)
                {
                    // The fragment mark is shown only when the template names a fragment icon.
                    SetFragmentVisible(!string.IsNullOrEmpty(_template.FragmentIcon));
                }
                else
                {
                    SetFragmentVisible(false);
                }

            }
        }
    }

    /// <summary>
    /// 道具模板
    /// </summary>
    public ConfigItemBase template {
        get {
            return _template;
        }
    }

    /// <summary>
    /// 道具数量，小于2时不显示数量。
    /// </summary>
    public long count {
        get {
            return _count;
        }
        set {
            if (_count != value)
            {
                _count = value;
                UpdateText();
            }
        }
    }

    /// <summary>
    /// Swaps the icon to a fixed placeholder sprite, first releasing the previous bundle's
    /// reference and then taking one on the new bundle.
    /// </summary>
    public void UpdateEmptyIcon()
    {
        if (!string.IsNullOrEmpty(_bundleName))
        {
            ResourceManager.RemoveRef(_bundleName);
        }
        _bundleName = "ui/common";
        _assetName = "s-tou";

        ResourceManager.AddRef(_bundleName);
        if (string.IsNullOrEmpty(_assetName))
        {
            ResourceManager.LoadAsset(_bundleName, OnLoaded, "");
        }
        else
        {
            ResourceManager.LoadAsset(_bundleName, OnLoaded, _assetName);
        }
    }

    /// <summary>
    /// With no Folder, Icon names the bundle and the asset name stays null, so an empty asset name
    /// is passed to the load. With a Folder, Folder is the bundle and Icon the asset. With no
    /// template both names are empty, and UpdateIcon clears the icon.
    /// </summary>
    protected override void GetIconPath()
    {
        if (_template != null)
        {
            if (string.IsNullOrEmpty(_template.Folder))
            {
                _bundleName = _template.Icon;
                _assetName = null;
            }
            else
            {
                _bundleName = _template.Folder;
                _assetName = _template.Icon;
            }
        }
        else
        {
            _bundleName = string.Empty;
            _assetName = string.Empty;
        }
    }


    protected override void UpdateBorder()
    {
        if (null != _zhenpinGo)
        {
            // The zhenpin marker follows the template's IsZhenpin flag. Without a template, the
            // frame sprite is cleared and the image disabled.
            _zhenpinGo.SetActive(_template != null && _template.IsZhenpin);
        }

        if (_template == null)
        {
            UGUITools.SetSprite(_border, null);
            _border.enabled = (null != _border.sprite);
            return;
        }

        // The frame uses fakeQulity when it is 0 or more; otherwise it uses the template quality.
        int quality = fakeQulity >= 0 ? fakeQulity : _template.Quality;
        if (_template != null && _template.Type == 36)
        {
            // Type 36 always shows quality 0, in the frame and in this cell's tooltip.
            quality = 0;
        }

        Quality.ShowImageByQuality(_border, quality, setNative);
    }

    protected override void UpdateText()
    {
        
        if (null == _text)
        {
            return;
        }
        // Counts below 2 hide the text unless needShowTextCountAways is set.
        if (_template == null || (_count < 2 && !needShowTextCountAways))
        {
            _text.enabled = false;
            return;
        }
        _text.enabled = true;
        _text.fontSize = 20;
        // Bands by count: below 10,000 the raw number is shown; up to 99,999 a decimal in
        // ten-thousands (25,000 gives 2.5); up to 99,999,999 truncated ten-thousands (123,456
        // gives 12); up to 999,999,999 a decimal in hundred-millions; then truncated
        // hundred-millions; and from 10^14 up, truncated multiples of 10^14. Each band is paired
        // with a localized word.
        if (_count < 10 * 1000)
        {
            _text.text = _count.ToString();
        }
        else if (_count >= 10 * 1000 && _count < 10 * 10 * 1000)
        {//1w-10w w
            _text.text = string.Format(LanguageManager.GetWord(1000154), Mathf.Round(_count) / 10000f);
        }
        else if (_count >= 10 * 10 * 1000 && _count < 100 * 1000 * 1000L)
        {//10w-1亿 w
            // 不四舍五入，截取
            _text.text = (_count / 10000) + LanguageManager.GetWord(1000155);
        }
        else if (_count >= 100 * 1000 * 1000L && _count < 1000 * 1000 * 1000L)
        {//1亿-10亿 亿
            // For example, 250,000,000 gives 2.5 to the localized pattern.
            _text.text = string.Format(LanguageManager.GetWord(1000156), Mathf.Round(_count) / 100000000f);
        }
        else if (_count >= 1000 * 1000 * 1000L && _count < 100 * 1000L * 1000 * 1000 * 1000)
        {//10亿-百万亿 亿
            // 不四舍五入，截取
            _text.text = (_count / (100000000)) + LanguageManager.GetWord(1000157);
        }
        else
        {//百万亿以上
            // 不四舍五入，截取
            _text.text = (_count / (100000000 * 1000000L)) + LanguageManager.GetWord(1000158);
        }
    }

    /// <summary>
    /// Differs from the base by keying references on the bare bundle name and skipping empty names.
    /// SetAlpha(0) hides the icon during the load, and OnLoaded restores _alpha once a sprite
    /// arrives.
    /// </summary>
    protected override void UpdateIcon()
    {
        Color cellColor = _icon.color;
        cellColor.a = (null == _icon.sprite)
            ? 0
            : _alpha;
        _icon.color = cellColor;
        if (!string.IsNullOrEmpty(_bundleName))
        {
            ResourceManager.RemoveRef(_bundleName);
        }
        GetIconPath();
        SetAlpha(0);
        if (!string.IsNullOrEmpty(_bundleName))
        {
            ResourceManager.AddRef(_bundleName);
            if (string.IsNullOrEmpty(_assetName))
            {
                // An empty asset name is passed when only a bundle is known.
                ResourceManager.LoadAsset(_bundleName, OnLoaded, "");
            }
            else
            {
                ResourceManager.LoadAsset(_bundleName, OnLoaded, _assetName);
            }
        }
        else
        {
            OnLoaded(null);
        }
    }

    public virtual void SetDataObj(object obj)
    {
        
    }

    public virtual void SetDataConfig(object obj)
    {
        
    }

    public override void Dispose()
    {
        base.Dispose();
        if (null != _bundleName)
        {
            ResourceManager.RemoveRef(_bundleName);
        }
    }
}
