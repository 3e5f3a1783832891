/*
 * Renders Unity UI text with inline hyperlinks and image quads. SetRichText passes raw content to
 * ProcessHyperLink, which wraps each link's text in a color tag and records the vertex range of
 * that text. The result is kept in _OutputText and assigned to text. Marking vertices dirty runs
 * UpdateQuadImage, which matches quad tags, readies one pooled Image per quad and records each
 * quad's vertex index. OnPopulateMesh then places those images, hides the quad glyphs and measures
 * link boxes, which a click is tested against before OnClick or notHrefLinkAreaClickCallBack runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine.EventSystems;
using System.Text.RegularExpressions;

/// <summary>
/// One link's vertex range in the generated mesh, its tag, and the local-space boxes covering its
/// text, one box per line it spans; boxes are rebuilt on every OnPopulateMesh.
/// </summary>
public class HrefInfo
{
	public int startIndex;
	public int endIndex;
	public string name;
	public readonly List<Rect> boxes = new List<Rect>();
}
public class ExtendText : Text
{
	public delegate void OnClickCallBack(string tag, string[] paramList);
	public delegate void OnPicClickCallBack(string tag,string[] paramList);
	public OnClickCallBack OnClick = null;
	public OnPicClickCallBack OnPicClick = null;
	/// <summary>
	/// 存放Image避免GC
	/// </summary>
	private List<Image> m_imagePool = new List<Image>();
	private List<Vector3> m_imagePoolPos = new List<Vector3>();
	private string _OutputText = "";
	/// <summary>
	/// Vertex index of each quad tag's first character, in quad order; filled by UpdateQuadImage
	/// and emptied by OnPopulateMesh after use, so entry i pairs with m_imagePool[i].
	/// </summary>
	private List<int> m_imageVertexIndex = new List<int>();
	/// <summary>
	/// Static, so shared by every instance; ProcessHyperLink resets it by setting Length to 0.
	/// </summary>
	protected static readonly StringBuilder s_TextBuilder = new StringBuilder();
	
	private readonly List < HrefInfo > m_HrefInfos =
		new List < HrefInfo > ();
	public Action notHrefLinkAreaClickCallBack = null;
	private static Regex _regex;
	private static Regex _hrefRegex;
	int _textHash = 0;
	private float _maxHeight;

	private Dictionary<string,List<Rect>> _hrefRectDic = new Dictionary<string, List<Rect>>();
	//储存超链接id和顶点索引
	private Dictionary<string,List<int>> _hrefLinkVertextDic = new Dictionary<string, List<int>>();
	//储存超链接id和地址id
	private Dictionary<string,string[]> _tagLinkParamDic = new Dictionary<string,string[]>();
	/// <summary>
	/// 超链接的颜色
	/// </summary>
	private string _hrefLinkColor = "0d7a0b";

	public Action<GameObject> _longPressText;

	/// <summary>
	/// 点击区域
	/// </summary>
	private UIEventListener _eventListener;
	private Camera _uiCamera;

	private string _content = "";

	/// <summary>
	/// Routes clicks and long presses from the UIEventListener on this object, and caches the
	/// camera used to map pointer positions into this rect.
	/// </summary>
	protected override void Start()
	{
		_eventListener = UIEventListener.Get(gameObject);
		_eventListener._onClick = ClickTextAreaHandler;
		_eventListener._onLongPress = LongPressText;
		_uiCamera = Main.Instance.UICamera;
	}

	void LongPressText(GameObject go)
	{
		if (_longPressText != null)
		{
			_longPressText(gameObject);
		}
	}

	/// <summary>
	/// Rescans the quad tags whenever the mesh is invalidated, so the vertex indices and pool are
	/// ready before OnPopulateMesh runs.
	/// </summary>
	public override void SetVerticesDirty()
	{
		base.SetVerticesDirty();
		UpdateQuadImage();
	}

	/// <summary>
	/// The tag is the href up to the first '%'; the text after it, up to any second '%', is split
	/// on '$' into parameters, so shop%1$2 gives tag shop and parameters 1 and 2. A link with no
	/// '%' gets no parameter entry.
	/// </summary>
	protected virtual string ProcessHyperLink(string content)
	{
		s_TextBuilder.Length = 0;
		m_HrefInfos.Clear();

		this._hrefLinkVertextDic.Clear();
		this._tagLinkParamDic.Clear();

		int start = 0;
		int index = 0;
		
		foreach (Match match in _hrefRegex.Matches(content)){
			index++;
			string s = match.Groups[1].ToString();
			string[] str = s.Split('%');
			string tagStr = str[0];
			if (str.Length>1) {
				string paramStr = str[1];
				string[] p = paramStr.Split('$');
				// A later link with the same tag replaces the earlier one's parameters, since the
				// key is the tag alone.
				_tagLinkParamDic[tagStr] = p;
			}

			s_TextBuilder.Append(content.Substring(start, match.Index - start));
			s_TextBuilder.Append(string.Format("<color=#{0}>",_hrefLinkColor));

			// Indices assume four vertices per character of the output string, markup included.
			// For ab followed by a link with text cd and a six-digit color, the builder holds 2 +
			// 15 characters, so startIndex is 68 and endIndex is (17 + 2 - 1) * 4 + 3 = 75.
			var hrefInfo = new HrefInfo
			{
				startIndex = s_TextBuilder.Length * 4, // 超链接里的文本起始顶点索引
				endIndex = (s_TextBuilder.Length + match.Groups[2].Length - 1) * 4 + 3,
				name = tagStr
			};
			
			m_HrefInfos.Add(hrefInfo);

			s_TextBuilder.Append(match.Groups[2].Value);
			s_TextBuilder.Append("</color>");
			start = match.Index + match.Length;
		}

		// Copies the text after the last link; with no links this is the whole content.
		s_TextBuilder.Append(content.Substring(start, content.Length - start));

		return s_TextBuilder.ToString();
	}

	/// <summary>
	/// Each quad name splits on '|' into sprite name, comma-separated sprite list, click tag with
	/// optional '%' and '$'-separated parameters, and an optional height; fewer than three fields
	/// make the indexing throw.
	/// </summary>
	protected void UpdateQuadImage()
	{
		m_imageVertexIndex.Clear();
		foreach (Match match in _regex.Matches(_OutputText))
		{
			int index = match.Index;
			// Last of the four vertices of the tag's '<' character; a tag at string index 5 gives
			// 23.
			int endIndex = index * 4 + 3 ;
			m_imageVertexIndex.Add(endIndex);

			// Destroyed images compare equal to null under Unity's equality, so they are dropped
			// before counting; an empty pool is seeded from Image components under this object.
			m_imagePool.RemoveAll(image => image == null);
			if (m_imagePool.Count == 0) GetComponentsInChildren<Image>(m_imagePool);
			// Adds one Image when quads outnumber the pool, parented here and anchored at this
			// rect's pivot.
			if (m_imageVertexIndex.Count > m_imagePool.Count)
			{
				GameObject go = new GameObject();

				go.AddComponent<Image>();
				go.layer = gameObject.layer;

				RectTransform rt = go.transform as RectTransform;
				RectTransform prt = gameObject.transform as RectTransform;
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
			// Height is 30 unless a fourth field gives one; _maxHeight restarts at 24 for each
			// quad and only rises.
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

			// Group 2 is the size value; a trailing '%', which the pattern allows, is dropped
			// before parsing.
			float width_ = float.Parse(match.Groups[2].Value.TrimEnd('%'));

			var currentImage = m_imagePool[m_imageVertexIndex.Count - 1];
			var imgSatwper = ImageSwaper.Get(currentImage.gameObject);

			if (currentImage != null)
			{
				// An empty sprite name hides the Image, but it is still sized and keeps its slot.
				if (string.IsNullOrEmpty(iconName))
				{
					currentImage.enabled = false;
				}
				else
				{
					imgSatwper.SetSpriteInfo(iconName, iconList);
					imgSatwper._swapeTime = 0.2f;

					currentImage.enabled = true;

					//添加按钮
					UIButton cb = UIButton.Get (currentImage.gameObject);
					// The closure captures this quad's own tag and parameters; with no parameters
					// it passes a one-element array holding null.
					cb._onClick = (gameObj) =>{
						if(OnPicClick!=null){
							OnPicClick(picTag,picParam);
						}
					};
					
				}
				
				currentImage.rectTransform.sizeDelta = new Vector2(width_ - 0, height);
			}

			// Hides pool images past the quads counted so far; after the last quad these are the
			// unused ones.
			for (int i = m_imageVertexIndex.Count; i < m_imagePool.Count; i++)
			{
				if (m_imagePool[i])
					m_imagePool[i].enabled = false;
			}

			for (int i = 0; i < m_imagePool.Count; i++)
			{
				if (i >= m_imagePoolPos.Count)
				{
					break;
				}
				RectTransform rt = m_imagePool[i].rectTransform;

				Vector3 pos = m_imagePoolPos[i];
				rt.anchoredPosition = pos;

			}
		}

		m_imagePoolPos.Clear();

		// With no quads, every pooled Image is hidden.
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
		verticalOverflow = VerticalWrapMode.Overflow;
	}

	//////
	/// 设置富文本内容
	///
	public void SetRichText(string  content)
	{
		// text holds processed output, so this match only occurs for content without links; the
		// second check skips a repeat of the last content.
		if (content == text && text != "")
		{
			return;
		}
		if (content.Equals(_content))
		{
			return;
		}
		_content = content;
		SetContent(content);
	}

	private void SetContent(string content)
	{
		_maxHeight = fontSize;
		string outputText = ProcessHyperLink(content);

		// Set before text because the text change marks vertices dirty, and UpdateQuadImage then
		// scans _OutputText.
		_OutputText = outputText;

		this.text = outputText;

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
	/// The base mesh is generated from _OutputText with m_Text restored afterwards; quad images and
	/// link boxes are then worked out from its vertices.
	/// </summary>
	protected override void OnPopulateMesh(VertexHelper toFill)
	{
		string outputText = m_Text;
		m_Text = _OutputText;

		base.OnPopulateMesh(toFill);
		m_Text = outputText;

		UIVertex vertex = new UIVertex();
		var vert_count = toFill.currentVertCount;
		for (int i = 0; i < m_imageVertexIndex.Count; i++)
		{
			int index = m_imageVertexIndex[i];
			RectTransform rt = m_imagePool[i].rectTransform;

			Vector2 size = rt.sizeDelta;
			if (vert_count > index)
			{
				toFill.PopulateUIVertex(ref vertex, index);
				// Offsets the Image by half its size from the quad character's last vertex.
				rt.anchoredPosition = new Vector2(vertex.position.x + size.x / 2f, vertex.position.y + size.y / 2f);

				// Collapses the quad character's other vertices onto vertex index - 3 so its glyph
				// has no area; for index 7, vertices 7, 6 and 5 move to vertex 4's position,
				// keeping vertex 7's other fields.
				toFill.PopulateUIVertex(ref vertex, index - 3);
				Vector3 init_pos = vertex.position;
				for (int j = index; j > index - 3; j--)
				{
					toFill.PopulateUIVertex(ref vertex, index);
					vertex.position = init_pos;
					toFill.SetUIVertex(vertex, j);
				}
			}
		}
		
		if (m_imageVertexIndex.Count != 0)
		{
			// Consumed here; only the next SetVerticesDirty refills it.
			m_imageVertexIndex.Clear();
		}
		
		
		for (int i = 0; i < m_HrefInfos.Count; i++)
		{
			var info = m_HrefInfos[i];
			info.boxes.Clear();
			// Links whose first vertex lies beyond the mesh get no boxes.
			if (info.startIndex >= toFill.currentVertCount)
			{
				continue;
			}

			var vertCount = toFill.currentVertCount;
			
			UIVertex vert = new UIVertex();
			toFill.PopulateUIVertex(ref vert, info.startIndex);

			var pos = vert.position;
			var bounds = new Bounds(pos, Vector3.zero);
			// A vertex left of the current box's left edge means the text wrapped, so the box is
			// closed and a new one started; a link wrapped once gives two boxes.
			for (int j = info.startIndex; j < info.endIndex; j++)
			{
				if (j >= vertCount)
					break;

				toFill.PopulateUIVertex(ref vert, j);
				pos = vert.position;
				if (pos.x < bounds.min.x) // 换行重新添加包围框
				{
					info.boxes.Add(new Rect(bounds.min, bounds.size));
					bounds = new Bounds(pos, Vector3.zero);
				}
				else
				{
					bounds.Encapsulate(pos); // 扩展包围框
				}
			}
			info.boxes.Add(new Rect(bounds.min, bounds.size));
		}
	}

	/// <summary>
	/// Maps the pointer into this rect's local space and fires OnClick for the first box containing
	/// it, passing the tag's parameters or an array holding one empty string.
	/// </summary>
	void ClickTextAreaHandler(GameObject target)
	{
		bool isHit = false;

		var pointData = _eventListener._pointEventData;

		Vector2 localMousePos;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, pointData.position, _uiCamera, out localMousePos);

		for (int href = 0; href < m_HrefInfos.Count; ++href)
		{
			var info = m_HrefInfos[href];
			var boxes = info.boxes;
			for (int i = 0; i < boxes.Count; ++i)
			{
				if (boxes[i].Contains(localMousePos))
				{
					string[] param = new string[]{""};
					if (_tagLinkParamDic.ContainsKey(info.name))
					{
						param = _tagLinkParamDic[info.name];
					}
					if (OnClick != null)
					{
						OnClick(info.name,param);
					}
					isHit = true;
					return;
				}
			}
		}

		if (m_HrefInfos.Count == 0 || !isHit)
		{
			if (notHrefLinkAreaClickCallBack != null)
			{
				notHrefLinkAreaClickCallBack();
			}
		}
	}

	static ExtendText()
	{
		// Quad group 1 is the name up to the first size=; the href group stops at whitespace or
		// '>', the text group is the shortest run before </a>, and Singleline lets '.' match
		// newlines.
		_regex = new Regex(@"<quad name=(.+?) size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) />", RegexOptions.Singleline);
		_hrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
	}
}
