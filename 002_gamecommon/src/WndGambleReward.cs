/*
 * Shows the items won by a draw, together with the point total and the cost of drawing again. Show
 * stores the draw item id, key count, item list and points, setting IsVisible to false before
 * setting it to true. OnShow writes the texts and the again-button label, prepares one pooled icon
 * per reward with all of them hidden, and starts a repeating timer whose ticks reveal them with an
 * effect. The again button only sends DoGambleAgain; hiding stops the timer and removes the reveal
 * effects.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndGambleReward : WndBase {
    List<PanelBase> _panelList;

    Text _txtPoint;
    Text _txtCost;
    IconHelper _imgCost;
    IconHelper _imgPoint;
    ButtonHelper _btnAgain;
    ButtonHelper _btnConfirm;

    GridLayoutGroup _rewardLayout;
    GameObject _rewardTemplate;
    UIEffectHelper _uiEffectHelper;
    UIComModel _uiModel;

    GameObject _displayPanel;

    Timer _showTimer;
    /// <summary>
    /// The index of the next reward to reveal; ShowGambleResult resets it to 0 before starting the
    /// timer.
    /// </summary>
    int _showingIndex = 0;

    List<item> _rewardVoList;
    /// <summary>
    /// Pooled icons built from clones of the template; they are reused across shows and the pool
    /// only ever grows.
    /// </summary>
    List<IconHelper> _rewardList;

    int _point;
    int _itemId;
    int _lastKeyNeed;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI() {
        base.InitUI();

        _go.RaycastEnabled("bg2/mask");

        _uiEffectHelper = new UIEffectHelper();
        _displayPanel = _go.Search("modelDisplay");

        var btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go => IsVisible = false);

        _txtPoint = _go.Search<Text>("point");
        _txtCost = _go.Search<Text>("cost/money");
        _imgCost = new IconHelper(_go.Search<Image>("cost/imgMoney"), true);
        _imgPoint = new IconHelper(_go.Search<Image>("bg2/imgPoint"), true);
        var config = ConfigManager.GetConfig<ConfigItemmoney>(26);
        // specialIcon holds a folder, prefixed here with "ui/", followed by an icon name.
        _imgPoint.SetIcon("ui/" + config.specialIcon[0], config.specialIcon[1]);

        _btnAgain = new ButtonHelper(_go.Search("btnAgain"));
        _btnConfirm = new ButtonHelper(_go.Search("btnOk"));
        _btnAgain.SetClickEvent(() => {
            EventManager.Send(EventEnum.DoGambleAgain);
        });
        _btnConfirm.SetClickEvent(() => IsVisible = false);

        _rewardLayout = _go.Search<GridLayoutGroup>("rewardLayout");
        _rewardTemplate = _go.Search("rewardLayout/item");
        _rewardList = new List<IconHelper>(50);

        _showingIndex = 0;
        _showTimer = new Timer();
        // Each tick reveals one icon for a draw of 1 or 10 rewards and ten at once for 50, so 50
        // rewards take five ticks; for any other count no icon is revealed. Once every reward is
        // shown, the timer stops and the per-item effects are removed.
        _showTimer.Set(0.2f, i => {
            var rewardNum = _rewardVoList.Count;
            if (_showingIndex >= rewardNum) {
                _showTimer.Stop();
                for (int j = 0; j < rewardNum; j++) {
                    // Effect paths use the clone names set in ShowGambleResult, item0 onward, not
                    // the template itself.
                    _uiEffectHelper.RemoveEffect("rewardLayout/item" + j);
                }
                return;
            }
            if (rewardNum == 1 || rewardNum == 10) {
                _rewardList[_showingIndex++].SetVisible(true);
                _uiEffectHelper.AddEffect<WndGambleReward>("ui_gongxihuode_jiangli01", "rewardLayout/item" + (_showingIndex - 1), Vector2.zero);
            }
            else if (rewardNum == 50) {
                for (int j = 0; j < 10; j++) {
                    _rewardList[_showingIndex + j].SetVisible(true);
                    _uiEffectHelper.AddEffect<WndGambleReward>("ui_gongxihuode_jiangli01", "rewardLayout/item" + (_showingIndex + j), Vector2.zero);
                }
                _showingIndex += 10;
            }
        }, true);
    }

    void UpdateGambleInfo() {
        _txtPoint.text = _point.ToString();
        _txtCost.text = "【" + _lastKeyNeed;
        _imgCost.SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_itemId).Icon);
        // The again-button label is picked by reward count: separate words for 1, 10 and 50, and
        // one word for any other count.
        switch (_rewardVoList.Count) {
            case 1:
                _btnAgain.SetName(LanguageManager.GetWord(1000934));
                break;
            case 10:
                _btnAgain.SetName(LanguageManager.GetWord(1000935));
                break;
            case 50:
                _btnAgain.SetName(LanguageManager.GetWord(1000936));
                break;
            default:
                _btnAgain.SetName(LanguageManager.GetWord(1000937));
                break;
        }
    }

    void ShowGambleResult() {
        _showingIndex = 0;
        int existNum = _rewardList.Count;
        int rewardNum = _rewardVoList.Count;
        // Only the missing icons are cloned: with 10 pooled and 50 rewards, 40 clones named item10
        // to item49 are added.
        if (existNum < rewardNum) {
            for (int i = 0; i < rewardNum - existNum; i++) {
                GameObject item = GameObject.Instantiate(_rewardTemplate);
                item.name = "item" + (i + existNum);
                _rewardLayout.AddChild(item);
                _rewardList.Add(new IconHelper(item, false));
            }
        }
        for (int i = 0; i < rewardNum; ++i) {
            var config = ConfigManager.GetConfig<ConfigItemBase>(_rewardVoList[i].item_id);
            var reward = _rewardList[i];
            reward.SetIcon(config.Icon);
            reward.SetQuality(config.Quality);
            reward.SetNum(_rewardVoList[i].num.ToString(), 22, "ffffff", "000000C4", TextAnchor.MiddleRight);
            // The count label is shown only when more than one of the item was won.
            reward.SetNumVisible(_rewardVoList[i].num > 1);

            // Equipment shows stars from ExtendAttrNum along with its rank; holy equipment shows
            // StarNum stars with no rank; other items show no stars and no rank.
            if (config is ConfigItemequip) {
                var equip = config as ConfigItemequip;
                reward.SetStartNum(equip.ExtendAttrNum);
                reward.SetRankVisible(true, equip.Rank);
            }
            else if (config is ConfigItemholyequip) {
                var holyEquip = config as ConfigItemholyequip;
                reward.SetStartNum(holyEquip.StarNum);
                reward.SetRankVisible(false, 0);
            }
            else {
                reward.SetStartNum(0);
                reward.SetRankVisible(false, 0);
            }
            
            reward.SetVisible(false);
        }
        // This also hides pooled icons left over from an earlier, larger result that the current
        // result does not use.
        _rewardList.Foreach(v => v.SetVisible(false));
        _showTimer.Start();
    }

    void UpdateEffect() {
        _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(820, 170, new Vector3(0, 0, 0));
        _uiModel.CreateModel("sfx/prefabs/" + "ui_gongxihuode_flash01", 15, true, 0.025f, false, () => {
        });
    }

    /// <summary>
    /// Effects are removed for every pooled icon path, which covers icons beyond the current result
    /// too. _uiModel is null-checked because it exists only after UpdateEffect.
    /// </summary>
    void EffectDispose() {
        if (_uiModel != null) {
            _uiModel.Dispose();
        }
        _uiModel = null;
        for (int i = 0; i < _rewardList.Count; i++) {
            _uiEffectHelper.RemoveEffect("rewardLayout/item" + i);
        }
    }

    protected override void RegistEvents() {
    }

    /// <summary>
    /// 显示物品框
    /// </summary>
    /// <param name="itemId">抽奖的道具Id</param>
    /// <param name="keyNeed">抽奖消费的道具数量</param>
    /// <param name="items">物品列表</param>
    /// <param name="point">抽奖积分</param>
    public void Show(int itemId, int keyNeed, List<item> items, int point) {
        IsVisible = false;
        _itemId = itemId;
        _lastKeyNeed = keyNeed;
        _rewardVoList = items;
        _point = point;
        IsVisible = true;
    }

    protected override void OnShow() {
        base.OnShow();
        UpdateGambleInfo();
        ShowGambleResult();
    }

    protected override void OnHide() {
        base.OnHide();
        // Stopping the timer keeps it from revealing icons after the window is hidden.
        _showTimer.Stop();
        EffectDispose();
    }

    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _showTimer.Dispose();
        _btnConfirm.Dispose();
        _btnAgain.Dispose();
        _imgCost.Dispose();
        _imgPoint.Dispose();
        _rewardList.ForeachDispose();
        _rewardList.Clear();
        EffectDispose();
    }
}
