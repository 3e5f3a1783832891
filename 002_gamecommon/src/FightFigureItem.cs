/*
 * Shows one floating combat number. Init stores the parent and config and resolves colors. SetText
 * then takes a record and a txtHurt prefab instance from RecycleManager pools, fills the type and
 * value texts, and sets up the scale tweens, fade, background, gradient, shadow and outline. Init
 * must come before SetText, because SetText reads the parent, colors and config that Init stores.
 * Clean and EnableAnimation need a SetText call that got a prefab, and Clean returns the instance
 * and record to their pools.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class FightFigureItem
{
    /// <summary>
    /// Pool key for RecycleFightFigureInfoData records; the next one keys txtHurt prefab instances.
    /// SetText and GetHurtGo pop from these pools, and Clean pushes back to them.
    /// </summary>
    private readonly int FIGURE_INFO_SAVE_KEY = RecycleManager.GetRecycleId(typeof(RecycleFightFigureInfoData).Name);
    private readonly int HURT_GO_SAVE_KEY = RecycleManager.GetRecycleId("txtHurt");

	public RoleBase roleBase;
	public float speedRandomX;
	public float speedRandomY;
	public bool isInScreen = true;
    /// <summary>
    /// Static, so every item shares one cache of parsed colors, keyed by the recycle id of the
    /// color string.
    /// </summary>
    private static Dictionary<int, Color32> _recycleColorMap = new Dictionary<int, Color32>();
	/// <summary>
	/// GetRecycleColor returns this for an empty color string, so any unset config color becomes
	/// white.
	/// </summary>
	private Color32 defaultColor = Color.white;
	private Color32 _color = Color.white;
	private Color32 _topColor = Color.white;
	private Color32 _bottomColor = Color.white;
	private Color32 _outlineColor = Color.white;
	private Color32 _shadowColor = Color.white;
	private RectTransform _parentTrans;
	private RectTransform _rt;
	private ConfigFightfigure _config;
    private RecycleFightFigureInfoData _infoData;
	private bool _hasOutline= false;
	private bool _hasShadow = false;
    private float _createTime = 0f;

    public RectTransform rectTransform
    {
        get { return _rt; }
    }
    public ConfigFightfigure Config
    {
		get { return _config; }
    }

    public float createTime
    {
        get { return _createTime; }
    }

    public void Dispose()
	{
		Clean();
	}
	/// <summary>
	/// Clean needs _infoData set by SetText. _infoData.Clean leaves go untouched, so go can be
	/// pushed after it. go is then nulled before the record is pushed, so a popped record always
	/// gets its prefab from GetHurtGo.
	/// </summary>
	public void Clean()
	{
        isInScreen = false;
        _rt = null;
		_parentTrans = null;
        roleBase = null;
        speedRandomX = 0;
        speedRandomY = 0;
        _createTime = 0f;
        _infoData.Clean();
        RecycleManager.PushUnityObj(HURT_GO_SAVE_KEY, _infoData.go, null, 10);
        _infoData.go = null;
        RecycleManager.PushObj(FIGURE_INFO_SAVE_KEY,_infoData,10);
	}
	public void Init(RectTransform rtParent, ConfigFightfigure config)
	{
		// createTime exposes this Time.time stamp.
		_createTime = Time.time;
		_parentTrans = rtParent;
		SetConfig(config);
	}

	/// <summary>
	/// 设置动画是否开启，据说可以优化性能
	/// </summary>
	/// <param name="isEnable"></param>
	public void EnableAnimation(bool isEnable)
	{
		TweenScale ts = null;
		// Index 0 is the grow tween and index 1 the shrink-back tween. After
		// SetScaleAnimationParam the list holds 0 or 2 of them.
		if (_infoData.tsList.Count > 0)
		{
			ts = _infoData.tsList[0];
			ts.enabled = isEnable;
		}
        if (_infoData.tsList.Count == 2)
		{
			ts = _infoData.tsList[1];
			ts.enabled = isEnable;
		}
			
        // The fade is forced off whenever the config has no alpha change, even when enabling.
        if (_infoData.tUIalpha != null){
			if (_config.isAlphaChange)
			{
				_infoData.tUIalpha.enabled = isEnable;
			}else{
				_infoData.tUIalpha.enabled = false;
			}
		}
	}


	/// <summary>
	///设置伤害数字  
	/// </summary>
	/// <param name="txtInfo"></param>
	public void SetText(string[] txtInfo)
	{
		// txtInfo must be exactly [type, value]. Any other length logs an error and leaves the
		// item unchanged.
		if (2 != txtInfo.Length)
		{
            Log.LogError("2 != txtInfo.Length: " + txtInfo);
			return;
		}
		string type = txtInfo[0];
		string content = txtInfo[1];
        // A record whose go is null, as every record pushed by Clean is, gets a prefab instance
        // plus its RectTransform and the children named type, num and bg.
        RecycleFightFigureInfoData infoData = RecycleManager.PopObj<RecycleFightFigureInfoData>(FIGURE_INFO_SAVE_KEY);
		if (infoData == null)
		{
		    infoData = new RecycleFightFigureInfoData();
		}
		if (infoData.go == null)
		{
		    infoData.go = GetHurtGo();
		    if (infoData.go == null)
		    {
				// No instance could be made, so this returns before _infoData is assigned.
				return; 
		    }
		    infoData.rt = UGUITools.GetComponent<RectTransform>(infoData.go, "");
			infoData.typeText = UGUITools.GetComponent<Text>(infoData.go, "type");
			infoData.contentTxt = UGUITools.GetComponent<Text>(infoData.go, "num");
			infoData.bgImg = UGUITools.GetComponent<Image>(infoData.go, "bg");
		}
		_infoData = infoData;
		_rt = infoData.rt;
        _rt.position = new Vector3(0, 0, 0);
        string fontName = null;
        string fontNameInBundle = null;
		// Gold pickups use the TTF font, and every other type uses the white bitmap number font.
		if( type == ResUrlDefine.PIAO_JINBI )
		{
            fontName = "font/fzhtjw.ttf";
            fontNameInBundle = "fzhtjw";
		}
		else
		{
            fontName = "bmfont/battlevaluewhite/battlevaluewhite.fontsettings";
            fontNameInBundle = "BattleValueWhite";
        }
		// Passing false keeps the prefab's local position, rotation and scale under the new parent
		// instead of its world values.
		_infoData.rt.SetParent(_parentTrans, false);
		_infoData.typeText.text = type;
        _infoData.contentTxt.font = ResourceManager.GetAsset(fontName, fontNameInBundle) as Font;
		_infoData.contentTxt.text = content;
        _infoData.contentTxt.fontSize = 20;
        _infoData.contentTxt.color = _color;

		// The effects below reuse components cached on infoData, or add them to the num text
		// object.
		SetAnimationParam();
		SetImageBg(infoData);
		SetFontGradientColor(infoData, _infoData.contentTxt.gameObject, true);
		SetFontShadow(infoData, _infoData.contentTxt.gameObject, true);
		SetFontOutLine(infoData, _infoData.contentTxt.gameObject, true);
	}

    private GameObject GetHurtGo()
    {
        // A pooled instance is preferred. Without one, the txthurt prefab asset is instantiated,
        // or null is returned with an error if the asset is unavailable.
        GameObject result = RecycleManager.PopGo(HURT_GO_SAVE_KEY);
        if (result == null)
        {
			UnityEngine.Object obj = ResourceManager.GetAsset("prefab/ui/txthurt", "txtHurt");
			if (obj != null) {
				result = GameObject.Instantiate (obj) as GameObject;
			} else {
				Log.LogError ("prefab/ui/txthurt已经销毁/或者没加依赖，无法实例化");
				return null;
			}
        }
        return result;
    }

	private void SetAnimationParam()
	{
		GameObject go = null;
        go = _rt.gameObject;
		SetScaleAnimationParam(go);
		SetAlphaAnimationParam(go);
	}

	private void SetScaleAnimationParam(GameObject go)
	{
        List<TweenScale> tweenScales = _infoData.tsList;
		// A record should hold 0 tweens (fresh) or 2 (reused). Any other count destroys those
		// components and clears the list.
		if (0 != tweenScales.Count && 2 != tweenScales.Count)
		{
            Log.LogError("2 != tweenScales.Length");
			for (int i = 0; i < tweenScales.Count; i++) {
				UnityEngine.Object.Destroy(tweenScales[i]);
				
			}
            _infoData.tsList.Clear();
		}
		TweenScale ts = null;
		// With an empty list, tween components already on the instance are reused by index before
		// new ones are added.
		TweenScale[] existingScales = go.GetComponents<TweenScale>();
		if (0 != tweenScales.Count)
		{
			ts = tweenScales[0];
		}
		else
		{
			if (existingScales.Length >= 1)
			{
				ts = existingScales[0];
			}
			else
			{
				ts = go.AddComponent<TweenScale>();
			}
            _infoData.tsList.Add(ts);
		}
		// The first tween grows from beginSize to endSize over scaleTime. An endSize of 0 means no
		// size change, so from and to are both beginSize.
		ts.enabled = true;
		ts.ResetToBeginning();
		ts.from = Vector3.one * _config.beginSize;
		if (_config.endSize == 0)
		{
			ts.to = Vector3.one * _config.beginSize;
		}
		else
		{
			ts.to = Vector3.one * _config.endSize;
		}
		ts.duration = _config.scaleTime;
		// tweenScales is the same list as tsList. After the Add above the count is 1, so the
		// second tween comes from the existing components or is added.
		if (2 == tweenScales.Count)
		{
			ts = tweenScales[1];
		}
		else
		{
			if (existingScales.Length >= 2)
			{
				ts = existingScales[1];
			}
			else
			{
				ts = go.AddComponent<TweenScale>();
			}
            _infoData.tsList.Add(ts);
		}
		ts.enabled = true;
		ts.ResetToBeginning();
		// The second tween starts after the grow plus the hold and returns to beginSize over
		// endScaleTime. Example: beginSize 1, endSize 1.5, scaleTime 0.1, scaleKeepTime 0.3 and
		// endScaleTime 0.2 give 1 to 1.5 by 0.1 s, a hold until 0.4 s, and a return to 1 at 0.6 s.
		ts.delay = _config.scaleTime + _config.scaleKeepTime;
		if( _config.endSize == 0 ){
			ts.from = Vector3.one * _config.beginSize;
		}else{
			ts.from = Vector3.one * _config.endSize;
		}
		ts.to = Vector3.one * _config.beginSize;
		ts.duration = _config.endScaleTime;
    }

    private void SetAlphaAnimationParam(GameObject go)
    {
        TweenUIAlpha tweenUIAlpha = _infoData.tUIalpha;
		// The CanvasGroup and fade tween are added only the first time a fading config meets this
		// record.
		if( _config.isAlphaChange && null == tweenUIAlpha){
            CanvasGroup c = UGUITools.AddMissingComponent<CanvasGroup>(go);
			tweenUIAlpha = UGUITools.AddMissingComponent<TweenUIAlpha>(go);
			tweenUIAlpha.includeChildren = true;
			_infoData.tUIalpha = tweenUIAlpha;
		}
		// A tween left from an earlier fading config is reset to opaque, then disabled when the
		// current config does not fade.
		if (tweenUIAlpha != null)
		{
			tweenUIAlpha.value = 1;
			tweenUIAlpha.enabled = _config.isAlphaChange;
		}
		// When fading, the block above guarantees tweenUIAlpha is non-null, and it runs from 1 to
		// 0 over existTime.
		if( _config.isAlphaChange ){
			tweenUIAlpha.duration = _config.existTime;
			tweenUIAlpha.from = 1;
			tweenUIAlpha.to = 0;
			tweenUIAlpha.ResetToBeginning();
		}
	}

	private void SetImageBg(RecycleFightFigureInfoData figureInfo)
	{
        // An empty Picture hides the background. Otherwise the sprite named by Picture is loaded
        // from ui/font and the image is shown.
        bool hasBackground = _config.Picture != string.Empty;
        if (!hasBackground)
        {
            figureInfo.bgImg.gameObject.SetActive(false);
            return;
        }

        figureInfo.bgImg.gameObject.SetActive(true);
        UGUITools.SetSprite(figureInfo.bgImg, ResourceManager.GetAsset("ui/font", _config.Picture) as Sprite);
    }

	private void SetFontGradientColor(RecycleFightFigureInfoData data, GameObject go,bool isNeedToOpen = true)
	{
		UIGradientColor gradientCol;
        // The cached component is reused if present, else one is fetched or added on go and cached
        // on data.
        if (data != null && data.ugc != null)
		{
            gradientCol = data.ugc;
		}
		else
		{
			gradientCol = UGUITools.AddMissingComponent<UIGradientColor>(go);
		}
        if(data != null)
        {
            data.ugc = gradientCol;
        }
		
		gradientCol.colorTop = _topColor;
		gradientCol.colorBottom = _bottomColor;
		gradientCol.enabled = isNeedToOpen;
    }

    private void SetFontOutLine(RecycleFightFigureInfoData data, GameObject go,bool needGradientColor)
	{
        Outline outline = null;
        if (data != null && data.outline != null)
        {
            outline = data.outline;
        }
		else
		{
			outline = UGUITools.AddMissingComponent<Outline>(go);
		}
        if (data != null)
        {
            data.outline = outline;
        }

		// The outline turns on only when the config names an outline color and needGradientColor
		// is true. useGraphicAlpha follows isAlphaChange so the outline fades with the text.
		// Otherwise the component stays but is disabled.
		if (_hasOutline)
		{
			if (needGradientColor)
			{
				outline.effectColor = (Color)_outlineColor;
				outline.effectDistance = new Vector2(Config.outlineSize, Config.outlineSize);
				outline.useGraphicAlpha = _config.isAlphaChange;
				outline.enabled = true;
				return;
			}
		}

		if(null != outline){ outline.enabled = false; }
	}

    private void SetFontShadow(RecycleFightFigureInfoData data, GameObject go, bool needGradientColor)
	{
        Shadow shadow = null;
        if (data != null && data.shadow != null)
        {
            shadow = data.shadow;
        }
		else
		{
			shadow = UGUITools.AddMissingComponent<Shadow>(go);
		}
        if (data != null)
        {
            data.shadow = shadow;
        }

		// Unlike the outline, enabled depends only on _hasShadow. Color and the shadowX/shadowY
		// offset are applied only when needGradientColor is true.
		shadow.enabled = _hasShadow;
		if (_hasShadow)
		{
			if (needGradientColor)
			{
				shadow.effectColor = (Color)_shadowColor;
				shadow.effectDistance = new Vector2(Config.shadowX, Config.shadowY);
				shadow.useGraphicAlpha = _config.isAlphaChange;
			}
		}
	}

	private void SetConfig(ConfigFightfigure config)
	{
		_config = config;
		// Each config color string is resolved through the shared static cache.
		_color = GetRecycleColor(_config.color);
		_topColor = GetRecycleColor(_config.topColor);
		_bottomColor = GetRecycleColor(_config.bottomColor);
		// Outline
		_hasOutline = string.Empty != _config.outlineColor;
        _outlineColor = GetRecycleColor(_config.outlineColor);
		// Shadow
		_hasShadow = string.Empty != _config.ShadowColor;
       _shadowColor = GetRecycleColor(_config.ShadowColor);
    }

    private Color32 GetRecycleColor(string colorString)
    {
        if (string.Empty == colorString)
        {
            return defaultColor;
        }
        // Each distinct string is parsed by Str2Color32 once under its recycle id, and later calls
        // read the stored value.
        int unityObjId = RecycleManager.GetRecycleId(colorString);

        Color32 color32;
        if (!_recycleColorMap.ContainsKey(unityObjId))
        {
            color32 = StringUtil.Str2Color32(colorString);
            _recycleColorMap.Add(unityObjId, color32);
        }
        else
        {
            color32 = _recycleColorMap[unityObjId];
        }

        return color32;
    }

}

/// <summary>
/// Caches the component references of one txtHurt instance, so a pooled record can carry them
/// between uses.
/// </summary>
public class RecycleFightFigureInfoData : RecycleData
{
    public List<TweenScale> tsList = new List<TweenScale>();
    public RectTransform rt;
    public TweenUIAlpha tUIalpha;
    public UIGradientColor ugc;
    public Outline outline;
    public Shadow shadow;
    public Image bgImg;
    public Text contentTxt;
    public Text typeText;

    /// <summary>
    /// Rewinds the tweens and restores full alpha, then drops every reference except go, which
    /// FightFigureItem.Clean pushes and nulls itself.
    /// </summary>
    public void Clean()
    {
        rt = null;
        ugc = null;
        outline = null;
        shadow = null;
        for (int i = 0; i < tsList.Count; i++)
        {
            tsList[i].ResetToBeginning();
        }
        tsList.Clear();
        if (tUIalpha != null)
        {
            tUIalpha.value = 1;
            tUIalpha.ResetToBeginning();
            tUIalpha = null;
        }
        bgImg = null;
        contentTxt = null;
        typeText = null;
    }

    public void Dispose()
    {
        Clean();
    }


}

/// <summary>
/// Plain record for one HUD widget: its name, type, pixel size, visibility and GameObject.
/// </summary>
public class HUDItemInfo
{
    public string name;
    public HUDInfoType hudInfoType;
    public float width;            // Width of the widget in pixels
    public float height;           // Height of the widget in pixels
    public bool visible;           // Whether visible at current distance from camera
    public GameObject gameObject;            //GameObject of the widget
}
