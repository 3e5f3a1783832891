/*
 * Main-UI overlay that counts rare-animal NPCs of three template kinds. Its visibility follows
 * scene loads, so it shows only when SceneControl reports the rare-animals hall. InitUI clones the
 * goItem row three times, stacks and labels the clones, then hides the template. UpdateNumsValue
 * recounts from RareAnimalsModel's NPC map whenever the model reports NPC info or a removal.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 奇珍异兽生物数量界面。
/// </summary>
public class WndRareAnimalsNum : WndBase
{
    // 奇珍异兽模板常量定义
    private const int BIG_BOSS_TEMPLATE_ID = 3600;
    private const int BOSS_TEMPLATE_ID = 3601;
    private const int MONSTER_TEMPLATE_ID = 3602;

    // Model
    private RareAnimalsModel _model;

    //UI定义
    private List<Text> _txtNumList;
    private GameObject _goNums;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _model = ModelManager.Get<RareAnimalsModel>();
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);

        EventManager.Regist(EventEnum.onMsgResponseNpcInfo, OnMsgResponseNpcInfo);
        EventManager.Regist(EventEnum.onMsgResponseRemoveNpc, OnMsgResponseRemoveNpc);
    }

    private void OnMsgResponseNpcInfo(object obj)
    {
        UpdateNumsValue();
    }

    private void OnMsgResponseRemoveNpc(object obj)
    {
        UpdateNumsValue();
    }

    private void OnSceneLoaded(object obj)
    {
        IsVisible = SceneControl.IsRareAnimalsHall;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _goNums = GetGameObject("goNums");
        var trans = _goNums.transform;
        _txtNumList = new List<Text>();
        var txtNameList = new List<Text>(3);
        var goItem = GetGameObject("goNums/goItem");
        for (int i = 0; i < 3; i++)
		{
            GameObject cloneGo = Object.Instantiate(goItem);
            Transform cloneTrans = cloneGo.transform;
            cloneTrans.SetParent(trans, false);
            RectTransform cloneRectTrans = cloneGo.GetComponent<RectTransform>();
            // Rows sit 30 units apart starting at y -56, giving -56, -86 and -116.
            cloneRectTrans.anchoredPosition = new Vector2(110, -56 - 30 * i);
            txtNameList.Add(cloneTrans.FindChild("txtName").GetComponent<Text>());
            _txtNumList.Add(cloneTrans.FindChild("txtValue").GetComponent<Text>());
        }
        txtNameList[0].text = LanguageManager.GetWord(1001749);
        txtNameList[1].text = LanguageManager.GetWord(1001750);
        txtNameList[2].text = LanguageManager.GetWord(1001751);
        // Only the three clones stay visible; the template row stays hidden as a source for the
        // clones.
        goItem.SetActive(false);
        UpdateNumsValue();
    }

    private Dictionary<uint, int> tmpRareNumMap = new Dictionary<uint, int>(); // cache

    private void UpdateNumsValue()
    {
        // Model events can arrive before InitUI has built the window, and in that case there is
        // nothing to update.
        if (null == _go) return;

        // The map is seeded with only the three tracked ids, so NPCs with any other npc_id fail
        // the ContainsKey check. For example, npc_ids 3601, 3601, 3602 and 9999 give counts 0, 2
        // and 1.
        tmpRareNumMap[BIG_BOSS_TEMPLATE_ID] = 0;
        tmpRareNumMap[BOSS_TEMPLATE_ID] = 0;
        tmpRareNumMap[MONSTER_TEMPLATE_ID] = 0;
        var iter = _model._rareNpcMap.GetEnumerator();
        while (iter.MoveNext())
        {
            var rareNpc = iter.Current.Value;
            if (tmpRareNumMap.ContainsKey(rareNpc.npc_id))
            {
                tmpRareNumMap[rareNpc.npc_id]++;
            }
        }
        int v1 = tmpRareNumMap[BIG_BOSS_TEMPLATE_ID];
        int v2 = tmpRareNumMap[BOSS_TEMPLATE_ID];
        int v3 = tmpRareNumMap[MONSTER_TEMPLATE_ID];
        // Cleared after reading, so the field holds no stale counts between refreshes; the next
        // call reseeds it.
        tmpRareNumMap.Clear();
        _txtNumList[0].text = v1.ToString();
        _txtNumList[1].text = v2.ToString();
        _txtNumList[2].text = v3.ToString();
    }

    public override void Dispose()
    {
        base.Dispose();
        _txtNumList.Clear();
    }
}
