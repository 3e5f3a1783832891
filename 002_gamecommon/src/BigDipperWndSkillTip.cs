/*
 * Pop-up tip for one star skill or buff. Show stores which id to display. OnShow then reads the
 * name, description and icon from ConfigStarsskill, or from ConfigBuffconfig for buffs, grows the
 * background to fit, and places the tip. A global mouse-down handler marks the tip for closing
 * when a click lands outside the mask areas, and Update hides it later. Subclasses can change the
 * mask paths and the click test.
 */
using UnityEngine;
using UnityEngine.UI;

class BigDipperWndSkillTip : WndBase
{
    /// <summary>
    /// Default size, replaced in InitUI by the bg rect's size and passed to TipUtil for placement.
    /// </summary>
    private float _width = 350f;
    private float _height = 280f;
    protected GameObject _mask1;
    protected GameObject _mask2;

    /// <summary>
    /// Area where clicks keep the tip open; returning null skips it.
    /// </summary>
    protected virtual string maskPath1
    {
        get { return "mask"; }
    }

    protected virtual string maskPath2
    {
        get { return null; }
    }

    private Text _name;
    private Text _desc;
    private string _extendDesc;

    private Image _bgImg;
    private Image _icon;
    private RectTransform _bgRT;

    private int _skillId;
    private bool _closeByClick;
    private bool _isBuffer;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
    }

    /// <summary>
    /// Only stores data; OnShow reads _skillId and _isBuffer to fill the text and icon.
    /// </summary>
    public void Show(DipperSkillInfo info, string extendDesc = "")
    {
        _isBuffer = info.IsBuffer;
        _skillId = info.SkillId;
        // Clears any close request left from an earlier click.
        _closeByClick = false;
        _extendDesc = extendDesc;
    }

    /// <summary>
    /// The hide happens here rather than in the mouse handler, on the frame update after the click
    /// was flagged.
    /// </summary>
    public override void Update()
    {
        if (_closeByClick && IsVisible)
        {
            _closeByClick = false;
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _bgImg = GetComponent<Image>("bg");
        _name = GetComponent<Text>("name");
        _desc = GetComponent<Text>("descript");
        _icon = GetComponent<Image>("icon");

        if (null != maskPath1) { _mask1 = GetGameObject(maskPath1); }
        if (null != maskPath2) { _mask2 = GetGameObject(maskPath2); }
        _bgRT = GetGameObject("bg").transform as RectTransform;
        // A top-left pivot at zero position makes the background grow downward when AdjustBgSize
        // lowers its bottom edge.
        _bgRT.pivot = Vector2.up;
        _bgRT.anchoredPosition = Vector2.zero;
        Vector2 size = _bgRT.sizeDelta;
        _width = size.x;
        _height = size.y;
    }

    protected override void OnShow()
    {
        base.OnShow();
        string iconName = "";
        string name = "";
        string desc = "";
        var config = ConfigManager.GetConfig<ConfigStarsskill>(_skillId);
        if (null != config)
        {
            iconName = config.Icon;
            name = config.Name;
            desc = config.Description;
        }
        // For buffs the buff config overrides the skill fields. If neither config is found, name,
        // description and icon stay empty.
        if (_isBuffer)
        {
            var bufferConfig = ConfigManager.GetConfig<ConfigBuffconfig>(_skillId);
            if (null != bufferConfig)
            {
                iconName = bufferConfig.ResName;
                name = bufferConfig.Name;
                desc = bufferConfig.Desc;
            }
        }
        _name.text = name;
        _desc.text = desc;
        AdjustBgSize();
        LoadAsset("ui/skillicon", iconName, _icon);
        RectTransform rt = Util.GetComponent<RectTransform>(CachedGo, "");
        // Tries to place the tip relative to an item tip first, and falls back to a fixed 350 by
        // 271 placement.
        if(!TipUtil.UpdatePosByItemTip(CachedTramsform, _width, _height))
        {
            TipUtil.UpdatePos(rt, 350f, 271f, true, 0f, 0f);
        }
        
    }

    protected override void OnHide()
    {
        base.OnHide();
        _name.text = "";
        _desc.text = "";
        Dispose();
    }

    private void LoadAsset(string path, string resName, Image img)
    {
        ResourceManager.LoadAsset(path, (o, p) =>
        {
            Sprite spt = o as Sprite;
            UGUITools.SetSprite(img, spt);
        }, resName);
    }

    /// <summary>
    /// Registered in Init for every mouse-down; ignored while the tip is hidden or has no
    /// GameObject.
    /// </summary>
    protected virtual void OnMouseDown(object obj)
    {
        if (!IsVisible || null == CachedGo)
        {
            return;
        }

        if (CheckCloseByClick())
        {
            _closeByClick = true;
        }
    }

    /// <summary>
    /// Returns true when the click is outside every active mask. If no mask is active, bInZone
    /// stays true and clicks never close the tip. With mask1 missed and mask2 null, bInZone is
    /// false and the method returns true.
    /// </summary>
    protected virtual bool CheckCloseByClick()
    {
        bool bInZone = true;
        if (null != _mask1 && _mask1.activeInHierarchy)
        {
            bInZone = RectTransformUtility.RectangleContainsScreenPoint(_mask1.transform as RectTransform,
                Input.mousePosition, Main.Instance.UICamera);
        }

        if (!bInZone && null != _mask2 && _mask2.activeInHierarchy)
        {
            bInZone = RectTransformUtility.RectangleContainsScreenPoint(_mask2.transform as RectTransform,
                Input.mousePosition, Main.Instance.UICamera);
        }

        return !bInZone;
    }

    /// <summary>
    /// Moves the bottom edge down by the description's preferred height. For example, offsetMin.y
    /// of -20 and a preferred height of 60 give -80.
    /// </summary>
    private void AdjustBgSize()
    {
        float preferredHeight = _desc.preferredHeight;
        var offsetmin = _bgImg.rectTransform.offsetMin;
        _bgImg.rectTransform.offsetMin = new Vector2(offsetmin.x, offsetmin.y - preferredHeight);

    }
}
