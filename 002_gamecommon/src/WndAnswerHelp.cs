/*
 * Shows a puzzle question that came from a chat help request and sends the player's chosen option
 * back through AnswerControl.ReqSubmitHelp. Show stores the request and either refreshes in place
 * or makes the window visible, which leads through OnShow to Refresh. Refresh looks up the
 * ConfigPuzzle, shuffles its options and fills a pool of reusable option views. Each view keeps
 * the option's original config index. A click submits that index together with the request's
 * parameters and closes the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WndAnswerHelp : WndBase {
    /// <summary>
    /// A pool of option views that grows on demand and is reused by every Refresh. Views are only
    /// hidden, never destroyed, until Dispose clears the list.
    /// </summary>
    private List<AnswerItemView> _options;
    /// <summary>
    /// Becomes non-null after the first click, so further clicks are ignored until Refresh or
    /// OnHide resets it.
    /// </summary>
    private AnswerItemView _curoption;
    private GameObject _optionPrefab;
    private GridLayoutGroup _grid;
    private Text _name;
    private Text _question;
    private Button _btnClose;

    private ChatResponseInfo _info;

    public override void Init() {
        base.Init();
        _options = new List<AnswerItemView>();
    }

    protected override void InitUI() {
        base.InitUI();
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _name = GetComponent<Text>("name");
        _question = GetComponent<Text>("content");
        _grid = GetComponent<GridLayoutGroup>("grid");
        _optionPrefab = GetGameObject("option");
        _optionPrefab.SetActive(false);
        _btnClose.onClick.AddListener(OnClickClose);
    }

    private void OnClickClose() {
        IsVisible = false;
    }

    public void Show(ChatResponseInfo info) {
        _info = info;
        // OnShow does not fire again while the window is already visible, so the contents are
        // refreshed directly. The CachedGo check skips this while the UI object is not loaded.
        if (IsVisible) {
            if (null != CachedGo) {
                Refresh();
            }
            return;
        }
        IsVisible = true;
    }

    protected override void OnShow() {
        Refresh();
    }

    protected override void OnHide() {
        _curoption = null;
    }

    /// <summary>
    /// Builds a random permutation of 0..n-1 by drawing indices and keeping only unseen ones until
    /// all n are collected. For n = 4 it may return [2,0,3,1]. Null or empty options give an empty
    /// list.
    /// </summary>
    private List<int> GetRandomIndex(ConfigPuzzle cfg) {
        List<int> result = new List<int>();
        if (cfg.options == null || cfg.options.Count <= 0) {
            return result;
        }
        int index = 0;
        while (result.Count < cfg.options.Count) {
            System.Random rd = new System.Random();
            index = rd.Next(0, cfg.options.Count);
            if (!result.Contains(index)) {
                result.Add(index);
            }
        }
        return result;
    }

    private void Refresh() {
        _curoption = null;
        // paramint must hold at least two entries. The first is passed unchanged to the submit
        // request, and the second is the puzzle config id.
        int rewardType = _info.funcChatData.paramint[0];
        int id = _info.funcChatData.paramint[1];
        ConfigPuzzle cfg = ConfigManager.GetConfig<ConfigPuzzle>(id);
        if (cfg == null) {
            _name.text = string.Empty;
            _question.text = string.Empty;
            _grid.gameObject.SetActive(false);
            return;
        }
        _grid.gameObject.SetActive(true);
        _name.text = LanguageManager.GetWord(31007, _info.name);
        _question.text = cfg.content;
        int count = 0;
        count += cfg.options.Count;
        List<int> randomIndexs = GetRandomIndex(cfg);
        // Pooled items beyond the current option count are hidden after the loop, so a question
        // with fewer options than the previous one shows no old items.
        for (int i = 0; i < randomIndexs.Count; i++) {
            AnswerItemView item = null;
            if (i < _options.Count) {
                item = _options[i];
            }
            else {
                item = new AnswerItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
                _options.Add(item);
            }
            int indx = randomIndexs[i];
            // The view stores the original option position, so the submission reports the config
            // index rather than the shuffled display slot.
            item.index = indx;
            item.SetActive(true);
            item.flagActive = false;
            item.isselected = false;
            item.SetText(cfg.options[indx]);
        }
        for (int i = randomIndexs.Count; i < _options.Count; i++) {
            _options[i].SetActive(false);
        }
    }

    private void OnClickItem(AnswerItemView item) {
        if (_curoption != null) {
            return;
        }
        _curoption = item;
        // Sends the helper's id, the name, the message id, both paramint values and the chosen
        // original index, then closes after the single allowed answer.
        AnswerControl.ReqSubmitHelp((int)_info.playerId, _info.name, _info.funcChatData.msgid, _info.funcChatData.paramint[0], _info.funcChatData.paramint[1], _curoption.index);
        IsVisible = false;
    }


    public override void Dispose() {
        base.Dispose();
        if (_options != null && _options.Count > 0) {
            _options.Clear();
        }
    }
}
