/*
 * Keeps a forbid list of skill and item IDs used during guides, and sends guide-finish and
 * scene-AI start/stop requests to the server. Init registers a scene-loaded handler that clears
 * the list once a scene outside the guide scene loads. The handler unregisters itself as soon as
 * the list is empty or has been cleared.
 */
using game_common.net_msg;
using ProtoBuf;
using System.Collections.Generic;

public class GuideModel : ModelBase
{
    bool hasShowWebGuide = false;
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseStartOrStopSceneAi>(OnStartOrStopAI);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
    }

    void OnSceneLoaded(object obj)
    {
        // An empty list has nothing to clean up, so the handler stops listening; later loads are
        // no longer checked even if the list is refilled.
        if (GuideForbidList.Count == 0)
        {
            EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
            return;
        }

        if (!SceneControl.IsInGuideScene)
        {
            GuideForbidList.Clear(); //离开引导场景自动清除数据
            EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
        }
    }
    // 屏蔽列表 技能/道具用
    public List<int> GuideForbidList = new List<int>();

    // 清除 屏蔽list
    public void RemoveForbidList(List<int> list)
    {
        // Removal is skipped entirely on an empty list, so the skill icons are not refreshed then.
        if (GuideForbidList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GuideForbidList.Remove(list[i]);
        }
        // Runs whenever the list was non-empty on entry, even if none of the given IDs were in it.
        RoleControl.MainRole.SetSkillIconList(true);
    }

    public void OnMsgRequestFinishedGuide(int guideId)
    {
        NetManager.SendMsg(new MsgRequestFinishGuide() { guide_id = guideId });
    }

    public void SendStopOrStartAI(int type)
    {
        NetManager.SendMsg(new MsgRequestStartOrStopSceneAi()
        {
            flag = type
        });
    }

    private void OnStartOrStopAI(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msgData = m as MsgResponseStartOrStopSceneAi;
        // Only the OTHERERROR result is logged; any other result code is ignored.
        if (msgData.result == (int)ECode.OTHERERROR)
            Log.LogError("停止AI出错");
    }
}
