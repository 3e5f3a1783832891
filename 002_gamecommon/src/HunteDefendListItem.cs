/*
 * One row of the defending team list, showing the leader's name, level, job, combat text and
 * career icon. Its button reports the leader's player id through onClick, which WndHunteDefendList
 * sets to its fight request.
 */
using game_common;
using game_common.net_msg;
using Pathfinding;
using UnityEngine;
using UnityEngine.UI;

public class HunteDefendListItem : BaseItemView
{
    private Text name;
    private Text level;
    private Text job;
    private Image career;
    private int playerId;
    private Text txt_title;
    public System.Action<int> onClick;

    public HunteDefendListItem(GameObject go)
        : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        name = this.GetComponent<Text>("name");
        level = this.GetComponent<Text>("lv");
        job = this.GetComponent<Text>("txt_job");
        career = this.GetComponent<Image>("job");
        txt_title = this.GetComponent<Text>("title");
        UIButton.Get(GetGameObject("btn"))._onClick = ClickBtn;
    }

    void ClickBtn(GameObject go)
    {
        if (onClick!=null)
        {
            onClick(playerId);
        }
    }

    public void UpdateView(PatronSaintDefenseTeamInfo info)
    {
        // Stored on each update so the button reports the leader of the team this row currently
        // shows, since rows are reused for other entries.
        playerId = info.team_leader_player_id;
        name.text = info.team_leader_player_name;
        level.text = string.Format("Lv.{0}", info.team_leader_level);
        job.text = HunteUtil.GetJobName((HuntJobType)info.hunt_war_job);
        txt_title.text = string.Format(LanguageManager.GetWord(1001214), info.team_combat);
        CareerUtil.GetCareerIconSprite(career, info.team_leader_career);
    }
    
}
