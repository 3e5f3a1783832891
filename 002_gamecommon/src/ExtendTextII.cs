/*
 * Renders Unity UI text with clickable links and inline images, building the mesh itself.
 * SetRichText runs ProcessHyperLink, which replaces each link in the content, records its tag and
 * parameters, and lists the vertex indices of its text. Assigning the result to text runs
 * UpdateQuadImage, which pools one Image per quad tag and sets _maxHeight, from which SetContent
 * may widen lineSpacing. OnPopulateMesh regenerates the text, collapses quad glyphs, stores image
 * positions for UpdateImagePos to apply at frame end, and turns link vertices into click rects.
 * Link rects and parameters are matched by list position when a click is handled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;
using System.Text.RegularExpressions;
using DG.Tweening;

public class ExtendTextII : Text
{
	public delegate void OnClickCallBack(string tag, string[] paramList);
	public delegate void OnPicClickCallBack(string tag,string[] paramList);
	public OnClickCallBack OnClick = null;
	public OnPicClickCallBack OnPicClick = null;
	/// <summary>
	/// 存放Image避免GC
	/// </summary>
	private List<Image> m_imagePool = new List<Image>();
	/// <summary>
	/// Image positions computed in OnPopulateMesh, one per distinct position, applied by
	/// UpdateQuadImage and then cleared.
	/// </summary>
	private List<Vector3> m_imagePoolPos = new List<Vector3>();
	private List<int> m_imageVertexIndex = new List<int>();
	private static Regex _regex;
	private static Regex _hrefRegex;
	int _textHash = 0;
	public Action notHrefLinkAreaClickCallBack = null;
	/// <summary>
	/// 储存超链接坐标范围的集合
	/// </summary>
	private List<HrefLinkRectData> _hrefRectList = new List<HrefLinkRectData>();
	/// <summary>
	/// 储存超链接顶点索引集合
	/// </summary>
	private List<HrefLinkVertexData> _hrefLinkVertexList = new List<HrefLinkVertexData>();
	/// <summary>
	/// 储存超链接地址及参数集合
	/// </summary>
	private List<HrefLinkData> _tagLinkParamList = new List<HrefLinkData>();
	/// <summary>
	/// 超链接的颜色
	/// </summary>
	private string _hrefLinkColor = "0d7a0b";

	/// <summary>
	/// 点击区域
	/// </summary>
	private UIEventListener _eventListener;
	private Camera _uiCamera;

	/// <summary>
	/// 超链接使用默认链接颜色
	/// </summary>
	public bool useDefaultLinkColor = true;
	/// <summary>
	/// Starts at fontSize in SetContent; UpdateQuadImage resets and raises it, and SetContent reads
	/// it back to set lineSpacing.
	/// </summary>
	private float _maxHeight;

	protected override void Start()
	{
		_eventListener = UIEventListener.Get(gameObject);
		_eventListener._onClick = ClickTextAreaHandler;
		_uiCamera = Main.Instance.UICamera;
	}
	
	public override void SetVerticesDirty()
	{
		base.SetVerticesDirty();
		UpdateQuadImage();
	}

	/// <summary>
	/// Each match is replaced with string.Replace, which also replaces every identical copy of that
	/// link still in the content. The link text is then found with IndexOf from the end of the
	/// previous link, and its position times four gives its first vertex.
	/// </summary>
	protected virtual string ProcessHyperLink(string content)
	{
		string outPutStr = "";
		
		this._hrefLinkVertexList.Clear();
		this._tagLinkParamList.Clear();

		int b = 0;
		var matchList = _hrefRegex.Matches(content);
		foreach (Match match in matchList)
		{
			// URI链接
			string s = match.Groups[1].ToString();

			string[] str = s.Split('%');
			string tagStr = str[0];

			//如果存在参数则储存到参数队列中
			if (str.Length>1) {
				string paramStr = str[1];
				
				HrefLinkData hrefLinkData = new HrefLinkData();
				hrefLinkData.tag = tagStr;
				hrefLinkData.param = paramStr;
				// Every link is added here, so this list's positions match the link list's.
				_tagLinkParamList.Add(hrefLinkData);
			} else {
				// A link without '%' gets a one-element array holding an empty string as its
				// parameters.
				HrefLinkData emptyLinkData = new HrefLinkData();
				emptyLinkData.tag = tagStr;
				emptyLinkData.parameters = new string[]{""};
				_tagLinkParamList.Add(emptyLinkData);
			}
			
			string value = match.Groups[2].ToString();

			if (useDefaultLinkColor) {
				content = content.Replace(match.Groups[0].ToString(),"<color=#" + _hrefLinkColor + ">" + value + "</color>");//替换超链接内容
			} else {
				content = content.Replace(match.Groups[0].ToString(), value);//替换超链接内容
			}
			
			// Without the default color, ab<a href=t>xy</a> becomes abxy and xy is found at 2, so
			// vertices 8 to 15 belong to the link; with a six-digit color tag the start moves to
			// 17 and the first vertex to 68.
			b = content.IndexOf(value, b);//得到替换的文本开始索引
			int start = b;
			int len = value.Length;
			b+=len;//调整开始索引
			
			int startIndex = start * 4;//每帧分配4个顶点
			int endIndex = startIndex + len * 4;
			
			List<int> vertexList = new List<int>();
			for(int i=startIndex;i<endIndex;i++)
			{
				vertexList.Add(i);
			}

			HrefLinkVertexData hrefVertexData = new HrefLinkVertexData();
			hrefVertexData.tag = tagStr;
			hrefVertexData.vertexList = vertexList;
			
			_hrefLinkVertexList.Add(hrefVertexData);
		}

		outPutStr = content;
		return outPutStr;
	}

	protected void UpdateQuadImage()
	{
		m_imageVertexIndex.Clear();
		// Scans text, which already holds the processed output.
		foreach (Match match in _regex.Matches(text))
		{
			int index = match.Index;
			int endIndex = index * 4 + 3 ;
			m_imageVertexIndex.Add(endIndex);

			// Destroyed images compare equal to null under Unity's equality and are dropped; an
			// empty pool is seeded from child Images, and one Image is added per quad beyond the
			// pool's size.
			m_imagePool.RemoveAll(image => image == null);
			if (m_imagePool.Count == 0) GetComponentsInChildren<Image>(m_imagePool);
			if (m_imageVertexIndex.Count > m_imagePool.Count)
			{
				GameObject go = new GameObject();

				go.AddComponent<Image>();
				go.layer = gameObject.layer;

				var rt = go.transform as RectTransform;
				var prt = gameObject.transform as RectTransform;
				if (rt)
				{
					rt.SetParent(rectTransform);
					rt.localPosition = Vector3.zero;
					rt.localRotation = Quaternion.identity;
					rt.localScale = Vector3.one;
					rt.anchorMin = prt.pivot;
					rt.anchorMax = prt.pivot;
				}

				m_imagePool.Add(go.GetComponent<Image>());
			}

			string res = match.Groups[1].Value;

			string[] splitList = res.Split('|');
			string iconName = splitList[0];
			string[] iconList = splitList[1].Split(',');
			string pic = splitList[2];


			string[] picList = pic.Split('%');
			string picTag = picList[0];
			string[] picParam = new string[1];
			if (picList.Length > 1)
			{
				picParam = picList[1].Split('$');
			}
			// _maxHeight restarts at 24 for each quad and takes a fourth-field height of at least
			// 24, so the last quad decides what SetContent reads.
			float height = 30;
			_maxHeight = 24;

			//如果存在高度参数
			if (splitList.Length > 3)
			{
				height = StringUtil.Str2Float(splitList[3]);
				if (height >= _maxHeight)
				{
					_maxHeight = height;
				}
			}

			float width_ = float.Parse(match.Groups[2].Value.TrimEnd('%'));

			// The i-th quad uses the i-th pooled Image; an empty sprite name hides it but still
			// sizes it.
			var currentImage = m_imagePool[m_imageVertexIndex.Count - 1];
			var imgSatwper = ImageSwaper.Get(currentImage.gameObject);

			if (currentImage != null)
			{
				if (string.IsNullOrEmpty(iconName))
				{
					currentImage.enabled = false;
				}
				else
				{
					imgSatwper.SetSpriteInfo(iconName, iconList);

					currentImage.enabled = true;

					//添加按钮
					UIButton cb = UIButton.Get (currentImage.gameObject);
					cb._onClick = (gameObj) =>{
						if(OnPicClick!=null){
							OnPicClick(picTag,picParam);
						}
					};
					
				}
				
				currentImage.rectTransform.sizeDelta = new Vector2(width_ - 0, height);
			}

			for (int i = m_imageVertexIndex.Count; i < m_imagePool.Count; i++)
			{
				if (m_imagePool[i])
				m_imagePool[i].enabled = false;
			}

			// Applies positions from the last OnPopulateMesh in pool order, stopping when
			// positions run out.
			for (int i = 0; i < m_imagePool.Count; i++)
			{
				if (i >= m_imagePoolPos.Count)
				{
					break;
				}
				var rt = m_imagePool[i].rectTransform;

				Vector3 pos = m_imagePoolPos[i];
				rt.anchoredPosition = pos;

			}
		}

		// Positions are used once; the next mesh build supplies new ones.
		m_imagePoolPos.Clear();

		if (m_imageVertexIndex.Count == 0)
		{
			for (int i = 0; i < m_imagePool.Count; i++)
			{
				if (m_imagePool[i])
				m_imagePool[i].enabled = false;
			}
		}

	}

	public void SetColor(Color color,string hrefLinkColor = "0d7a0b"){
		this.color = color;
		_hrefLinkColor = hrefLinkColor;
	}

	public void SetAnchor(TextAnchor anchor = TextAnchor.MiddleCenter){
		alignment = anchor;
	}

	public void SetFontSize(int fontSize = 24){
		font = ResourceManager.GetAsset ("font/fzhtjw.ttf","fzhtjw") as Font;
		this.fontSize = fontSize;
		horizontalOverflow = HorizontalWrapMode.Wrap;
		verticalOverflow = VerticalWrapMode.Truncate;
	}

	//////
	/// 设置富文本内容
	///
	public void SetRichText(string  content)
	{
		// Skips only when content equals the current, non-empty text.
		if (content == text && text != "")
		{
			return;
		}
		
		SetContent(content);
	}

	private void SetContent(string content)
	{
		_maxHeight = fontSize;
		
		string outputText = ProcessHyperLink(content);

		this.text = outputText;

		// For fontSize 24 and a last quad with height 36, lineScale is 1.5 and becomes
		// lineSpacing; a scale below 1 leaves lineSpacing as it was.
		float lineScale = _maxHeight / fontSize;
		if(lineScale >= 1)
		{
			lineSpacing = lineScale;
		}
	}

	public override string text
	{
		get
		{

			return base.text;
		}

		set
		{

			base.text = value;

		}
	}

	private readonly UIVertex[] m_TempVerts = new UIVertex[4];

	/// <summary>
	/// The base mesh is discarded by toFill.Clear and rebuilt from a fresh generator pass over text
	/// at the current rect size. m_DisableFontTextureRebuiltCallback stays true meanwhile, so Text
	/// ignores font texture rebuilds during population.
	/// </summary>
	protected override void OnPopulateMesh(VertexHelper toFill)
	{
		if (font == null)
			return;
		
		base.OnPopulateMesh(toFill);
		m_DisableFontTextureRebuiltCallback = true;

		Vector2 extents = rectTransform.rect.size;
		var settings = GetGenerationSettings(extents);
		cachedTextGenerator.Populate(text, settings);

		var verts = cachedTextGenerator.verts;

		float unitsPerPixel = 1 / pixelsPerUnit;
		//Last 4 verts are always a new line...
		int vertCount = verts.Count - 4;

		// Covert text quad position from Local Pos To UI Pos. (Screen Space Overlay)
		Vector2 roundingOffset = new Vector2(verts[0].position.x, verts[0].position.y) * unitsPerPixel;
		roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;//转换为屏幕坐标并求横纵坐标差

		toFill.Clear();
		// Positions from the previous build are dropped before new ones are collected.
		m_imagePoolPos.Clear();

		for (int i = 0; i < m_imageVertexIndex.Count; i++)
		{
			int index = m_imageVertexIndex[i];
			
			var rt = m_imagePool[i].rectTransform;

			Vector2 size = rt.sizeDelta;
			// Quads whose vertex the generator did not produce get no position.
			if (index < verts.Count)
			{
				// The image centre sits half the image size up and right of the quad character's
				// last vertex, lowered by 3, in generator units before unitsPerPixel scaling.
				Vector3 pos = new Vector2(verts[index].position.x + size.x / 2,
					verts[index].position.y + size.y/2-3) ;
				if (!m_imagePoolPos.Contains(pos))
				{
					m_imagePoolPos.Add(pos);
				}
				
				// Vertices index, index - 1 and index - 2 take vertex index - 3's position with
				// zero UVs; other fields of the new UIVertex keep struct defaults, so the glyph
				// has no area.
				for (int j = index; j > index - 3; j--)
				{
					verts[j] = verts[index - 3];
					
					UIVertex vert = new UIVertex();
					vert.position = verts[j].position;
					vert.uv0 = Vector2.zero;
					vert.uv1 = Vector2.zero;
					
					verts[j] = vert;
				}
			}
		}

		if (isActiveAndEnabled)
		{
			// Positions taken here are applied at the end of the frame.
			StartCoroutine(UpdateImagePos());
		}
		
		if (roundingOffset != Vector2.zero)
		{
			for (int i = 0; i < vertCount; ++i)
			{
				// i & 3 is the vertex's slot within its quad; every fourth vertex completes a
				// quad, which is then added to the mesh.
				int tempVertsIndex = i & 3;
				m_TempVerts[tempVertsIndex] = verts[i];
				m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
				m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
				m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
				if (tempVertsIndex == 3)
					toFill.AddUIVertexQuad(m_TempVerts);
			}
		}
		else
		{
			for (int i = 0; i < vertCount; ++i)
			{
				int tempVertsIndex = i & 3;
				m_TempVerts[tempVertsIndex] = verts[i];
				m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
				if (tempVertsIndex == 3)
					toFill.AddUIVertexQuad(m_TempVerts);
			}
		}

		// Link rects are rebuilt from generator vertices, one per character of each link.
		_hrefRectList.Clear();
		
		foreach (var hrefVertexData in _hrefLinkVertexList)
		{
			string tag = hrefVertexData.tag;
			List<int> vertexList = hrefVertexData.vertexList;
			int count = vertexList.Count;
			
			List<Rect> rectList = new List<Rect>(count);
			
			for (int i = 0; i < count; i += 4)
			{
				Rect rect = new Rect();
				int index1 = i;
				int index2 = i + 1;
				int index3 = i + 2;
				int index4 = i + 3;
				
				int vertexCount = vertexList.Count;
				
				// Any index past a range stops this link's rects; later links are still built.
				if (vertexCount < index1 || vertexCount < index2 || vertexCount < index3 || vertexCount < index4)
				{
					break;
				}
	
				int vertCount1 = verts.Count;
				// Stops this link at the first character whose vertices the generator did not
				// produce.
				if (vertCount1 <= vertexList[index1] || vertCount1 <= vertexList[index2] || vertCount1 <= vertexList[index3] || vertCount1 <= vertexList[index4])
				{
					break;
				}
				
				var v0 = verts[vertexList[index1]];
				var v1 = verts[vertexList[index2]];
				var v2 = verts[vertexList[index3]];
				var v3 = verts[vertexList[index4]];

				// The rect takes v0's position as its corner, width fontSize, and height from v0
				// down to v3. With unitsPerPixel 1, v0 at (10, 20) and v3 at (10, 0), it spans x
				// 10 to 10 + fontSize and y 20 down to 0.
				float v_width = (v0.position.y - v3.position.y) * unitsPerPixel;

				rect.x = v0.position.x * unitsPerPixel;
				rect.y = v0.position.y * unitsPerPixel;
				rect.width = fontSize;
				rect.height = v_width;

				rectList.Add(rect);
			}
			
			HrefLinkRectData hrefData = new HrefLinkRectData();
			hrefData.tag = tag;
			hrefData.rectList = rectList;
			_hrefRectList.Add(hrefData);
		}
		
		m_DisableFontTextureRebuiltCallback = false;
	}
	
	private IEnumerator UpdateImagePos()
	{
		yield return new WaitForEndOfFrame();
		// Image placement reruns each time; the hash records the last text placed.
		if (text.GetHashCode() == _textHash)
		{
			UpdateQuadImage();
		}
		else
		{
			_textHash = text.GetHashCode();
			
			UpdateQuadImage();
		}
	}

	#region Active Click Area
	/// <summary>
	/// Unlike Rect.Contains, the test treats rect.y as the top edge and extends down by
	/// rect.height, matching how OnPopulateMesh builds the rects; the first hit fires OnClick and
	/// stops.
	/// </summary>
	void ClickTextAreaHandler(GameObject target)
	{
		bool isHit = false;
		
		PointerEventData pointData = _eventListener._pointEventData;

		Vector2 localMousePos;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, pointData.position, _uiCamera, out localMousePos);

		for (int href = 0;href < _hrefRectList.Count; ++href)
		{
			HrefLinkRectData hrefData = _hrefRectList[href];
			string tag = hrefData.tag;
			List<Rect> rectList = hrefData.rectList;
			int listCount = rectList.Count;
			for(int i=0;i<listCount;i++)
			{
				Rect rect = rectList[i];
				if (localMousePos.x >= rect.x && localMousePos.x <= rect.x + rect.width && localMousePos.y <= rect.y && localMousePos.y >= rect.y - rect.height)
				{
					if (OnClick != null)	
					{
						string[] param = new string[]{""};
						// Parameters are taken by link position; every link has an entry.
						if (_tagLinkParamList.Count > href)
						{
							param = _tagLinkParamList[href].parameters;
						}
						OnClick(tag,param);
					}
					isHit = true;
					return;
				}
			}
		}

		if (_hrefRectList.Count == 0 || !isHit)
		{
			if (notHrefLinkAreaClickCallBack != null)
			{
				notHrefLinkAreaClickCallBack();
			}
		}
	}
	#endregion	

	#region Regex
	static ExtendTextII()
	{
		// Same patterns as in ExtendText: quad name, size and width groups, and href and link-text
		// groups.
		_regex = new Regex(@"<quad name=(.+?) size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) />", RegexOptions.Singleline);
		_hrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
	}
	
	#endregion	
}

/// <summary>
/// Tag and parameters of one link; setting param also splits it on '$', so 1$2 gives parameters 1
/// and 2, and a null param throws when split.
/// </summary>
public class HrefLinkData
{
	private string _tag;
	private string _param;
	
	private string[] _parameters;

	/// <summary>
	/// 超链接地址
	/// </summary>
	public string tag
	{
		get { return _tag;}
		set
		{
			_tag = value;
		}
	}
	/// <summary>
	/// 超链接地址携带的参数 多个参数$分隔
	/// </summary>
	public string param
	{
		get { return _param; }
		set
		{
			_param = value;
			_parameters = _param.Split('$');
		}
	}

	public string[] parameters
	{
		get { return _parameters; }
		set { _parameters = value; }
	}
}
