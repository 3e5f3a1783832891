/*
 * One row in the hunt team list. It shows a team's leader, size out of 5, job, combat text and
 * career icon, plus an apply button whose label switches between two texts while a 20 second apply
 * cooldown runs. The cooldown start time comes from WndHunteCreateTeam, which records it when its
 * apply handler sends a request. Update is driven by that window's half-second timer and rechecks
 * the cooldown until it expires.
 */
using game_common;
using game_common.net_msg;
using Pathfinding;
using UnityEngine;
using UnityEngine.UI;

public class HunteCreateTeamItem : BaseItemView
{
    private Text name;
    private Text level;
    private Text job;
    private Text txt_apply;
    private Image career;
    private GameObject isMyTeam;
    private int teamId;
    private Text txt_title;
    public System.Action<int> onClick;
    private GameObject go_apply;
    /// <summary>
    /// Real time of this team's last apply request, or 0 for none; 0 stops Update from checking.
    /// </summary>
    private float clickApplyCd;
    private bool isCd;

    public HunteCreateTeamItem(GameObject go)
        : base(go)
    {
        InitView();
    }

    public void Update()
    {
        if (bxm == null|| clickApplyCd<=0)
        {
            return;
        }
        checkCd();
    }

    void checkCd()
    {
        // Example: applied at 100 s, at 110 s the elapsed time is 10, so the cooldown label shows.
        // At 121 s the label switches back and the start time resets to 0.
        if (Time.realtimeSinceStartup - clickApplyCd < 20f)
        {
            if (!isCd)
            {
                isCd = true;
                SetBtn();
            }
            return;
        }
        if (isCd)
        {
            isCd = false;
            SetBtn();
        }
        clickApplyCd = 0;
    }

    void SetBtn()
    {
        txt_apply.text = isCd?LanguageManager.GetWord(1001212):LanguageManager.GetWord(1001213);
    }

    protected override void InitView()
    {
        name = this.GetComponent<Text>("name");
        level = this.GetComponent<Text>("lv");
        job = this.GetComponent<Text>("txt_job");
        career = this.GetComponent<Image>("job");
        txt_title = this.GetComponent<Text>("title");
        isMyTeam = GetGameObject("is_my_team");
        go_apply = GetGameObject("btn");
        txt_apply = GetComponent<Text>("btn/Text");
        UIButton.Get(go_apply)._onClick = ClickBtn;
    }

    void ClickBtn(GameObject go)
    {
        if (onClick!=null)
        {
            onClick(teamId);
            // Read after onClick so that the time the window has just stored is picked up.
            clickApplyCd = ViewManager.Get<WndHunteCreateTeam>().GetClickApplyTeamCd(teamId);
            checkCd();
        }
    }

    public void UpdateView(HuntWarTeamInfo info, bool hasTeam)
    {
        teamId = info.team_id;
        name.text = string.Format("{0}({1}/5)", info.team_leader_player_name, info.team_count);
        level.text = string.Format("Lv.{0}", info.team_leader_level);
        job.text = HunteUtil.GetJobName((HuntJobType)info.hunt_war_job);
        txt_title.text = string.Format(LanguageManager.GetWord(1001214), info.team_combat);
        CareerUtil.GetCareerIconSprite(career, info.team_leader_career);
        // Rows are reused for other teams, so the cooldown is reloaded on each update. A team with
        // no record gives 0, which clears any cooldown label left over from the previous team.
        clickApplyCd = ViewManager.Get<WndHunteCreateTeam>().GetClickApplyTeamCd(teamId);
        checkCd();
        bool mine = ModelManager.Get<TeamModel>().teamId == teamId;
        // The apply button is shown only when the player is not in any team; the activeSelf check
        // skips calls that would change nothing.
        if (go_apply.activeSelf == hasTeam)
        {
            go_apply.SetActive(!hasTeam);
        }
        if (isMyTeam.activeSelf != mine)
        {
            isMyTeam.SetActive(mine);
        }
    }
    
}
