/*
 * Handles debug keys through Update. Each frame it checks L, F5, F6, F9 and F10 in that order,
 * acts on only the first one pressed and then returns at once. These keys send test events, hide
 * the revive window or log every player and monster. CheckRect computes the overlap of two
 * rectangles.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

//测试按键，复活

public class KeyControl : ControlBase
{
    List<SceneSkillIcon> skillList;

    uint _selectRoleUid;
    RoleBase selectRole;

    public int uid;
    bool isInGrass;

    public override void Update()
    {
        if (Input.GetKeyDown(KeyCode.L))
        {
            EventManager.Send(EventEnum.OnFormationLevupResult, null);
            return;
        }

        if (Input.GetKeyDown(KeyCode.F5))
        {
            // Builds a test activity special-effect message with type 2 and a remaining time of
            // 10, then sends it on the receive event.
            MsgResponseActivitySpecialEffect msg = new MsgResponseActivitySpecialEffect();
            msg.type = 2;
            msg.remain_time = 10;

            EventManager.Send(EventEnum.OnMsgRecActivitySpecialEffect, msg);
            return;
        }
        if (Input.GetKeyDown(KeyCode.F6))
        {
            // The payload is a positional object array: the main role, a two-string array whose
            // first entry is empty, then 701, 2 and true.
            EventManager.Send(EventEnum.onDescShow,
                new object[] {
                    RoleControl.MainRole,
                    new string[] {string.Empty, LanguageManager.GetWord(1000055)},
                    701,
                    2,
                    true});

            return;
        }
        if (Input.GetKeyDown(KeyCode.F9))
        {
            UIManager.Instance.HideWnd<WndRelive>();
            return;
        }
        if (Input.GetKeyDown(KeyCode.F10))
        {
            LogAllObjSize();
            return;
        }
    }

    /// <summary>
    /// Returns the intersection of the two rectangles, or a zero-sized Rect when they do not
    /// overlap. For example, rect0 (0,0,4,4) and rect1 (2,1,4,4) give min (2,1), right edge
    /// min(4,6)=4 and top edge min(4,5)=4, so the result is Rect(2,1,2,3).
    /// </summary>
    Rect CheckRect(Rect rect0, Rect rect1)
    {
        if (!rect0.Overlaps(rect1))
        {
            return new Rect();
        }
        
        Vector2 A = rect0.min;
        Vector2 B = new Vector2(rect0.xMax, rect0.yMin);
        Vector2 C = new Vector2(rect0.xMin, rect0.yMax);
        Vector2 D = rect0.max;

        Vector2 W = rect1.min;
        Vector2 X = new Vector2(rect1.xMax, rect1.yMin);
        Vector2 Y = new Vector2(rect1.xMin, rect1.yMax);
        Vector2 Z = rect1.max;

        // On each axis the larger of the two minimum corners becomes the lower-left corner of the
        // intersection.
        Vector2 min = new Vector2(A.x > W.x ? A.x : W.x, A.y > W.y ? A.y : W.y);
        Vector2 next = new Vector2(B.x < X.x ? B.x : X.x, min.y);
        Vector2 left = new Vector2(min.x, C.y < Y.y ? C.y : Y.y);

        float w = Mathf.Abs(min.x - next.x);
        float h = Mathf.Abs(min.y - left.y);

        return new Rect(min.x, min.y, w, h);
    }

    /// <summary>
    /// Joins the own role, then every player, then every monster with its life and max life, into
    /// one string. Entries are separated by four spaces, and the whole string is logged as an
    /// error.
    /// </summary>
    void LogAllObjSize()
    {
        string allLog = LanguageManager.GetWord(1000057);
        List<RolePlayerBase> listPlayer = ControlManager.Get<RoleControl>().PlayerList;
        List<RoleMonster> listMonster = ControlManager.Get<RoleControl>().MonsterList;

        allLog += RoleControl.SelfData._name + "," + RoleControl.SelfData._side + "," + HunteUtil.GetJobName(RoleControl.SelfData.huntejob);
        allLog += "    ";
        for (int i = 0, len = listPlayer.Count; i < len; i++)
        {
            allLog += listPlayer[i].RoleBaseData._name + "," + listPlayer[i].RoleBaseData._side + "," + HunteUtil.GetJobName(listPlayer[i].RoleBaseData.huntejob);
            allLog += "    ";
        }

        allLog += LanguageManager.GetWord(1000058);
        for (int i = 0, len = listMonster.Count; i < len; i++)
        {
            allLog += listMonster[i].RoleBaseData._name + "," + listMonster[i].RoleBaseData._side + ", (" + listMonster[i].RoleBaseData.Life + "/" + listMonster[i].RoleBaseData.MaxLife + ")";
            allLog += "    ";
        }

        Log.LogError(allLog);
    }
}
