/*
 * Shows the demon tower entry window. On show it requests tower info from DemonTowerModel, and
 * when OnReceiveDemonTowerInfo arrives while the window is visible and built, it rewrites the
 * score line from cur_floor and max_floor. The enter button sends the wait request and hides the
 * window.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common;

public class WndDemonTower:WndBase
{
    private DemonTowerModel _model;

    private Text txt_score;

    private Text txt_intro;

    public override void Init()
    {
        _model = ModelManager.Get<DemonTowerModel>();
        RigisterEvent();
    }

    private void RigisterEvent()
    {
        EventManager.Regist(EventEnum.OnReceiveDemonTowerInfo, ReceiveDemonTowerInfo);
    }

    private void ReceiveDemonTowerInfo(object obj)
    {
        // Skipped while hidden or before the UI exists, since UpdateView writes to txt_score,
        // which InitUI creates.
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateView();
    }

    protected override void InitUI()
    {
        txt_score = GetComponent<Text>("Score");
        txt_intro = GetComponent<Text>("Intro");

        UIButton.Get(GetGameObject("button1"))._onClick = ClickRank;
        UIButton.Get(GetGameObject("button2"))._onClick = ClickEnterDemonTower;
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClickClose;

        // Placeholder of 0 and 0 until the first info event updates it.
        txt_score.text = string.Format(LanguageManager.GetWord(1000556),0,0);
        txt_intro.text = LanguageManager.GetWord(702);
    }

    void ClickRank(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRankList>(27);
    }

    void ClickEnterDemonTower(GameObject go)
    {
        _model.MsgEnterDemonTowerWaitRequest();
        IsVisible = false;
    }

    void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        _model.MsgGetDemonTowerInfoRequest();
    }

    private void UpdateView()
    {
        txt_score.text = string.Format(LanguageManager.GetWord(1000556), _model.cur_floor, _model.max_floor);
    }
}
