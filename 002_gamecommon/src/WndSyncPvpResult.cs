/*
 * Shows the end-of-match screen for synchronized PvP when the model reports the end info. The
 * screen has a win or loss title, both teams' player rows, digit-sprite team scores, the local
 * player's score progress and up to three rewards. OnShow calls UpdateView, which reads everything
 * from SyncPvpModel.pvpEndInfo and finds the local player's row by RoleModel.PlayerId. Entering a
 * battle scene hides the window. The back and close buttons both hide it and ask the model to
 * leave the fight map. A friend-added event updates the invite button on the matching row, and the
 * share button posts a formatted result message to chat.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;
using System.Linq;

public class WndSyncPvpResult : WndBase
{
    private SyncPvpModel _model;
    private Image resultTitle;
    private GameObject blueScore;
    private GameObject redScore;
    private Image blueWin;
    private Image redWin;
    private Text txt_score;
    private Slider sld_myScore;
    private Image img_lastScore;
    private Text txt_myTitle;
    private Button btn_back;
    private Button btn_zhuangb;
    private Button btn_close;
    private Text text_zhuangb;

    private List<SyncPvpPlayerItem> blueItemList = new List<SyncPvpPlayerItem>();
    private List<SyncPvpPlayerItem> redItemList = new List<SyncPvpPlayerItem>();
    private List<TemplateItemCell> rewardItemList = new List<TemplateItemCell>();

    /// <summary>
    /// Digit images for a team score, grown by cloning the first image when a score has more digits
    /// than images.
    /// </summary>
    private List<Image> blueNumList;
    private List<Image> redNumList;
    /// <summary>
    /// Set by UpdateView; ClickZhuangB picks the win or loss message from it.
    /// </summary>
    private bool isWin = false;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<SyncPvpModel>();
        RegistEvent();
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnReceivePVPEndInfo, ShowView);
        EventManager.Regist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneChange);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnReceivePVPEndInfo, ShowView);
        EventManager.UnRegist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
        EventManager.UnRegist(EventEnum.onSceneInited, OnSceneChange);
    }

    private void OnSceneChange(object obj)
    {
        // Hides the result screen once a scene finishes loading as a battle scene, so it does not
        // stay over the next fight.
        if (SceneControl.IsInBattleScene)
        {
            UIManager.Instance.HideWnd<WndSyncPvpResult>();
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        resultTitle = GetComponent<Image>("Left/Bg/Top/Bg3");
        blueScore = GetGameObject("Right/Bifen/Blue");
        redScore = GetGameObject("Right/Bifen/Red");
        blueWin = GetComponent<Image>("Right/Bifen/Blue/Win");
        redWin = GetComponent<Image>("Right/Bifen/Red/Win");
        txt_score = GetComponent<Text>("Right/Score/Score");
        sld_myScore = GetComponent<Slider>("Right/Score/ScoreSlider");
        img_lastScore = GetComponent<Image>("Right/Score/ScoreSlider/FillArea/Fill2");
        txt_myTitle = GetComponent<Text>("Right/Score/Word");
        btn_back = GetComponent<Button>("Right/Button/Btn_Back");
        UGUITools.AddMissingComponent<UIButton>(btn_back.gameObject);
        btn_zhuangb = GetComponent<Button>("Right/Button/Btn_ZhuangB");
        UGUITools.AddMissingComponent<UIButton>(btn_zhuangb.gameObject);
        btn_close = GetComponent<Button>("Btn_Close");
        text_zhuangb = GetComponent<Text>("Right/Button/Btn_ZhuangB/Text");
        btn_back.onClick.AddListener(ClickBack);
        btn_zhuangb.onClick.AddListener(ClickZhuangB);
        btn_close.onClick.AddListener(ClickBack);

        // Five rows per team, matching the five-per-team loop in UpdateView.
        for (int i = 1, count = 5; i <= count; i++)
        {
            blueItemList.Add(new SyncPvpPlayerItem(GetGameObject("Left/Team_Blue/Item_" + i)));
            redItemList.Add(new SyncPvpPlayerItem(GetGameObject("Left/Team_Red/Item_" + i)));
        }

        for (int i = 1; i <= 3; i++)
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = GetGameObject("Right/Reward/Item_" + i);
            rewardItemList.Add(item);
        }

        // The existing children of each Num container form the starting digit pool.
        Transform blueNum = GetGameObject("Right/Bifen/Blue/Num").transform;
        blueNumList = new List<Image>();
        for (int i = 0, count = blueNum.childCount; i < count; i++)
        {
            blueNumList.Add(blueNum.GetChild(i).GetComponent<Image>());
        }
        Transform redNum = GetGameObject("Right/Bifen/Red/Num").transform;
        redNumList = new List<Image>();
        for (int i = 0, count = redNum.childCount; i < count; i++)
        {
            redNumList.Add(redNum.GetChild(i).GetComponent<Image>());
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    private void OnAddFriendSuccess(object obj)
    {
        // Only the first friend in the payload is matched; each team is searched separately and
        // stops at its first matching row.
        List<FriendStruct> newFriendData = obj as List<FriendStruct>;
        if (newFriendData.Count == 0) return;

        for (int i = 0, count = blueItemList.Count; i < count; i++)
        {
            if (blueItemList[i].playerId == newFriendData[0].playerid)
            {
                blueItemList[i].UpdateInviteBtn(true);
                break;
            }
        }
        for (int i = 0, count = redItemList.Count; i < count; i++)
        {
            if (redItemList[i].playerId == newFriendData[0].playerid)
            {
                redItemList[i].UpdateInviteBtn(true);
                break;
            }
        }
    }

    private void ClickBack()
    {
        UIManager.Instance.HideWnd<WndSyncPvpResult>();
        // Back and close share this handler: hide, then ask the model to leave the PvP fight map.
        ModelManager.Get<SyncPvpModel>().OnMsgRequestLeavePvPFightMap();
    }

    private void ClickZhuangB()
    {
        ChatModel chatModel = ModelManager.Get<ChatModel>();
        MsgResponsePVPEndInfo data = _model.pvpEndInfo;
        PvPTeamerScoreData myData = getMyData(data.playerlist);
        string chatStr = "";
        if (isWin)
        {
            chatStr = ConfigManager.GetConfig<ConfigLanguage>(14060).Descript;
        }
        else
        {
            chatStr = ConfigManager.GetConfig<ConfigLanguage>(14061).Descript;
        }
        chatModel.chatLinkRequestInfo.channel = 2;
        // The configured win or loss text takes player kills, deaths and monster kills as its
        // three placeholders, in that order.
        chatStr = string.Format(chatStr, myData.killpeople, myData.deadcount, myData.killmon);
        chatModel.chatLinkRequestInfo.content = chatStr;
        chatModel.OnMsgWorldChatRequest(chatModel.chatLinkRequestInfo);
        // Cleared after sending because chatLinkRequestInfo is shared on ChatModel and would
        // otherwise carry this text into later requests.
        chatModel.chatLinkRequestInfo.content = "";
    }

    private void ShowView(object obj)
    {
        UIManager.Instance.ShowWnd<WndSyncPvpResult>();
    }

    private void UpdateView()
    {
        if (!IsVisible)
            return;
        FriendModel friendmodel = ModelManager.Get<FriendModel>();
        MsgResponsePVPEndInfo data = _model.pvpEndInfo;
        List<PvPTeamerScoreData> list = data.playerlist;
        PvPTeamerScoreData myData = getMyData(data.playerlist);
        // The player has won when the winning team value equals their own team; getMyData returns
        // null when no row matches the player id.
        isWin = data.win == myData.team;
        if (isWin)
        {
            UGUITools.SetImageSprite(resultTitle, "ui/pvp", "shengli", true);
        }
        else
        {
            UGUITools.SetImageSprite(resultTitle, "ui/pvp", "shibai", true);
        }
        int inBlue = 0;
        int inRed = 0;
        // All rows are hidden first so rows from an earlier result disappear when fewer players
        // are listed.
        for (int i = 0; i < 5; i++)
        {
            blueItemList[i].isActive = false;
            redItemList[i].isActive = false;
        }
        for (int i = 0, count = list.Count; i < count; i++)
        {
            // Team value 3 fills the blue column and any other value fills red. inBlue and inRed
            // count the filled rows, so each side can take at most five players.
            if (list[i].team == 3)
            {
                blueItemList[inBlue].isActive = true;
                blueItemList[inBlue].SetData(list[i], friendmodel.friendItemInfoList.IsSelfFriend(list[i].playerid));
                inBlue++;
            }
            else
            {
                redItemList[inRed].isActive = true;
                redItemList[inRed].SetData(list[i], friendmodel.friendItemInfoList.IsSelfFriend(list[i].playerid));
                inRed++;
            }
        }
        // The winner badge follows the same rule: win == 3 marks blue, and anything else marks
        // red.
        if (data.win == 3)
        {
            blueWin.gameObject.SetActive(true);
            redWin.gameObject.SetActive(false);
        }
        else
        {
            redWin.gameObject.SetActive(true);
            blueWin.gameObject.SetActive(false);
        }
        PVPPlayerAward award = data.selfaward;

        // Example: allscore 1250 with score +50 gives originalScore 1200, slider 0.12, the second
        // fill scaled to 0.125 on x, and the text 1200+50/10000. With score -30 and allscore 1170,
        // the text reads 1200-30/10000. Both values are scaled against a fixed 10000.
        int originalScore = award.allscore - award.score;
        float progress = (float)originalScore / 10000;
        float upgradeScore = (float)award.allscore / 10000;
        img_lastScore.rectTransform.localScale = new Vector3(upgradeScore, 1, 1);
        sld_myScore.value = progress;
        txt_score.text = originalScore.ToString() + (award.score >= 0 ? ("<color=#00ff00>+" + award.score.ToString() + "</color>") : ("<color=#00ff00>" + award.score.ToString() + "</color>")) + "/" + 10000;

        // The first itemlist.Count cells get an item id and count, and the rest are hidden; items
        // beyond the third are not shown.
        for (int i = 0, count = rewardItemList.Count; i < count; i++)
        {
            if (i < award.itemlist.Count)
            {
                rewardItemList[i].go.SetActive(true);
                rewardItemList[i].templateId = award.itemlist[i].itemid;
                rewardItemList[i].count = award.itemlist[i].num;
            }
            else
            {
                rewardItemList[i].go.SetActive(false);
            }
        }

        text_zhuangb.text = isWin ? LanguageManager.GetWord(1001573) : LanguageManager.GetWord(1001574);
        showScoreImage(data);
    }

    private void showScoreImage(MsgResponsePVPEndInfo data)
    {
        char[] blue = splitNumToChar(data.bluescore);
        checkToCreateNumImage(blueNumList, blue);

        char[] red = splitNumToChar(data.redscore);
        checkToCreateNumImage(redNumList, red);
    }

    /// <summary>
    /// Digits in display order: 125 becomes '1', '2', '5'.
    /// </summary>
    private char[] splitNumToChar(int num)
    {
        char[] char_num = num.ToString().ToCharArray();
        return char_num;
    }

    private void checkToCreateNumImage(List<Image> list, char[] charList)
    {
        // Example: score 125 with two images gives dValue 1, so one clone of the first image is
        // added under the same parent. Score 7 with three images shows one and hides two. The list
        // needs at least one image to clone from.
        int dValue = charList.Length - list.Count;
        if (dValue > 0)
        {
            for (int i = 0; i < dValue; i++)
            {
                GameObject go = UnityEngine.Object.Instantiate(list[0].gameObject);
                if (go != null)
                {
                    go.name = (list.Count + 2 + i).ToString();
                    go.transform.parent = list[0].transform.parent;
                    list.Add(go.GetComponent<Image>());
                }
            }
        }
        for (int i = 0, count = list.Count; i < count; i++)
        {
            if (i < charList.Length)
            {
                list[i].gameObject.SetActive(true);
                // Each digit image uses the sprite whose name is that digit character.
                UGUITools.SetImageSprite(list[i], "ui/syncpvp", charList[i].ToString(), false);
            }
            else
            {
                list[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Linear search by player id; returns null when the local player is absent.
    /// </summary>
    private PvPTeamerScoreData getMyData(List<PvPTeamerScoreData> list)
    {
        PvPTeamerScoreData myData = null;
        for (int i = 0, count = list.Count; i < count; i++)
        {
            if (list[i].playerid == RoleModel.PlayerId)
            {
                myData = list[i];
                break;
            }
        }
        return myData;
    }

    /// <summary>
    /// Example: lastScore 1200, newScore 1250 and upgradeScore 10000 set the fill and the slider to
    /// 0.12, then tween the slider toward 0.125 with duration 1f.
    /// </summary>
    public void UpdateScoreProgress(int lastScore, int newScore, int upgradeScore)
    {
        float progress = (float)lastScore / upgradeScore;
        float upgradePercent = (float)newScore / upgradeScore;
        img_lastScore.rectTransform.localScale = new Vector3(progress, 1, 1);
        sld_myScore.value = progress;
        TweenSliderValue.Begin(sld_myScore.gameObject, 1f, upgradePercent);
    }

    /// <summary>
    /// Removes button listeners, drops the row and reward wrappers, and unregisters events so later
    /// end-info events no longer open this window.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        btn_back.onClick.RemoveAllListeners();
        btn_zhuangb.onClick.RemoveAllListeners();
        btn_close.onClick.RemoveAllListeners();
        blueItemList.Clear();
        redItemList.Clear();
        rewardItemList.Clear();
        UnRegistEvent();
    }
}
