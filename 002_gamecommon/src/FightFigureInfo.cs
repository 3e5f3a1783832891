/*
 * Builds one floating label under a parent RectTransform, either as a row of sprites from the
 * "ui/font" assets or as a pooled text object, and animates it with scale tweens and an optional
 * fade. A caller sets Config first, which resolves the colours that SetOutLine and SetShadow read,
 * then calls Init to get a pooled root, then calls SetText. SetText fills _spNameList and hands
 * off to SetImgData or SetTextData, and both of those end in SetAnimationParam. Sprite holders,
 * text holders and the root holder come from RecyclePoolControl pools keyed by apply ids, and
 * Dispose returns them before enqueuing this object itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 战斗飘字信息:使用该单位提供UI控件
/// </summary>
public class FightFigureInfo : RecycleStructData {
	/// <summary>
	/// Pool id for the per-sprite holders that GetData fetches and Dispose returns.
	/// </summary>
	private static int RECYCLE_ID = RecyclePoolControl.GetApplyId ("WndName");
	
	/// <summary>
	/// Pool id for the root holder (infoData) that Init fetches and Dispose returns.
	/// </summary>
	private static int FFIkey = RecyclePoolControl.GetApplyId ("FightFigureInfo");

	/// <summary>
	/// 缓存查询char的字符串
	/// </summary>
	private static Dictionary<char,string> char2StrMap = new Dictionary<char, string>();

	/// <summary>
	/// The value must be non-null, because the setter reads its fields at once. Each colour string
	/// is resolved through GetCacheList&lt;Color32&gt;, and an empty string falls back to white.
	/// For outline and shadow, an empty string also clears _hasOutline or _hasShadow, which makes
	/// SetOutLine and SetShadow disable those effects.
	/// </summary>
	public ConfigFightfigure Config {
		get {
			return _config;
		}
		set {
			_config = value;
			
			if ("" != _config.color) {
				_color = RecyclePoolControl.GetCacheList<Color32>(_config.color,false);
			} else {
				_color = Color.white;
			}

			if ("" != _config.topColor) {
				_topColor = RecyclePoolControl.GetCacheList<Color32>(_config.topColor,false);
			} else {
				_topColor = Color.white;
			}

			if ("" != _config.bottomColor) {
				_bottomColor = RecyclePoolControl.GetCacheList<Color32>(_config.bottomColor,false);
			} else {
				_bottomColor = Color.white;
			}

			if ("" != _config.outlineColor) {
				_hasOutline = true;
				_outlineColor = RecyclePoolControl.GetCacheList<Color32>(_config.outlineColor,false);
			} else {
				_hasOutline = false;
				_outlineColor = Color.white;
			}

			if("" != _config.ShadowColor) {
				_hasShadow = true;
				_shadowColor = RecyclePoolControl.GetCacheList<Color32>(_config.ShadowColor,false);
			}
			else {
				_hasShadow = false;
				_shadowColor = Color.white;
			}
		}
	}

	/// <summary>
	/// True only when the config has a non-empty outlineColor; SetOutLine reads it.
	/// </summary>
	private bool _hasOutline;

	private bool _hasShadow;

	private Color32 _color = Color.white;

	private Color32 _topColor = Color.white;

	private Color32 _bottomColor = Color.white;

	private Color32 _outlineColor = Color.white;

	private Color32 _shadowColor = Color.white;

	private ConfigFightfigure _config;


	private static int ID;

	/// <summary>
	/// 自身存储
	/// </summary>
	private RectTransform _rt;

	/// <summary>
	/// Reset to true by Dispose so a reused instance starts in its default state.
	/// </summary>
	public bool lastInScreen = true;

	/// <summary>
	/// Pooled holder for the root GameObject, its RectTransform, the scale tween list and the fade
	/// tween. Because it is reused, tweens added to the root in an earlier use stay on it.
	/// </summary>
	RecycleFightFigureInfoData infoData;

	/// <summary>
	/// 用于存储独立资源
	/// </summary>
	private List<string> _spNameList = new List<string>();

	/// <summary>
	/// 存储数据,用于复用图片
	/// </summary>
	private List<RecycleFightFigureInfoWordData> _dataList = new List<RecycleFightFigureInfoWordData>();

	/// <summary>
	/// Key string for the pool of text GameObjects used by GetHurtGo.
	/// </summary>
	private string txtHurtName = "txtHurtName";

	/// <summary>
	/// Key string for the pool of text holders; SetTextData and Dispose both use it, so they must
	/// stay the same.
	/// </summary>
	private string txtHurtNameData = "txtHurtNameData";

	/// <summary>
	/// 契灵技能名字
	/// </summary>
	private List<RecycleFightFigureInfoWordData> skillNameNotice = new List<RecycleFightFigureInfoWordData>();
	/// <summary>
	/// Records the creation time and takes a root holder from the pool, or creates one. A pooled
	/// holder whose GameObject is gone gets a new GameObject and RectTransform.
	/// </summary>
	public void Init( RectTransform rtParent )
	{
		_createTime = Time.realtimeSinceStartup;
		infoData = RecyclePoolControl.ReUseData (FFIkey) as RecycleFightFigureInfoData;
		if( null == infoData )
		{
			infoData = new RecycleFightFigureInfoData();
			infoData.go = new GameObject();
			_rt = infoData.rt = infoData.go.AddComponent<RectTransform>();
		}
		else
		{
			if( null == infoData.go )
			{
				infoData.go = new GameObject();
				_rt = infoData.rt = infoData.go.AddComponent<RectTransform>();
			}
			else
			{
				_rt = infoData.rt;
			}
		}
		// Zero anchors make anchoredPosition relative to the parent's lower-left corner.
		_rt.anchorMin = Vector2.zero;
		_rt.anchorMax = Vector2.zero;

		if( _rt.parent != rtParent )
		{
			// worldPositionStays is false, so the local layout is kept after reparenting.
			_rt.SetParent( rtParent, false );
		}
	}

	/// <summary>
	/// Returns a holder whose Image shows sp at the sprite's own size, for example 20x30 for a
	/// 20x30 rect. sp must be non-null because its rect is read.
	/// </summary>
	private RecycleFightFigureInfoWordData GetData( Sprite sp )
	{
		RecycleFightFigureInfoWordData data = RecyclePoolControl.ReUseData( RECYCLE_ID ) as RecycleFightFigureInfoWordData;
		GameObject go = null;
		if( null == data )
		{
			data = new RecycleFightFigureInfoWordData();
			go = new GameObject();
			data.go = go;
		}
		else
		{
			if( null == data.go )
			{
				go = new GameObject();
				data.go = go;
			}
			else
			{
				go = data.go;
			}
		}
		Image img = null;
		if (null != data.img) {
			img = data.img;
		} else {
			img = data.img = go.AddMissingComponent<Image>();
			// Images created here do not block raycasts.
			img.raycastTarget = false;
		}

		// A bottom-left pivot makes anchoredPosition place the sprite's left edge, which is what
		// the running width in SetImgData relies on.
		img.rectTransform.pivot = Vector2.zero;
		
		UGUITools.SetSprite( img, sp);
		UIUtil.SetWH(img.rectTransform,sp.rect.width,sp.rect.height);

		return data;
	}

	/// <summary>
	/// The cache is static and shared by every instance, so each character's one-letter string is
	/// created only once.
	/// </summary>
	private string GetStrByChar( char c )
	{
		if( char2StrMap.ContainsKey( c ) )
		{
			return char2StrMap[c];
		}

		string str = c.ToString();
		char2StrMap.Add(c,str);
		return str;
	}

	/// <summary>
	/// txtInfo must hold exactly two entries: a prefix sprite name and a suffix whose characters
	/// each become a sprite name. The prefix is used only when type is 0.
	/// </summary>
	public void SetText(string[] txtInfo,int type)
	{
		isDispose = false;
		if( 2 != txtInfo.Length )
		{
			Log.LogError("2 != txtInfo.Length: " + txtInfo );
			return;
		}

		_spNameList.Clear();


		string prefix = txtInfo[0];
		string suffix = txtInfo[1];
		// A frame sprite goes before the prefix: "ying_wmz" for PIAO_ZI_WMZ, none for BAOJI, WUDI
		// and JINBI, and "ying_ty" for any other prefix. For example, prefix "X" and suffix "12"
		// give ["ying_ty","X","1","2"].
		if( "" != prefix && type == 0 )
		{
			if( prefix == ResUrlDefine.PIAO_ZI_WMZ )
			{
				_spNameList.Add( "ying_wmz" );
			}
			else if (prefix == ResUrlDefine.PIAO_ZI_BAOJI || prefix == ResUrlDefine.PIAO_ZI_WUDI || prefix == ResUrlDefine.PIAO_JINBI)
			{
				//不用添加
			}
			else
			{
				_spNameList.Add( "ying_ty" );
			}
			_spNameList.Add( prefix );
		}

		for( int i = 0; i < suffix.Length; i++ )
		{
			_spNameList.Add( GetStrByChar(suffix[i]) );
		}

		// Type 0 lays out sprites. Any other type shows text, and textwithbg also adds a
		// background sprite.
		if (type == 0) {
			SetImgData ();
		} else {
			SetTextData (type == PiaoZi_type.textwithbg);
		}
	}

	/// <summary>
	/// 设定图片类型的数据
	/// </summary>
	void SetImgData ()
	{
		GameObject go = null;
		float totalW = 0f;
		int i;
		int count;
		for( i = 0, count = _spNameList.Count; i < count; i++ )
		{
			string spName = _spNameList[i];
			bool hasGradientColor = false;
			Object sp = ResourceManager.GetAsset("ui/font",spName);
			RecycleFightFigureInfoWordData fData = GetData( sp as Sprite );
			// Every name except BAOJI, WUDI and the two frame sprites is tinted with _color and
			// gets the gradient and outline.
			if( spName != ResUrlDefine.PIAO_ZI_BAOJI && spName != ResUrlDefine.PIAO_ZI_WUDI && spName != "ying_ty" && spName != "ying_wmz" )
			{
				fData.img.color = _color;
				hasGradientColor = true;
			}
			RectTransform rt = null;
			if( null != fData.rt )
			{
				rt = fData.rt;
			}
			else
			{
				rt = fData.rt = fData.img.rectTransform;
			}
			
			if( rt.parent != _rt )
			{
				rt.SetParent( _rt, false );
			}
			if( spName != ResUrlDefine.PIAO_ZI_BAOJI && spName != ResUrlDefine.PIAO_ZI_WUDI )
			{
				// The sprite is shifted down by half of how far its height exceeds 35. For
				// example, a height of 45 gives y = -5.
				rt.anchoredPosition = new Vector2( totalW, -1 * ( rt.sizeDelta.y - 35 ) * 0.5f );
			}
			else
			{
				rt.anchoredPosition = new Vector2( totalW, 0 );
			}
			// Frame sprites move the cursor only 8, so the next sprite overlaps them. Other
			// sprites move it by their width plus Config.space.
			if (spName == "ying_ty" || spName == "ying_wmz") {
				totalW += 8;//黑框加间距
			} else {
				totalW += rt.sizeDelta.x + Config.space;
			}
			go = rt.gameObject;
			
			SetOutLine(fData,go,hasGradientColor);
			 
			_dataList.Add( fData );
		}
		
		// Removes the spacing added after the last sprite.
		if( totalW > 0 )
		{
			totalW -= Config.space;
		}
		
		// Centres the row on the root. Example: a frame, then "X" 30 wide and "1" 20 wide with
		// space 2, gives x = 0, 8, 40 and totalW 60. The offset of 30 moves them to -30, -22, 10.
		float offset = totalW * 0.5f;
		
		int k;
		for( k = 0, count = _dataList.Count; k < count; k++ )
		{
			RectTransform rt = _dataList[k].rt;
			Vector2 anchoredPosition = rt.anchoredPosition;
			anchoredPosition.x -= offset;
			rt.anchoredPosition = anchoredPosition;
		}
		
		//动画参数设定
		SetAnimationParam();
	}

	/// <summary>
	/// Joins the names into one string and shows it in a pooled text object. The optional
	/// background sprite is centred horizontally. If the background asset or the text GameObject is
	/// missing, the method returns before SetAnimationParam.
	/// </summary>
	void SetTextData( bool isAddBg )
	{
		GameObject go = null;
		float totalW = 0f;
		bool hasGradientColor = true;
		string showTxt = "";
		for (int i = 0; i < _spNameList.Count; i++) {
			hasGradientColor = false;
			showTxt += this._spNameList[i];
		}
		if (isAddBg) {
			Object sp = ResourceManager.GetAsset("ui/font","chongwuSkill");
			if (sp == null) {
				Log.LogError("ui/font已经销毁，无法实例化");
				return;
			}
			RecycleFightFigureInfoWordData fData = GetData (sp as Sprite);
			fData.img.color = this._color;
			hasGradientColor = false;
			RectTransform rt = null;
			if (null != fData.rt) {
				rt = fData.rt;
			} else {
				rt = fData.rt = fData.img.rectTransform;
			}
			
			if (rt.parent != this._rt) {
				rt.SetParent (this._rt, false);
			}
			rt.anchoredPosition = new Vector2 (-UIUtil.Width (rt) / 2f, -5);
			go = rt.gameObject;
			
			SetOutLine (fData, go, hasGradientColor);
			
			_dataList.Add (fData);
		}
		// Text holders use their own pool, separate from RECYCLE_ID.
		int applyId = RecyclePoolControl.GetApplyId (txtHurtNameData);
		RecycleFightFigureInfoWordData txtData = RecyclePoolControl.ReUseData (applyId) as RecycleFightFigureInfoWordData;
		if (null == txtData)
		{
			txtData = new RecycleFightFigureInfoWordData();
		}
		if (null == txtData.go) {
			txtData.go = GetHurtGo ();
			if (null == txtData.go) {
				return;
			}
		}
		// hasInPrefab makes SetOutLine look up the effects on the prefab instead of adding them,
		// and hasText fills txtData.txt from the GameObject.
		SetOutLine (txtData, txtData.go, true,false,true);
		Text txt = txtData.txt;
			txt.color = _color;
			txt.fontSize = 25;
		txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			txt.text = showTxt;
		txtData.go.name = showTxt;

		RectTransform rt_txt = txtData.txt.rectTransform;
		if (rt_txt.parent != this._rt) {
			rt_txt.SetParent (this._rt, false);
		}
		// Last sibling draws the text above the background sprite.
		rt_txt.SetAsLastSibling();
		rt_txt.anchoredPosition = new Vector3 (40,80,0);
		if( totalW > 0 )
		{
			totalW -= Config.space;
		}
		
		//动画参数设定
		SetAnimationParam();
		// Recorded so that Dispose returns it to the text-holder pool.
		this.skillNameNotice.Add (txtData);
	}

	/// <summary>
	/// Reuses a pooled text GameObject and reactivates it, or instantiates the prefab. Returns null
	/// when the prefab asset is gone.
	/// </summary>
	GameObject GetHurtGo ()
	{
		int applyId = RecyclePoolControl.GetApplyId (txtHurtName);
		GameObject go = null;
		go = RecyclePoolControl.ReUse(applyId);
		if (null == go) {
			Object prefab = ResourceManager.GetAsset("prefab/ui/txthurt","txtHurt");
			if (prefab != null) {
				go = Object.Instantiate(prefab) as GameObject;
			} else {
				Log.LogError("prefab/ui/txthurt已经销毁，无法实例化");
				return null;
			}
		} else {
			if (false == go.activeSelf) {
				go.SetActive(true);
			}
		}
		return go;
	}

	/// <summary>
	/// In both gradient branches, the component is taken in the same order: the one cached on the
	/// holder, else the existing component when hasInPrefab is set, else a newly added one. The
	/// branches differ only in whether it is enabled.
	/// </summary>
	void SetOutLine( RecycleFightFigureInfoWordData data, GameObject go,bool needGradientColor,bool hasInPrefab = false, bool hasText = false)
	{
		if (needGradientColor) {
			UIGradientColor ugc = null;
			if (null != data && null != data.ugc) {
				ugc = data.ugc;
			} else if (hasInPrefab) {
				ugc = go.GetComponent<UIGradientColor>();
			} else {
				ugc = UGUITools.AddMissingComponent<UIGradientColor>(go);
			}
			if (data != null) {
				data.ugc = ugc;
			}
			ugc.colorTop = _topColor;
			ugc.colorBottom = _bottomColor;
			ugc.enabled = true;
		} else {
			UIGradientColor ugc = null;
			if (null != data && null != data.ugc) {
				ugc = data.ugc;
			} else if (hasInPrefab) {
				ugc = go.GetComponent<UIGradientColor>();
			} else {
				ugc = UGUITools.AddMissingComponent<UIGradientColor>(go);
			}
			if (data != null) {
				data.ugc = ugc;
			}
			ugc.colorTop = _topColor;
			ugc.colorBottom = _bottomColor;
			ugc.enabled = false;
		}

		// The outline is shown only when the config has an outline colour and a gradient is
		// wanted. Its alpha follows the graphic when isAlphaChange is set.
		if( _hasOutline && needGradientColor != false)
		{
			Outline outline = null;
			if ( null != data && null != data.outline ) {
				outline = data.outline;
			} else if (hasInPrefab) {
				outline = go.GetComponent<Outline>();
			} else {
				outline = UGUITools.AddMissingComponent<Outline>( go );
			}
			if( null != data ) {
				data.outline = outline;
			}
			outline.effectColor = _outlineColor;
			outline.effectDistance = new Vector2( Config.outlineSize, Config.outlineSize );
			outline.useGraphicAlpha = _config.isAlphaChange;
			outline.enabled = true;
		}
		else
		{
			Outline outline = null;
			if (null != data && null != data.outline) {
				outline = data.outline;
			} else if (hasInPrefab) {
				outline = go.GetComponent<Outline>();
			} else {
				outline = UGUITools.AddMissingComponent<Outline>(go);
			}
			if (data != null) {
				data.outline = outline;
			}
			if (null != outline) {
				outline.enabled = false;
			}
		}

		SetShadow(data, go, needGradientColor,hasInPrefab,hasText);
		// Bold comes from the config's IsBlod and is assigned only when it differs from the
		// current style.
		if (hasText) {
			if(null != data && null == data.txt) {
				data.txt = go.GetComponent<Text>();
			}
			if( null != data.txt ) {
				FontStyle _fontStyle = FontStyle.Normal;
				if (_config != null) {
					if (_config.IsBlod) {
						_fontStyle = FontStyle.Bold;
					}
				}
				if (data.txt.fontStyle != _fontStyle) {
					data.txt.fontStyle = _fontStyle;
				}
			}
		}	
	}

	/// <summary>
	/// A shadow is enabled only when the config has a shadow colour and a gradient is wanted,
	/// offset by shadowX and shadowY. In every other case the shadow is fetched and disabled, so a
	/// reused holder does not keep an old effect.
	/// </summary>
	void SetShadow(RecycleFightFigureInfoWordData data, GameObject go,bool needGradientColor,bool hasInPrefab = false, bool hasText = false)
	{
		if(_hasShadow)
		{
			if(needGradientColor)
			{
				Shadow shadow = null;
				if (null != data && null != data.shadow) {
					shadow = data.shadow;
				} else if (hasInPrefab) {
					shadow = go.GetComponent<Shadow>();
				} else {
					shadow = go.AddComponent<Shadow>();
				}
				if( null != data ) {
					data.shadow = shadow;
				}
				shadow.effectColor = _shadowColor;
				shadow.effectDistance = new Vector2(Config.shadowX,Config.shadowY);
				shadow.useGraphicAlpha = _config.isAlphaChange;
				shadow.enabled = true;
				return;
			}
		}

		Shadow disabledShadow = null;
		if (null != data && null != data.shadow)
		{
			disabledShadow = data.shadow;
		}
		else if (hasInPrefab)
		{
			disabledShadow = go.GetComponent<Shadow>();
		}
		else 
		{
			disabledShadow = go.AddComponent<Shadow>();
		}
		if( null != data ) {
			data.shadow = disabledShadow;
		}
		if (null != disabledShadow)
		{
			disabledShadow.enabled = false;
		}
	}
	
	/// <summary>
	/// The root keeps exactly two TweenScale components. Any other non-zero count destroys them all
	/// and rebuilds them. The first tween grows from beginSize to endSize over scaleTime. The
	/// second waits scaleTime plus scaleKeepTime, then returns to beginSize over endScaleTime. An
	/// endSize of 0 means no growth.
	/// </summary>
	void SetAnimationParam()
	{
		GameObject go = null;
		List<TweenScale> _tweenScales = infoData.tsList;


		if( 0 != _tweenScales.Count && 2 != _tweenScales.Count )
		{
			Log.LogError("2 != tweenScales.Length");
			for(int i = 0;i < _tweenScales.Count;i++)
			{
				Object.Destroy(_tweenScales[i]);
			}
			infoData.tsList.Clear();
		}

		TweenScale ts = null;
		go = _rt.gameObject;
		if( 0 != _tweenScales.Count )
		{
			ts = _tweenScales[0];
		}
		else
		{
			ts = go.AddComponent<TweenScale>();
			infoData.tsList.Add(ts);
		}
		ts.enabled = true;
		ts.ResetToBeginning();
		ts.from = Vector3.one * _config.beginSize;
		if (_config.endSize == 0) {
			ts.to = Vector3.one * _config.beginSize;
		}else{
			ts.to = Vector3.one * _config.endSize;
		}
		ts.duration = _config.scaleTime;

		// Reached with one tween when the list was just rebuilt, so the second tween is added
		// here. Example: begin 1, end 1.5, times 0.1, 0.3 and 0.2 give a peak at 0.1s and a return
		// from 0.4s to 0.6s.
		if (null != _tweenScales && (2 == _tweenScales.Count) ) {
			ts = _tweenScales[1];
		} else {
			ts = go.AddComponent<TweenScale>();
			infoData.tsList.Add(ts);
		}
		ts.enabled = true;
		ts.ResetToBeginning();
		ts.delay = _config.scaleTime + _config.scaleKeepTime;
		if (_config.endSize == 0) {
			ts.from = Vector3.one * _config.beginSize;
		}else{
			ts.from = Vector3.one * _config.endSize;
		}
		ts.to = Vector3.one * _config.beginSize;
		ts.duration = _config.endScaleTime;

		TweenUIAlpha tweenUIAlpha = infoData.tUIalpha;
		// CanvasGroup and TweenUIAlpha are added once per root. includeChildren lets the fade
		// reach every sprite and text.
		if (_config.isAlphaChange && null == tweenUIAlpha) {
			go.AddMissingComponent<CanvasGroup>();
			tweenUIAlpha = go.AddComponent<TweenUIAlpha>();
			tweenUIAlpha.includeChildren = true;
			infoData.tUIalpha = tweenUIAlpha;
		}
		if( null != tweenUIAlpha )
		{
			tweenUIAlpha.value = 1f;
			tweenUIAlpha.enabled = _config.isAlphaChange;
		}

		// Fades from 1 to 0 over existTime, starting from the reset position.
		if( _config.isAlphaChange )
		{
			tweenUIAlpha.duration = _config.existTime;
			tweenUIAlpha.from = 1f;
			tweenUIAlpha.to = 0f;
			tweenUIAlpha.ResetToBeginning();
		}
	}

	/// <summary>
	/// 使能动画
	/// </summary>
	public void EnableAnimation( bool isEnable )
	{
		// Toggles the scale tweens present on the root. The fade stays off whenever the config has
		// no alpha change.
		TweenScale ts = null;
		if( infoData.tsList.Count > 0 )
		{
			ts = infoData.tsList[0];
			ts.enabled = isEnable;
		}

		if (infoData.tsList.Count  == 2) {
			ts = infoData.tsList[1];
			ts.enabled = isEnable;
		}
		
		if( null != infoData.tUIalpha )
		{
			if( _config.isAlphaChange ){
				infoData.tUIalpha.enabled = isEnable;
			}
			else
			{
				infoData.tUIalpha.enabled = false;
			}
		}
	}

	/// <summary>
	/// 创建时间
	/// </summary>
	private float _createTime;
	/// <summary>
	/// Equals realtimeSinceStartup at Init, and is 0 after Dispose.
	/// </summary>
	public float CreateTime
	{
		get
		{
			return _createTime;
		}
	}

	public RectTransform RT
	{
		get{
			return _rt;
		}
	}

	/// <summary>
	/// Reset to 0 by Dispose.
	/// </summary>
	public float speedRandomX = 0;
	public float speedRandomY = 0;

	public RoleBase _roleBase;

	/// <summary>
	/// Returns the sprite holders, text holders and root holder to their pools before clearing the
	/// lists that reference them. It then resets the fields and enqueues this object. isDispose
	/// stays true until the next SetText.
	/// </summary>
	public override void Dispose ()
	{
		lastInScreen = true;
		isDispose = true;
		for ( int i = 0; i < _dataList.Count; i++)
		{
			RecyclePoolControl.Recycle( RECYCLE_ID, _dataList[i] ,30);
		}
		int txtHurt_nameId = RecyclePoolControl.GetApplyId (txtHurtNameData);
		for (int i = 0; i < skillNameNotice.Count; i++) {
			RecyclePoolControl.Recycle(txtHurt_nameId,skillNameNotice[i], 60,false);
		}
		RecyclePoolControl.Recycle( FFIkey, infoData ,30);
		if (null != _dataList) {
			_dataList.Clear();
		}
		if (null != skillNameNotice) {
			skillNameNotice.Clear();
		}
		_roleBase = null;
		_rt = null;
		speedRandomX = 0;
		speedRandomY = 0;
		_createTime = 0;
		RecyclePoolControl.EnPool( this );
	}

	public bool isDispose = false;
}

/// <summary>
/// Holds the components of one sprite or text entry. Dispose drops these references and then
/// enqueues the holder.
/// </summary>
public class RecycleFightFigureInfoWordData : RecycleData
{
	public Image img;
	public UIGradientColor ugc;
	public Outline outline;
	public Shadow shadow;
	public RectTransform rt;
	public Text txt;
	public override void Dispose ()
	{
		base.Dispose ();
		img = null;
		ugc = null;
		outline = null;
		shadow = null;
		rt = null;
		txt = null;
		RecyclePoolControl.EnPool( this );
	}
}
/// <summary>
/// Values passed to SetText as type: 0 lays out sprites, textwithbg shows text over a background
/// sprite, and any other value shows text only.
/// </summary>
public class PiaoZi_type
{
	public const int nomal = 0;
	public const int textwithbg = 1;
	public const int textnobg = 2;
}
