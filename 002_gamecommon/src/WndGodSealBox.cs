/*
 * Drives a window for opening three tiers of boxes, each with an open-one and an open-all button,
 * a key count and a saved double checkbox. InitUI reads each tier's per-box price and key item id
 * from box configs 1 to 3, binds the widgets and hooks the buttons. OnShow then registers money,
 * bag and box level and exp listeners and calls SetView. OnHide removes the money, bag and close
 * listeners. OnBagChange keeps key counts, capped at 10, which OpenBoxByIndex uses both for its
 * money check and as the number of boxes requested.
 */
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// 神印盒界面
/// </summary>
public class WndGodSealBox : WndBase
{
	private BagModel _bagModel;
	private RoleModel _roleModel;

	private Text m_txtsealBoxLvl;
	private Text m_txtLevelTip;
	private Text m_txtProgressExp;
	private Scrollbar m_sliderLvlExp;
	private GameObject m_btnHelp;

	private Text m_txtYBNum;
	private GameObject m_btnAddYB;
	private Button m_btnClose;

	private Text m_txtLowKeyNum;
	private Text m_txtOpenOneLowBoxSpendYB;
	private Text m_txtOpenAllLowBoxSpendYB;
	private Button m_btnOpenOneLowBox;
    private GameObject m_RedPointLowOne;
    private Button m_btnOpenAllLowBox;
    private GameObject m_RedPointLowAll;
	private CheckBox m_isDoubleLow;
	private Image m_imgLowKeyIcon;

	private Text m_txtMediumKeyNum;
	private Text m_txtOpenOneMediumBoxSpendYB;
	private Text m_txtOpenAllMediumBoxSpendYB;
	private Button m_btnOpenOneMediumBox;
    private GameObject m_RedPointMediumOne;
    private Button m_btnOpenAllMediumBox;
    private GameObject m_RedPointMediumAll;
	private CheckBox m_isDoubleMedium;
	private Image m_imgMediumKeyIcon;


	private Text m_txtTopKeyNum;
	private Text m_txtOpenOneTopBoxSpendYB;
	private Text m_txtOpenAllTopBoxSpendYB;
	private Button m_btnOpenOneTopBox;
    private GameObject m_RedPointTopOne;
    private Button m_btnOpenAllTopBox;
    private GameObject m_RedPointTopAll;
	private CheckBox m_isDoubleTop;
	private Image m_imgTopKeyIcon;

	/// <summary>
	/// Per-box price of each tier from Price[1] of its box config; OpenBoxByIndex checks it against
	/// the balance only while that tier's double checkbox is ticked.
	/// </summary>
	private int m_oneLowSpendNum;
	private int m_oneMediumSpendNum;
	private int m_oneTopSpendNum;

	/// <summary>
	/// Key item ids from Cost[0], used here only to fill the key icons.
	/// </summary>
	private int m_lowKeyID;
	private int m_mediumKeyID;
	private int m_topKeyID;
	/// <summary>
	/// Keys owned per tier, capped at 10 by OnBagChange, while the labels show the uncapped count.
	/// </summary>
	private int m_lowKeyNum;
	private int m_mediumKeyNum;
	private int m_topKeyNum;


	public override void Init()
	{
		base.Init();
		wndType = WndType.NeedBg;
	}

	protected override void InitUI()
	{
		base.InitUI();

		_bagModel = ModelManager.Get<BagModel>();
		_roleModel = ModelManager.Get<RoleModel>();

		// Box config ids 1, 2 and 3 are the low, medium and top tiers in that order, matching the
		// box1 to box3 widget paths.
		m_oneLowSpendNum = ConfigManager.GetConfig<ConfigGodmarkbox>(1).Price[1];
		m_lowKeyID = ConfigManager.GetConfig<ConfigGodmarkbox>(1).Cost[0];
		m_oneMediumSpendNum = ConfigManager.GetConfig<ConfigGodmarkbox>(2).Price[1];
		m_mediumKeyID = ConfigManager.GetConfig<ConfigGodmarkbox>(2).Cost[0];
		m_oneTopSpendNum = ConfigManager.GetConfig<ConfigGodmarkbox>(3).Price[1];
		m_topKeyID = ConfigManager.GetConfig<ConfigGodmarkbox>(3).Cost[0];

		m_txtsealBoxLvl = GetComponent<Text>("boxLevelObj/txtLvl");
		m_txtLevelTip = GetComponent<Text>("boxLevelObj/txtTips");
		m_sliderLvlExp = GetComponent<Scrollbar>("boxLevelObj/Scrollbar");
		m_txtProgressExp = GetComponent<Text>("boxLevelObj/Scrollbar/txt");

		m_txtYBNum = GetComponent<Text>("boxLevelObj/yuanBaoBg/yuanBao");
		m_btnClose = GetComponent<Button>("titleBg/btnClose");

		UIButton.Get(UGUITools.Find(_go, "boxLevelObj/btnHelp"))._onClick= g =>
		{
			ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001003), LanguageManager.GetWord(28001));	
		};

		UIButton.Get(UGUITools.Find(_go, "boxLevelObj/_btnYuanBao"))._onClick = g =>
		{
			BuyUtil.GuildToGetCoin(1);
		};

		m_txtLowKeyNum = GetComponent<Text>("boxObj/box1/bottom/keyNum");
		m_txtOpenOneLowBoxSpendYB = GetComponent<Text>("boxObj/box1/bottom/txtOneYNum");
		m_txtOpenAllLowBoxSpendYB = GetComponent<Text>("boxObj/box1/bottom/txtAllYNum");
		m_btnOpenOneLowBox = GetComponent<Button>("boxObj/box1/bottom/buttonOpenOne");
        m_RedPointLowOne = GetGameObject("boxObj/box1/bottom/buttonOpenOne/redPoint");
        m_btnOpenAllLowBox = GetComponent<Button>("boxObj/box1/bottom/buttonOpenAll");
        m_RedPointLowAll = GetGameObject("boxObj/box1/bottom/buttonOpenAll/redPoint");
        // The checkbox starts from a locally saved flag keyed by tier number and defaults to
        // unticked. The spend labels are shown only while it is ticked.
        m_isDoubleLow = new CheckBox(GetGameObject("boxObj/box1/bottom/isDouble"), LocalSaveUtil.GetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 1), false), false);
		SetActive(m_txtOpenOneLowBoxSpendYB.gameObject, m_isDoubleLow.select);
		SetActive(m_txtOpenAllLowBoxSpendYB.gameObject, m_isDoubleLow.select);
		m_isDoubleLow.valueChangeCallback = bo =>
		{
			// Saves 1 or 0 under the same key, so the choice survives reopening the window.
			LocalSaveUtil.SetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 1), bo == true ? 1 : 0);
			SetActive(m_txtOpenOneLowBoxSpendYB.gameObject, bo);
			SetActive(m_txtOpenAllLowBoxSpendYB.gameObject, bo);
		};
		// The low tier uses indexes 1 and 2, medium 3 and 4, and top 5 and 6; odd opens one box,
		// even opens all.
		m_btnOpenOneLowBox.onClick.AddListener(() => { OpenBoxByIndex(1); });
		m_btnOpenAllLowBox.onClick.AddListener(() => { OpenBoxByIndex(2); });
		// Holds until OnBagChange rewrites this label, which shows 0 when the tier has no keys.
		m_txtOpenOneLowBoxSpendYB.text = m_oneLowSpendNum.ToString();
		m_imgLowKeyIcon = GetComponent<Image>("boxObj/box1/bottom/iconKey");

		m_txtMediumKeyNum = GetComponent<Text>("boxObj/box2/bottom/keyNum");
		m_txtOpenOneMediumBoxSpendYB = GetComponent<Text>("boxObj/box2/bottom/txtOneYNum");
		m_txtOpenAllMediumBoxSpendYB = GetComponent<Text>("boxObj/box2/bottom/txtAllYNum");
		m_btnOpenOneMediumBox = GetComponent<Button>("boxObj/box2/bottom/buttonOpenOne");
        m_RedPointMediumOne = GetGameObject("boxObj/box2/bottom/buttonOpenOne/redPoint");
        m_btnOpenAllMediumBox = GetComponent<Button>("boxObj/box2/bottom/buttonOpenAll");
        m_RedPointMediumAll = GetGameObject("boxObj/box2/bottom/buttonOpenAll/redPoint");
        m_isDoubleMedium = new CheckBox(GetGameObject("boxObj/box2/bottom/isDouble"),  LocalSaveUtil.GetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 2), false), false);
		SetActive(m_txtOpenOneMediumBoxSpendYB.gameObject, m_isDoubleMedium.select);
		SetActive(m_txtOpenAllMediumBoxSpendYB.gameObject, m_isDoubleMedium.select);
		m_isDoubleMedium.valueChangeCallback = bo =>
		{
			LocalSaveUtil.SetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 2), bo == true ? 1 : 0);
			SetActive(m_txtOpenOneMediumBoxSpendYB.gameObject, bo);
			SetActive(m_txtOpenAllMediumBoxSpendYB.gameObject, bo);
		};
		m_btnOpenOneMediumBox.onClick.AddListener(() => { OpenBoxByIndex(3); });
		m_btnOpenAllMediumBox.onClick.AddListener(() => { OpenBoxByIndex(4); });
		m_txtOpenOneMediumBoxSpendYB.text = m_oneMediumSpendNum.ToString();
		m_imgMediumKeyIcon = GetComponent<Image>("boxObj/box2/bottom/iconKey");

		m_txtTopKeyNum = GetComponent<Text>("boxObj/box3/bottom/keyNum");
		m_txtOpenOneTopBoxSpendYB = GetComponent<Text>("boxObj/box3/bottom/txtOneYNum");
		m_txtOpenAllTopBoxSpendYB = GetComponent<Text>("boxObj/box3/bottom/txtAllYNum");
		m_btnOpenOneTopBox = GetComponent<Button>("boxObj/box3/bottom/buttonOpenOne");
        m_RedPointTopOne = GetGameObject("boxObj/box3/bottom/buttonOpenOne/redPoint");
        m_btnOpenAllTopBox = GetComponent<Button>("boxObj/box3/bottom/buttonOpenAll");
        m_RedPointTopAll = GetGameObject("boxObj/box3/bottom/buttonOpenAll/redPoint");
        m_isDoubleTop = new CheckBox(GetGameObject("boxObj/box3/bottom/isDouble"),  LocalSaveUtil.GetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 3), false), false);
		SetActive(m_txtOpenOneTopBoxSpendYB.gameObject, m_isDoubleTop.select);
		SetActive(m_txtOpenAllTopBoxSpendYB.gameObject, m_isDoubleTop.select);
		m_isDoubleTop.valueChangeCallback = bo =>
		{
			LocalSaveUtil.SetLocalDateToBool(string.Format("doubleRewardGodSealBox_{0}", 3), bo == true ? 1 : 0);
			SetActive(m_txtOpenOneTopBoxSpendYB.gameObject, bo);
			SetActive(m_txtOpenAllTopBoxSpendYB.gameObject, bo);
		};
		m_btnOpenOneTopBox.onClick.AddListener(() => { OpenBoxByIndex(5); });
		m_btnOpenAllTopBox.onClick.AddListener(() => { OpenBoxByIndex(6); });
		m_txtOpenOneTopBoxSpendYB.text = m_oneTopSpendNum.ToString();
		m_imgTopKeyIcon = GetComponent<Image>("boxObj/box3/bottom/iconKey");

		// Fills the balance, key counts and spend labels once at build time; SetView repeats this
		// on every show.
		OnMoneyChange(null);

	}

	protected override void OnShow()
	{
		base.OnShow();

		// Runs on every show, before SetView fills the labels.
		AddEvent();

		SetView();
	}

	//注册消息
	public void AddEvent()
	{
		EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyChange);//金钱
		EventManager.Regist(EventEnum.bagUpdate, OnBagChange);//背包刷新
		// Both box fields route to the same refresh, so a change in either level or exp redraws
		// level, progress and tip together.
		RoleControl.SelfPlayerData.shenyin_data.RegisterFieldUpdateCallBack("box_exp", OnExpChange);//盒子经验
		RoleControl.SelfPlayerData.shenyin_data.RegisterFieldUpdateCallBack("box_lv", OnExpChange);//盒子等级
		// Added per show and removed in RemoveEvent, so one listener is attached while the window
		// is shown.
		m_btnClose.onClick.AddListener(OnClickClose);
	}

	//移除注册消息
	public void RemoveEvent()
	{
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagChange);
        m_btnClose.onClick.RemoveListener(OnClickClose);
	}
	private void OnExpChange()
	{
		// Reads level and exp from the role model's player data, while the callbacks are
		// registered on RoleControl.SelfPlayerData.
		var id = _roleModel.SelfScenePlayer.player.shenyin_data.box_lv;
		m_txtsealBoxLvl.text = string.Format("LV.{0}", id);
		m_txtProgressExp.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.shenyin_data.box_exp, ConfigManager.GetConfig<ConfigGodmarkloft>(id).NeedExp);
		// Progress is exp over the level's NeedExp as a fraction, e.g. 30 of 120 gives a bar size
		// of 0.25.
		m_sliderLvlExp.size = _roleModel.SelfScenePlayer.player.shenyin_data.box_exp / (float)ConfigManager.GetConfig<ConfigGodmarkloft>(id).NeedExp;
		m_txtLevelTip.text = ConfigManager.GetConfig<ConfigGodmarkloft>(id).Desc;
	}

	private void OpenBoxByIndex(int index)
	{
		switch (index)
		{
			case 1:
				// The key check comes first, so with no keys the money check is never reached.
				if (m_lowKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				// Money is checked only when double is ticked, and one box needs one per-box
				// price.
				if (m_isDoubleLow.select == true && m_oneLowSpendNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(1, 1, m_isDoubleLow.select == true ? 1 : 0);//1，低级盒子打开1个  2，低级盒子打开指定个数  3，中级盒子 4，中级盒子打开指定个数 5，高级盒子打开1个 6，高级盒子打开指定个数 
				break;
			case 2:
				if (m_lowKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				// Opening all uses the capped key count; e.g. 14 keys at a price of 20 checks 10 ×
				// 20 = 200 against the balance and requests 10 boxes.
				if (m_isDoubleLow.select == true && m_oneLowSpendNum * m_lowKeyNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(1, m_lowKeyNum, m_isDoubleLow.select == true ? 1 : 0);//1，低级盒子打开1个  2，低级盒子打开指定个数  3，中级盒子 4，中级盒子打开指定个数 5，高级盒子打开1个 6，高级盒子打开指定个数 
				break;
			case 3:
				if (m_mediumKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				if (m_isDoubleMedium.select && m_oneMediumSpendNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				// The arguments are tier, box count and the double flag as 1 or 0.
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(2, 1, m_isDoubleMedium.select == true ? 1 : 0);//1，低级盒子打开1个  2，低级盒子打开指定个数  3，中级盒子 4，中级盒子打开指定个数 5，高级盒子打开1个 6，高级盒子打开指定个数 
				break;
			case 4:
				if (m_mediumKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				if (m_isDoubleMedium.select == true && m_oneMediumSpendNum * m_mediumKeyNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(2, m_mediumKeyNum, m_isDoubleMedium.select == true ? 1 : 0);
				break;
			case 5:
				if (m_topKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				if (m_isDoubleTop.select == true && m_oneTopSpendNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(3, 1, m_isDoubleTop.select == true ? 1 : 0);
				break;
			case 6:
				if (m_topKeyNum <= 0)
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(28003));
					return;
				}
				if (m_isDoubleTop.select == true && m_oneTopSpendNum * m_topKeyNum > _bagModel.OwnMoney(1))
				{
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
					return;
				}
				ModelManager.Get<GodSealBoxModel>().RequestOpenShenYinBox(3, m_topKeyNum, m_isDoubleTop.select == true ? 1 : 0);
				break;
			// Any other index does nothing.
			default:
				break;
		}

	}

	/// <summary>
	/// Hides the item tip if one is showing; the parameter is not read, so OnClickClose passes
	/// null.
	/// </summary>
	private void OnClickMask(GameObject go)
	{
		WndItemTip tip = ViewManager.Get<WndItemTip>();
		if (tip != null && tip.IsVisible)
		{
			tip.IsVisible = false;
		}
	}

	private void OnClickClose()
	{
		OnClickMask(null);
		// The item tip is closed first, so it does not remain on screen after the window hides.
		IsVisible = false;
	}

	protected override void OnHide()
	{
		base.OnHide();

		RemoveEvent();
	}

	public void SetView()
	{
		// OnMoneyChange already calls OnBagChange, so the key counts are refreshed twice here
		// before the costs below use them.
		OnMoneyChange(null);
		OnBagChange(null);

		IconUtil.FillImage(m_imgLowKeyIcon, m_lowKeyID, false);
		IconUtil.FillImage(m_imgMediumKeyIcon, m_mediumKeyID, false);
		IconUtil.FillImage(m_imgTopKeyIcon, m_topKeyID, false);

		// These are the same labels OnBagChange just set from the capped counts.
		m_txtOpenAllLowBoxSpendYB.text = (m_oneLowSpendNum * m_lowKeyNum).ToString();
		m_txtOpenAllMediumBoxSpendYB.text = (m_oneMediumSpendNum * m_mediumKeyNum).ToString();
		m_txtOpenAllTopBoxSpendYB.text = (m_oneTopSpendNum * m_topKeyNum).ToString();


		// Repeats OnExpChange's drawing, so the level section is correct on show before any field
		// update arrives.
		var id = _roleModel.SelfScenePlayer.player.shenyin_data.box_lv;
		m_txtsealBoxLvl.text = string.Format("LV.{0}", id);
		m_txtProgressExp.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.shenyin_data.box_exp, ConfigManager.GetConfig<ConfigGodmarkloft>(id).NeedExp);
		m_sliderLvlExp.size = _roleModel.SelfScenePlayer.player.shenyin_data.box_exp / (float)ConfigManager.GetConfig<ConfigGodmarkloft>(id).NeedExp;
		m_txtLevelTip.text = ConfigManager.GetConfig<ConfigGodmarkloft>(id).Desc;
	}


	private void OnMoneyChange(object obj)
	{
		// Also refreshes the key counts, since the spend labels are drawn from both.
		m_txtYBNum.text = _bagModel.OwnMoney(1).ToString();

		OnBagChange(null);
	}

	private void OnBagChange(object obj)
	{
		// Key counts for the low, medium and top tiers come from OwnMoney ids 36, 37 and 38.
		m_lowKeyNum = _bagModel.OwnMoney(36);
		m_mediumKeyNum = _bagModel.OwnMoney(37);
		m_topKeyNum = _bagModel.OwnMoney(38);
		// The labels show the full count before the cap below is applied.
		m_txtLowKeyNum.text = string.Format("x{0}", m_lowKeyNum);
		m_txtMediumKeyNum.text = string.Format("x{0}", m_mediumKeyNum);
		m_txtTopKeyNum.text = string.Format("x{0}", m_topKeyNum);
		
		// Caps each count at 10, so open-all costs and requests never exceed ten boxes; e.g. 25
		// keys shows x25 but opens 10.
		m_topKeyNum  = m_topKeyNum > 10 ? 10 : m_topKeyNum;
		m_mediumKeyNum = m_mediumKeyNum > 10 ? 10 : m_mediumKeyNum;
		m_lowKeyNum = m_lowKeyNum > 10 ? 10 : m_lowKeyNum;
        // Red points mark both buttons of any tier that has at least one key.
        m_RedPointLowAll.SetActive(m_lowKeyNum > 0);
        m_RedPointLowOne.SetActive(m_lowKeyNum > 0);
        m_RedPointMediumAll.SetActive(m_mediumKeyNum > 0);
        m_RedPointMediumOne.SetActive(m_mediumKeyNum > 0);
        m_RedPointTopAll.SetActive(m_topKeyNum > 0);
        m_RedPointTopOne.SetActive(m_topKeyNum > 0);

		m_txtOpenAllLowBoxSpendYB.text = (m_oneLowSpendNum * m_lowKeyNum).ToString();
		m_txtOpenAllMediumBoxSpendYB.text = (m_oneMediumSpendNum * m_mediumKeyNum).ToString();
		m_txtOpenAllTopBoxSpendYB.text = (m_oneTopSpendNum * m_topKeyNum).ToString();
		// The open-one cost reads 0 when the tier has no keys and the per-box price otherwise.
		m_txtOpenOneLowBoxSpendYB.text = (m_oneLowSpendNum * (m_lowKeyNum > 0 ? 1 : 0)).ToString();
		m_txtOpenOneMediumBoxSpendYB.text = (m_oneMediumSpendNum * (m_mediumKeyNum > 0 ? 1 : 0)).ToString();
		m_txtOpenOneTopBoxSpendYB.text = (m_oneTopSpendNum * (m_topKeyNum > 0 ? 1 : 0)).ToString();
	}

}
