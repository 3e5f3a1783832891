/*
 * Shows a tooltip for a skill or a buff: its icon, name and description, with optional extra text
 * in a second colour. Show stores the id, the extra text and the buff flag, and OnShow reads the
 * skill or buff config to fill the panel. A mouse-down outside the mask areas sets a flag that
 * Update uses to hide the window. The background grows with the description text, and the tip is
 * placed next to an item tip when TipUtil can do so.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wnd skill tip.
/// </summary>
public class WndSkillTip : WndBase
{
	/// <summary>
	/// Subclasses can override these paths; by default only "mask" limits where a click keeps the
	/// tip open.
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

	protected GameObject _mask1;

	protected GameObject _mask2;

	private Text _name;

	private Text _desc;

	private string _extendDesc;

	private Image _bgImg;

	private Image _icon;

	private RectTransform _bgRT;

	private int _skillId;

	private bool _closeByClick;

	private bool _isBuffer;

	private float _width = 350f;
	private float _height = 280f;

	public override void Init()
	{
		base.Init();
		wndType = WndType.NeedBg;
		_uiLayerConfig = UIConfig.UILayer.toppopup;
		// Registered in Init rather than OnShow, so the handler stays attached while the window is
		// hidden and OnMouseDown checks visibility itself.
		EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
	}

	public void Show(int sId, string extendDesc = "", bool isBuffer = false)
	{
		_skillId = sId;
		_closeByClick = false;
		_extendDesc = extendDesc;
		_isBuffer = isBuffer;
		IsVisible = true;
	}

	/// <summary>
	/// Hiding is deferred from the mouse-down handler to Update, which clears the flag once it has
	/// acted.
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
		_bgImg = this.GetComponent<Image>("bg");
		_name = this.GetComponent<Text>("name");
		_desc = this.GetComponent<Text>("descript");
		_icon = this.GetComponent<Image>("icon");
		if (maskPath1 != null)
		{
			_mask1 = GetGameObject(maskPath1);
		}
		if (maskPath2 != null)
		{
			_mask2 = GetGameObject(maskPath2);
		}
		_bgRT = GetGameObject("bg").transform as RectTransform;
		// A top-left pivot at the origin lets the background extend downward when AdjustBgSize
		// lowers its bottom edge.
		_bgRT.pivot = Vector2.up;
		_bgRT.anchoredPosition = Vector2.zero;
		Vector2 size = _bgRT.sizeDelta;
		_width = size.x;
		_height = size.y;
	}

	protected void DoShow(string url, string name, string desc)
	{
		_name.text = name;
		_desc.text = desc + "\n<color=#0bd8f6>" + _extendDesc + "</color>";
		AdjustBgSize();
		LoadAsset("ui/skillicon", url, _icon);

		RectTransform rt = Util.GetComponent<RectTransform>(CachedGo, "");
		// _width and _height come from the background size read in InitUI; if no item tip adjusts
		// the position, a fixed 350 by 271 size is used instead.
		bool hasAdjustByItemTips = TipUtil.UpdatePosByItemTip(CachedTramsform, _width, _height);
		if (!hasAdjustByItemTips)
		{
			TipUtil.UpdatePos(rt, 350, 271, true);
		}
	}

	protected override void OnShow()
	{
		base.OnShow();
		string iconName = "";
		string name = "";
		string desc = "";
		if (_isBuffer)
		{
			ConfigBuffconfig buffData = ConfigManager.GetConfig<ConfigBuffconfig>(_skillId);
			// A missing buff or skill config leaves the panel unfilled.
			if (buffData == null)
			{
				return;
			}
			iconName = buffData.ResName;
			name = buffData.Name;
			desc = buffData.Desc;
		}
		else
		{
			ConfigSkillconfig skillData = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
			if (skillData == null)
			{
				return;
			}
			iconName = skillData.IconName;
			name = skillData.Name;
			desc = skillData.Desc;
		}
		DoShow(iconName, name, desc);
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
		ResourceManager.LoadAsset(path, delegate (Object o, string p)
		{
			Sprite sp = o as Sprite;
			UGUITools.SetSprite(img, sp);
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

	protected virtual bool CheckCloseByClick()
	{
		// Starts as true, so with no active first mask the click never closes the tip; with the
		// first mask active, a click outside it closes the tip unless it lands inside an active
		// second mask.
		bool r = true;
		if (null != _mask1 && _mask1.activeInHierarchy)
		{
			r = RectTransformUtility.RectangleContainsScreenPoint(_mask1.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
		}
		if (!r && null != _mask2 && _mask2.activeInHierarchy)
		{
			r = RectTransformUtility.RectangleContainsScreenPoint(_mask2.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
		}
		return !r;
	}

	private void AdjustBgSize()
	{
		float descHeight = _desc.preferredHeight;

		Vector2 ofsMin = _bgImg.rectTransform.offsetMin;

		// Lowers the bottom edge by the text's preferred height, so a description 60 units tall
		// makes the background 60 units taller than its current size.
		_bgImg.rectTransform.offsetMin = new Vector2(ofsMin.x, ofsMin.y - descHeight);
	}
}
