/*
 * Shows the two currency costs of upgrading a life skill and how much of each the player holds. It
 * also gates the learn and batch buttons on cooldown and funds. Costs come from _moneys, where row
 * 0 and row 1 are the two currencies, column 0 is the money type and column 1 is the base amount.
 * GetMoneyInfo scales amounts by _radio, the world-level ratio. OnShow refreshes the ratio before
 * drawing, then registers money and world-level events, which OnDispose removes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class LifeSkillInfoView : BaseSkillSubView
{
	/// <summary>
	/// Four icon slots filled in InitView from bgs/icon1 to bgs/icon4; slots 0 and 1 show the first
	/// currency, slots 2 and 3 the second.
	/// </summary>
	private List<UnityEngine.UI.Image> _moneyIconList = new List<UnityEngine.UI.Image>(4);

	private UnityEngine.UI.Text _needNumTxt;
	private UnityEngine.UI.Text _ownNumTxt;
	private UnityEngine.UI.Text _needNumTxt1;
	private UnityEngine.UI.Text _ownNumTxt1;
	private Text _skillNameTxt;
	private Text _skillStoryTxt;
	private GameObject _learnSkillBtn;
	private GameObject _batchSkillBtn;
	private GameObject _infoBtn;
	private GameObject _exChangeBtn0;
	private GameObject _exChangeBtn1;

	private BagModel _bagModel;

	/// <summary>
	/// Cost table indexed [currency row][0 = money type, 1 = amount], read only through
	/// GetMoneyInfo.
	/// </summary>
	private List<List<int> > _moneys;
	private List<List<int> > _moneyLevel1;
	/// <summary>
	/// Cost multiplier from the world level: an amount is multiplied by 1 + _radio, so 0.25 raises
	/// a cost by a quarter and -0.2 cuts it to 80%.
	/// </summary>
	private float _radio;

	public LifeSkillInfoView(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		_bagModel = ModelManager.Get<BagModel>();
		_needNumTxt = GetComponent<Text>("texts/needNum0");
		_ownNumTxt = GetComponent<Text>("texts/ownNum0");
		_needNumTxt1 = GetComponent<Text>("texts/needNum1");
		_ownNumTxt1 = GetComponent<Text>("texts/ownNum1");
		_skillNameTxt = GetComponent<Text>("texts/skillName");
		_skillStoryTxt = GetComponent<Text>("texts/skillStory");
		_learnSkillBtn = GetGameObject("learnSkill");
		_batchSkillBtn = GetGameObject("batchSkill");
		_infoBtn = GetGameObject("infoBtn");    //声望升级技能加成tips
		_infoBtn.gameObject.SetActive(false);
		_exChangeBtn0 = GetGameObject("exChangeBtn0");

		GameObject infoBtn = GetGameObject("infoBtn2");     //贡献度提示tips
        UIUtil.SetClickFunc(infoBtn, (GameObject go) => {
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), LanguageManager.GetWord(6024), false, null);
        });

		// Icon names are 1-based while list indices are 0-based, so index i holds bgs/icon(i+1).
		for (int i = 0; i < 4; i++)
		{
			_moneyIconList.Add(GetComponent<UnityEngine.UI.Image>("bgs/icon" + (i + 1)));
		}
	}

	protected override void InitEvent()
	{
		UIButton.Get(_learnSkillBtn)._onClick = OnLearnSkillBtnClickHandler;
		UIButton.Get(_batchSkillBtn)._onClick = OnBatchSkillClickHandler;
		UIButton.Get(_infoBtn)._onClick = OnInfoBtnClickHandler;
		UIButton.Get(_exChangeBtn0)._onClick = (go) =>
		{
            // Picks between the Lua coin-source window and the money change window, which opens on
            // its recharge tab for silver exchange.
            if (HWModel.IsCanGetCoinFromShare())
            {
                LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
            }
            else
            {
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
            }
		};

		// Seeded here, then refreshed by UpdateWorldLevel on every show and every world-level
		// change.
		_radio = ModelManager.Get<WorldLevelModel>().UpGradeSkillRatio;
	}

	public override void OnDispose()
	{
		base.OnDispose();
		_moneyIconList.Clear();

		// _moneys may not have been set, so it is cleared only when present.
		if (null != _moneys)
		{
			_moneys.Clear();
		}

		// Removes the handlers OnShow added, so a disposed view stops reacting to money or
		// world-level changes.
		EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoney);
		EventManager.UnRegist(EventEnum.onWorldLevelChanged, UpdateWorldLevel);
	}

	public override void OnShow()
	{
		base.OnShow();
		// Refreshes _radio before UpdateView, so the first drawn costs already include the
		// world-level ratio.
		UpdateWorldLevel(null);
		UpdateView();
		EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoney);
		EventManager.Regist(EventEnum.onWorldLevelChanged, UpdateWorldLevel);
	}

	private void UpdateWorldLevel(object obj)
	{
		_radio = ModelManager.Get<WorldLevelModel>().UpGradeSkillRatio;

		if(ModelManager.Get<WorldLevelModel>().UpGradeSkillRatio != 0)
		{
            _infoBtn.SetActive(true);
		}
		else
		{
			_infoBtn.SetActive(true);
		}
	}

	private bool IsNeedOneKeyUpgrade()
	{
		return false;
	}

	private int GetMoneyInfo(int pos1, int pos2)
	{
		int value = IsNeedOneKeyUpgrade() ? _moneyLevel1[pos1][pos2] : _moneys[pos1][pos2];

		// Only amounts (column 1) are scaled, and they are rounded up; money types in column 0 are
		// returned unchanged. Example: amount 101 with _radio 0.1 gives CeilToInt(111.1) = 112.
		if (pos2 == 1)
		{
			return Mathf.CeilToInt(value * (1f + _radio));
		}

		return value;
	}

	private void UpdateView()
	{
		// Icons, texts and colours all read GetMoneyInfo, so _moneys and _radio must be set before
		// this runs.
		UpdateMoneyIcons();
		UpdateMoneyTexts();
		UpdateMoneyTextColor();
	}

	private void UpdateMoneyIcons()
	{
		MoneyUtil.GetMoneyIconSprite(_moneyIconList[0], GetMoneyInfo(0, 0));
		MoneyUtil.GetMoneyIconSprite(_moneyIconList[1], GetMoneyInfo(0, 0));
		MoneyUtil.GetMoneyIconSprite(_moneyIconList[2], GetMoneyInfo(1, 0));
		MoneyUtil.GetMoneyIconSprite(_moneyIconList[3], GetMoneyInfo(1, 0));
	}

	private void UpdateMoneyTexts()
	{
		_needNumTxt.text = GetMoneyInfo(0, 1).ToString();
		_needNumTxt1.text = GetMoneyInfo(1, 1).ToString();
		_ownNumTxt.text = _bagModel.OwnMoney(GetMoneyInfo(0, 0)).ToString();
		_ownNumTxt1.text = _bagModel.OwnMoney(GetMoneyInfo(1, 0)).ToString();
	}

	/// <summary>
	/// Money events refresh only the number texts; icons and colours keep what UpdateView last set.
	/// </summary>
	private void UpdateMoney(object go)
	{
		UpdateMoneyTexts();
	}

	private void UpdateMoneyTextColor()
	{
		SetTextColor(_needNumTxt, GetMoneyInfo(0, 0), GetMoneyInfo(0, 1));
		SetTextColor(_needNumTxt1, GetMoneyInfo(1, 0), GetMoneyInfo(1, 1));
	}

	private void SetTextColor(UnityEngine.UI.Text txt, int type, int value)
	{
		// Owning exactly the required amount counts as enough: a need of 50 with 50 owned is
		// white, while 49 owned is red.
		if (value <= _bagModel.OwnMoney(type))
		{
			txt.color = GlobalDefine.COLOR_WHITE;
		}
		else
		{
			txt.color = GlobalDefine.COLOR_RED;
		}
	}

	private void OnBatchSkillClickHandler(GameObject go)
	{
        // Any remaining cooldown on the life skill upgrade option ends the click before funds are
        // checked.
        if(OptionCDManager.CheckOptionIsInCd(OptionCDType.LifeSkillUpgrade,0) > 0)
        {
            return;
        }
		// The first currency is checked through BuyUtil, and a false result ends the handler
		// before the second currency is looked at.
		if (!BuyUtil.CheckBuy(GetMoneyInfo(0, 0), GetMoneyInfo(0, 1), true, true, false))
		{
			return;
		}

		int secondMoneyCost = GetMoneyInfo(1, 1);
		// A shortfall in the second currency opens an alert whose confirm leads to the guild
		// window. Without a guild the window is simply made visible; in a guild it is shown with
		// argument 3.
		if (_bagModel.OwnMoney(GetMoneyInfo(1, 0)) < secondMoneyCost)
		{
			if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
			{
				ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(6209), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1002029),null, (obj) =>
				{
					ViewManager.Get<WndGuild>().IsVisible = true;
				});
			}
			else
			{
						ViewManager.Get<WndAlert>().Show(LanguageManager.GetError(12003), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),null, (obj) =>
								{
									UIManager.Instance.GetWndIntance<WndGuild>().Show(3);
								});
			}
		}
	}

	private void OnLearnSkillBtnClickHandler(GameObject go)
	{
        // Same cooldown, first-currency and second-currency checks as OnBatchSkillClickHandler, in
        // the same order.
        if(OptionCDManager.CheckOptionIsInCd(OptionCDType.LifeSkillUpgrade,0) > 0)
        {
            return;
        }
		if (!BuyUtil.CheckBuy(GetMoneyInfo(0, 0), GetMoneyInfo(0, 1), true, true, false))
		{
			return;
		}

		int secondMoneyCost = GetMoneyInfo(1, 1);
		if (_bagModel.OwnMoney(GetMoneyInfo(1, 0)) < secondMoneyCost)
		{
			if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
			{
				ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(6209), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1002029),null, (obj) =>
				{
					ViewManager.Get<WndGuild>().IsVisible = true;
				});
			}
			else
			{
						ViewManager.Get<WndAlert>().Show(LanguageManager.GetError(12003), LanguageManager.GetWord(1000040),LanguageManager.GetWord(1000041), null, (obj) =>
								{
									UIManager.Instance.GetWndIntance<WndGuild>().Show(3);
								});
			}
		}
	}

	private void ShowUseSilverExchange(int contributionCost,bool isbatch = false)
	{
	}

	private void OnInfoBtnClickHandler(GameObject go)
	{
        string info;
		// A positive ratio uses word 20000, and zero or negative uses word 20001. Both format the
		// absolute ratio as a percentage, so -0.25 shows as 25%.
		if(_radio > 0)
		{
			info = LanguageManager.GetWord(20000,(Mathf.Abs(_radio) * 100).ToString() + "%");
		}
		else
		{
			info = LanguageManager.GetWord(20001,(Mathf.Abs(_radio) * 100).ToString() + "%");
		}
        ViewManager.Get<WndTip>().wrapModeH = UnityEngine.HorizontalWrapMode.Wrap;
        ViewManager.Get<WndTip>().Show(info, UnityEngine.HorizontalWrapMode.Wrap, UnityEngine.VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
	}
}
