/*
 * Drives the stage-up panel of a camp skill: it shows the item cost of the next stage with owned
 * and needed counts, plus a text chosen by the current stage. Stage-up, one-key upgrade and
 * use-skill clicks go through the SkillUpgrade operation cooldown before sending requests through
 * gdb. SetInfo must be called first, because every handler reads _template.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CampSkillUpStageView : BaseSkillSubView
{
    private GameObject _upStageBtnGo;
    private GameObject _recommendTextGo;
    private GameObject _cellGo;
    private GameObject _upgradeAutoBtnGo;
    private GameObject _useSkillBtnGo;
    private Text _txtUpStageDes;
    private Text _txtItemName;
    private Text _txtItemCount;
    private TemplateItemCell _itemCell;
    private SkillLevelInfo _template;
    public CampSkillUpStageView(GameObject go = null) : base(go) 
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _upStageBtnGo = GetGameObject("upStageBtn");
        _recommendTextGo = GetGameObject("txtRecommend");
        _cellGo = GetGameObject("CommonItemCell");
        _upgradeAutoBtnGo = GetGameObject("upgradeAutoBtn");
        _useSkillBtnGo = GetGameObject("useSkillBtn");
        _txtUpStageDes = GetComponent<Text>("descript");
        _txtItemName = GetComponent<Text>("txtItemName");
        _txtItemCount = GetComponent<Text>("txtItemCount");
        _itemCell = new TemplateItemCell();
        _itemCell.go = _cellGo;

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_upStageBtnGo).onClick = UpStageBtnClickHandler;
        UIEventListener.Get(_recommendTextGo).onClick = SkillRecommendClickHandler;
        UIButton.Get(_upgradeAutoBtnGo).onClick = OnUpgradeAutoBtnClickHandler;
        UIButton.Get(_useSkillBtnGo).onClick = OnUseSkillBtnClickHandler;
    }

    /// <summary>
    /// A skill cannot go past the player's level, so this request is refused with a tip when the
    /// skill level has reached it. It is also dropped silently while the upgrade cooldown is
    /// active.
    /// </summary>
    private void UpStageBtnClickHandler(GameObject go)
    {
        if (_template.level >= ModelManager.Get<RoleModel>().SelfScenePlayer.player.level)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12004));
            return;
        }
        if(OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade,0) > 0)
        {
            return;
        }
        gdb.MsgRequestUpgradeSkillType(_template.skillTemplate.SubType);
    }
    private void SkillRecommendClickHandler(GameObject go)
    {
    }

    /// <summary>
    /// Silently ignored during the upgrade cooldown. gdb.CanOneKeyUpgrade decides whether a one-key
    /// upgrade is allowed, and the request carries no skill id.
    /// </summary>
    private void OnUpgradeAutoBtnClickHandler(GameObject go)
    {
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade, 0) > 0)
        {
            return;
        }
        List<int> skillIdList = new List<int>();

        skillIdList.Add(_template.skillId);
        int level = RoleControl.SelfData.SyncData.player.level;
        bool canUpdate = gdb.CanOneKeyUpgrade();
        if (!canUpdate)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12004));
            return;
        }

        if (skillIdList.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12004));
            return;
        }
        gdb.MsgRequestUpgradeOneKeySkillType();

        
    }

    private void OnUseSkillBtnClickHandler(GameObject go)
    {
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade, 0) > 0)
        {
            return;
        }
        // A skill that is already in use is not selected again; a tip is shown instead.
        if (_template.isUsing)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12002));
            return;
        }
        gdb.ReqSelectSkill(_template.skillId,_template.skillTemplate.SubType);
    }

    public void SetInfo(SkillLevelInfo info)
    {
        if (info == null)
        {
            return;
        }
        _template = info;
        UpdateView();
    }

    /// <summary>
    /// Only the first cost entry is shown: [0][0] is the item id and [0][1] is the needed count.
    /// Example: owning 3 of 5 renders "3/5" in the shortfall color, and owning 5 or more uses the
    /// other color. The name and count are left unchanged when no consume config exists for the
    /// item. Stage texts exist for stages 1 and 2; any other stage clears the description.
    /// </summary>
    private void UpdateView()
    {
        int needItemId = _template.NextSkillUpgradeTemplate.Cost[0][0];
        int needItemCount = _template.NextSkillUpgradeTemplate.Cost[0][1];
        int ownCount =  BagModel.NumOwn(needItemId);
        _itemCell.templateId = needItemId;
        ConfigItemconsume template = ConfigManager.GetConfig<ConfigItemconsume>(needItemId);
        if (template != null)
        {
            string formater = "";
            if (ownCount >= needItemCount)
            {
                formater = "<color=#13dfdd>{0}/{1}</color>";
            }
            else
            {
                formater = "<color=#b50d0d>{0}/{1}</color>";
            }
            _txtItemName.text = template.ItemName;
            _txtItemCount.text = string.Format(formater, ownCount, needItemCount);
        }
        string key = "";
        if (_template.GetStage() == SkillLearnModel.SKILL_STAGE_1)
        {
            key = LanguageManager.GetWord(211);
        }
        else if (_template.GetStage() == SkillLearnModel.SKILL_STAGE_2)
        {
            key = LanguageManager.GetWord(212);
        }
        _txtUpStageDes.text = key;
        
    }
}
