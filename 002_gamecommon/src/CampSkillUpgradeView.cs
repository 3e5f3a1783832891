/*
 * Shows the upgrade panel for one selected skill. SetInfo stores a SkillLevelInfo, and UpdateView
 * first decides which panels the skill's sub type shows, then redraws owned and needed currency,
 * the currency icons and the stage caption. The MoneyUpdate event reruns the same redraw through
 * UpdateSelfMoney, so the registration in InitEvent must be matched by the removal in OnDispose.
 * The upgrade, one-key upgrade and use buttons check the operation cooldown and the player-level
 * limit table on gdb before sending a request through gdb. The coin button opens either a Lua
 * window or the money exchange window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//天赋技能升级界面
public class CampSkillUpgradeView : BaseSkillSubView
{
    /// <summary>
    /// Parent of the upgrade and use buttons and the cost texts; UpdateSubType shows it only for
    /// sub types other than passive, arousal and rush.
    /// </summary>
    GameObject _hideObj;
    Button _upgradeBtn;
    Button _skillRecommendBtn;
    Button _upgradeAutoBtn;
    Button _useSkillBtn;
    Text _needNumTxt;
    Text _ownNumTxt;
    Image _moneyIconCost;
    Image _moneyIconMine;
    GameObject _recommendTextGo;
    GameObject _passiveSkillViewGo;
    Text _txtLockState;
    Text _txtLockStateDes;
    Text _txtStrengerState;
    Text _txtStrengerStateDes;
    Text _totalLevelTxt;
    /// <summary>
    /// Skill being shown. It is null until SetInfo receives a non-null info, and the button
    /// handlers read it without a check, so SetInfo must run before any of them is clicked.
    /// </summary>
    SkillLevelInfo _template;
    public CampSkillUpgradeView(GameObject go = null):base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();

        //隐藏的3个界面
        _hideObj = GetGameObject("hideObj");
        _upgradeBtn = GetComponent<Button>("hideObj/upgradeBtn");
        _skillRecommendBtn = GetComponent<Button>("hideObj/recommendBtn");
        _upgradeAutoBtn = GetComponent<Button>("upgradeAutoBtn");
        _useSkillBtn = GetComponent<Button>("hideObj/useSkillBtn");

        _needNumTxt = GetComponent<Text>("hideObj/texts/needNum");
        _ownNumTxt = GetComponent<Text>("hideObj/texts/ownNum");
        _totalLevelTxt = GetComponent<Text>("hideObj/text");
        // Default caption; UpdateView replaces it for the three known stages.
        _totalLevelTxt.text = LanguageManager.GetWord(210);


        //货币图片
        _moneyIconCost = GetComponent<Image>("hideObj/bgs/icon1");
        _moneyIconMine = GetComponent<Image>("hideObj/bgs/icon2");

        _recommendTextGo = GetGameObject("hideObj/txtRecommend");

        _passiveSkillViewGo = GetGameObject("passiveSkillView");

        // Starts hidden; UpdateSubType turns it on only for passive skills.
        _passiveSkillViewGo.SetActive(false);

        _txtLockState = GetComponent<Text>("passiveSkillView/txtLockState");
        _txtLockStateDes = GetComponent<Text>("passiveSkillView/txtLockStateDes");
        _txtStrengerState = GetComponent<Text>("passiveSkillView/txtStrengerState");
        _txtStrengerStateDes = GetComponent<Text>("passiveSkillView/txtStrengerStateDes");

        // These descriptions are set once here; only the two state words change per skill in
        // UpdateSubType.
        _txtLockStateDes.text = SkillLearnUtil.GetPassiveSkillLockStateLanguage();
        _txtStrengerStateDes.text = SkillLearnUtil.GetPassiveSkillStrengerStateLanguage();

        GameObject imgAdd = GetGameObject("hideObj/imgAddCoin");
        UIButton button = UIButton.Get(imgAdd);
        button._onClick = OnImgAddCoinBtnClickHandler;

    }

	protected override void InitEvent()
	{
        base.InitEvent();

        UIButton.Get(_upgradeBtn.gameObject)._onClick=OnUpgradeBtnClickHandler;
        UIButton.Get(_upgradeAutoBtn.gameObject)._onClick = OnUpgradeAtuoBtnClickHandler;
        UIButton.Get(_useSkillBtn.gameObject)._onClick = OnUseSkillBtnClickHandler;
        UIButton.Get(_skillRecommendBtn.gameObject)._onClick = OnSkillRecommendClickHandler;

        // Matched by UnRegist in OnDispose; without that, money updates would keep calling
        // UpdateView on a disposed view.
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateSelfMoney);

        UIEventListener.Get(_recommendTextGo)._onClick = SkillRecommendClickHandler;   //技能推荐界面
    }


    void SkillRecommendClickHandler(GameObject go)
    {
    }

	/// <summary>
	/// A null info is ignored, so the previously shown skill stays on screen.
	/// </summary>
	public void SetInfo(SkillLevelInfo info)
	{
		if (info == null)
			return;
		_template = info;
		UpdateView();
	}

	void UpdateView()
	{
        // Runs before the template checks below, so panel visibility is updated even for a skill
        // with no current or next upgrade row.
        UpdateSubType();    //更新技能的类别

		// With either upgrade row missing, the currency texts, icons and caption keep their values
		// from the previous skill.
		if (_template.SkillUpgradeTempalte == null||_template.NextSkillUpgradeTemplate == null)
		{
			return;
		}

		// The first value of the first cost entry of the next upgrade row is the currency type,
		// used both for OwnMoney and for the icons.
		_ownNumTxt.text = ModelManager.Get<BagModel>().OwnMoney(_template.NextSkillUpgradeTemplate.Cost[0][0]).ToString();      //拥有的资源
		// Example: owning 500 with GetCost(0) at 800 turns the needed amount red; owning exactly
		// 800 is enough and keeps the normal colour.
		if (ModelManager.Get<BagModel>().OwnMoney(_template.NextSkillUpgradeTemplate.Cost[0][0]) < _template.GetCost(0))
        {
			_needNumTxt.color = GlobalDefine.COLOR_RED;
		}
		else
        {
			_needNumTxt.color = ColorUtil.Colors32[8];
		}
		_needNumTxt.text = GetMoneyCost(0).ToString();      //升级一级需要的资源

		// Icons are refreshed only when no stage-up is needed; otherwise they keep their previous
		// sprites.
		if (!_template.NeedUpStage())
        {
            UpdateIconImage(_template.NextSkillUpgradeTemplate.Cost[0][0]);
		}

		// Any stage value other than these three leaves the caption as it was.
		int stage = _template.GetStage();
		if (stage == SkillLearnModel.SKILL_STAGE_1)
        {
			_totalLevelTxt.text = LanguageManager.GetWord(12018);        //一阶9级
		}
		else if (stage == SkillLearnModel.SKILL_STAGE_2)
        {
			_totalLevelTxt.text = LanguageManager.GetWord(12019);        //二阶17级
		}
        else if(stage == SkillLearnModel.SKILL_STAGE_3)
        {
            _totalLevelTxt.text = LanguageManager.GetWord(12020);        //三阶25级
        }
	}

    //根据不同技能类别显示不同的界面详情
    void UpdateSubType()
    {
        // Passive skills show only the passive state panel, arousal and rush skills show neither
        // panel nor auto button, and every other sub type shows the upgrade panel and auto button.
        if (_template.skillTemplate.SubType == (int)SkillSubType.SkillPassive)
        {
            //隐藏
            _hideObj.gameObject.SetActive(false);
            _upgradeAutoBtn.gameObject.SetActive(false);
            _passiveSkillViewGo.SetActive(true);

            // The same pair of words, 1002026 and 1002027, is used for both the unlock state and
            // the strengthen state.
            if (gdb.IsUnlockCampSkill())
                _txtLockState.text = LanguageManager.GetWord(1002026);
            else
                _txtLockState.text = LanguageManager.GetWord(1002027);

            if (gdb.IsStrengerCampSkill())
                _txtStrengerState.text = LanguageManager.GetWord(1002026);
            else
                _txtStrengerState.text = LanguageManager.GetWord(1002027);

        }
        else if (_template.skillTemplate.SubType == (int)SkillSubType.ArousalSkill || _template.skillTemplate.SubType == (int)SkillSubType.RushSkill)
        {
            _hideObj.gameObject.SetActive(false);
            _upgradeAutoBtn.gameObject.SetActive(false);
            _passiveSkillViewGo.SetActive(false);
        }
        else
        {
            _hideObj.gameObject.SetActive(true);
            _upgradeAutoBtn.gameObject.SetActive(true);
            _passiveSkillViewGo.SetActive(false);
        }
    }

	/// <summary>
	/// Both icons always show the same currency type.
	/// </summary>
	void UpdateIconImage(int type)
    {
        MoneyUtil.GetMoneyIconSprite(_moneyIconCost,type);
        MoneyUtil.GetMoneyIconSprite(_moneyIconMine, type);
    }

    void UpdateSelfMoney(object obj)
    {
        // The money event can arrive before SetInfo or for a skill without a current upgrade row;
        // both cases are skipped.
        if (_template == null || _template.SkillUpgradeTempalte == null)
        {
            return;
        }

        UpdateView();
    }

    /// <summary>
    /// One-key upgrade: after the cooldown check, either sends the one-key request or explains,
    /// from the limit table, why upgrading is blocked.
    /// </summary>
    private void OnUpgradeAtuoBtnClickHandler(GameObject go)
    {
        //CD处理
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade) > 0)
        {
            return;
        }
        List<int> skillList = new List<int>();
        skillList.Add(_template.skillId);

        int playLevel = RoleControl.SelfData.SyncData.player.level;

        if (gdb.CanOneKeyUpgrade())
        {
            if (skillList.Count == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(12004));    //全部满级观察提示
            }
            else
            {
                gdb.MsgRequestUpgradeOneKeySkillType();
            }
        }
        else
        {
            // Each row of skillUpgradeLimitList holds a player level and a skill level; -1 means
            // no row applies and shows error 830002.
            int skillUpLimitIndex = gdb.GetSkillUpgradeLimitLvIndex();
            int playerLv = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

            if (skillUpLimitIndex != -1)
            {
               
                int targetPlayerLv = gdb.skillUpgradeLimitList[skillUpLimitIndex][0];
                int targetSkillLv = gdb.skillUpgradeLimitList[skillUpLimitIndex][1];
                int preLimitSkillLv = 1;

                //处理重叠等级的
                if (skillUpLimitIndex - 1 >= 0)
                {
                    preLimitSkillLv = gdb.skillUpgradeLimitList[skillUpLimitIndex - 1][1];
                }

                // Example: row [40, 30], previous row [30, 20], player level 35, skill level 22:
                // 35 < 40 and 22 >= 20, so the tip asks for level 40. At skill level 15 nothing is
                // shown.
                if (playerLv < targetPlayerLv && _template.level >= preLimitSkillLv)
                {
                    QuickTips.ShowMsg(LanguageManager.GetError(830001,targetPlayerLv));    //提升x级观察提示
                }
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetError(830002));    //提升x级观察提示
            }

        }
    }

    /// <summary>
    /// Uses the cooldown shared with upgrading, then either tells the player the skill is already
    /// in use or asks gdb to select it by id and sub type.
    /// </summary>
    private void OnUseSkillBtnClickHandler(GameObject go)
    {
        //CD处理
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade) > 0)
        {
            return;
        }

        //在使用中
        if(_template.isUsing)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12002));      //已经处于使用中,不用再点击了
        }
        else
        {
            gdb.ReqSelectSkill(_template.skillId, _template.skillTemplate.SubType);
        }
        
    }

    private void OnImgAddCoinBtnClickHandler(GameObject go)
    {


        // The share-based window is preferred when HWModel allows it; otherwise the silver
        // exchange tab of the recharge window opens.
        if (HWModel.IsCanGetCoinFromShare())
        {
            LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
        }
        else
        {
            ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
        }
    }


    void OnSkillRecommendClickHandler(GameObject go)
	{
	}

	/// <summary>
	/// The level limit checks run before the cooldown check, so a blocked player sees the tip even
	/// while the cooldown is active.
	/// </summary>
	private void OnUpgradeBtnClickHandler(GameObject go)
	{
        int skillUpLimitIndex = gdb.GetSkillUpgradeLimitLvIndex();
        int playerLv = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

        if (skillUpLimitIndex != -1)
        {
            int targetPlayerLv = gdb.skillUpgradeLimitList[skillUpLimitIndex][0];
            int targetSkillLv = gdb.skillUpgradeLimitList[skillUpLimitIndex][1];
            int preLimitSkillLv = 1;

            //处理重叠等级的
            if (skillUpLimitIndex - 1 >= 0)
            {
                preLimitSkillLv = gdb.skillUpgradeLimitList[skillUpLimitIndex - 1][1];
            }

            // Same rule as the one-key handler, for example player level 35 against target 40 with
            // skill level at or above the previous row's 20, but here it also stops the request.
            if (playerLv < targetPlayerLv && _template.level >= preLimitSkillLv)
            {
                QuickTips.ShowMsg(LanguageManager.GetError(830001, targetPlayerLv));    //提升x级观察提示
                return;
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetError(830002));    //提升x级观察提示
            return;
        }

        //CD处理
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SkillUpgrade) > 0)
        {
            return;
        }

		// The request names the sub type, not the skill id.
		gdb.MsgRequestUpgradeSkillType(_template.skillTemplate.SubType);
	}

	/// <summary>
	/// Shows a confirm alert whose price is contributionCost times a constant config value; on
	/// confirm it asks gdb to upgrade the current skill by one level, reading _template when the
	/// button is pressed.
	/// </summary>
	void ShowUseSilverExchange(int contributionCost)
	{
		ViewManager.Get<WndAlert>().Show(
			string.Format(LanguageManager.GetWord(1000168), contributionCost*ConfigManager.GetConfig<ConfigConstconfig>(1037).ConstValue, contributionCost),
			LanguageManager.GetWord(1000040),
			LanguageManager.GetWord(1000041),
			null,
			(obj) =>
			{
            
				gdb.ReqUpgradeSkill(_template.skillId, 1);
			}
		);
	}



    public override void OnDispose()
    {
        // Removes the money listener before the base class disposes the view.
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateSelfMoney);
        base.OnDispose();
    }



	//获得升级某个阶级需要的货币数量
	private int GetMoneyCost(int index)
	{
		// UpdateView uses both this and _template.GetCost(0), so the colour check and the shown
		// number come from the same cost.
		return _template.GetCost(index);
	}
}
