/*
 * Item-quality constants are mapped to hex colour strings, localized names and sprites from the
 * "ui/common" bundle, and RichText extends the UGUI Text component with inline emoticons,
 * underline marks and clickable links. Assigning RichText.text parses the raw string in stages:
 * emoticon codes become one placeholder character each, <u> tags are stripped and their ranges
 * kept, then <a href=...> tags are stripped and each link's character range is recorded. The
 * processed string becomes base.text and processedStr. OnFillVBO lays out processedStr, writes
 * emoticon UVs into the placeholder quads' uv1 and turns link ranges into rectangles. OnTextClick
 * hit-tests those rectangles and passes the matching href's comma-separated parts to OnClick. Init
 * must run before text is assigned because it fills the emoticon tables the parser reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Text;
using System.Text.RegularExpressions;

public static class Quality {
	public const int White = 0;
	public const int Green = 1;
	public const int Blue = 2;
	public const int Purple = 3;
	public const int Orangle = 4;
	public const int Gold = 5;
	public const int Pink = 6;
	public const int Multic = 7;
	/// <summary>
	/// Gray is the last constant and has a colour but no entry in _qualityName, so GetQualityName
	/// returns an empty string for it.
	/// </summary>
	public const int Gray = 8;

	/// <summary>
	/// Nine hex RGB strings indexed directly by the constants above, White at 0 through Gray at 8;
	/// Pink and Multic share the same value.
	/// </summary>
	static private string[] _qualityColor32s = new string[] { "ffffff", "72c914", "32b4ff", "f100ff", "f7ae20", "fd0000", "f80979", "f80979", "5a7892" };
	/// <summary>
	/// There is one localized name per quality, in constant order from White to Multic. Gray has
	/// no name of its own and gets an empty one.
	/// </summary>
	static private string[] _qualityName = new string[] {LanguageManager.GetWord (1000174), LanguageManager.GetWord (1000175), LanguageManager.GetWord (1000176), LanguageManager.GetWord (1000177), LanguageManager.GetWord (1001895), LanguageManager.GetWord (1000179), LanguageManager.GetWord (1000180), LanguageManager.GetWord (1002389)};
	/// <summary>
	/// Holds the same localized words as _qualityName without White, so index 0 here is Green and
	/// the last entry is Multic; callers must subtract one from a quality constant to index it.
	/// </summary>
	static public string[] recordQualityName = new string[] {LanguageManager.GetWord (1000175),LanguageManager.GetWord (1000176), LanguageManager.GetWord (1000177), LanguageManager.GetWord (1001895), LanguageManager.GetWord (1000179), LanguageManager.GetWord (1000180), LanguageManager.GetWord (1002389)};

	/// <summary>
	/// Negative qualities fall back to White; values above Gray are not clamped here and index the
	/// array as given.
	/// </summary>
	static public string GetQualityColorStr(int quality) { 
		if (quality < 0) {
			quality = 0;
		}

		return _qualityColor32s [quality];
	}

	/// <summary>
	/// Prefixes the table entry with '#' so ColorUtil can parse it, e.g. Blue (2) gives "#32b4ff".
	/// </summary>
	static public Color GetQualityColor(int quality) {
		if (quality < 0) {
			quality = 0;
		}

		return ColorUtil.HtmlColorToUnityColor (string.Format ("#{0}", Quality._qualityColor32s [quality]));
	}

	/// <summary>
	/// Negatives map to White and anything from Gray (8) upward returns an empty string instead of
	/// indexing past the eight names.
	/// </summary>
	static public string GetQualityName(int quality) {
		if (quality < 0) {
			quality = 0;
		}
		else if (quality >= _qualityName.Length) {
			return string.Empty;
		}

		return Quality._qualityName [quality];
	}

	/// <summary>
	/// Eight sprite names in the order White to Multic; there is no Gray sprite, so out-of-range
	/// qualities including Gray are clamped to the last entry.
	/// </summary>
	static private readonly string[] SPRITE_LIST = new string[8] { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
	/// <summary>
	/// 根据品质显示指定Image的sprite
	/// </summary>
	/// <param name="image"></param>
	/// <param name="quality"></param>
	/// <param name="setNative">是否自动设置大小</param>
	static public void ShowImageByQuality(Image image, int quality,bool setNative = false) {
		if(null == image) {
			return;
		}

		// The image stays hidden until the asynchronous load finishes, so it never shows the
		// previous quality's sprite in the meantime.
		image.enabled = false;

		if(quality < 0) {
			quality = 0;
		}
		else if(quality >= SPRITE_LIST.Length) {
			quality = SPRITE_LIST.Length - 1;
		}

		// The callback runs whenever the asset arrives. The image is shown again only if SetSprite
		// left it a non-null sprite, and it is resized to the sprite's native size when setNative
		// was passed.
		ResourceManager.LoadAsset ("ui/common", delegate (UnityEngine.Object t, string path) {
			UGUITools.SetSprite (image, t as Sprite);
			image.enabled = null != image.sprite;
            if (setNative)
            {
                image.SetNativeSize();
            }
		}, Quality.SPRITE_LIST[quality]);
	}

}

/// <summary>
/// A Text subclass whose base.text always holds the processed string: emoticon codes swapped for
/// placeholders and link and underline tags removed. The per-character tables built while
/// processing drive both rendering and click hit-testing.
/// </summary>
[AddComponentMenu("UI/RichText", 50), ExecuteInEditMode(), RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
[System.Serializable]
public class RichText : Text
{
    [TextArea(3, 10)]
    public string mText = "";

    public delegate void OnClickCallBack(string[] args);

    public delegate Sprite SPRITE_CALLBACK(string spriteName);

    /// <summary>
    /// Placeholder put in place of each emoticon code. StrProcessor advances positions by exactly
    /// one per placeholder, so this localized word must be a single character.
    /// </summary>
    private string m_OccupyChar = LanguageManager.GetWord(1002390);//　

    /// <summary>
    /// Emoticon code to four UV corners, in the same corner order as a glyph quad's vertices;
    /// rebuilt by UpdateEmoticon.
    /// </summary>
    private IDictionary<string, List<Vector2>> m_UVMap = new Dictionary<string, List<Vector2>>();

    public static SPRITE_CALLBACK OnSpriteCallBack;
    /// <summary>
    /// The three capture groups make Regex.Split keep the href value, the link text and the literal
    /// "&lt;/a&gt;" as separate pieces. Plain text before and after a link arrives as neighbouring
    /// pieces, e.g. "x&lt;a href=1,2&gt;go&lt;/a&gt;y" splits to x, 1,2, go, &lt;/a&gt;, y.
    /// </summary>
    static private Regex _regex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Multiline);
    /// <summary>
    /// Both groups are captured, so Split yields "&lt;u&gt;" followed by the underlined text.
    /// HyperMarkParser uses the "&lt;u&gt;" piece as the marker that the next piece is underlined.
    /// </summary>
    static private Regex _uRegex = new Regex(@"(<u>)(.*?)</u>", RegexOptions.Multiline);
    /// <summary>
    /// An emoticon is this character followed by m_EmoStrLength characters that must appear in
    /// m_EmoticonStr, e.g. "#07".
    /// </summary>
    private char m_EmoStartChar = '#';
    private int m_EmoStrLength = 2;
    public List<string> m_EmoticonStr;
    public List<string> m_EmoticonStrName;
    public List<Sprite> m_EmoticonObj;
    /// <summary>
    /// Raw-string offsets of each '#' that EmoStrParser accepted.
    /// </summary>
    private IList<int> m_EmoStartPos;
    public int emoStrLength
    {
        get { return m_EmoStrLength; }
        set { m_EmoStrLength = value; }
    }

    private IList<int> emoIndex = new List<int>(); //emotion index in string after StrProcessor(), not including TagElement index.
    private IList<string> emoStrList = new List<string>(); //characters list
    //Returns processed string with sprite tags.
    protected string processedStr;

    private StringBuilder sb = new StringBuilder();

    /// <summary>
    /// Pieces of the last link split, indexed the same way as the ",d" suffix of the dictionary
    /// keys.
    /// </summary>
    private string[] splittedStr;
    /// <summary>
    /// Generator whose vertices were used to build areaForClass; OnTextClick does nothing until
    /// OnFillVBO has set it.
    /// </summary>
    private TextGenerator cTextGen;

#pragma warning disable 0219
    /// <summary>
    /// Click rectangles per link key. Each character range in charsIdForClass gets one set of
    /// rectangles, one rectangle per line the link occupies.
    /// </summary>
    public Dictionary<string, List<HashSet<Rect>>> areaForClass = new Dictionary<string, List<HashSet<Rect>>>();

    /// <summary>
    /// Link key ("hrefValue,pieceIndex") to inclusive first/last character indices of the link text
    /// in processedStr. The piece index keeps two links with the same href apart.
    /// </summary>
    public Dictionary<string, List<int[]>> charsIdForClass = new Dictionary<string, List<int[]>>();


    public RichText.OnClickCallBack OnClick;//外部调用此回调
    public Camera canvasCamera;
    public ScrollRect scrollRect;
    private UIEventListener m_iEventHandler;

    /// <summary>
    /// Underline settings as fractions of the glyph height; OnFillVBO uses m_dUnderlineWidth to
    /// scale the first non-empty quad's height.
    /// </summary>
    public double m_dUnderlineWidth = 0.1;
    public double m_dUnderlineOffsetY = -0.2;
    public double m_dUnderlineFrontExtend = 2.0;
    public double m_dUnderlineTailExtend = 2.0;
    /// <summary>
    /// Inclusive start/end of each underlined span. They are first measured in the string with
    /// &lt;u&gt; tags removed and then shifted to processedStr offsets once link tags are removed.
    /// </summary>
    private IList<Vector2> m_listUnderlineTargetPos;
    /// <summary>
    /// One entry per link, in offsets of the string after &lt;u&gt; removal: x is where "&lt;a
    /// href=" starts, y is where "&lt;/a&gt;" starts, z is the href length and w is the link text
    /// length.
    /// </summary>
    private IList<Vector4> m_listHyperLinkMarkPos = new List<Vector4>();

    //various check marks
    public bool onlyColorChanged = false;

    /// <summary>
    /// Emoticon codes are "01" to "30", paired by index with the chat window's sprite list, which
    /// must hold at least 30 sprites for UpdateEmoticon.
    /// </summary>
    public void Init()
    {
        canvasCamera = Main.Instance.UICamera;

        m_EmoticonStr = new List<string>();
        m_EmoticonStrName = new List<string>();
        m_EmoticonObj = new List<Sprite>();

        string temp;
        for (int i = 1; i <= 30; i++)
        {
            if (i < 10)
            {
                temp = "0" + i.ToString();
            }
            else
            {
                temp = i.ToString();
            }
            m_EmoticonStr.Add(temp);
        }

        m_EmoticonObj = ViewManager.Get<WndChat>().emotionPackageList;

        this.UpdateEmoticon();

        m_iEventHandler = this.gameObject.GetComponent<UIEventListener>();
        if (m_iEventHandler == null)
        {
            m_iEventHandler = this.gameObject.AddComponent<UIEventListener>();
        }
        // A zero pivot puts the transform position at the rect's bottom-left, which OnTextClick
        // takes as the origin when measuring the pointer offset.
        RectTransform thisRect = (RectTransform)this.gameObject.transform;
        thisRect.pivot = Vector2.zero;

        // Adds OnTextClick to the listener, so calling Init again registers it a second time.
        m_iEventHandler._onClick += OnTextClick;
    }

    /// <summary>
    /// Reading returns the processed string, not what was assigned, so comparing a raw string with
    /// text can report a difference even when nothing changed.
    /// </summary>
    public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            // Null or empty clears the text and both link tables; clearing an already empty text
            // returns early without marking anything dirty.
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrEmpty(this.text))
                    return;
                base.text = string.Empty;
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    mText = string.Empty;
                }
                this.charsIdForClass.Clear();
                this.areaForClass.Clear();
                this.SetVerticesDirty();
            }
            else if (base.text != value)
            {
                // When only the colour changed, the new string goes in as-is and the stored link
                // tables stay. OnFillVBO then skips recomputing click areas once and resets the
                // flag.
                if (!this.onlyColorChanged)
                {
                    base.text = OnBeforeValueChange(value);
                    if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        mText = value;
                    }
                    this.SetAllDirty();
                }
                else
                {
                    base.text = value;
                }
            }
        }
    }

    /// <summary>
    /// Called every time a value is changed (e.g. String.value)
    /// </summary>
    /// <returns></returns>
    private string OnBeforeValueChange(string strToParse)
    {
        m_listHyperLinkMarkPos.Clear();
        strToParse = this.StrProcessor(strToParse);
        string strippedStr;
        // Underline tags come off after emoticon replacement, so emoIndex still counts <u> tags
        // and ReprocessEmoIndex must correct it before the link offsets below are applied.
        HyperMarkParser(strToParse, "<u>", _uRegex, out strippedStr, out m_listUnderlineTargetPos);
        strToParse = strippedStr;

        ReprocessEmoIndex();
        int extraLen = 0;

        string key;
        StringBuilder keyBuilder = new StringBuilder();
        int substringStrip = 0;
        // Only plain text and link text are appended to sb; href pieces and "</a>" pieces are
        // dropped. sb.Length is therefore always the processedStr offset of the next character.
        splittedStr = _regex.Split(strToParse);
        int d = 0;
        int[] hrefPair;
        int size;
        this.sb.Length = 0;
        this.sb.EnsureCapacity(strToParse.Length);
        this.charsIdForClass.Clear();
        this.areaForClass.Clear();
        foreach (string s in splittedStr)
        {
            keyBuilder.Remove(0, keyBuilder.Length);
            keyBuilder.Append(s);
            keyBuilder.Append("," + d);
            key = keyBuilder.ToString();

            // A piece two places before "</a>" is an href value; its link text is the next piece
            // and is appended on the following pass. For "ab<a href=7>cd</a>" the href piece sees
            // sb.Length 2 and link text length 2, giving range [2,3].
            if (d + 2 < splittedStr.Length && splittedStr[d + 2].CompareTo("</a>") == 0)
            {
                size = splittedStr[d + 1].Length;
                hrefPair = new int[2] { this.sb.Length, this.sb.Length + size - 1 };
                if (this.charsIdForClass.ContainsKey(key))
                {
                    this.charsIdForClass[key].Add(hrefPair);
                }
                else
                {
                    this.charsIdForClass.Add(key, new List<int[]> { hrefPair });
                }

                // The 9 is the length of "<a href=" plus the closing ">". substringStrip tracks
                // the position in the tag-containing string, so x = 2 and y = 2 + 9 + 1 + 2 = 14
                // in the example above.
                m_listHyperLinkMarkPos.Add(new Vector4(substringStrip, substringStrip + 9 + splittedStr[d].Length + splittedStr[d + 1].Length, splittedStr[d].Length, splittedStr[d + 1].Length));

                // Each link removes 13 tag characters ("<a href=" and ">" and "</a>") plus its
                // href, so this sums the total shrink for positions after the last link.
                extraLen += "<a href=></a>".Length + splittedStr[d].Length;
                substringStrip += 9;

            }
            else if (s.CompareTo("</a>") != 0 && s.CompareTo(string.Empty) != 0)
            {
                sb.Append(s);
            }
            d++;
            substringStrip += s.Length;
        }
        processedStr = sb.ToString();

        int idxStrip = 0;
        for (int i = 0; i < emoIndex.Count; i++)
        {
            // Emoticon positions after the last link's "</a>" (which is 4 characters long) lose
            // every link's tags at once. Otherwise the loop adds 13 + href length for each link
            // passed: before a link it subtracts what is accumulated, and inside a link's text it
            // also subtracts that link's opening tag and href. Placeholders in the example string
            // then land on their processedStr character.
            if (m_listHyperLinkMarkPos.Count > 0 && emoIndex[i] >= (m_listHyperLinkMarkPos[m_listHyperLinkMarkPos.Count - 1].y + 4))
            {
                emoIndex[i] -= extraLen;
            }
            else
            {
                idxStrip = 0;
                for (int j = 0; j < m_listHyperLinkMarkPos.Count; j++)
                {
                    if (emoIndex[i] < m_listHyperLinkMarkPos[j].x)
                    {
                        emoIndex[i] -= idxStrip;
                        break;
                    }
                    else if (emoIndex[i] < m_listHyperLinkMarkPos[j].y)
                    {
                        emoIndex[i] -= (idxStrip + 9 + (int)(m_listHyperLinkMarkPos[j].z));
                        break;
                    }
                    else idxStrip += (13 + (int)(m_listHyperLinkMarkPos[j].z));
                }
            }
        }
        // Underlined spans are shifted with the same rules, except that both ends must lie before
        // a link's start, or before its "</a>", for that case to apply.
        for (int i = 0; i < m_listUnderlineTargetPos.Count; i++)
        {
            if (m_listHyperLinkMarkPos.Count > 0 && m_listUnderlineTargetPos[i].x >= (m_listHyperLinkMarkPos[m_listHyperLinkMarkPos.Count - 1].y + 4))
            {
                m_listUnderlineTargetPos[i] -= new Vector2(extraLen, extraLen);
            }
            else
            {
                idxStrip = 0;
                for (int j = 0; j < m_listHyperLinkMarkPos.Count; j++)
                {
                    if (m_listUnderlineTargetPos[i].x < m_listHyperLinkMarkPos[j].x && m_listUnderlineTargetPos[i].y < m_listHyperLinkMarkPos[j].x)
                    {
                        m_listUnderlineTargetPos[i] -= new Vector2(idxStrip, idxStrip);
                        break;
                    }
                    else if (m_listUnderlineTargetPos[i].x < m_listHyperLinkMarkPos[j].y && m_listUnderlineTargetPos[i].y < m_listHyperLinkMarkPos[j].y)
                    {
                        m_listUnderlineTargetPos[i] -= new Vector2(idxStrip + 9 + (int)(m_listHyperLinkMarkPos[j].z), idxStrip + 9 + (int)(m_listHyperLinkMarkPos[j].z));
                        break;
                    }
                    else idxStrip += (13 + (int)(m_listHyperLinkMarkPos[j].z));
                }
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Replaces every emoticon code in the input with a placeholder character
    /// and records the placeholder positions in emoIndex
    /// </summary>
    /// <param name="input">Input string to be parsed</param>
    protected string StrProcessor(string input)
    {
        // The pieces between emoticons are joined with one placeholder each. For "a#01b#02" the
        // pieces are "a", "b" and "", giving "aXbX" with emoIndex [1,3], where X is the
        // placeholder.
        StringBuilder sb = new StringBuilder();
        IList<string> pureSubstrings;
        int pureTextLength = 0;
        EmoStrParser(input, out pureSubstrings, out m_EmoStartPos, out emoStrList);
        emoIndex.Clear();

        for (int i = 0; i < pureSubstrings.Count; i++)
        {
            sb.Append(pureSubstrings[i]);
            pureTextLength += pureSubstrings[i].Length;

            // EmoStrParser always adds a final piece, so there is one placeholder fewer than there
            // are pieces.
            if (i != pureSubstrings.Count - 1)
            {
                sb.Append(m_OccupyChar);
                emoIndex.Add(pureTextLength);
                pureTextLength += 1;
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Vertices come from laying out processedStr, so the character index i/4 lines up with
    /// emoIndex and the link ranges. Both are offsets into that same string.
    /// </summary>
    protected override void OnFillVBO(List<UIVertex> vbo)
    {
        if (material != null)
        {
            material.renderQueue = 3000;//避免特效被遮罩
        }

        if (font == null)
        {
            return;
        }

        Vector2 anchorSize = base.rectTransform.rect.size;
        TextGenerationSettings genSetting = base.GetGenerationSettings(anchorSize);
        base.cachedTextGenerator.Populate(processedStr, genSetting);

        Rect rect = this.rectTransform.rect;
        Vector2 pivot = Text.GetTextAnchorPivot(this.alignment);
        Vector2 refPoint = Vector2.zero;
        refPoint.x = ((pivot.x != 1f) ? rect.xMin : rect.xMax);
        refPoint.y = ((pivot.y != 0f) ? rect.yMax : rect.yMin);
        // Pixel snapping offsets every vertex only when the reference corner of the rect is not
        // already on a pixel; the two loops differ only in that shift.
        Vector2 roundingOffset = base.PixelAdjustPoint(refPoint) - refPoint;
        IList<UIVertex> verts = cachedTextGenerator.verts;
        float unitsPerPixel = 1 / this.pixelsPerUnit;
        int charIndex = 0;
        int frameCounter = 0;
        
        if (roundingOffset != Vector2.zero)
        {
            for (int i = 0; i < verts.Count; i++)
            {
                UIVertex vertex = verts[i];
                vertex.position *= unitsPerPixel;
                vertex.position.x += roundingOffset.x;
                vertex.position.y += roundingOffset.y;
                // Each glyph has four vertices. The placeholder quad whose character index equals
                // the next emoIndex entry gets its emoticon's four UVs in corner order, and every
                // other vertex has uv1 cleared. This relies on emoIndex being ascending, which
                // StrProcessor guarantees.
                if (charIndex < emoIndex.Count && i / 4 == emoIndex[charIndex])
                {
                    vertex.uv1 = m_UVMap[emoStrList[charIndex]][frameCounter];
                    frameCounter++;
                    if (frameCounter >= 4)
                    {
                        frameCounter = 0;
                        charIndex++;
                    }
                }
                else
                {
                    vertex.uv1 = Vector2.zero;
                }
                vbo.Add(vertex);
            }
        }
        else
        {
            for (int i = 0; i < verts.Count; i++)
            {
                UIVertex vertex = verts[i];
                vertex.position *= unitsPerPixel;
                if (charIndex < emoIndex.Count && i / 4 == emoIndex[charIndex])
                {
                    vertex.uv1 = m_UVMap[emoStrList[charIndex]][frameCounter];
                    frameCounter++;
                    if (frameCounter >= 4)
                    {
                        frameCounter = 0;
                        charIndex++;
                    }
                }
                else
                {
                    vertex.uv1 = Vector2.zero;
                }
                vbo.Add(vertex);
            }
        }

        // Takes the height of the first glyph quad whose top-left to bottom-right span is
        // non-zero, such as the first visible character after leading spaces, and scales it by
        // m_dUnderlineWidth.
        double fHeight = vbo[0].position.y - vbo[2].position.y;
        double underLineThickness = fHeight * m_dUnderlineWidth;
        for (int i = 1; i < (vbo.Count / 4) && (underLineThickness - 0.0) <= Mathf.Epsilon; i++)
        {
            fHeight = vbo[i * 4].position.y - vbo[i * 4 + 2].position.y;
            underLineThickness = fHeight * m_dUnderlineWidth;
        }

        // Without links there are no click areas to compute.
        if (charsIdForClass.Count == 0) {
			return;
		}
		
		if (this.onlyColorChanged && areaForClass.Count > 0) {
			this.onlyColorChanged = false;
			return;
		}
		
		// Kept for OnTextClick; falls back to the layout generator if the render generator is
		// missing.
		this.cTextGen = base.cachedTextGenerator;
		
		if (this.cTextGen == null) {
            this.cTextGen = base.cachedTextGeneratorForLayout;
		}
		
		foreach (KeyValuePair<string,List<int[]>> kv in charsIdForClass) {
			if (areaForClass.ContainsKey (kv.Key)) {
				areaForClass [kv.Key].Clear ();
			} else {
				areaForClass.Add (kv.Key, new List<HashSet<Rect>>());
			}
			
			int subCount = 0;
			foreach (int[] pair in kv.Value) {
				areaForClass [kv.Key].Add (new HashSet<Rect>());
				
				if (cTextGen.lineCount > 1) {
					// A link counts as wrapped when its first glyph's bottom lies above its last
					// glyph's top. A last index past the generated vertices (for example text cut
					// off by the rect) is clamped to the final quad.
					if (cTextGen.verts [pair [0] * 4 + 2].position.y > cTextGen.verts[pair[1]*4 + 3 > cTextGen.vertexCount-1 ? cTextGen.vertexCount - 4 : pair[1]*4].position.y) {
						for (int i=0;i<cTextGen.lineCount - 1;i++) {
							// The line holding the link's start gets a rectangle from the start to
							// that line's last character. The line holding its end gets one from
							// the line start to the end glyph and stops the loop. Lines that fall
							// fully between the two are covered end to end, each using the line
							// height.
							if (pair[0]>cTextGen.lines[i].startCharIdx && pair[0]<cTextGen.lines[i+1].startCharIdx) {
								areaForClass[kv.Key][subCount].Add (new Rect(cTextGen.verts[pair[0]*4].position.x, cTextGen.verts[pair[0]*4+3].position.y, cTextGen.verts[(cTextGen.lines[i+1].startCharIdx-1)*4+1].position.x - cTextGen.verts[pair[0]*4].position.x,cTextGen.lines[i].height));
							} else if (pair[1] > cTextGen.lines[i].startCharIdx && pair[1]<cTextGen.lines[i+1].startCharIdx) {
								areaForClass[kv.Key][subCount].Add (new Rect(cTextGen.verts[cTextGen.lines[i].startCharIdx*4].position.x, cTextGen.verts[pair[1]*4+3].position.y, cTextGen.verts[pair[1]*4+1].position.x - cTextGen.verts[cTextGen.lines[i].startCharIdx*4].position.x, cTextGen.lines[i].height));
								break;
							} else if (pair[0]<cTextGen.lines[i+1].startCharIdx) {
								areaForClass[kv.Key][subCount].Add(new Rect(cTextGen.verts[cTextGen.lines[i].startCharIdx*4].position.x, cTextGen.verts[cTextGen.lines[i].startCharIdx*4+3].position.y,cTextGen.verts[(cTextGen.lines[i+1].startCharIdx-1)*4+1].position.x-cTextGen.verts[cTextGen.lines[i].startCharIdx*4].position.x,cTextGen.lines[i].height));
							}
							// On the second-to-last line the loop also adds the final line, from
							// its start to the end glyph or to the last generated quad, since the
							// loop never visits the final line itself.
							if (i == cTextGen.lineCount - 2)
							{
								if (pair[1]*4 + 3 > cTextGen.vertexCount - 1)
								{
									areaForClass[kv.Key][subCount].Add(new Rect(cTextGen.verts[cTextGen.lines[i+1].startCharIdx * 4].position.x, cTextGen.verts[cTextGen.vertexCount - 5].position.y, cTextGen.verts[cTextGen.vertexCount - 3].position.x - cTextGen.verts[cTextGen.lines[i+1].startCharIdx * 4].position.x, cTextGen.lines[i+1].height));
								}
								else
								{
									areaForClass[kv.Key][subCount].Add(new Rect(cTextGen.verts[cTextGen.lines[i+1].startCharIdx * 4].position.x, cTextGen.verts[pair[1] * 4 + 3].position.y, cTextGen.verts[pair[1] * 4 + 1].position.x - cTextGen.verts[cTextGen.lines[i+1].startCharIdx * 4].position.x, cTextGen.lines[i+1].height));
								}
							}
						}
						subCount++;
						continue;
					}
				}
				// A single-line link gets one rectangle from its first glyph's left edge to its
				// last glyph's right edge, with the last glyph clamped to the final quad when out
				// of range. Height is the first glyph's height.
				if (pair[1]*4 + 3 > cTextGen.vertexCount - 1)
				{
					areaForClass[kv.Key][subCount].Add(new Rect(cTextGen.verts[pair[0] * 4].position.x, cTextGen.verts[pair[0] * 4 + 3].position.y, cTextGen.verts[cTextGen.vertexCount - 3].position.x - cTextGen.verts[pair[0] * 4].position.x, cTextGen.verts[pair[0] * 4].position.y - cTextGen.verts[pair[0] * 4 + 3].position.y));
				}
				else
				{
					areaForClass[kv.Key][subCount].Add(new Rect(cTextGen.verts[pair[0] * 4].position.x, cTextGen.verts[pair[0] * 4 + 3].position.y, cTextGen.verts[pair[1] * 4 + 1].position.x - cTextGen.verts[pair[0] * 4].position.x, cTextGen.verts[pair[0] * 4].position.y - cTextGen.verts[pair[0] * 4 + 3].position.y));
				}
				subCount++;
			}
		}
    }

    /// <summary>
    /// Parser that strips out emotion tags and store text index into substring and list
    /// </summary>
    /// <param name="input"></param>
    /// <param name="substrings"></param>
    /// <param name="index"></param>
    /// <param name="emoStrList"></param>
    private void EmoStrParser(string input, out IList<string> substrings, out IList<int> index, out IList<string> emoStrList)
    {
        // For "a#01b", with "01" in m_EmoticonStr, the results are pieces "a" and "b", index [1]
        // and codes ["01"]. A '#' followed by an unknown code stays in the text and scanning
        // resumes after it.
        int startPos = 0;
        int foundIndex = 0;
        int lastCutPos = 0;
        substrings = new List<string>();
        index = new List<int>();
        emoStrList = new List<string>();
        while (foundIndex >= 0)
        {
            foundIndex = input.IndexOf(m_EmoStartChar, startPos);
            if (foundIndex >= 0)
            {
                // A '#' too close to the end to hold a full code is skipped by stepping startPos;
                // the final piece then keeps it as plain text.
                if (foundIndex + m_EmoStrLength < input.Length)
                {
                    string emoStr = input.Substring(foundIndex + 1, m_EmoStrLength);
                    if (m_EmoticonStr.IndexOf(emoStr) >= 0)
                    {
                        emoStrList.Add(emoStr);
                        substrings.Add(input.Substring(lastCutPos, foundIndex - lastCutPos));
                        index.Add(foundIndex);
                        // The next search and the next piece both start right after the code, so
                        // the '#' and its digits never reach the output.
                        startPos = foundIndex + m_EmoStrLength + 1;
                        lastCutPos = foundIndex + m_EmoStrLength + 1;
                    }
                    else
                    {
                        startPos = foundIndex + 1;
                    }
                }
                else
                {
                    startPos++;
                }
            }
            else
            {
                substrings.Add(input.Substring(lastCutPos, input.Length - lastCutPos));
                break;
            }
        }
    }

    /// <summary>
    /// For "ab&lt;u&gt;cd&lt;/u&gt;ef", Split gives ab, &lt;u&gt;, cd, ef. The marker pieces are
    /// dropped, so the result is "abcdef" with one range (2,3), inclusive, in stripped offsets. An
    /// input with no match is copied unchanged and yields no ranges.
    /// </summary>
    private void HyperMarkParser(string input, string headMark, Regex regx, out string strippedStr, out IList<Vector2> targetStrPos)
    {
        targetStrPos = new List<Vector2>();
        StringBuilder sb = new StringBuilder();

        string[] splittedStr = regx.Split(input);
        int idx = 0;
        if (splittedStr.Length == 1)
        {
            sb.Append(splittedStr[0]);
        }
        else
        {
            for (int i = 0; i < splittedStr.Length; i++)
            {
                if (i == 0 && splittedStr[0].CompareTo(headMark) == 0)
                {
                    targetStrPos.Add(new Vector2(idx, idx + splittedStr[i].Length - 1));
                }

                // A piece right after a headMark piece is the underlined text; its range is
                // recorded before idx moves past it.
                if (i >= 1 && splittedStr[i - 1].CompareTo(headMark) == 0)
                {
                    targetStrPos.Add(new Vector2(idx, idx + splittedStr[i].Length - 1));
                }

                if (splittedStr[i].CompareTo(headMark) != 0)
                {
                    sb.Append(splittedStr[i]);
                    idx += splittedStr[i].Length;
                }
            }
        }

        strippedStr = sb.ToString();
    }

    /// <summary>
    /// emoIndex was measured with &lt;u&gt; tags present, 7 characters per pair ("&lt;u&gt;" is 3
    /// and "&lt;/u&gt;" is 4). For pair i, x + i*7 is where its "&lt;u&gt;" starts and y + i*7 + 4
    /// is where its "&lt;/u&gt;" starts.
    /// </summary>
    private void ReprocessEmoIndex()
    {
        IList<Vector2> listHyperLinkMarkPosTemp = new List<Vector2>();
        for (int i = 0; i < m_listUnderlineTargetPos.Count; i++)
        {
            int nBegin = i * 7 + (int)(m_listUnderlineTargetPos[i].x);
            int nEnd = i * 7 + (int)(m_listUnderlineTargetPos[i].y + 4);
            listHyperLinkMarkPosTemp.Add(new Vector2(nBegin, nEnd));
        }
        for (int i = 0; i < emoIndex.Count; i++)
        {
            // A placeholder after the last closing tag loses 7 per pair. Before pair j it loses
            // the j earlier pairs, and inside pair j it also loses that pair's 3-character "<u>".
            // For "ab<u>#01</u>" the placeholder at 5 lies inside pair 0 (2 to 6) and becomes 2.
            if (listHyperLinkMarkPosTemp.Count > 0 && emoIndex[i] > listHyperLinkMarkPosTemp[listHyperLinkMarkPosTemp.Count - 1].y)
            {
                emoIndex[i] -= (listHyperLinkMarkPosTemp.Count * 7);
            }
            else
            {
                for (int j = 0; j < listHyperLinkMarkPosTemp.Count; j++)
                {
                    if (emoIndex[i] < listHyperLinkMarkPosTemp[j].x)
                    {
                        emoIndex[i] -= (j * 7);
                        break;
                    }
                    else if (emoIndex[i] < listHyperLinkMarkPosTemp[j].y)
                    {
                        emoIndex[i] -= (j * 7 + 3);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each sprite rect is divided by a fixed 107 by 134 texture size, so the UVs are only right
    /// when every emoticon sprite is packed in a texture of that size. For a rect at (10,20) sized
    /// 30 by 40, the first corner is (10/107, 60/134).
    /// </summary>
    public void UpdateEmoticon()
    {
        this.m_UVMap.Clear();
        List<Vector2> uv;
        string emoStr;

        Sprite emoSprite = null;
        Rect rect;
        float imageSourceWidth = 107.0f;
        float imageSourceHeight = 134.0f;
        for (int i = 0; i < m_EmoticonStr.Count; i++)
        {
            emoStr = m_EmoticonStr[i];
            emoSprite = m_EmoticonObj[i];

            rect = emoSprite.rect;
            imageSourceWidth = 107.0f;
            imageSourceHeight = 134.0f;
            uv = new List<Vector2>();
            // Corners go top-left, top-right, bottom-right, bottom-left, matching the vertex order
            // OnFillVBO stamps them in.
            uv.Add(new Vector2(rect.x / imageSourceWidth, (rect.y + rect.height) / imageSourceHeight));
            uv.Add(new Vector2((rect.x + rect.width) / imageSourceWidth, (rect.y + rect.height) / imageSourceHeight));
            uv.Add(new Vector2((rect.x + rect.width) / imageSourceWidth, (rect.y) / imageSourceHeight));
            uv.Add(new Vector2((rect.x) / imageSourceWidth, (rect.y) / imageSourceHeight));

            this.m_UVMap.Add(emoStr, uv);
        }
    }

    /// <summary>
    /// Runs only after OnFillVBO has built the click areas.
    /// </summary>
    private void OnTextClick(GameObject target)
    {
        PointerEventData eData = this.m_iEventHandler._pointEventData;
        if (this.cTextGen == null)
        {
            return;
        }

        // With a canvas camera, the text's world position becomes a screen point, so the pointer's
        // screen position minus it is the click offset from the rect's bottom-left.
        Vector3 txtOffset = target.transform.position;
        if (this.canvasCamera != null)
        {
            txtOffset = this.canvasCamera.WorldToScreenPoint(txtOffset);
        }
        Vector2 clickWindiwPosOffset = eData.position - (Vector2)txtOffset;
        int bottomOffset = this.cTextGen.lines[0].height;

        foreach (KeyValuePair<string, List<HashSet<Rect>>> kv in areaForClass)
        {
            for (int i = 0; i < kv.Value.Count; i++)
            {
                foreach (Rect r in kv.Value[i])
                {
                    // Each rectangle's y is treated as its upper edge, and the test reaches down
                    // by the first line's height rather than the rectangle's own height.
                    if (clickWindiwPosOffset.x >= r.x && clickWindiwPosOffset.x <= r.x + r.width && clickWindiwPosOffset.y <= r.y && clickWindiwPosOffset.y >= r.y - bottomOffset)
                    {
                        if (OnClick != null)
                        {
                            // Strips the ",pieceIndex" suffix and splits the href on commas, so
                            // href=1,2 passes ["1","2"]. The first hit wins; when OnClick is null
                            // no handler runs and the search goes on.
                            OnClick(kv.Key.Remove(kv.Key.LastIndexOf(',')).Split(','));
                            return;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Passes the drag to scrollRect, if set, so dragging across the text still moves the scroll
    /// view; the begin and end handlers below do the same.
    /// </summary>
    private void OnTextDrag(GameObject target, PointerEventData evtData)
    {
        if (this.scrollRect != null)
        {
            this.scrollRect.OnDrag(evtData);
        }
    }

    private void OnTextBeginDrag(GameObject target, PointerEventData evtData)
    {
        if (this.scrollRect != null)
        {
            this.scrollRect.OnBeginDrag(evtData);
        }
    }

    private void OnTextEndDrag(GameObject target, PointerEventData evtData)
    {
        if (this.scrollRect != null)
        {
            this.scrollRect.OnEndDrag(evtData);
        }
    }
}
