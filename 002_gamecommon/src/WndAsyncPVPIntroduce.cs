/*
 * Shows a two-tab introduction window: tab 0 shows rule text, and tab 1 shows a reward table built
 * once from the ConfigArenarankaward rows. InitUI clones a template row for each config row and
 * then hides the template. UpdateContent syncs the toggles, shows one panel, resizes the scroll
 * content to fit it and scrolls back to the top. _idx remembers the last tab so OnShow can reopen
 * it, and the Tab setter goes through UpdateContent once the UI exists.
 */
using UnityEngine;
using BRIBETEC;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndAsyncPVPIntroduce : WndBase
{
    //------------------------------------------------------------------------
    //---------------------------一些变量--------------------------------------
    private List<UISwapToggle> _tbList = new List<UISwapToggle>();

    /// <summary>
    /// Vertical spacing between reward rows: 410 / 10.0f = 41 units.
    /// </summary>
    private const float REWARD_ITEM_HEIGHT = 410 / 10.0f;
    private GameObject _goRule;
    private RectTransform _rtRule;

    private GameObject _goReward;
    private RectTransform _rtReward;
    private GameObject _goRewardItem;

    private Text _txtRuleContent;
    private ScrollRect _scroll;
    private RectTransform _rtScroll;


    private Text _txtTips;

    private int _idx = 0;
    //------------------------------------------------------------------------
    //---------------------------框架----- -----------------------------------

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _goRule = GetGameObject("ScrollRect/PanelContent/goRule");
        _rtRule = _goRule.GetComponent<RectTransform>();
        _goReward = GetGameObject("ScrollRect/PanelContent/goReward");
        _rtReward = _goReward.GetComponent<RectTransform>();
        _goRewardItem = GetGameObject("ScrollRect/PanelContent/goReward/goItem");
        // This must run after _rtReward and _goRewardItem are assigned. The template is hidden
        // only afterwards, because clones copy its active state.
        UpdateRewardIntroduce();
        _goRewardItem.SetActive(false);

        _txtRuleContent = GetComponent<Text>("ScrollRect/PanelContent/goRule/txtContent");
        _rtScroll = GetChildTransform("ScrollRect/PanelContent");
        _scroll = GetComponent<ScrollRect>("ScrollRect");
        _scroll.horizontal = false;

        //标签页初始化
        for (int i = 0; i < 2; i++)
        {
            // Toggles come from children "btn0" and "btn1"; _param stores the index that OnTBClick
            // reads back.
            UISwapToggle sp = UISwapToggle.Get(GetGameObject("btn" + i));
            sp._param = i;
            sp._onClick = OnTBClick;
            sp._pressedSprite = ResourceManager.GetAsset("ui/common", "erjiyeqian-down") as Sprite;
            _tbList.Add(sp);
        }
        _tbList[0].IsOn = true;


        _txtTips = GetComponent<Text>("ScrollRect/PanelContent/goReward/txtTips");
        // The tip inserts constant 50003, formatted as hours and two-digit minutes.
        _txtTips.text = string.Format(LanguageManager.GetWord(1000129), Util.FormatTime((float)ConfigManager.GetConfig<ConfigConstconfig>(50003).ConstValue, TimeFormatType.Hour_Min, "{0}:{1:D2}"));
        GetComponent<Button>("btnClose").onClick.AddListener(OnCloseBtnClickHandler);
    }

    public override int Tab
    {
        get
        {
            return base.Tab;
        }
        set
        {
            base.Tab = value;
            // Before the UI is built, _go is null, so only the base class stores the tab.
            if (null != _go)
            {
                UpdateContent(value);
            }

        }
    }

    private void UpdateRewardIntroduce()
    {
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigArenarankaward>();

        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = GameObject.Instantiate(_goRewardItem);
            RectTransform rt = go.GetComponent<RectTransform>();
            rt.SetParent(_rtReward, false);
            // Row i is placed at y = 133 - 41 * i, so the third row (i = 2) sits at y = 51.
            rt.anchoredPosition = new Vector2(-190, 133 - i * REWARD_ITEM_HEIGHT);
            ConfigArenarankaward config = list[i] as ConfigArenarankaward;
            // The reward string is split into rows of ints. Labels below show the second value of
            // the first two rows, so each config needs at least two reward rows.
            List<List<int>> rewardList = StringUtil.FormatStr2Int2D(config.Reward, null, ',');
            int maxRank = config.MaxRank;
            int minRank = config.MinRank;
            string rangeStr = null;
            RectTransform rtReward = rt.FindChild("goReward").GetComponent<RectTransform>();
            // When the minimum and maximum rank are equal, a single-rank format is used; otherwise
            // a range format is used.
            if (minRank == maxRank)
            {
                rangeStr = string.Format(LanguageManager.GetWord(1000130), minRank);
            }
            else
            {
                rangeStr = string.Format(LanguageManager.GetWord(1000131), minRank, maxRank);
            }
            Text txtRankRange = UGUITools.GetComponent<Text>(rt, "txtRankRange");
            txtRankRange.text = rangeStr;

            // Shifts the reward group right by the label's preferred width minus 26, so it follows
            // the rank text whatever its length.
            rtReward.anchoredPosition = new Vector2(txtRankRange.preferredWidth - 26, 0);

            UGUITools.GetComponent<Text>(rt, "goReward/imgCombatBg/txtCombat").text = rewardList[0][1].ToString();
            UGUITools.GetComponent<Text>(rt, "goReward/imgGoldBg/txtGold").text = rewardList[1][1].ToString();
        }
    }

    private void OnTBClick(GameObject go)
    {
        int idx = (int)UISwapToggle.Get(go)._param;

        UpdateContent(idx);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateContent(_idx);
    }

    private void UpdateContent(int idx)
    {
        for (int i = 0; i < _tbList.Count; i++)
        {
            UISwapToggle sp = _tbList[i];
            // Exactly one toggle is turned on: the one at idx.
            sp.IsOn = (i == idx);
        }
        _idx = idx;

        if (idx == 0)
        {
            _goRule.SetActive(true);
            _goReward.SetActive(false);

            // In this branch _idx is 0, so the rule text comes from entry 13001.
            int configId = _idx == 0 ? 13001 : 13002;
            _txtRuleContent.text = LanguageManager.GetWord(configId);
            //文本
            _rtRule.sizeDelta = new Vector2(_txtRuleContent.rectTransform.rect.width, _txtRuleContent.preferredHeight);
            // The content height follows the text's preferred height, so the scroll range matches
            // the rule length.
            _rtScroll.sizeDelta = new Vector2(_rtScroll.rect.width, _txtRuleContent.preferredHeight);
        }
        else
        {
            _goRule.SetActive(false);
            _goReward.SetActive(true);

            List<ConfigBase> list = ConfigManager.GetConfigs<ConfigArenarankaward>();
            // Content height is 100 + rows * 41; for example, 10 reward rows give 510.
            UIUtil.SetHeight(_rtScroll, 100 + list.Count * REWARD_ITEM_HEIGHT);
        }
        // Both tabs reset the view to the top.
        _scroll.verticalNormalizedPosition = 1;
    }

    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();


        // InitUI adds two toggles each time it runs, so the list is emptied here.
        _tbList.Clear();
    }
}
