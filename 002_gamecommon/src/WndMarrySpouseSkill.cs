/*
 * Lists the spouse skills. OnShow asks MarryModel for the list, and the OnMarraySkillGetEd event
 * later delivers it as a List<MarriedSkill>. The handler binds each entry to a row, reusing rows
 * by index and cloning the hidden template when more are needed. Each skill_id is looked up as a
 * ConfigConstconfig, whose ConstValue becomes the shown skill id and whose ConstName becomes the
 * label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


using game_common.net_msg;

public class WndMarrySpouseSkill : WndBase
{      
    Button _closeBtn;
    GameObject contentGrid;
    GameObject contentItem;
    /// <summary>
    /// Rows created so far, in the same order as the incoming list. The handler only appends to it;
    /// Dispose clears it.
    /// </summary>
    List<SpouseSkillItem> SpouseSkillList = new List<SpouseSkillItem>();

    MarryModel marryModel
    {
        get
        {
            return ModelManager.Get<MarryModel>();
        }
    }


    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    private void OnMarraySkillGetEdHander(object obj)
    {
        // A payload that is not a List<MarriedSkill> becomes null and is ignored.
        List<MarriedSkill> list = obj as List<MarriedSkill>;
        if(list != null)
        {
            for(int i =0; i < list.Count; i++)
            {
                SpouseSkillItem marrySkillItem;
                GameObject tmpgo;
                // The incoming list is longer than the existing rows, so a new row is cloned from
                // the template under the grid.
                if(SpouseSkillList.Count <= i)
                {
                    tmpgo = UGUITools.AddChild(contentGrid, contentItem);
                     marrySkillItem = new SpouseSkillItem(tmpgo, i);
                    SpouseSkillList.Add(marrySkillItem);
                }
                else
                {
                    marrySkillItem = SpouseSkillList[i];
                }
                // When the config entry is missing, the row gets id 0 and an empty name.
                int skillId = 0;
                ConfigConstconfig skill_config = ConfigManager.GetConfig<ConfigConstconfig>(list[i].skill_id);
                if (skill_config != null)
                {
                    skillId = (int)skill_config.ConstValue;
                }
               
                marrySkillItem.SetData(skillId, list[i].is_open, skill_config != null ? skill_config.ConstName : string.Empty);
    
            }

        }
    }


    protected override void InitUI()
    {
        base.InitUI();
        // The handler is registered with each built UI and removed in Dispose along with it; it
        // fills the list whenever the skill list arrives, which OnShow requests.
        EventManager.Regist(EventEnum.OnMarraySkillGetEd, OnMarraySkillGetEdHander);
        _closeBtn = GetComponent<Button>("Close");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        contentGrid = GetGameObject("ListPanel/scrollRect/grid");
        contentItem = GetGameObject("ListPanel/scrollRect/grid/item1");
        // The template stays hidden, so only its clones appear in the grid.
        contentItem.SetActive(false);
        GetGameObject("mask").SetActive(false);

    }

    protected override void OnShow()
    {
        base.OnShow();
        marryModel.MarriedSkillListRequest();
     
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        // The handler is removed before base disposal, and the cached rows are dropped afterwards.
        EventManager.UnRegist(EventEnum.OnMarraySkillGetEd, OnMarraySkillGetEdHander);
        base.Dispose();

        SpouseSkillList.Clear();
    }
}
