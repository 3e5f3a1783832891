/*
 * Wraps one career-choice entry. The constructor finds the entry's icon, highlight and name text
 * by child path and hooks a click listener that passes this wrapper to onClick. Assigning a
 * non-null Info loads that career's icon sprite asynchronously from a login UI bundle; the bundle
 * name can carry a suffix taken from the platform setting. The remaining public methods set
 * visibility, highlight, click enabling and anchored position.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CareerItemView
{
	private GameObject _go;
	private RectTransform _goRT;
	private UIEventListener _listener;
	private Image _careerIcon;
	private Image _imgSelect;
	private Text _nameText;
	private ConfigCareerinstroduce _template;
	private LoginModel _loginModel;

	public Action<CareerItemView> onClick;

	public CareerItemView(GameObject go)
	{
		_go = go;
		_loginModel = ModelManager.Get<LoginModel>();
		InitView();
	}

	private void InitView()
	{
		_goRT = _go.GetComponent<RectTransform>();
		_careerIcon = UGUITools.GetComponent<Image>(_go,"careerImg");
		_imgSelect = UGUITools.GetComponent<Image>(_go,"selected");
		_nameText = UGUITools.GetComponent<Text>(_go,"nameText");
		_listener = UGUITools.AddMissingComponent<UIEventListener>(_go);
		// Assigning, rather than combining, replaces any click handler already on the listener.
		_listener._onClick = new Action<GameObject>(ItemViewClickHandler);
		
		SetSelected(false);
	}

	private void ItemViewClickHandler(GameObject go)
	{
		if(onClick != null)
		{
			onClick(this);
		}
	}

	public void SetSelected(bool value)
	{
		if(_imgSelect != null)
		{
			_imgSelect.gameObject.SetActive(value);
		}
	}

	public ConfigCareerinstroduce Info
	{
		get{return _template;}
		set
		{
			_template = value;
			if(_template != null)
			{
				UpdateView();
			}
		}
	}

	private void UpdateView()
	{
		// The sprite name is the career icon name plus "00"; an icon name "abc" becomes "abc00".
		string careerName = CareerUtil.GetCareerIconName(_template.ID) + "00";

		string uiPath = "ui/login";
		string createRoleWnd = _loginModel.platSettingCfg.createRoleWnd;
		if (!string.IsNullOrEmpty(createRoleWnd))
		{
			// Only the part after the last underscore is used. A setting of "x_y_b" gives
			// "ui/login_b"; a setting with no underscore appends the whole string.
			string[] strs = createRoleWnd.Split('_');
			string suffix = strs[strs.Length - 1];
			uiPath = string.Format("{0}_{1}", uiPath, suffix);
		}

		// A reference is added on the bundle before the asynchronous load. careerName goes along
		// as the last argument, and the callback sets the sprite it receives.
		ResourceManager.AddRef(uiPath);
		ResourceManager.LoadAsset(uiPath, (o,path)=>
		{
			UGUITools.SetSprite(_careerIcon,o as Sprite);
		},careerName);
	}

	public void SetActive(bool value)
	{
		_go.SetActive(value);
	}

	public void SetEnable(bool value)
	{
		_listener.enable = value;
	}

	public void SetPos(Vector3 pos)
	{
		_goRT.anchoredPosition3D = pos;
	}
}
