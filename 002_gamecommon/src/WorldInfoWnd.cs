/*
 * The world chat tab. It shows a countdown text until the login time limit for chatting has
 * passed, and provides small and big loudspeaker toggles. InitView wires both buttons, sets the
 * countdown, and registers a timer that refreshes the countdown on each tick, stopping and hiding
 * the text after 120 ticks. The loudspeaker mode is stored in WndChat.loudSpeakerState, and the
 * two highlight images mirror it. Clicking a toggle with none of that item in the bag opens the
 * buy window and resets the mode. The buy window's callbacks then either select the bought type or
 * reset again.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WorldInfoWnd : BaseChatTabWnd
{
    private Text _limTimeText;
    private GameObject _smallLoudspeakerGo;
    private GameObject _bigLoudspeakerGo;
    private List<ChatItemView> _itemViewList = new List<ChatItemView>();
    //显示时间
    private int _timerID;
    private int _count;
    //功能开放
    private bool _displayer;

    Image smallLoudspeakerHighLight;
    Image bigLoudspeakerHighLight;

    public override void InitView(GameObject go)
    {
        base.InitView(go);
        _smallLoudspeakerGo = UGUITools.Find(go, "smallLoudSpeakerBtn");
        UIButton.Get(_smallLoudspeakerGo)._onClick = OnSmallLoudspeakerClickHandler;
        _bigLoudspeakerGo = UGUITools.Find(go, "bigLoudSpeakerBtn");
        UIButton.Get(_bigLoudspeakerGo)._onClick = OnBigLoudspeakerClickHandler;
        _limTimeText = UGUITools.GetComponent<Text>(_go, "limTimeText");
        SetLimTime();
        // A timer with interval 1 and count 120. Each tick refreshes the text and counts itself in
        // _count. At 120 it unregisters through _timerID and hides the text.
        _timerID = TimerManager.Regist(1, (index) =>
        {
            SetLimTime();
            _count++;
            if (_count >= 120)
            {
                TimerManager.UnRegist(_timerID);
                if (_limTimeText != null)
                {
                    _limTimeText.gameObject.SetActive(false);
                }
            }
        }, 120);
    }

    private void SetLimTime()
    {
        if (_limTimeText == null)
            return;

        int loginSucTime = Util.GetLoginSucTime();
        // Remaining value = limit − login time: with a limit of 10 and a login time of 4, the text
        // shows 6.
        int limTimeMin = ChatUtil.loginSucLimTimeToChat - loginSucTime;
        // The text is hidden once the limit is reached or passed. Otherwise it is shown only if
        // _displayer is set. The text string is updated in both cases.
        if (loginSucTime > ChatUtil.loginSucLimTimeToChat || limTimeMin <= 0)
        {
            _limTimeText.gameObject.SetActive(false);
        }
        else if (_displayer)
        {
            _limTimeText.gameObject.SetActive(true);
        }
        _limTimeText.text = LanguageManager.GetWord(41005, limTimeMin);
    }

    /// <summary>
    /// Records the requested visibility for later SetLimTime calls, but a reached limit still
    /// forces the text hidden.
    /// </summary>
    public void SetLimTimeTextActive(bool value)
    {
        if (_limTimeText == null)
            return;

        _displayer = value;
        _limTimeText.gameObject.SetActive(value);
        int loginSucTime = Util.GetLoginSucTime();
        int limTimeMin = ChatUtil.loginSucLimTimeToChat - loginSucTime;
        if (loginSucTime > ChatUtil.loginSucLimTimeToChat || limTimeMin <= 0)
        {
            _limTimeText.gameObject.SetActive(false);
        }
    }

    private void OnSmallLoudspeakerClickHandler(GameObject go)
    {
        // The highlight is found under the clicked button on its first click. Until then the Set
        // and Reset methods skip it because it is null.
        if (smallLoudspeakerHighLight == null)
            smallLoudspeakerHighLight = UGUITools.GetComponent<Image>(go, "hightlight");
        // With none of the item in the bag, the buy window opens with both callbacks and the mode
        // drops to None.
        if (ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.smallLoudspeakerId) <= 0)
        {
            UIManager.Instance.GetWndIntance<WndBuyLoudSpeakerDetailInfo>().Show(OpenLoudSpeakerType.Small, BuyPanelSureBtnClickCallback, BuyPanelCloseBtnClickCallback);
            ResetLoudSpeaker();
            return;
        }

        // Clicking the toggle that is already active turns it off.
        if (wndChat.loudSpeakerState == LoudSpeakerState.Small)
        {
            ResetLoudSpeaker();
        }
        else
        {
            SetSmallLoudSpeaker();
        }
    }

    private void OnBigLoudspeakerClickHandler(GameObject go)
    {
        if (bigLoudspeakerHighLight == null)
            bigLoudspeakerHighLight = UGUITools.GetComponent<Image>(go, "hightlight");

        if (ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.bigLoudspeakerId) <= 0)
        {
            UIManager.Instance.GetWndIntance<WndBuyLoudSpeakerDetailInfo>().Show(OpenLoudSpeakerType.Big, BuyPanelSureBtnClickCallback, BuyPanelCloseBtnClickCallback);
            ResetLoudSpeaker();
            return;
        }

        if (wndChat.loudSpeakerState == LoudSpeakerState.Big)
        {
            ResetLoudSpeaker();
        }
        else
        {
            SetBigLoudSpeaker();
        }
    }

    /// <summary>
    /// After a purchase is confirmed, the bought type becomes the active mode.
    /// </summary>
    private void BuyPanelSureBtnClickCallback(OpenLoudSpeakerType speakerType)
    {
        if (speakerType == OpenLoudSpeakerType.Small)
            SetSmallLoudSpeaker();
        else if (speakerType == OpenLoudSpeakerType.Big)
            SetBigLoudSpeaker();
    }

    /// <summary>
    /// Closing the buy window resets the mode only if the bag still holds none of that type.
    /// Otherwise the mode is left as it is.
    /// </summary>
    private void BuyPanelCloseBtnClickCallback(OpenLoudSpeakerType speakerType)
    {
        if (speakerType == OpenLoudSpeakerType.Big)
        {
            if(ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.bigLoudspeakerId) <= 0)
            {
                ResetLoudSpeaker();
                return;
            }
        }
        else if (speakerType == OpenLoudSpeakerType.Small)
        {
            if (ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.smallLoudspeakerId) <= 0)
                ResetLoudSpeaker();
            return;
        }
    }

    public override void UpdateView()
    {
        base.UpdateView();
        SetLimTime();
    }

    /// <summary>
    /// Hides both highlights and sets the mode to None.
    /// </summary>
    private void ResetLoudSpeaker()
    {
        if (bigLoudspeakerHighLight != null)
            bigLoudspeakerHighLight.gameObject.SetActive(false);

        if (smallLoudspeakerHighLight != null)
            smallLoudspeakerHighLight.gameObject.SetActive(false);

        wndChat.loudSpeakerState = LoudSpeakerState.None;
    }

    /// <summary>
    /// Keeps the highlights exclusive: small on and big off, matching the Small mode.
    /// </summary>
    private void SetSmallLoudSpeaker()
    {
        if (bigLoudspeakerHighLight != null)
            bigLoudspeakerHighLight.gameObject.SetActive(false);

        if (smallLoudspeakerHighLight != null)
            smallLoudspeakerHighLight.gameObject.SetActive(true);
        wndChat.loudSpeakerState = LoudSpeakerState.Small;
    }

    /// <summary>
    /// Big on and small off, matching the Big mode.
    /// </summary>
    private void SetBigLoudSpeaker()
    {
        if (bigLoudspeakerHighLight != null)
            bigLoudspeakerHighLight.gameObject.SetActive(true);

        if (smallLoudspeakerHighLight != null)
            smallLoudspeakerHighLight.gameObject.SetActive(false);

        wndChat.loudSpeakerState = LoudSpeakerState.Big;
    }


    /// <summary>
    /// The chat window is fetched from UIManager on each access.
    /// </summary>
    WndChat wndChat
    {
        get { return UIManager.Instance.GetWndIntance<WndChat>(); }
    }
}
