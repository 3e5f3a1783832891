/*
 * Runs the results view of a rune-stone draw, laying out one or five drawn ids and revealing them
 * in sequence. SetDataList stores the ids, and OnVisible places one lazily created item per id on
 * fixed slots. A single result gets its own effect and a timer; five results load a shared effect,
 * and BeginTimers then reveals each item in turn before the buttons return. The static
 * isSkipAnimFlag, kept in PlayerPrefs, picks either the long or the short delay table. The
 * draw-again button cancels any pending reveal timer and then asks for another purchase or falls
 * back to the buy panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WingStoneGetPanel : BaseSubView
{
	/// <summary>
	/// Static and seeded from PlayerPrefs in InitView, so every instance reads the same skip
	/// setting; the checkbox callback updates both.
	/// </summary>
	private static bool isSkipAnimFlag = false;
	private List<RectTransform> _transList = new List<RectTransform>();
	private List<int> _dataList = new List<int>();
	private List<WingStoneGetItem> _itemList = new List<WingStoneGetItem>();
	private GameObject itemGo;
	private Button _sureBtn;
	private Button _DrawAgainBtn;
	private Text _DrawAgainText;
	private RectTransform _beginTrans;
	private RectTransform _centerTrans;
    private GameObject _itemPre;
	/// <summary>
	/// Key into _effectDic and the path handed to the window's AddEffect; HideEffect is called with
	/// the same key on hide.
	/// </summary>
	private string _explodeEffectPath = "sfx/prefabs/ui_yinjichouqu_5time";
	private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
	private RuneModel _runeModel = ModelManager.Get<RuneModel>();
	private List<ConfigRunebuyconfig> _buyDatas = new List<ConfigRunebuyconfig>();
	private CheckBox skipAnimToggle;
	/// <summary>
	/// Delay table picked by ShowExplodEffect and indexed per item by BeginTimers: entry 0 is the
	/// wait before the first reveal, and each later entry is the gap before the next one.
	/// </summary>
	private static List<float> TimeFloats;
	private List<float> timeFloats_AnimOn = new List<float> { 2f, 0.5f, 0.5f, 0.5f, 0.5f };
	private List<float> timeFloats_AnimOff = new List<float> { 0f, 0.1f, 0.1f, 0.1f, 0.1f };
	/// <summary>
	/// Holds the id of the latest pending reveal timer only, because each BeginTimers step
	/// overwrites it; UnRegist on it stops the chain at its next step.
	/// </summary>
	private static int TimerManagerID = 0;

	private bool IsSkipAnim
	{
		get
		{
			if (PlayerPrefs.GetString("IsSkipAnim") == "YES")
			{
				return true;
			}
			else
				return false;
		}
	}

	public WingStoneGetPanel(GameObject go) : base(go)
	{
    }

	protected override void InitView()
	{
		_sureBtn = UGUITools.GetComponent<Button>(gameObject, "operPanel/Button2");
		GameObject skipAnimGameObj = UGUITools.Find(_gameObject, "skipAnimBtn");
		isSkipAnimFlag = IsSkipAnim;
		skipAnimToggle = new CheckBox(skipAnimGameObj, isSkipAnimFlag, false);
		skipAnimToggle.valueChangeCallback = OnCheckBoxValueChange;

		itemGo = UGUITools.Find(gameObject, "operPanel/item1");

        _DrawAgainBtn = UGUITools.GetComponent<Button>(gameObject, "operPanel/Button1");
        // Cancels the reveal chain first so no stale timer fires on items the next result set
        // reuses. Price_c[0] is the cost item id and Price_c[1] the count needed, checked against
        // the bag before any request is sent.
        _DrawAgainBtn.onClick.AddListener(delegate ()
        {
            TimerManager.UnRegist(TimerManagerID);

            //防止快速点击
            _DrawAgainBtn.enabled = false;
            TimerManager.SetTimeOut(0.5f, (int x) => { _DrawAgainBtn.enabled = true; });

            isActive = false;

            int buyId = ModelManager.Get<WingModel>().GetCurSelectRuneBuyId();
            ConfigRunebuyconfig config = ConfigManager.GetConfig<ConfigRunebuyconfig>(buyId);
            if (config != null)
            {
                int ownNum = BagModel.NumOwn(config.Price_c[0]);
                int needNum = config.Price_c[1];

                if (ownNum >= needNum)
                {
                    ControlManager.Get<WingControl>().RequestBuyRune(config.ID);
					// Example: 498 runes held plus a BuyCount of 5 gives 503 > 500, so the buy
					// panel is shown next to the request.
					if(IsRuneBagFull(config.BuyCount))
						ViewManager.Get<WndWingStoneBuy>().ShowBuyPanel();
                }
                else
                {
                    ConfigItemconsume c = ConfigManager.GetConfig<ConfigItemconsume>(config.Price_c[0]);
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), c.ItemName));

                    ViewManager.Get<WndWingStoneBuy>().ShowBuyPanel();
                }
            }
        });
		_DrawAgainText = UGUITools.GetComponent<Text>(_DrawAgainBtn.gameObject, "Text");

		_beginTrans = UGUITools.GetComponent<RectTransform>(gameObject, "beginPos");
		// pos1..pos5 become _transList[0..4], one slot per result, so at most five ids can be laid
		// out; pos0 is kept apart as the centre slot for a single result.
		for (int i = 0; i < 5; i++)
		{
			RectTransform trans = UGUITools.GetComponent<RectTransform>(gameObject, string.Format("pos{0}", i + 1));
			_transList.Add(trans);
		}
		_centerTrans = UGUITools.GetComponent<RectTransform>(gameObject, "pos0");

		_itemPre = UGUITools.Find(gameObject, "itemrune");
		_itemPre.SetActive(false);
	}

	private bool IsRuneBagFull(int buyCount)
	{
		if (_runeModel.getRuneItemInfoDic.Count + buyCount > 500)
			return true;
		return false;
	}

    /// <summary>
    /// Returns a cached item or appends a new one cloned from the hidden itemrune template. This
    /// only lines up when indexes are requested in order 0,1,2…, as OnVisible does, because a new
    /// item is always appended at the end of the list.
    /// </summary>
    public WingStoneGetItem GetStoneGetItem(int index)
	{
		if (index < _itemList.Count)
			return _itemList[index];

		GameObject go = UGUITools.AddChild(gameObject, _itemPre);
		go.name = string.Format("item{0}", index);
		WingStoneGetItem item = new WingStoneGetItem(go);
		_itemList.Add(item);

		item.SetIndex(index);
		item.SetVisible(false);
		return item;
	}

	public void SetDataList(List<int> datas)
	{
		_dataList.Clear();
		_dataList.AddRange(datas);
	}

	protected override void OnVisible()
	{
		if (itemGo != null)
		{
			// Builds the cost line from the configs whose Type equals clickWhichBtn[0], taking the
			// one at position clickWhichBtn[1] in that filtered list.
			WingStonePriceItem _priceItem = new WingStonePriceItem(itemGo);
			if (_buyDatas.Count != 0)
				_buyDatas.Clear();

			if (_priceItem != null)
			{
				List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigRunebuyconfig>();
				for (int j = 0; j < configBases.Count; j++)
				{
					ConfigRunebuyconfig datas = configBases[j] as ConfigRunebuyconfig;
					if (datas.Type == WingStoneBuyItem.clickWhichBtn[0])
						_buyDatas.Add(datas);
				}

				int i = WingStoneBuyItem.clickWhichBtn[1];
				_priceItem.SetData(_buyDatas[i].Price_c[0], _buyDatas[i].Price_c[1]);
			}
		}

		// Resets every cached item to the start position, hidden, so items left over from a larger
		// earlier result stay out of view.
		for (int i = 0; i < _itemList.Count; i++)
		{
			_itemList[i].go.transform.localPosition = _beginTrans.localPosition;
			_itemList[i].SetVisible(false);
		}

		// The buttons are hidden only when animating; ActionEnd shows them again from a timer.
		if (!isSkipAnimFlag)
			ActionBegin();

		for (int i = 0; i < _dataList.Count; i++)
		{
			WingStoneGetItem item = GetStoneGetItem(i);
			item.go.transform.localPosition = _transList[i].localPosition;
			item.SetId(_dataList[i]);
		}
		// A single result overrides its slot with the centre; with animation on, the buttons
		// return after 0.5 + 1 = 1.5 seconds.
		if (1 == _dataList.Count)
		{
			WingStoneGetItem item = GetStoneGetItem(0);
			item.go.transform.localPosition = _centerTrans.localPosition;
			if (!isSkipAnimFlag)
			{
				item.ShowExplodeEffect();
				float time = .5f + 1;
				TimerManager.SetTimeOut(time, t =>
				{
					ActionEnd();
				});
			}
			else
				item.ShowKeepEffect();
		}
		else
			ShowExplodEffect(_explodeEffectPath, new Vector2(-55, 25));

		// The button label follows the result count; any count other than 1 or 5 keeps the
		// previous text.
		if (1 == _dataList.Count)
			_DrawAgainText.text = LanguageManager.GetWord(1002298);
		else if (5 == _dataList.Count)
			_DrawAgainText.text = LanguageManager.GetWord(1002299);
	}

	private List<float> GetTimeFloats()
    {
		if (isSkipAnimFlag)
			return timeFloats_AnimOff;
		else
			return timeFloats_AnimOn;
    }

	private void ActionBegin()
    {
		_DrawAgainBtn.gameObject.SetActive(false);
		_sureBtn.gameObject.SetActive(false);
		itemGo.SetActive(false);
	}

	private void ActionEnd()
	{
		_DrawAgainBtn.gameObject.SetActive(true);
		_sureBtn.gameObject.SetActive(true);
		itemGo.SetActive(true);
	}

	private void SetEffectItemData(int index, GameObject effectGo)
	{
		int id = _dataList[index];

		GameObject go = effectGo;
		if (go != null)
		{
			Image border = UGUITools.GetComponent<Image>(go, "border");

			ConfigRune configRune = ConfigManager.GetConfig<ConfigRune>(id);

			if (configRune != null)
			{
				WingUtil.ShowImageByQuality(border, configRune.RuneType, WingUtil.SPRITEBoard_LIST, false);
			}

			ConfigRune config = ConfigManager.GetConfig<ConfigRune>(id);

			Image icon = UGUITools.GetComponent<Image>(go, "icon");
			IconHelper iconHelper = new IconHelper(icon);
			iconHelper.SetIcon(config.Icon);

			Text nameText = UGUITools.GetComponent<Text>(go, "text");
			nameText.text = config.Name;

			Image lvTip = UGUITools.GetComponent<Image>(go, "lvtip");
			lvTip.gameObject.SetActive(false);
		}
	}


	private void SetEffectData(GameObject effectGo)
	{
		for (int i = 0; i < 5; i++)
		{
			GameObject go = UGUITools.Find(effectGo, string.Format("root/stoneItem0{0}", i + 1));
			SetEffectItemData(i, go);
		}
	}


	/// <summary>
	/// Timer chain: each callback reveals one item and schedules the next. With animation on, items
	/// appear at 2, 2.5, 3, 3.5 and 4 seconds and then ActionEnd runs; with it off, they appear at
	/// 0, 0.1, 0.2, 0.3 and 0.4 seconds.
	/// </summary>
	private void BeginTimers(int curIndex)
	{
		TimerManagerID = TimerManager.SetTimeOut(TimeFloats[curIndex], (int x) =>
		{
			_itemList[curIndex].ShowKeepEffect();

			if (curIndex < _itemList.Count - 1)
				BeginTimers(curIndex + 1);
			else
				ActionEnd();
		});
	}

	/// <summary>
	/// With skipping on, no effect is loaded and the reveal chain starts at once with the short
	/// delays.
	/// </summary>
	private void ShowExplodEffect(string effectPath, Vector2 pos, Action callback = null)
	{
		TimeFloats = GetTimeFloats();
		if (isSkipAnimFlag)
		{
			BeginTimers(0);
			return;
		}

		GameObject effect = null;
		if (!_effectDic.TryGetValue(effectPath, out effect))
		{
			// A null placeholder marks the load as in progress, so a second call before the
			// callback arrives does not ask for the effect again.
			_effectDic[effectPath] = null;

			ViewManager.Get<WndWingStoneBuy>().AddEffect(effectPath, "getPanel/pos0", pos, delegate (GameObject t)
			{
				_effectDic[effectPath] = t;
				SetEffectData(t);
				BeginTimers(0);
			});
			return;
		}

		// re show
		if (null != effect)
		{
			// Toggling active restarts an effect that is already loaded; HideEffect on hide
			// removes the entry, so the next show loads it again.
			effect.SetActive(false);
			effect.SetActive(true);
		}
	}

	/// <summary>
	/// Destroys the loaded effect and removes its key so that the next ShowExplodEffect goes down
	/// the load path again.
	/// </summary>
	public void HideEffect(string effectPath)
	{
		if (_effectDic.ContainsKey(effectPath))
		{
			MonoBehaviour.DestroyImmediate(_effectDic[effectPath]);
			_effectDic.Remove(effectPath);
		}
	}

	/// <summary>
	/// Cancels the reveal chain before clearing the data, so no pending step reveals items after
	/// the panel is gone.
	/// </summary>
	protected override void OnInvisible()
	{
		TimerManager.UnRegist(TimerManagerID);

		_dataList.Clear();
		for (int i = 0; i < _itemList.Count; i++)
		{
			_itemList[i].HideAllEffects();
		}
		HideEffect(_explodeEffectPath);
	}

	private void OnCheckBoxValueChange(bool value)
	{
		if (value)
		{
			PlayerPrefs.SetString("IsSkipAnim", "YES");
			isSkipAnimFlag = true;
		}
		else
		{
			PlayerPrefs.SetString("IsSkipAnim", "NO");
			isSkipAnimFlag = false;
		}
	}

	#region
	/// <summary>
	/// Called by the window while a money window covers it, so the result items do not show
	/// through.
	/// </summary>
	public void SetItemsVisible(bool visible)
	{
		for (int i = 0; i < _itemList.Count; i++)
		{
			Util.SetActiveExt(_itemList[i].go, visible);
		}
	}
	#endregion

	public override void OnDispose()
	{
		for (int i = 0; i < _itemList.Count; i++)
		{
			_itemList[i].Dispose();
		}
		_itemList.Clear();
	}
}
