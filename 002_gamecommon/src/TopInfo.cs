/*
 * Drives the UI shown over characters and across the screen. PopopTalkItem sizes a chat bubble's
 * text and background to fit its content. TopInfo holds a unit's overhead parts (name, blood and
 * energy bars, bubble, icons) and combines each part's own visibility flag with a master IsVisible
 * switch. It animates HP bar changes over several Update calls and returns pooled objects on
 * Dispose. WndScreenTalk queues incoming screen messages and places at most one per frame into a
 * horizontal lane. TalkTextObj moves each message from x 1280 toward the left until it has fully
 * passed x 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// Wraps one chat bubble: an ExtendText for the content and an optional background Image, laid out
/// on one side or the other of the speaker.
/// </summary>
public class PopopTalkItem
{

    private const float POPUP_TALK_WIDTH_MAX = 275f;
    private const float POPUP_TALK_WIDTH_MIN = 100f;

    Image _imgBg;
	public ExtendText _extendText;
    bool _isPlayer;
    /// <summary>
    /// Text colour used by InitView and UpdateView; InitStyle uses white instead.
    /// </summary>
    Color _color = new Color(249 / 255f, 243 / 255f, 232 / 255f);

    public PopopTalkItem()
    {
    }

    /// <summary>
    /// 在刚初始化时调用,对样式进行初始化的调整
    /// </summary>
    /// <param name="tr"></param>
    public void InitStyle(Transform tr, bool isPlayer)
    {
        _extendText = tr.gameObject.AddMissingComponent<ExtendText>();
        _extendText.raycastTarget = false;
        _extendText.SetFontSize(24);

        // Both branches anchor the text at the upper left; only the player branch also sets the
        // text alignment.
        if (isPlayer)
        {
            _extendText.alignment = TextAnchor.UpperLeft;
            _extendText.SetAnchor(TextAnchor.UpperLeft);
        }
        else
        {
			_extendText.SetAnchor(TextAnchor.UpperLeft);
        }

		_extendText.SetColor(Color.white, "6cde10");
    }

	public void InitView(Image img, Transform richTextT)
	{
		// InitView is the only setter of _imgBg, so UpdateView and ShowTalk need it to run first.
		_imgBg = img;
        _extendText = richTextT.gameObject.AddMissingComponent<ExtendText>();
        _extendText.raycastTarget = false;
		_extendText.SetColor(_color, "6cde10");
        _extendText.SetFontSize(24);
	}

    /// <summary>
    /// 根据是不是玩家更新显示
    /// </summary>
    /// <param name="isPlayer"></param>
	public void UpdateView(bool isPlayer)
	{
        _isPlayer = isPlayer;

        if (isPlayer)
        {
            _extendText.SetAnchor(TextAnchor.UpperLeft);
            // A negative x scale mirrors the background horizontally for players; others keep the
            // normal scale.
            _imgBg.rectTransform.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
			_extendText.SetAnchor(TextAnchor.UpperLeft);
            _imgBg.rectTransform.localScale = new Vector3(1, 1, 1);
        }

        _extendText.SetColor(_color, "6cde10");
	}

    public void ShowTalk(string talkContent)
    {
        _extendText.SetRichText(talkContent);

        // Width is capped at 240 before the height is read, so the height is measured at the final
        // width.
        float width = _extendText.preferredWidth;
        if (width >= 240f)
        {
            width = 240f;
        }
        UIUtil.SetWidth(_extendText.rectTransform, width);
        float height = _extendText.preferredHeight;
        UIUtil.SetHeight(_extendText.rectTransform, height);

        width = width > POPUP_TALK_WIDTH_MAX ? POPUP_TALK_WIDTH_MAX : width;
        float txtHeight = _extendText.preferredHeight;

        // Background is the text size plus padding of 40 wide and 42 tall; e.g. text with
        // preferred width 300 is capped to 240, giving a 280 wide background.
        float bgWidth = width + 40f;
        float bgHeight = txtHeight + 42;

        _imgBg.rectTransform.sizeDelta = new Vector2(bgWidth, bgHeight);

        // Players get the background at +bgWidth and text at x 20; others mirror this at -bgWidth
        // and -width-20, so the bubble grows toward the opposite side.
        if (_isPlayer)
        {
            _imgBg.rectTransform.anchoredPosition = new Vector2(bgWidth, 0);
            _extendText.rectTransform.anchoredPosition = new Vector2(20f, 25);
        }
        else
        {
            _imgBg.rectTransform.anchoredPosition = new Vector2(-bgWidth, 0);
            _extendText.rectTransform.anchoredPosition = new Vector2(-width - 20f, 25);
        }
    }

	/// <summary>
	/// Sizes only the text; background size and position are left to the caller, as
	/// TopInfo.SetTalkText does.
	/// </summary>
	public void ShowLinkTalk(string TalkContent)
	{
		_extendText.SetRichText(TalkContent);

		float width = _extendText.preferredWidth;

		if (width >= 240f)
		{
			width = 240f;
		}

		UIUtil.SetWidth(_extendText.rectTransform, width);
		float height = _extendText.preferredHeight;
        UIUtil.SetHeight(_extendText.rectTransform, height);
	}
}



/// <summary>
/// Holds one unit's overhead display parts. Each visibility setter stores its requested state, then
/// applies it only when the master IsVisible is also true.
/// </summary>
public class TopInfo
{
    /// <summary>
    /// Values for BloodHideWay: with anything other than NO_HIDE, SetBloodVisible can hide the bar
    /// but never shows it again.
    /// </summary>
    public const int INIT_HIDE = 0;
    public const int NO_HIDE = 1;
    public const int ALWAYS_HIDE = 2;

    public SimulativeRectTransform _srt;
    public SimulativeRectTransform _srtTop;
    public GameObject _blood;
    public GameObject _energy;
    public Text _txtName;
    public Image _imgBlood;
    public UIBlendColor _imgBloodBleed;
    public Image _imgBloodEffect;
    public UIBlendColor _imgBloodEffectBleed;

    public Image _imgBloodDun;
    public Image _imgEnergy;

    #region PopupTalk
    /// <summary>
    /// 头顶的气泡文字聊天背景
    /// </summary>
    public Image _imgPopupTalkBg;

    /// <summary>
    /// 头顶的气泡文字聊天
    /// </summary>
    public PopopTalkItem _txtPopupTalk;

    public Text _txtTopName;

    /// <summary>
    /// 头顶的气泡文字聊天背景
    /// </summary>
    public SimulativeRectTransform _srtPopupTalkBg;

    /// <summary>
    /// 头顶的气泡文字聊天
    /// </summary>
    public SimulativeRectTransform _srtPopupTalk;

    public int _popupTalkTimerId = 0;
    #endregion

    public SimulativeRectTransform _srtBloodAndEnergy;
    public SimulativeRectTransform _srtFightIcon;
    public SimulativeRectTransform _srtNpcState;
    public Image _imgNpcType;

    public IconHelper _imgDropFlag;
    public IconHelper _abilityIcon;

    private bool _isCaptainVisible = false;                    //副本中队长标志
    private bool _npcStateVisible = false;

    private bool _ShowTalkBgVisible = false;
    private bool _isAbilityStateVisible = false;
    private bool _isDropFlagVisible = false;

    /// <summary>
    /// Only for players does SetTalkText move the bubble text.
    /// </summary>
    public bool isPlayer = true;
    public bool lastInScreen = true;
    public double lastHp = -1;
    public float lastAbsort = -1;
    public int BloodHideWay = NO_HIDE;

    private bool _isBloodVisible = true;
    public bool isBloodVisible { get { return _isBloodVisible; } }
	private bool _isOnlyBloodVisible = true;
	private bool _isOnlyEnergyVisible = true;
	private bool _isFightIconVisible = true;
    private bool _isNameVisible = true;
    public bool isNameVisible { get { return _isNameVisible; } }
	private bool _isTopDataVisible = true;
    private bool _isVisible = true;
    /// <summary>
    /// Changing the master switch replays the stored flags through their setters, so hiding and
    /// re-showing restores each part to the state last requested for it.
    /// </summary>
    public bool IsVisible
    {
        get { return _isVisible; }

        set
        {
            if ( _isVisible == value ) return;
            _isVisible = value;

            SetCaptainVisible(_isCaptainVisible);
            SetNpcStateVisible( _npcStateVisible );
			SetBloodVisible(_isBloodVisible);
			SetOnlyBloodVisible(_isOnlyBloodVisible);
			SetFightIconVisible(_isFightIconVisible);
            SetNameVisible(_isNameVisible);
			SetTopDataVisible(_isTopDataVisible);
            SetTalkVisible(_ShowTalkBgVisible);
            SetAbilityStateVisible(_isAbilityStateVisible);
            SetDropFlagVisible( _isDropFlagVisible );
        }
    }

    /// <summary>
    /// Null or empty text hides the bubble and clears its flag. Otherwise the bubble is shown if
    /// the master switch allows, the text is laid out, and the background is sized from the text.
    /// E.g. a preferred width of 300 is capped to 275, giving a 315 wide background.
    /// </summary>
    public void SetTalkText(string txt)
    {
        if (_srtPopupTalkBg == null) return;
        _srtPopupTalkBg.active = _isVisible;
        _ShowTalkBgVisible = true;
        if (string.IsNullOrEmpty(txt))
        {
            _ShowTalkBgVisible = false;
            _srtPopupTalkBg.active = false;
            return;
        }
        _txtPopupTalk.ShowLinkTalk(txt);
        float textWidth = _txtPopupTalk._extendText.preferredWidth;

        textWidth = textWidth > POPUP_TALK_WIDTH_MAX ? POPUP_TALK_WIDTH_MAX : textWidth;
        float textHeight = _txtPopupTalk._extendText.preferredHeight;

        if (this.isPlayer)
        {
            // Player bubbles put the text at x 252, raised by the text's own height.
            _srtPopupTalk._rt.anchoredPosition = new Vector2(252, textHeight);
        }

        _imgPopupTalkBg.rectTransform.sizeDelta = new Vector2(textWidth + 40f, textHeight + 42);
    }

    private const float POPUP_TALK_WIDTH_MAX = 275f;
    private const float POPUP_TALK_WIDTH_MIN = 100f;

    /// <summary>
    /// Builds a standalone Image at the sprite's native size; with a null sprite the object keeps
    /// its default name.
    /// </summary>
    private Image GetImage( Sprite sp )
    {
        GameObject go = new GameObject();
        if ( null != sp )
        {
            go.name = sp.name;
        }
        Image img = go.AddComponent<Image>();
        img.SetSprite(sp);
        img.SetNativeSize();

        return img;
    }

    /// <summary>
    /// Only records the flag, so the IsVisible replay can restore it; nothing on screen changes.
    /// </summary>
    public void SetCaptainVisible(bool isVisible)
    {
        _isCaptainVisible = isVisible;
    }

    public void SetNpcStateVisible( bool isVisible )
    {
        _npcStateVisible = isVisible;
        if ( _srtNpcState == null ) return;
        isVisible = isVisible && _isVisible;
        // Skips the change when the part already has the wanted state, and toggles the NPC type
        // image along with the state holder.
        if ( _srtNpcState.active == isVisible ) return;
        _srtNpcState.active  = isVisible;
        _imgNpcType.gameObject.SetActive( isVisible );
    }

    public void SetBloodVisible(bool isVisible)
    {
        _isBloodVisible = isVisible;
        if (_srtBloodAndEnergy == null)
            return;
        isVisible = isVisible && _isVisible;
        if (_srtBloodAndEnergy.active == isVisible) return;

        // Under INIT_HIDE or ALWAYS_HIDE a request to show returns early, leaving the bar hidden.
        if (BloodHideWay != NO_HIDE)
        {
            if (isVisible) return;
        }

        _srtBloodAndEnergy.active = isVisible;
    }

	public void SetOnlyBloodVisible(bool isVisible)
	{
		_isOnlyBloodVisible = isVisible;
		if (_blood == null )
        { 
            return;
        }
		isVisible = isVisible && _isVisible;
        if ( _blood.activeSelf == isVisible ) 
        { 
            return;
        }
		_blood.SetActive(isVisible);
	}

	public void SetOnlyEnergVisible(bool isVisible)
	{
		_isOnlyEnergyVisible = isVisible;
		if (_energy == null )
        { 
            return;
        }
		isVisible = isVisible && _isVisible;
        if ( _energy.activeSelf == isVisible ) 
        { 
            return;
        }
		_energy.SetActive(isVisible);
	}


    public void SetTalkVisible(bool isVisible)
    {
        _ShowTalkBgVisible = isVisible;
        if (_srtPopupTalkBg == null) return;
        isVisible = isVisible && _isVisible;
        if (_srtPopupTalkBg.active == isVisible) return;

        _srtPopupTalkBg.active = isVisible;
    }

    public void SetFightIconVisible(bool isVisible)
    {
		_isFightIconVisible = isVisible;
		if (_srtFightIcon == null) return;
		isVisible = isVisible && _isVisible;
        if (_srtFightIcon.active == isVisible) return;

		_srtFightIcon.active = isVisible;
    }

    public void SetNameVisible(bool isVisible)
    {
        _isNameVisible = isVisible;
		if (_txtName == null ) return;
		isVisible = isVisible && _isVisible;
        GameObject g = _txtName.gameObject;
        if ( g.activeSelf == isVisible ) return;
        g.SetActive(isVisible);
    }

    /// <summary>
    /// 副本BUFF技能.
    /// </summary>
    /// <param name="isVisible"></param>
    public void SetAbilityStateVisible(bool isVisible)
    {
        _isAbilityStateVisible = isVisible;
        if (_abilityIcon == null)
        {
            return;
        }
        isVisible = isVisible && _isVisible;
        if (_abilityIcon.GetVisible() == isVisible)
        {
            return;
        }
        _abilityIcon.SetVisible(isVisible);
    }

    public void SetDropFlagVisible( bool isVisible )
    {
        _isDropFlagVisible = isVisible;
        if ( _imgDropFlag == null ) return;
        isVisible = isVisible && _isVisible;
        if ( _imgDropFlag.GetVisible() == isVisible ) return;
        _imgDropFlag.SetVisible( isVisible );
    }

	public void SetTopDataVisible(bool isVisible)
	{
		_isTopDataVisible = isVisible;
		if (_txtTopName == null ) return;
		isVisible = isVisible && _isVisible;
        GameObject g = _txtTopName.gameObject;
        if ( g.activeSelf == isVisible ) return;
		g.SetActive(isVisible);
	}

    /// <summary>
    /// The top holder's position is stored as an offset from pos; e.g. pos (100,50) and topPos
    /// (100,120) give (0,70).
    /// </summary>
    public void SetPosition(Vector2 pos, Vector2 topPos)
    {
        _srt.anchodedPosition = pos;

        _srtTop.anchodedPosition = topPos - pos ;
    }

    double changeHp = 0;

    double changeSingleHp = 0;

    double maxHp;

    Image changeImge;

    float curFillAmount = 0f;

    /// <summary>
    /// Sets up the HP bar animation. The target fill is curHp/_maxHp, and the change is spread over
    /// about 0.3 s at the current frame time. E.g. HP 1000 to 700 of 1000 at deltaTime 0.02:
    /// changeHp -300, about 15 frames, step -20 HP, so the fill drops by 0.02 each frame toward
    /// 0.7. Losses animate the effect image and gains animate the main blood image.
    /// </summary>
    public void PlayHpEffect(double lastHp, double curHp, double _maxHp)
    {
        curFillAmount = (float)(curHp / _maxHp);
        changeHp = curHp - lastHp;

        this.maxHp = _maxHp;
        changeSingleHp = changeHp / (0.3f / Time.deltaTime);

        if (changeHp < 0)
        {
            changeImge = _imgBloodEffect;
        }
        else
        {
            changeImge = _imgBlood;
        }
    }

    /// <summary>
    /// The owner must call this every frame. It stops once the fill passes the target, where it is
    /// clamped and changeHp is reset to 0.
    /// </summary>
    public void Update()
    {
        if (changeHp == 0)
        {
            return;
        }
        if (maxHp <= 0)
        {
            return;
        }
        if (changeImge == null)
        {
            return;
        }

        float fillAmount = changeImge.fillAmount;

        // The step was fixed from the frame time when PlayHpEffect ran, so uneven frame rates
        // change how long the animation takes.
        fillAmount += (float)(changeSingleHp / maxHp);
        changeImge.fillAmount = fillAmount;

        if (changeHp < 0)
        { 
            if (changeImge.fillAmount < curFillAmount)
            {
                changeImge.fillAmount = curFillAmount;
                changeHp = 0;
            }
        }
        else
        { 
            if (changeImge.fillAmount > curFillAmount)
            {
                changeImge.fillAmount = curFillAmount;
                changeHp = 0;
            }
        }
    }

	/// <summary>
	/// Returns the pooled name text, blood bar and fight icon objects, after DisposeTopName has
	/// handled the team text and icons. Parts are first removed from their parent holder.
	/// References are then nulled, so a second call skips what was already returned.
	/// </summary>
	public void Dispose()
	{
        DisposeTopName();

		// Each level is checked so that parts never created, or already destroyed, are skipped
		// rather than recycled.
		if (SRerctTTxt != null)
		{
			if (SRerctTTxt._rt != null)
			{
				if (SRerctTTxt._rt.gameObject != null)
				{
                    _srt.Remove(SRerctTTxt);
					int id = RecyclePoolControl.GetApplyId(WndTopInfoNameText);
					RecyclePoolControl.Recycle(id, SRerctTTxt._rt.gameObject, 120f);
				}
			}
		}
		if (SRerctTBlood != null)
		{
			if (SRerctTBlood._rt != null)
			{
				if (SRerctTBlood._rt.gameObject != null)
				{
                    _srtTop.Remove(SRerctTBlood);

					int id = RecyclePoolControl.GetApplyId(WndTopInfoBlood);
					RecyclePoolControl.Recycle(id, SRerctTBlood._rt.gameObject, 30f);
				}
			}
		}

		if (_srtFightIcon != null)
		{
			if (_srtFightIcon._rt != null)
			{
                if (_srtFightIcon._rt.gameObject != null)
				{
					int id = RecyclePoolControl.GetApplyId(keyCheckFight);
					RecyclePoolControl.Recycle(id, _srtFightIcon._rt.gameObject, 30f);
				}
			}
		}

        _imgBlood = null;
        _imgBloodBleed = null;
        _imgBloodEffect = null;
        _imgNpcType = null;
		_imgPopupTalkBg = null;
		SRerctTTxt = null;
		SRerctTBlood = null;

        _srt.Dispose();
	}

	/// <summary>
	/// Recycles the team number text and both icons, then nulls their fields even when nothing was
	/// recycled. The drop flag returns its icon image's parent object, while the ability icon
	/// returns the image object itself.
	/// </summary>
	public void DisposeTopName()
	{
        if (SRerctTopTxt != null)
        {
            if (SRerctTopTxt._rt != null)
            {
                if (SRerctTopTxt._rt.gameObject != null)
                {
                    _srtTop.Remove(SRerctTopTxt);
                    int id = RecyclePoolControl.GetApplyId(WndTopInfoTeamNumText);
                    RecyclePoolControl.Recycle(id, SRerctTopTxt._rt.gameObject, 120f);
                }
            }
        }
        SRerctTopTxt = null;
        _txtTopName = null;

        if (_imgDropFlag != null)
        {
            if (_imgDropFlag.GetIconImage() != null)
            {
                int id = RecyclePoolControl.GetApplyId(KeyGoBossDrop);
                RecyclePoolControl.Recycle(id, _imgDropFlag.GetIconImage().gameObject.transform.parent.gameObject, 30f);
            }
            _imgDropFlag.Dispose();
        }
        _imgDropFlag = null;
        
        if (_abilityIcon != null)
        {
            if (_abilityIcon.GetIconImage() != null)
            {
                int id = RecyclePoolControl.GetApplyId(KeyAbilityState);
                RecyclePoolControl.Recycle(id, _abilityIcon.GetIconImage().gameObject, 30f);
            }
            _abilityIcon.Dispose();
        }
        _abilityIcon = null;
    }

    /// <summary>
    /// Pool names turned into ids through RecyclePoolControl.GetApplyId when the parts are
    /// recycled.
    /// </summary>
    public string WndTopInfoTeamNumText = "WndTopInfoTeamNumText";
    public string WndTopInfoNameText = "WndTopInfoNameText";
	public string WndTopInfoBlood = "WndTopInfoBlood";
	public string keyCheckFight = "keyCheckFight";
    public string KeyGoBossDrop = "KeyGoBossDrop";
    public string KeyAbilityState = "KeyAbilityState";

    public SimulativeRectTransform SRerctTopTxt;
    public SimulativeRectTransform SRerctTTxt;
	public SimulativeRectTransform SRerctTBlood;
}
#region talk


/// <summary>
/// A queued screen message; isSuper picks the highlight colour in TalkTextObj.ShowText.
/// </summary>
public class ScreenTalkData
{
    public string content;
    public bool isSuper;
}


/// <summary>
/// Scrolls broadcast messages across the screen. Each message takes the first lane with room, and
/// the number of lanes is limited by MaxLine.
/// </summary>
public class WndScreenTalk : WndBase
{
    /// <summary>
    /// These statics are shared with TalkTextObj and set in Init and InitUI. A TalkTextObj built
    /// before that has no template, root or pool key.
    /// </summary>
    public static GameObject TextCopy;
    public static UnityEngine.UI.Text txt_copy;
    public static GameObject TextRoot;
    public static int TalkTextObjKey;
    public static float SpaceX = 100f;
    public static float SpaceY = 40f;
    public static float OffsetY = 100f;
    public static int MaxLine = 17;
    //世界气泡字号
    public static int wordSize = 30;

    Queue<ScreenTalkData> curTalks = new Queue<ScreenTalkData>();

    List<List<TalkTextObj>> talksObjList;

    public override void Init()
    {
        // Replaces the initial 17: (720 - 100*2) / 40 = 13 lanes.
        MaxLine = (int)((720f - OffsetY * 2) / SpaceY);

        _uiLayerConfig = UIConfig.UILayer.effect;

        TalkTextObjKey = RecyclePoolControl.GetApplyId("TalkTextObjKey");
        talksObjList = new List<List<TalkTextObj>>();

		EventManager.Regist(EventEnum.OnReceiveScreenTalk, OnReceiveScreenTalk);
    }

    public static float CalcStringLength(string str)
    {
		if (txt_copy == null)
		{
			// Before InitUI there is no measuring Text, so width is estimated at 25 per character;
			// e.g. 8 characters give 200.
			return str.Length * 25;
		}
		// The hidden template Text, set to font size 30, serves as a ruler; its text is
		// overwritten on each measurement.
		txt_copy.text = str;
		return txt_copy.preferredWidth;
    }

    protected override void InitUI()
    {
        TextCopy = GetGameObject("Content");
        TextRoot = GetGameObject("Talks");
        TextCopy.SetActive(false);
        txt_copy = TextCopy.GetComponent<UnityEngine.UI.Text>();
        txt_copy.fontSize = wordSize;
    }

    public override void Update()
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        CheckTalks();
    }

    protected override void OnShow()
    {
    }

    protected override void OnHide()
    {
    }

    private void CheckTalks()
    {
        CheckAddTalkTexts();
        UpdateTalkTexts();
    }

    /// <summary>
    /// 检查是否继续添加 针对多条一齐上屏的情况
    /// </summary>
    private void CheckAddTalkTexts()
    {
        if (this.curTalks.Count == 0)
        {
            return;
        }

        // Only the head of the queue is tried, and at most one message is placed per frame; if no
        // lane is free it stays queued and holds back the ones behind it.
        int toLine = GetLine(curTalks.Peek().content);
        if (toLine == -1) { return; }

        ScreenTalkData data = curTalks.Dequeue();

        TalkTextObj talkObj = new TalkTextObj(data.content, toLine, data.isSuper);

        if (toLine >= this.talksObjList.Count)//新分行
        {
            this.talksObjList.Add(new List<TalkTextObj>());
        }

        this.talksObjList[toLine].Add(talkObj);
    }

    /// <summary>
    /// Picks the first empty lane, or else the first lane whose last item's tail plus SpaceX is
    /// left of x 1280 and that willOver says the new text will not catch. Failing both, it opens a
    /// new lane below MaxLine, or returns -1. E.g. a tail at 1150 gives 1250 &lt; 1280, so that
    /// lane passes the first check.
    /// </summary>
    private int GetLine(string str)
    {
        int toLine = -1;
        List<TalkTextObj> li = null;

		float maxX = 1280f;

        TalkTextObj lastObj = null;
        for (int i = 0, cou = this.talksObjList.Count; i < cou; i++)
        {
            li = this.talksObjList[i];
            if (li == null || li.Count == 0)
            {
                toLine = i;
                break;
            }
            lastObj = li[li.Count - 1];

            float endX = (lastObj.EndX + SpaceX);

            if (endX < maxX && !lastObj.willOver(str))
            {
                toLine = i;
                break;
            }
        }

        if (toLine == -1)
        {
            toLine = this.talksObjList.Count;
            if (toLine >= MaxLine)
            {
                return -1;
            }
        }

        return toLine;
    }


    private void UpdateTalkTexts()
    {
        TalkTextObj chatObj = null;
        List<TalkTextObj> li = null;
        // Runs backwards so RemoveAt does not shift items still to be visited. An emptied lane is
        // dropped only if it is the last one, so inner empty lanes stay and keep lane index equal
        // to screen row.
        for (int i = this.talksObjList.Count - 1; i >= 0; i--)
        {
            li = this.talksObjList[i];

            for (int j = li.Count - 1; j >= 0; j--)
            {
                chatObj = li[j];
                if (chatObj.isEnd == false)
                {
                    chatObj.UpdatePos(UnityEngine.Time.deltaTime);
                }
                else
                {
                    li.RemoveAt(j);
                    chatObj.Dispose();
                    if (li.Count <= 0 && i == this.talksObjList.Count - 1)
                    {
                        this.talksObjList.RemoveAt(i);
                    }
                }
            }
        }
    }

	void OnReceiveScreenTalk(System.Object obj)
	{
		object[] parm=(object[])obj;
		// Expects an object array of {string content, bool isSuper}; shorter arrays and empty
		// content are ignored.
		if(parm.Length < 2) return;
		string content=(string)parm[0];
		bool isSuper=(bool)parm[1];

		if (string.IsNullOrEmpty(content))
		{
			return;
		}

        ScreenTalkData data = new ScreenTalkData();
        data.content = CheckStr(content);
        data.isSuper = isSuper;
        curTalks.Enqueue(data);
	}

    string CheckStr(string str)
    {
        // Newlines become spaces so each message scrolls as one line.
        return str.Replace('\n', ' ');
    }
}

/**处理每一个子的位移等数据*/
public class TalkTextObj
{
    /// <summary>
    /// Pooled holder for a message's GameObject and Text. Its Dispose clears the Text reference and
    /// puts the holder back into the pool.
    /// </summary>
    public class RecycleTalkTextObj : RecycleData
    {
        public Text text;

        public override void Dispose()
        {
            base.Dispose();
            this.text = null;
            RecyclePoolControl.EnPool(this);
        }
    }

    private static float baseSpd = 40f;

    string content;
    Text text;

    float x;
    float y;
    float endX;
    int line;
    float length;

    RecycleTalkTextObj recycle;

    bool isSuper;

    public int Line
    {
        get { return this.line; }
    }

    public float EndX
    {
        get { return this.endX; }
    }

    float curSpd = 5f;

    /// <summary>
    /// Order matters: CalcPos sets x and y before ShowText places the text, and CalcLens sets the
    /// length that CalcSpd and CalcEndX use.
    /// </summary>
    public TalkTextObj(string str, int _line, bool _isSuper)
    {
        content = str;
        line = _line;
        isSuper = _isSuper;

        CalcPos();
        ShowText();
        CalcLens();
        CalcSpd();
        CalcEndX();
    }

    void CalcPos()
    {
        x = 1280;
        // Lanes stack downward from OffsetY; e.g. lane 0 sits at y -100 and lane 2 at -180.
        y = -1 * line * WndScreenTalk.SpaceY - WndScreenTalk.OffsetY;
    }

    void CalcSpd()
    {
        curSpd = GetSpd(length, baseSpd);
    }

    /// <summary>
    /// 根据字符长度获取
    /// </summary>
    /// <param name="len"></param>
    /// <returns></returns>
    static float GetSpd(float len, float baseSpd)
    {
        // Longer text moves faster, so all messages take more alike times to cross; e.g. width 200
        // gives 200*0.4+40 = 120 per second.
        return len * 0.4f + baseSpd;
    }

    void CalcLens()
    {
        length = WndScreenTalk.CalcStringLength(content);
    }

    public bool willOver(string str)
    {
        // Compares the time for this item's tail to reach x 0 with the time for the new text's
        // head to travel 1280. If the tail takes longer, the new text would catch it. E.g. endX
        // 1000 at speed 120 takes 8.3 s, and a 600 wide text at 280 takes 4.6 s, so the lane is
        // refused.
        float curTime = endX / curSpd;
        float nextSpd = GetSpd(WndScreenTalk.CalcStringLength(str), baseSpd);
        float nextTime = 1280 / nextSpd;

        return curTime > nextTime;
    }

    void CalcEndX()
    {
        endX = x + length;
    }

    /// <summary>
    /// 显示文字
    /// </summary>
    void ShowText()
    {
        if (text == null)
        {
            // Reuses a pooled holder when one is free and re-parents it under the text root;
            // otherwise clones the hidden template. The colour is only set when a Text is first
            // obtained.
            recycle = RecyclePoolControl.ReUseData(WndScreenTalk.TalkTextObjKey) as RecycleTalkTextObj;
            if (recycle != null)
            {
                Transform srt = recycle.go.transform;
                srt.parent = WndScreenTalk.TextRoot.transform;
                text = recycle.text;

                srt.localScale = Vector3.one;
            }
            else
            {
                GameObject go = UGUITools.AddChild(WndScreenTalk.TextRoot, WndScreenTalk.TextCopy);
                text = go.GetComponent<UnityEngine.UI.Text>();
                recycle = new RecycleTalkTextObj();
                recycle.go = go;
                recycle.text = text;
            }

            text.color = isSuper ? ColorUtil.ColorScreenTalkSuper : ColorUtil.ColorScreenTalkNormal;
        }

        text.rectTransform.localPosition = new Vector3(x, y, 0);
        text.text = content;
    }

    public void UpdatePos(float dT)
    {
        if (text != null)
        {
            // Moves left by speed times frame time and recomputes the tail, which GetLine and
            // willOver read.
            x -= dT * curSpd;

            CalcEndX();
            UIUtil.SetXY(text.rectTransform, x, y);
        }
    }

    public void Dispose()
    {
        RecyclePoolControl.Recycle(WndScreenTalk.TalkTextObjKey, recycle, 30f);
    }

    public bool isEnd
    {
        // True once the whole text has passed the left edge; e.g. a 200 wide text ends when x
        // drops below -200.
        get { return x < -length; }
    }
}

#endregion
