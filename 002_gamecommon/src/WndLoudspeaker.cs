/*
 * Marquee window for loudspeaker messages, built on three LoudspeakerView slots. Messages from the
 * OnBigLoudSpeakerUpdate event go into the static queue _chatInfoList, which is sorted by roll
 * type. The first message opens the window, and OnShow moves the queue head into slot 0. Update
 * drives every slot that still needs to move. Slots call back into OnFinish and MoveNext, which
 * refill them from the queue head in cyclic order 0, 1, 2. The window hides once the queue is
 * empty at a finish.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


/// <summary>
/// 玩家世界频道发送的小喇叭信息
/// </summary>
public class WndLoudspeaker : WndBase
{
    /// <summary>
    /// This is the x threshold IsMoveNext uses to decide that all three slots have moved far enough
    /// left.
    /// </summary>
    private const float _spaceWidth = 100f;
    private List<ExtendText> _textList = new List<ExtendText>();

    // 数据源列表
    public static List<ChatResponseInfo> _chatInfoList = new List<ChatResponseInfo>();


    // 标签原始坐标
    Vector3 _oriFirstPosVec = new Vector3(240f, 16f, 0f);

    /// <summary>
    /// The bar's y position: 100 when a popup-layer window is open, otherwise 0.
    /// </summary>
    private float _selfPosY = 0;

    private Image _daLabaIconImg;
    private Image _xiaoLabaIconImg;
    private Image _bgImg;

    private GameObject _text1Go;
    private GameObject _text2Go;
    private GameObject _text3Go;

    private ExtendText _extendText1;
    private ExtendText _extendText2;
    private ExtendText _extendText3;
    private float _floatWidth;

    private List<LoudspeakerView> _loudSpeakerViewList = new List<LoudspeakerView>();

    /// <summary>
    /// This records the slot index most recently handed to OnFinish.
    /// </summary>
    public static int curFinishIndex;

    private int addCount=0;

    private int nextCanUse;//当行内容超过图片边界需要滚动时 ，下一条需要滚动的标签

    public override void Init()
    {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.toppopup;

        EventManager.Regist(EventEnum.OnBigLoudSpeakerUpdate, UpdateContent);
    }

    public void UpdateContent(object data)
    {
        // Messages that arrive while the login or role creation window is showing are not queued.
        if (UIManager.Instance.GetWndIntance<WndLogin>().IsVisible ||
            UIManager.Instance.GetWndIntance<WndCreateRoleII>().IsVisible)
        {
            return;
        }

        addCount++;

        ChatResponseInfo _content = data as ChatResponseInfo;

        _chatInfoList.Add(_content);
        // The sort is ascending by roll type. List.Sort is not stable, so arrival order among
        // messages with the same roll type is not guaranteed.
        _chatInfoList.Sort((ChatResponseInfo a, ChatResponseInfo b) =>
        {
            int rollTypeA = GetLoudSpeakerRollType(a);
            int rollTypeB = GetLoudSpeakerRollType(b);
            return rollTypeA.CompareTo(rollTypeB);
        });

        WndBase topWnd = WndBase.GetOpenTopWnd(UIConfig.UILayer.popup);
        _selfPosY = topWnd != null? 100 : 0;

        // On the first message, only the window is opened; OnShow then takes the queue head into
        // slot 0.
        if(!IsVisible)
        {
            IsVisible = true;
            return;
        }
        else
        {
            // A new slot starts early only when IsMoveNext allows it; otherwise the message waits
            // until a slot hands over through MoveNext.
            if(IsMoveNext())
            {
                MoveNext(nextCanUse);
            }

            if(CachedTramsform != null)
            {
                CachedTramsform.anchoredPosition3D = new Vector3(CachedTramsform.anchoredPosition3D.x, _selfPosY, CachedTramsform.anchoredPosition3D.z);
            }
        }
    }

    private bool IsMoveNext()
    {
        // The test indexes slots 0 to 2, so fewer than three slots means no early start.
        if(_loudSpeakerViewList == null || _loudSpeakerViewList.Count < 3)
        {
            return false;
        }

        // The && groups bind before ||. The result is true when all three slots are at x 100 or
        // less, or when none of them needs moving. For example, slots at 80, 40 and -200 give
        // true.
        if( _loudSpeakerViewList[0].AnchoredPos.x <= _spaceWidth && 
            _loudSpeakerViewList[1].AnchoredPos.x <= _spaceWidth &&
            _loudSpeakerViewList[2].AnchoredPos.x <= _spaceWidth ||
            !_loudSpeakerViewList[0].NeedMove &&
            !_loudSpeakerViewList[1].NeedMove &&
            !_loudSpeakerViewList[2].NeedMove)
        {
            return true;
        }

        return false;
    }

    protected override void InitUI()
    {
        base.InitUI();
        
        _bgImg = GetComponent<Image>("bg");
        _floatWidth = _bgImg.rectTransform.rect.width - 60;
        _daLabaIconImg = GetComponent<Image>("dalabaicon");
        _xiaoLabaIconImg = GetComponent<Image>("xiaolabaicon");

        string[] paths =
        {
            "mask/Text1",
            "mask/Text2",
            "mask/Text3",
        };

        // The slots are created in list order, so list positions 0 to 2 match the indexes passed
        // to SetContent.
        for (int i = 0; i < paths.Length; i++)
        {
            GameObject go = GetGameObject(paths[i]);
            LoudspeakerView view = new LoudspeakerView(go);
            _loudSpeakerViewList.Add(view);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        if(_chatInfoList.Count > 0)
        {
            // Emotion codes in the head message are converted before display here.
            string _content = MessageDecodeUtil.ReplaceEmotionStr(_chatInfoList[0].content);
            int rollType = GetLoudSpeakerRollType(_chatInfoList[0]);
            _loudSpeakerViewList[0].SetContent(_content, 0, rollType);
            // Each slot starts 240 plus its own width to the right. For example, a 400-wide label
            // starts at x 640.
            _loudSpeakerViewList[0].SetAnchoredPos(new Vector3(_oriFirstPosVec.x + _loudSpeakerViewList[0].Width, _oriFirstPosVec.y, 0f));
            _chatInfoList.RemoveAt(0);
        }

        CachedTramsform.anchoredPosition3D = new Vector3(CachedTramsform.anchoredPosition3D.x, _selfPosY, CachedTramsform.anchoredPosition3D.z);
    }

    public override void Update()
    {
        base.Update();

        // Centred slots advance their hold timer, and all other active slots scroll.
        for (int i = 0; i < 3; i++)
        {
            if(_loudSpeakerViewList.Count > i && 
                !_loudSpeakerViewList[i].IsFinish && 
                _loudSpeakerViewList[i].NeedMove)
            {
                if(_loudSpeakerViewList[i].IsSetToCenter)
                {
                    _loudSpeakerViewList[i].UpdateShowingTime();
                }
                else
                {
                    _loudSpeakerViewList[i].UpdatePos();
                }
            }
        }
    }

    public void OnFinish(int index)
    {
        // A finish with an empty queue hides the whole window, and the slot is not reset.
        if(_chatInfoList.Count == 0)
        {
            IsVisible = false;
            return;
        }
        curFinishIndex = index;
        // The finished slot is moved back to its start position and cleared for reuse.
        _loudSpeakerViewList[curFinishIndex].SetAnchoredPos(new Vector3(_oriFirstPosVec.x + _loudSpeakerViewList[curFinishIndex].Width, _oriFirstPosVec.y, 0f));
        _loudSpeakerViewList[curFinishIndex].IsFinish = false;

        if (_loudSpeakerViewList[0].IsFinish &&
            _loudSpeakerViewList[1].IsFinish &&
            _loudSpeakerViewList[2].IsFinish)
        {
            IsVisible = false;
        }
    }

    public void MoveNext(int nextMove)
    {
        // When the queue is empty, the call does nothing and nextCanUse is left unchanged.
        if(_chatInfoList.Count == 0)
        {
            return;
        }



        string _content = ""; 

        _content = _chatInfoList[0].content;
        int rollType = GetLoudSpeakerRollType(_chatInfoList[0]);
        // The queue head goes into the requested slot, which is placed at its start x before the
        // head is removed.
        _loudSpeakerViewList[nextMove].SetContent(_content, nextMove, rollType);
        _loudSpeakerViewList[nextMove].SetAnchoredPos(new Vector3(_oriFirstPosVec.x + _loudSpeakerViewList[nextMove].Width, _oriFirstPosVec.y, 0f));

        _chatInfoList.RemoveAt(0);

        // nextCanUse advances cyclically: for example, nextMove 2 sets it to 0.
        if (nextMove <= 1)
            nextCanUse = nextMove + 1;
        else
            nextCanUse = 0;
    }

    private int GetLoudSpeakerRollType(ChatResponseInfo chatResponseInfo)
    {
        if (chatResponseInfo.template == null)
        {
            // A message without a template gets roll type 0, which means it scrolls.
            return 0;
        }

        return chatResponseInfo.template.Rolltype;
    }

    protected override void OnHide()
    {
        base.OnHide();

        _textList.Clear();

        // Every slot goes back to its start and is marked unfinished, so the next showing starts
        // clean.
        for (int i = 0; i < _loudSpeakerViewList.Count; i++)
        {
            _loudSpeakerViewList[i].IsFinish = false;
            _loudSpeakerViewList[i].SetAnchoredPos(new Vector3(_oriFirstPosVec.x + _loudSpeakerViewList[i].Width, _oriFirstPosVec.y, 0f));
        }
    }
}
