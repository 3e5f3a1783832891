/*
 * Popup tip that shows a skill's name, description and icon from config. Show stores the skill ID
 * before the window is displayed, since OnShow reads it. A global mouse-down event flags a close
 * when the click lands outside the mask areas, and Update hides the window on the following
 * update. Hiding clears the texts and calls Dispose.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndPartnerSkillTip : WndBase
{
	protected GameObject _mask1;
	protected GameObject _mask2;
    private Text _name;
    private Text _desc;
    private Image _icon;

    private RectTransform _bgRT;

    private int _skillId;
    private bool _closeByClick;

    /// <summary>
    /// Subclasses can override the click-area paths; a null path skips that mask.
    /// </summary>
    protected virtual string maskPath1
    {
        get
        {
            return "mask";
        }
    }

    protected virtual string maskPath2
    {
        get
        {
            return null;
        }
    }

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
		// Registered once in Init, so clicks arrive even while the window is hidden, and
		// OnMouseDown ignores them then.
		EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
    }

    public void Show(int sId)
    {
        _skillId = sId;
        _closeByClick = false;
    }

    public override void Update()
    {
        // Closing is deferred from the click handler to Update, which hides the window on the
        // first update after a qualifying click.
        if (_closeByClick && IsVisible)
        {
            _closeByClick = false;
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _name = GetComponent<Text>("name");
        _desc = GetComponent<Text>("descript");
        _icon = GetComponent<Image>("icon");

        if (maskPath1 != null)
        {
            _mask1 = GetGameObject(maskPath1);
        }

        if (maskPath2 != null)
        {
            _mask2 = GetGameObject(maskPath2);
        }

        _bgRT = GetGameObject("bg").transform as RectTransform;
        // A pivot of (0,1) puts the background's origin at its top-left. Its size then replaces
        // the default _width and _height used for positioning.
        _bgRT.pivot = Vector2.up;
        _bgRT.anchoredPosition = Vector2.zero;
        Vector2 size = _bgRT.sizeDelta;
        _width = size.x;
        _height = size.y;
    }

    protected override void OnShow()
    {
        base.OnShow();
        ConfigSkillconfig skill = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        if (null == skill)
        {
            Log.LogError("技能数据不存在:id = " + _skillId);
            return;
        }
        string icon = skill.IconName;
        string name = skill.Name;
        string desc = string.Empty;
        ConfigSkilldesc skillDesc = ConfigManager.GetConfig<ConfigSkilldesc>(_skillId);
        if (skillDesc != null)
        {
            desc = skillDesc.Des;
        }
        _name.text = name;
        _desc.text = desc;
        LoadAsset("ui/skillicon", icon, _icon);
        RectTransform wndRt = Util.GetComponent<RectTransform>(CachedGo, "");
        // The tip is placed beside an item tip when TipUtil can do so; otherwise it falls back to
        // a fixed size of 350 by 271.
        if (!TipUtil.UpdatePosByItemTip(CachedTramsform, _width, _height))
        {
            TipUtil.UpdatePos(wndRt, 350, 271, true, 0, 0);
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
		ResourceManager.LoadAsset(path, (o,p) =>
		{
			var tex = o as Sprite;
			UGUITools.SetSprite(img, tex);
		}, resName);
    }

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
	/// withIn starts true, so with no active mask a click never closes the window. mask2 is tested
	/// only when the click is outside mask1. The result is true when the click is outside every
	/// active mask tested.
	/// </summary>
	protected virtual bool CheckCloseByClick()
	{
		bool withIn = true;
		if (null != _mask1 && _mask1.activeInHierarchy)
		{
			withIn = RectTransformUtility.RectangleContainsScreenPoint(_mask1.transform as RectTransform,
							Input.mousePosition, Main.Instance.UICamera);
		}

		if (!withIn && null != _mask2 && _mask2.activeInHierarchy)
		{
			withIn = RectTransformUtility.RectangleContainsScreenPoint(_mask2.transform as RectTransform,
							Input.mousePosition, Main.Instance.UICamera);
		}
		return !withIn;
	}

	/// <summary>
	/// Defaults used until InitUI reads the background size.
	/// </summary>
	private float _width = 350;
	private float _height = 280;
}
