/*
 * Lists arena fight reports in a vertically scrolling GridScroller. Showing the window requests
 * the reports, and the report event resizes and resets the grid. OnScrollChange then fills each
 * row from the model's record list. The grid never has fewer than nine rows, so short histories
 * still fill the view with blank striped rows.
 */
using UnityEngine;
using BRIBETEC;
using game_common.net_msg;

public class WndAsyncPVPFightInfo : WndBase
{
    private const float ITEM_HEIGHT = 57;
    /// <summary>
    /// Minimum row count, passed both to the scroller's Init and to UpdateItemCount.
    /// </summary>
    private const int MIN_LINES = 9;

    private AsyncPVPModel _model;
    private UnityEngine.UI.ScrollRect _scrollRect;
    private RectTransform _rtScrollContent;
    private GameObject _goItem;
    private GridScroller _gridScroller;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<AsyncPVPModel>();

        EventManager.Regist(EventEnum.onMsgRespArenaFightReport, OnMsgRespArenaFightReport);
    }

    protected override void InitUI()
    {
        base.InitUI();
        UIButton.Get(GetGameObject("btnClose"))._onClick = OnBtnCloseClick;
        _scrollRect = GetComponent<UnityEngine.UI.ScrollRect>("scrollRect");
        _gridScroller = _scrollRect.gameObject.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._grid = _rectTransform.FindChild("scrollRect/content") as RectTransform;
        _gridScroller._itemPrefab = _rectTransform.FindChild("scrollRect/content/goItem").gameObject;
        _gridScroller.Init(OnScrollChange, MIN_LINES);
    }

    void OnMsgRespArenaFightReport(object obj)
    {
        // Example: with 3 records the grid gets 9 rows; with 12 records it gets 12.
        _gridScroller.UpdateItemCount(Mathf.Max(MIN_LINES, _model._arenaFightRecord.Count), false, true);
        _gridScroller.Reset();
    }

    void OnBtnCloseClick(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _model.RequestMsgReqArenaFightReport();
    }

    private void OnScrollChange(Transform t, int idx)
    {
        Sprite spt = null;
        // Rows alternate between two background sprites by odd or even index, including rows with
        // no record.
        if (1 == idx % 2)
            spt = ResourceManager.GetAsset("ui/common", "feneLan_1") as Sprite;
        else
            spt = ResourceManager.GetAsset("ui/common", "feneLan") as Sprite;
        UGUITools.SetSprite(UGUITools.GetComponent<UnityEngine.UI.Image>(t, "imgBg"), spt);
        UnityEngine.UI.Image imgState = UGUITools.GetComponent<UnityEngine.UI.Image>(t, "imgState");
        UnityEngine.UI.Text txtInfo = UGUITools.GetComponent<UnityEngine.UI.Text>(t, "txtInfo");
        int cnt = null == _model._arenaFightRecord ? 0 : _model._arenaFightRecord.Count;
        // Rows run in reverse order against the record list. With 3 records, rows 0, 1 and 2 show
        // records 2, 1 and 0. Rows 3 and beyond map to negative indexes and have their icon and
        // text hidden.
        idx = cnt - idx - 1;
        if (0 <= idx && idx < cnt)
        {
            ArenaFightRecord info = _model._arenaFightRecord[idx];
            string pre = null, post = null, resultRichText = null, rankRichText = null;
            // In fight_mode 1 the enemy name comes first and word 1000121 second; any other mode
            // swaps them. Result 0 shows "shiBai" in mode 1 but "shengli" otherwise, and a
            // non-zero result does the reverse. A rank is formatted in only when result is 0 and
            // the rank check holds: enemy_rank above self_rank in mode 1, self_rank above
            // enemy_rank otherwise. Every other case uses word 1000124.
            if (1 == info.fight_mode)
            {
                pre = "<color=#096df6>" + info.enemy_name + "</color>";
                post = LanguageManager.GetWord(1000121);
                if (info.result == 0)
                {
                    UGUITools.SetSprite(imgState, ResourceManager.GetAsset("ui/common", "shiBai") as Sprite);
                    resultRichText = LanguageManager.GetWord(1000122);
                    if (info.enemy_rank > info.self_rank)
                        rankRichText = string.Format(LanguageManager.GetWord(1000123), info.enemy_rank);
                    else
                        rankRichText = LanguageManager.GetWord(1000124);
                }
                else
                {
                    UGUITools.SetSprite(imgState, ResourceManager.GetAsset("ui/common", "shengli") as Sprite);
                    resultRichText = LanguageManager.GetWord(1000125);
                    rankRichText = LanguageManager.GetWord(1000124);
                }
            }
            else
            {
                pre = LanguageManager.GetWord(1000121);
                post = "<color=#096df6>" + info.enemy_name + "</color>";
                if (info.result == 0)
                {
                    UGUITools.SetSprite(imgState, ResourceManager.GetAsset("ui/common", "shengli") as Sprite);
                    resultRichText = LanguageManager.GetWord(1000126);
                    if (info.self_rank > info.enemy_rank)
                        rankRichText = string.Format(LanguageManager.GetWord(1000127), info.enemy_rank);
                    else
                        rankRichText = LanguageManager.GetWord(1000124);
                }
                else
                {
                    UGUITools.SetSprite(imgState, ResourceManager.GetAsset("ui/common", "shiBai") as Sprite);
                    resultRichText = LanguageManager.GetWord(1000122);
                    rankRichText = LanguageManager.GetWord(1000124);
                }
            }
            // The four pieces fill the placeholders of word 1000128 in order: first name slot,
            // second name slot, result, rank.
            txtInfo.text = string.Format(LanguageManager.GetWord(1000128), pre, post, resultRichText, rankRichText);
            imgState.gameObject.SetActive(true);
            txtInfo.gameObject.SetActive(true);
        }
        else
        {
            imgState.gameObject.SetActive(false);
            txtInfo.gameObject.SetActive(false);
        }
    }
}
