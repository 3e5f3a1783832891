/*
 * Shows the personal result of an elite race round as a top-layer popup. SetParam takes the report
 * key, grouped report rows, drop list, win streak and timeout flag in that order. Refresh sums the
 * player's group and fills the title, teammate heads, counts and drop items, and a countdown
 * closes the window. Hiding it clears the cell pools and asks the battle model to restart the
 * result window's countdown. GuildEliteCell and IconHeadCell wrap the item and head prefabs that
 * the window clones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndGuildEliteAward : WndBase
{
    private Text txtFightCount;
    private Text txtWinCount;
    private Text txtScore;
    private Text txtTime;

    private Text txtResultDesc;

    private GameObject _continueBtnGo;

    private GameObject _gridGo;
    private GameObject _cellGo;
    private Image _imgTitle;
    private List<GuildEliteCell> _cellList = new List<GuildEliteCell>();

    private float _expImgOriWidth;

    //header
    private List<IconHeadCell> _headerList = new List<IconHeadCell>();
    private IconHeadCell myHeader;
    private GameObject _gridHeaderGo;
    private GameObject _HeaderGo;

    #region data
    private Dictionary<string, List<EliteRaceReportInfo>> data;
    private List<SEliteRaceDropItemInfo> dataDrop;
    private string keyStr = "";
    private int fightCount = 0;
    private bool isTimeOut = false;
    #endregion

    private int CountTime = 60;
    private int timerId;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        base.InitUI();

        myHeader = new IconHeadCell(GetGameObject("commonHeader"));

        txtFightCount = GetComponent<Text>("txtFightCount");
        txtWinCount = GetComponent<Text>("txtWin");
        txtScore = GetComponent<Text>("txtScore");
        txtTime = GetComponent<Text>("time/txt");

        txtResultDesc = GetComponent<Text>("txtResultDesc");
        txtResultDesc.text = LanguageManager.GetWord(25481);
        txtResultDesc.gameObject.SetActive(false);

        _continueBtnGo = GetGameObject("continueBtn");
        UIButton.Get(_continueBtnGo)._onClick = ContinueBtnClickHandler;

        _imgTitle = GetComponent<Image>("title");

        _gridGo = GetGameObject("itemGroup");
        _cellGo = GetGameObject("itemGroup/CommonItemCell");
        // The template child is hidden and only its clones are shown.
        _cellGo.SetActive(false);

        _gridHeaderGo = GetGameObject("avatarGroup");
        _HeaderGo = GetGameObject("avatarGroup/commonHeader");
        _HeaderGo.SetActive(false);

    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // The order must match the ShowWnd call in the battle model. Indexes 3 and 4 are unboxed,
        // so a missing or null value there throws.
        keyStr = paramlist[0] as string;
        data = paramlist[1] as Dictionary<string, List<EliteRaceReportInfo>>;
        dataDrop = paramlist[2] as List<SEliteRaceDropItemInfo>;
        fightCount = (int)paramlist[3];
        isTimeOut = (bool)paramlist[4];
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
        CheckHideTime();
    }

    private void ContinueBtnClickHandler(GameObject go)
    {
        IsVisible = false;
        // Stopping the countdown here keeps it from firing after the player closes early.
        TimerManager.UnRegist(timerId);
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
        // The pools were just cleared, so the next show clones fresh cells; the model then
        // restarts the result window's countdown.
        ModelManager.Get<GuildEliteBattleModel>().OpenResultData();
        TimerManager.UnRegist(timerId);
    }

    private void CheckHideTime()
    {
        // Restarts from 60 and drops any earlier timer, so repeated shows do not stack countdowns.
        CountTime = 60;
        TimerManager.UnRegist(timerId);
        if (IsVisible == true && CachedGo != null)
        {
            timerId = TimerManager.Regist(1, (int ti) =>
            {
                // Each tick decrements first, so the label shows 59 down to 1, and the window
                // closes on the tick that reaches 1, 59 ticks after the start.
                CountTime--;
                if (CountTime >= 0)
                {
                    txtTime.text = CountTime.ToString();
                }
                if (CountTime <= 1)
                {
                    ContinueBtnClickHandler(null);
                }
             }, 60);
        }
    }

    public override void Dispose()
    {
        _cellList.Clear();
        _headerList.Clear();
        base.Dispose();
    }

    private int win_num = 0;
    private int add_score = 0;
    private int score = 0;
    private void ShowList(bool IsWin)
    {
        var enumerator = ModelManager.Get<TeamModel>().selfTeamPlayerList.GetEnumerator();
        int i = 0;
        IconHeadCell header = null;
        while (enumerator.MoveNext())
        {
            TeamPlayer info = enumerator.Current;
            // Heads are shown only for other real players in the team; the local player has its
            // own header, and partners are skipped.
            if (info.playerid != RoleModel.PlayerId && !TeamUtil.IsParnter(info))
            {
                // Existing head cells are reused by position, and new ones are cloned at 0.75
                // scale; cells left over from a larger earlier team are hidden below.
                if (i < _headerList.Count)
                {
                    header = _headerList[i];
                    header.go.SetActive(true);
                }
                else
                {
                    var go = UGUITools.AddChild(_gridHeaderGo, _HeaderGo);
                    header = new IconHeadCell(go);
                    go.GetComponent<RectTransform>().transform.localScale = new Vector3(0.75f, 0.75f, 1);
                    header.go = go;
                    _headerList.Add(header);
                }

                header.SetData(info.modelid, info.name, info.level);
                i++;
            }
        }

        for (int j = i; j < _headerList.Count; j++)
        {
            _headerList[j].go.SetActive(false);
        }


        if (txtFightCount != null)
        {
            txtFightCount.text = string.Format(LanguageManager.GetWord(1001082), fightCount);//"连胜次数 [ffce00]{0}[-]);

            if (data != null)
            {
                // The last win is shown separately: with win_num 3, a win reads "2+1" and a loss
                // reads "3+0".
                if (IsWin)
                {
                    txtWinCount.text = (win_num - 1).ToString() + "+1";
                }
                else
                {
                    txtWinCount.text = (win_num).ToString() + "+0";
                }
                // Shows the earlier score plus this round's gain; for example, score 120 with
                // add_score 20 reads "100+20".
                txtScore.text = (score - add_score) + "+" + add_score;
            }
        }

        ShowItemsList();
    }

    private void Refresh()
    {
        if (isTimeOut)
            txtResultDesc.gameObject.SetActive(true);
        else
            txtResultDesc.gameObject.SetActive(false);

        win_num = 0;
        add_score = 0;
        score = 0;
        // With no data, the window shows a win and zero counts.
        bool IsWin = true;
        if (data != null)
        {
            // keyStr must be a key of data, or the indexer throws. The outcome comes from the
            // first row's result, and the counts are summed over all rows of the group.
            var list = data[keyStr];
            if (list.Count > 0)
            {
                IsWin = list[0].result == 1;

                var enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    EliteRaceReportInfo ele = enumerator.Current;

                    win_num += ele.win_num;
                    add_score += ele.add_score;
                    score += ele.score;
                }
            }
        }



        myHeader.SetData(RoleControl.SelfData.SyncData.model_id, RoleControl.SelfData._name, RoleControl.SelfData._level);


        string ok = IsWin ? "shengli" : "shibai";
        // The title sprite is loaded from the ui/pvp bundle through a callback, by a name picked
        // from the outcome.
        ResourceManager.LoadAsset("ui/pvp", (o, p) =>
        {
            var sprite = o as Sprite;
            UGUITools.SetSprite(_imgTitle, sprite);
        }, ok);

        ShowList(IsWin);
    }

    /// <summary>
    /// Uses the same reuse pattern as the heads: one cell per drop entry, with extra cells hidden.
    /// </summary>
    private void ShowItemsList()
    {
        GuildEliteCell cell = null;
        var enumerator = dataDrop.GetEnumerator();
        int i = 0;
        while (enumerator.MoveNext())
        {
            if (i < _cellList.Count)
            {
                cell = _cellList[i];
                cell.go.SetActive(true);
            }
            else
            {
                var go = UGUITools.AddChild(_gridGo, _cellGo);
                cell = new GuildEliteCell();
                cell.go = go;
                _cellList.Add(cell);
            }

            cell.templateId = enumerator.Current.item_id;
            cell.count = enumerator.Current.item_num;
            i++;
        }

        for (int j = i; j < _cellList.Count; j++)
        {
            _cellList[j].go.SetActive(false);
        }
    }
}

/// <summary>
/// Item cell that also shows the item name; the base text is made visible when present.
/// </summary>
public class GuildEliteCell : TemplateItemCell
{
    private Text _nameText;

    protected override void Init()
    {
        base.Init();
        if(null != _text)
        {
            _text.gameObject.SetActive(true);

        }
        _nameText = UGUITools.GetComponent<Text>(cfd, "nameText");
    }

    protected override void UpdateText()
    {
        base.UpdateText();
        // Empty name when the cell has no template.
        _nameText.text = template == null ? string.Empty : template.ItemName;
    }

}

/// <summary>
/// Wraps one head prefab: its name, level and icon children are looked up once in the constructor
/// and filled in SetData.
/// </summary>
class IconHeadCell
{
    private Text name;
    private Text lv;
    private Image _headerIcon;
    public GameObject go;

    public IconHeadCell(GameObject _go)
    {
        go = _go;
        name = UGUITools.GetComponent<Text>(go, "nameText");
        lv = UGUITools.GetComponent<Text>(go, "lvText");
        _headerIcon = UGUITools.GetComponent<Image>(go, "headerIcon");

    }

    public void SetData(int model_id, string _name, int _lv)
    {
        HeaderUtil.SetHeadIcon(_headerIcon, model_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
        name.text = _name;
        lv.text = _lv.ToString();
    }
}
