/*
 * Runs the window for a character-lighting activity: the player spends items to light cells in a
 * nine-cell grid, a drawn character icon flies into reward slots, and reward rows can then be
 * claimed. SetParam picks the activity data object by id and flags whether it comes from the
 * combined-service list. OnShow draws the panels from that object and asks the server for fresh
 * data. Server replies arrive as events; a light reply queues effect nodes that DoLightEffect
 * plays one by one, chaining through effect and timer callbacks, until DoEndEffect clears the
 * shared static busy flag. While that flag is set, every button handler returns early.
 */
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using DG.Tweening;

/// <summary>
/// 春节迎神面板
/// </summary>
public class WndCommonActivityNewYear : WndBase
{
    

    /// <summary>
    /// 小人飞行结束时的缩放
    /// </summary>
    private readonly Vector3 _endScale = new Vector3(0.17916666f, 0.17916666f, 0.17916666f);

    /// <summary>
    /// Drives the shrinking of the flying character clone. DoGetCharacterEffect sets it up, and it
    /// is stopped when the second tween ends or the window hides.
    /// </summary>
    private readonly Timer _scaleTimer = new Timer();
    /// <summary>
    /// Length in seconds of each character-flight tween and of the burst effect that follows. It is
    /// also turned into milliseconds to time the scale interpolation.
    /// </summary>
    private readonly int _dur = 1;


    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    /// <summary>
    /// 活动面板列表
    /// </summary>
    private List<PanelBase> _panelList;

    /// <summary>
    /// Sub-panel shown when the bag lacks the items needed to light. It receives the item id, the
    /// missing count and the light type.
    /// </summary>
    private CommonActivityNewYearTipPanel _newYearTipPanel;
    private CommonActivityNewYearRecordPanel _newYearRecordPanel;

    /// <summary>
    /// 活动时间
    /// </summary>
    private Text _txtTime;

    private Text _txtLimit;
    private ButtonHelper _btnRecord;
    private ButtonHelper _btnHelp;

    /// <summary>
    /// 倒计时器
    /// </summary>
    private Timer _timer;

    /// <summary>
    /// Full-window object that is raycast-enabled in InitUI. It is hidden whenever effects end or
    /// the info refreshes.
    /// </summary>
    private GameObject _effectMask;

    /// <summary>
    /// Current activity data. SetParam must assign it before any timer tick, button click or event
    /// handler runs, because all of them read it without a null check.
    /// </summary>
    private CommonActivityNewYearVo _curCommonActivityVo;

    /// <summary>
    /// Holds the effects spawned during the light sequence, keyed by bone path. They are removed by
    /// the same path after their wait.
    /// </summary>
    private UIEffectHelper _effectHelper;

    /// <summary>
    /// 点亮字符按钮
    /// </summary>
    private List<ButtonHelper> _btnLightList;

    /// <summary>
    /// 抽取到的字符
    /// </summary>
    private IconHelper _imgCharacter;

    /// <summary>
    /// 遮罩列表
    /// </summary>
    private List<GameObject> _maskList;

    /// <summary>
    /// 点亮花费文本列表
    /// </summary>
    private List<Text> _txtCostList;

    /// <summary>
    /// 资源数量文本列表
    /// </summary>
    private List<Text> _txtMoneyList;

    /// <summary>
    /// 点亮花费图标列表
    /// </summary>
    private List<IconHelper> _imgCostList;

    /// <summary>
    /// 资源图标列表
    /// </summary>
    private List<IconHelper> _imgMoneyList;

    /// <summary>
    /// 稀有奖励列表
    /// </summary>
    private List<IconHelper> _imgRareRewardList;

    /// <summary>
    /// 字符奖励列表
    /// </summary>
    private List<RewardItem> _rewardList;

    /// <summary>
    /// Wait in seconds between showing a lit cell's effect and moving on to the next node. It is
    /// loaded from ConstConfigList[5] in SetParam.
    /// </summary>
    private float _cd;

    /// <summary>
    /// 免过关画面按钮
    /// </summary>
    private CheckMarkHelper _passCheckMakrHelper;

    /// <summary>
    /// Tween currently moving the character clone. DotweenKill kills it and clears this reference
    /// before each new effect step and on hide.
    /// </summary>
    private TweenPosition _tweenPos;
    /// <summary>
    /// Chooses which activity list (combined or common) is searched by id. It is passed on to each
    /// RewardItem so they search the same list.
    /// </summary>
    private bool _isCombineService;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();

        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _effectHelper = new UIEffectHelper();
        _timer = new Timer();

        // Ticks once a second to show a countdown. Before StartTime it shows time until start,
        // before EndTime it shows time until end, and after that it shows fixed text. Example:
        // start 100, end 200, now 150 shows a countdown of 50.
        _timer.Set(1.0f, i =>
        {
            // Each branch returns after setting the text, so only one message is written per tick.
            var curTime = Util.GetServerTime();
            if (curTime < _curCommonActivityVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000489),
                    Util.FormatTime(_curCommonActivityVo.StartTime - curTime, TimeFormatType.Day_Hour_Min_Sec,
                        LanguageManager.GetWord(1000490)));
                return;
            }

            if (curTime < _curCommonActivityVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000491),
                    Util.FormatTime(_curCommonActivityVo.EndTime - curTime, TimeFormatType.Day_Hour_Min_Sec,
                        LanguageManager.GetWord(1000492)));
                return;
            }

            _txtTime.text = LanguageManager.GetWord(1000493);
        }, true);

        
    }

    protected override void InitUI()
    {
        base.InitUI();

        _txtTime = _go.Search<Text>("tipTime");
        _effectMask = _go.Search("effectMask");
        // Enables raycasts on the mask object, so while it is active it can take clicks meant for
        // the controls under it.
        _effectMask.RaycastEnabled();

        InitLeftPanel();
        InitRightPanel();
        InitTipPanel();
        InitRecordPanel();
    }

    /// <summary>
    /// 初始化左面板
    /// </summary>
    private void InitLeftPanel()
    {
        var leftPanel = _go.Search("leftPanel");
        _txtLimit = leftPanel.Search<Text>("limit");

        _imgCharacter = new IconHelper(leftPanel.Search<Image>("character"), true);
        _maskList = new List<GameObject>();
        for (var i = 0; i < 9; i++)
        {
            // Both placeholders take i, so entry i is the "item{i}" child under "mask{i}". These
            // are the objects hidden when cell i+1 is lit.
            _maskList.Add(leftPanel.Search(string.Format("itemListPanel/mask{1}/item{0}", i, i)));
        }

        // Index 0 and 1 are light buttons and index 2 is refresh. UpdateLeftPanel relies on this
        // order when it binds click handlers and icon scales.
        _btnLightList = new List<ButtonHelper>(3);
        _imgCostList = new List<IconHelper>(3);
        _txtCostList = new List<Text>(3);
        for (var i = 0; i < 3; i++)
        {
            //普通点亮
            var go = leftPanel.Search("btnBuy" + i);
            _btnLightList.Add(new ButtonHelper(go));
            _imgCostList.Add(new IconHelper(leftPanel.Search<Image>(string.Format("cost{0}/imgMoney", i)), true));
            _txtCostList.Add(leftPanel.Search<Text>(string.Format("cost{0}/money", i)));
        }

        _txtMoneyList = new List<Text>();
        _imgMoneyList = new List<IconHelper>();
        for (var i = 0; i < 2; i++)
        {
            var go = leftPanel.Search("money" + (i + 1));
            _txtMoneyList.Add(go.Search<Text>("money"));
            _imgMoneyList.Add(new IconHelper(go.Search<Image>("imgMoney"), true));
        }

        _imgRareRewardList = new List<IconHelper>();
        for (var i = 0; i < 3; i++)
        {
            _imgRareRewardList.Add(new IconHelper(leftPanel.Search("rewardShow/reward" + i), true));
        }

        _btnRecord = new ButtonHelper(leftPanel.Search("btnRecord"));
        _btnRecord.SetNormalIcon(ConfigManager.GetConfig<ConfigItemBase>(930043).Folder, ConfigManager.GetConfig<ConfigItemBase>(930043).Icon);
        // Like the other buttons, this does nothing while an effect chain is playing, so the
        // chain's UI is not disturbed.
        _btnRecord.SetClickEvent(() =>
        {
            if (CommonActivityModel.IsPlayingNewYearEffect)
            {
                return;
            }
            _newYearRecordPanel.SetVisible(true);
        });

        _btnHelp = new ButtonHelper(_go.Search("btnHelp"));
        _btnHelp.SetClickEvent(() =>
        {
            if (CommonActivityModel.IsPlayingNewYearEffect)
            {
                return;
            }
            ViewManager.Get<WndPopup>().Show("规则", LanguageManager.GetWord(26008),false);
        });

        // The toggle only writes the static flag. DoLightEffect reads it before each node, so
        // switching it on mid-chain ends the chain at the next step.
        _passCheckMakrHelper = new CheckMarkHelper(_go.Search("pass"), isOn =>
        {
            //立即显示是否应免过场
            CommonActivityModel.ShouldPassNewYearEffect = isOn;
        });
    }

    /// <summary>
    /// 初始化右面板
    /// </summary>
    private void InitRightPanel()
    {
        var rightPanel = _go.Search("rightPanel");
        _rewardList = new List<RewardItem>(3);
        for (var i = 0; i < 3; i++)
        {
            _rewardList.Add(new RewardItem(rightPanel.Search("item" + i)));
        }

    }

    private void InitTipPanel()
    {
        var tipPanel = _go.Search("tipPanel");
        _newYearTipPanel = new CommonActivityNewYearTipPanel(tipPanel);
        _panelList.Add(_newYearTipPanel);
    }

    private void InitRecordPanel()
    {
        var recordPanel = _go.Search("recordPanel");
        _newYearRecordPanel = new CommonActivityNewYearRecordPanel(recordPanel);
        _panelList.Add(_newYearRecordPanel);
    }

    /// <summary>
    /// 点亮字符
    /// </summary>
    /// <param name="type"></param>
    /// <param name="itemId"></param>
    /// <param name="need"></param>
    private void DoLight(int type, int itemId, int need)
    {
        // Refuses a new light while the previous reply's effects are still playing.
        if (CommonActivityModel.IsPlayingNewYearEffect)
        {
            return;
        }
        var curTime = Util.GetServerTime();
        // Lighting goes straight to the server when the bag covers the need, or when it does not
        // but the server time is at or before the integer stored under this player's auto-buy key.
        // Otherwise the tip panel opens. Example: need 5, own 3, stored value already passed, so
        // the tip panel opens with a missing count of 2.
        if (BagModel.NumOwn(itemId) >= need || (BagModel.NumOwn(itemId) < need && curTime <= PlayerPrefs.GetInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, CommonActivityModel.LightAutoBuyNoticeKey), 0)))
        {
            // When the bag already covers the need, lackNum is zero or below, so the price check below
            // cannot block the request.
            var lackNum = need - BagModel.NumOwn(itemId);
            // The unit price comes from the shop entry linked to the item's fast-buy config. The
            // money type to check comes from that shop entry too.
            var shop = ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(itemId).ShopId);
            // Example: need 10, own 7, price 20 gives a cost of 60. If the player owns less than
            // 60 of that money type, the recharge window opens with an error tip and no request is
            // sent.
            if (shop.Price * lackNum > ModelManager.Get<BagModel>().OwnMoney(shop.MoneyType))
            {
                UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                QuickTips.ShowMsg(LanguageManager.GetError(108));
                return;
            }

            // Only sends the request. The effects start later, when the reply event reaches
            // ListenCommonActivityNewYearLightRespone.
            _commonActivityMsg.ReqLightNewYearChar(_curCommonActivityVo.Id, type);
        }
        else
        {
            // The missing count passed here is always positive, because this branch runs only when
            // the bag holds fewer than needed.
            _newYearTipPanel.Show(itemId, need - BagModel.NumOwn(itemId), type);
        }
    }

    /// <summary>
    /// 结束点亮效果
    /// </summary>
    private void DoEndEffect()
    {
        // Ends a chain, whether the queue ran out, skipping is on, or it was reached through an
        // AddEffect callback. It clears the busy flag so buttons work again and hides the mask.
        CommonActivityModel.IsPlayingNewYearEffect = false;
        _effectMask.SetActive(false);
        //请求活动信息
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
        //开放抽奖直接获得的东西
        foreach (var lightEffectNode in _curCommonActivityVo.LightEffectNodeQueue)
        {
            // Nodes still queued here were never played, for example when skipping was switched
            // on. So their item rewards are listed as tips at this point. Played type-0 nodes were
            // already dequeued and tipped.
            if (lightEffectNode.Type == 0)//这里只显示字符和道具，字符只用提示，因为有动画
            {
                if (lightEffectNode.RewardList != null)
                {
                    lightEffectNode.RewardList.item_list.Foreach(v =>
                    {
                        var config = ConfigManager.GetConfig<ConfigItemBase>(v.item_id);
                        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(10008, config.ItemName, v.num));
                    });
                }
            }
        }
        // Empties the queue, so a later reply starts from only its own nodes.
        _curCommonActivityVo.LightEffectNodeQueue.Clear();
    }

    /// <summary>
    /// 点亮效果队列
    /// </summary>
    private void DoLightEffect()
    {
        // Drops any tween from a previous step before the next node starts.
        DotweenKill();
        // Ends the chain on an empty queue or when skipping is on. This is also how each recursive
        // step finishes once the last node is used.
        if (_curCommonActivityVo.LightEffectNodeQueue.Count == 0 || CommonActivityModel.ShouldPassNewYearEffect)
        {
            DoEndEffect();
            return;
        }
        // Set on every step, so buttons stay blocked until DoEndEffect runs.
        CommonActivityModel.IsPlayingNewYearEffect = true;
        // Dequeue consumes the node, so DoEndEffect only sees nodes that never played.
        var node = _curCommonActivityVo.LightEffectNodeQueue.Dequeue();
        if (node.Type == 0)
        {
            // Node Id is 1-based for the nine cells. Example: Id 3 attaches the effect to "mask2"
            // and hides _maskList[2].
            var bonePath = "leftPanel/itemListPanel/mask" + (node.Id - 1);
            _effectHelper.AddEffect<WndCommonActivityNewYear>("b_ui_fangkuaitexiao", 
                bonePath, 
                Vector2.zero, 
                go =>
            {
                Util.ChangeLayer(go, 5, true);
                go.transform.localScale = new Vector3(4, 4, 4);
                _maskList[node.Id - 1].SetActive(false);
                    if (node.RewardList != null)
                    {
                        node.RewardList.item_list.Foreach(v =>
                        {
                            var config = ConfigManager.GetConfig<ConfigItemBase>(v.item_id);
                            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(10008, config.ItemName, v.num));
                        });
                    }
                // After _cd seconds the cell effect is removed. If the node marks the character as
                // gained, the fly-in plays before the next node; otherwise the chain goes on at
                // once.
                Timer.StartTimeOut(_cd, i =>
                {
                    _effectHelper.RemoveEffect(bonePath);
                    if (node.IsGet)
                    {
                        // Uses the activity's current CharacterId, not the node Id, to find the
                        // reward slot the clone flies to.
                        DoGetCharacterEffect(_curCommonActivityVo.CharacterId, DoLightEffect);
                    }
                    else
                    {
                        DoLightEffect();
                    }
                });
            }, DoEndEffect);
        }
        else if (node.Type == 1)
        {
            // Type 1 is a newly drawn character. The effect plays on the character image, then the
            // fly-in runs for node.Id.
            var bonePath = "leftPanel/character";
                _effectHelper.AddEffect<WndCommonActivityNewYear>("b_ui_zhiditexiao",
                bonePath,
                Vector2.zero,
                go =>
            {
                Util.ChangeLayer(go, 5, true);
                go.transform.localScale = new Vector3(3, 3, 3);
                DoGetCharacterEffect(node.Id, () =>
                {
                    // Once the character has flown in, all nine cells are covered again and the
                    // new character's picture is shown before the chain continues.
                    _maskList.Foreach(v =>
                    {
                        v.SetActive(true);
                    });
                    var configCharacter = ConfigManager.GetConfig<ConfigCommonactivitydrawpicture>(node.Id);
                    _imgCharacter.SetIcon("ui/itemicon_" + configCharacter.Picture);
                    _imgCharacter.SetVisible(true);
                    DoLightEffect();
                });
            }, DoEndEffect);
        }
        else if (node.Type == 2)
        {
            //播放错字效果
            if (_curCommonActivityVo.CharacterId > 0)
            {
                // Restores the current character's picture without any wait, then moves straight
                // on to the next node.
                var configCharacter = ConfigManager.GetConfig<ConfigCommonactivitydrawpicture>(_curCommonActivityVo.CharacterId);
                _imgCharacter.SetIcon("ui/itemicon_" + configCharacter.Picture);
                _imgCharacter.SetVisible(true);
            }
            DoLightEffect();
        }
    }

    /// <summary>
    /// Kills the tween and nulls the field, so a later call does nothing until a new tween is
    /// assigned.
    /// </summary>
    private void DotweenKill()
    {
        if (_tweenPos != null)
        {
            _tweenPos.DOKill();
            _tweenPos = null;
        }
    }

    /// <summary>
    /// 抽到的字符飞入奖励的效果
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callBack"></param>
    private void DoGetCharacterEffect(int id, System.Action callBack)
    {
        var leftPanel = _go.Search("leftPanel");
        // The code reads element 0 as the reward row index and element 1 as the need-item slot
        // index within that row.
        var indexList = _curCommonActivityVo.GetCharacterIndexInfo(id);
        //小人的飞行距离
        var end = _rewardList[indexList[0]].GetCharTransPos(indexList[1], leftPanel);
        // A clone does the flying, so the original character image stays in place. The clone is
        // destroyed once the burst effect ends.
        var copyGo = GameObject.Instantiate(_imgCharacter.GameObject);
        leftPanel.AddChild(copyGo);
        copyGo.transform.localPosition = _imgCharacter.GameObject.transform.localPosition;
        // Its own canvas with sorting order 30 above the window draws the clone over the other
        // left-panel elements while it moves.
        var canvas = copyGo.AddMissingComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = sortingOrder + 30;
        // The 2-second wait lets the character effect play before it is removed and the flight
        // starts.
        Timer.StartTimeOut(2, ii =>
        {
            _effectHelper.RemoveEffect("leftPanel/character");
            // The first tween moves the clone from its spot to the panel origin with BackOut
            // easing. Its completion callback starts the second leg toward the reward slot. The
            // fields set after each call configure the tween that call returned.
            _tweenPos = copyGo.GetTweenPosition(_dur, () =>
            {
                var endTime = ServerTime.seconds + (ulong)_dur * 1000;
                var dis = copyGo.transform.localScale - _endScale;
                //调整小人飞行过程中的大小
                _scaleTimer.Set(0.01f, i =>
                {
                    // Scale = remaining share of the flight times (start - end) + end. Example:
                    // start scale 1 and end 0.179, at halfway 0.5 * 0.821 + 0.179 ≈ 0.59. At the
                    // finish the scale reaches the end value.
                    var resultDis = (endTime - ServerTime.seconds) / ((float)_dur * 1000) * dis + _endScale;
                    copyGo.transform.localScale = resultDis;
                });

                //继续下一次飞行效果
                _tweenPos = copyGo.GetTweenPosition(_dur, () =>
                {
                    // Stops the interpolation and snaps to the exact end scale, so timer rounding
                    // leaves no leftover size.
                    _scaleTimer.Stop();
                    copyGo.transform.localScale = _endScale;

                    // The clone is a direct child of leftPanel, so this path finds it for
                    // attaching and later removing the burst effect.
                    var bonePath = "leftPanel/" + copyGo.name;
                    _effectHelper.AddEffect<WndCommonActivityNewYear>("B_UI_xiaozibaodian",
                        bonePath,
                        Vector2.zero, go =>
                    {
                        Util.ChangeLayer(go, 5, true);
                        go.transform.localScale = new Vector3(12, 12, 12);
                        // UpdateRightPanel runs only after the clone is gone. The reward rows then
                        // show the newly owned item, which ListenBagUpdate delays while effects
                        // play.
                        Timer.StartTimeOut(_dur, i1 =>
                        {
                            _effectHelper.RemoveEffect(bonePath);
                            GameObject.DestroyImmediate(copyGo);
                            UpdateRightPanel();
                            if (callBack != null)
                            {
                                callBack();
                            }
                        });
                    }, DoEndEffect);
                });
                // These settings belong to the second leg: from the origin to the slot position
                // given by GetCharTransPos, with the scale timer running alongside.
                _tweenPos.method = Tweener.Method.EaseInOut;
                _tweenPos.from = Vector3.zero;
                _tweenPos.to = end;
                _tweenPos.ResetToBeginning();
                _tweenPos.enabled = true;
                _scaleTimer.Start();
            });
            // These settings belong to the first leg, which starts where the clone was placed.
            _tweenPos.method = Tweener.Method.BackOut;
            _tweenPos.from = copyGo.transform.localPosition;
            _tweenPos.to = Vector3.zero;
            _tweenPos.ResetToBeginning();
            _tweenPos.enabled = true;
        });
    }

    /// <summary>
    /// Redraws the left panel from the current data. A CharacterId of 0 or less hides the character
    /// image.
    /// </summary>
    private void UpdateLeftPanel()
    {
        if (_curCommonActivityVo.CharacterId > 0)
        {
            var configCharacter = ConfigManager.GetConfig<ConfigCommonactivitydrawpicture>(_curCommonActivityVo.CharacterId);
            _imgCharacter.SetIcon("ui/itemicon_" + configCharacter.Picture);
            _imgCharacter.SetVisible(true);
        }
        else
        {
            _imgCharacter.SetVisible(false);
        }

        // LightList holds 1-based cell numbers, so list index 0 matches cell 1. Lit cells have
        // their mask hidden.
        _maskList.Foreach((v, index) =>
        {
            v.SetActive(!_curCommonActivityVo.LightList.Contains(index + 1));
        });

        //稀有物品
        var rareItemList = _curCommonActivityVo.DrawConfig.RareItemList.FormatStr2IntList();
        // One rare-reward icon per parsed id, by position. Clicking an icon opens the item tip for
        // that entry.
        _imgRareRewardList.Foreach((v, index) =>
        {
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(rareItemList[index]);
            v.SetIcon(itemConfig.Folder, itemConfig.Icon);
            v.SetQuality(itemConfig.Quality);
            v.SetClickEvent(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
            });
        });

        //按钮文本
        for (var i = 0; i < 3; i++)
        {
            // Each of ConstConfigList[0..2] parses to a list where [0] is the cost item id and [1]
            // is the cost count. For the two light buttons, [2] is the count shown on the label.
            var lightConfig = ConfigManager.GetConfig<ConfigConstconfig>(_curCommonActivityVo.ConstConfigList[i]).ConstList.FormatStr2IntList();
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(lightConfig[0]);
            //点亮按钮，最后一个为刷新
            if (i < 2)
            {
                _btnLightList[i].SetName(string.Format("点亮{0}次", lightConfig[2]));
                // The copy keeps each handler bound to its own index. A C# for loop shares one
                // variable across all iterations, so the closures would otherwise all see the
                // final value.
                var type = i;
                _btnLightList[i].SetClickEvent(() =>
                {
                    DoLight(type, lightConfig[0], lightConfig[1]);
                });
            }
            else
            {
                // The third button asks the server for a refresh instead of lighting. It is also
                // blocked while effects play.
                _btnLightList[i].SetClickEvent(() =>
                {
                    if (CommonActivityModel.IsPlayingNewYearEffect)
                    {
                        return;
                    }
                    _commonActivityMsg.ReqRefreshNewYearChar(_curCommonActivityVo.Id);
                });
            }
            _imgCostList[i].SetIcon(itemConfig.Folder, itemConfig.Icon, true);
            // Light-cost icons are drawn at half size, and the refresh icon at full size.
            _imgCostList[i].GetIconImage().rectTransform.localScale = new Vector3(i < 2 ? 0.5f : 1f,
                i < 2 ? 0.5f : 1f, i < 2 ? 0.5f : 1f);
            _txtCostList[i].text = string.Format("【{0}", lightConfig[1]);

            // Shows today's draw count against the configured limit. Example: 3 draws with a limit
            // of 10 reads (3/10).
            _txtLimit.text = string.Format("今日次数\n({0}/{1})", _curCommonActivityVo.TodayDrawTime, _curCommonActivityVo.DrawConfig.DrawLimit);
        }
    }


    /// <summary>
    /// Shows one reward row per config entry, up to the three rows built in InitRightPanel. Rows
    /// past the config count are hidden.
    /// </summary>
    private void UpdateRightPanel()
    {
        _rewardList.Foreach((v, index) =>
        {
            v.SetVisible(index < _curCommonActivityVo.ConfigList.Count);

            if (index < _curCommonActivityVo.ConfigList.Count)
            {
                v.SetData(_curCommonActivityVo.ConfigList[index], _isCombineService);
            }
        });
    }

    /// <summary>
    /// 更新资源界面
    /// </summary>
    private void UpdateMoney()
    {
        // ConstConfigList[4] parses to two item ids. The first is labelled with fixed text and a
        // half-size icon; the second uses its item name and a full-size icon.
        var configMoney = ConfigManager.GetConfig<ConfigConstconfig>(_curCommonActivityVo.ConstConfigList[4]).ConstList.FormatStr2IntList();
        for (var i = 0; i < 2; i++)
        {
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(configMoney[i]);
            _txtMoneyList[i].text = string.Format("当前{0}:{1}", i == 0 ? "道具" : itemConfig.ItemName, BagModel.NumOwn(configMoney[i]));
            _imgMoneyList[i].SetIcon(itemConfig.Folder, itemConfig.Icon, true);
            _imgMoneyList[i].GetIconImage().rectTransform.localScale = new Vector3(i == 0? 0.5f : 1f,
                i == 0 ? 0.5f : 1f, i == 0 ? 0.5f : 1f);
        }
    }

    /// <summary>
    /// 更新活动详细数据
    /// </summary>
    private void UpdateNewYearInfo()
    {
        // Runs on show and on every info event, so the whole panel is rebuilt from
        // _curCommonActivityVo. The countdown timer is also restarted.
        UpdateLeftPanel();
        UpdateRightPanel();
        UpdateMoney();
        _effectMask.SetActive(false);

        //更新活动时间
        _timer.Start();
    }

    #region 事件监听

    /// <summary>
    /// 活动信息功能更新
    /// </summary>
    /// <param name="obj"></param>
    private void ListenCommonActivityDetailUpdate(object obj)
    {
        // Finds the activity again by the stored Id, so the panel shows the object the model now
        // holds. First throws if the activity is no longer in the list.
        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _curCommonActivityVo.Id) as CommonActivityNewYearVo;

        UpdateNewYearInfo();
    }

    /// <summary>
    /// 处理每次的点亮效果
    /// </summary>
    /// <param name="obj"></param>
    private void ListenCommonActivityNewYearLightRespone(object obj)
    {
        // Each light reply starts playing its queued nodes. The busy flag stops a second light
        // request while a chain is running.
        DoLightEffect();
    }

    /// <summary>
    /// Money labels always refresh. Reward rows wait while effects play, because the fly-in
    /// refreshes them itself when the clone lands.
    /// </summary>
    private void ListenBagUpdate(object obj)
    {
        UpdateMoney();
        if (!CommonActivityModel.IsPlayingNewYearEffect)
        {
            UpdateRightPanel();
        }
    }

    private void ListenMoneyUpdate(object obj)
    {
        UpdateMoney();
    }

    /// <summary>
    /// Copies the parent activity window's sorting order. The character clone's canvas is placed 30
    /// above it.
    /// </summary>
    private void ListenSortingOrderUpdate(object obj)
    {
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }
    #endregion

    protected override void RegistEvents()
    {
        // The general update and the detail update both rebuild this window through the same
        // handler.
        RegistEvent(EventEnum.OnCommonActivityUpdate, new System.Action<object>(ListenCommonActivityDetailUpdate));
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, new System.Action<object>(ListenCommonActivityDetailUpdate));
        RegistEvent(EventEnum.OnCommonActivityNewYearLightRespone, new System.Action<object>(ListenCommonActivityNewYearLightRespone));
        RegistEvent(EventEnum.bagUpdate, new System.Action<object>(ListenBagUpdate));
        RegistEvent(EventEnum.MoneyUpdate, new System.Action<object>(ListenMoneyUpdate));
        RegistEvent(EventEnum.OnSortingOrderUpdate, new System.Action<object>(ListenSortingOrderUpdate));
    }

    /// <summary>
    /// paramlist[0] must be the activity id as an int, and paramlist[1] must be the
    /// combined-service flag as a bool. The unboxing casts throw on any other types.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        var id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];

        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityNewYearVo;

        //气泡持续时间
        _cd = (float)ConfigManager.GetConfig<ConfigConstconfig>(_curCommonActivityVo.ConstConfigList[5]).ConstValue;

        // If the window is already visible it redraws directly through OnShow. Otherwise setting
        // IsVisible shows it.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        UpdateNewYearInfo();
        // The panel is first drawn from cached data. These requests then bring fresh activity info
        // and reward claim counts back as events.
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
        _commonActivityMsg.ReqNewYearRewardTookNum(_curCommonActivityVo.Id);

        // Syncs the checkbox with the static flag, which stays set across openings of the window.
        _passCheckMakrHelper.IsOn = CommonActivityModel.ShouldPassNewYearEffect;
    }

    /// <summary>
    /// Sorting order is read again after showing, so clones made later sit above the parent window.
    /// </summary>
    protected override void OnEndShow()
    {
        base.OnEndShow();
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
        _timer.Stop();
        _scaleTimer.Stop();
        DotweenKill();
        // Clears the busy flag after stopping the timers and the tween. Otherwise the buttons
        // would stay blocked the next time the window opens.
        CommonActivityModel.IsPlayingNewYearEffect = false;
    }

    /// <summary>
    /// Frees the timers, sub-panels and UI helpers built in Init and InitUI. The helper lists are
    /// cleared after disposal.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();
        _scaleTimer.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnRecord.Dispose();
        _btnLightList.ForeachDispose();
        _btnLightList.Clear();
        _imgCostList.ForeachDispose();
        _imgCostList.Clear();
        _imgMoneyList.ForeachDispose();
        _imgMoneyList.Clear();
        _imgRareRewardList.ForeachDispose();
        _imgRareRewardList.Clear();
        _imgCharacter.Dispose();
        _effectHelper.Dispose();
        _passCheckMakrHelper.Dispose();
    }

    /// <summary>
    /// 奖励类型
    /// </summary>
    private class RewardItem : System.IDisposable, IVisible
    {
        /// <summary>
        /// RewardItem is one reward row. It shows the personal and global claim limits, the items
        /// needed with a mark for each one owned in full, up to four rewards, and a claim button.
        /// </summary>
        private GameObject _go;

        private ConfigCommonactivitydraw _config;

        private List<Text> _txtTextList;

        /// <summary>
        /// 个人限制
        /// </summary>
        private readonly Text _txtLimitNum;

        /// <summary>
        /// 全局限制
        /// </summary>
        private readonly Text _txtGlobalNum;

        /// <summary>
        /// 物品图片
        /// </summary>
        private readonly IconHelper _imgItemBg;

        /// <summary>
        /// 需要物品图标列表
        /// </summary>
        private readonly List<IconHelper> _imgNeedItemList;

        /// <summary>
        /// 获得物品图标列表
        /// </summary>
        private readonly List<IconHelper> _imgRewardList;

        /// <summary>
        /// 获取按钮
        /// </summary>
        private ButtonHelper _btnGet;

        /// <summary>
        /// Set on each SetData call to choose which activity list is searched for the row's
        /// activity.
        /// </summary>
        private bool _isCombineService;

        /// <summary>
        /// Builds the two label texts, the limit texts, and four need-item and four reward icons
        /// from fixed child names. A config with more than four entries shows only the first four.
        /// </summary>
        public RewardItem(GameObject go)
        {
            _go = go;
            _txtTextList = new List<Text>(2);
            for (int i = 0; i < 2; i++)
            {
                _txtTextList.Add(_go.Search<Text>("Text" + i));
            }
            _txtLimitNum = _go.Search<Text>("limitNum");
            _txtGlobalNum = _go.Search<Text>("globalNum");

            _imgItemBg = new IconHelper(_go.Search<Image>("itemBg"), true);

            _imgNeedItemList = new List<IconHelper>(4);
            _imgRewardList = new List<IconHelper>(4);
            for (var i = 0; i < 4; i++)
            {
                _imgNeedItemList.Add(new IconHelper(_go.Search<Image>("itemBg/item" + i), true));
                _imgRewardList.Add(new IconHelper(_go.Search("rewards/item" + i), true));
            }

            _btnGet = new ButtonHelper(_go.Search("btnGet"));
            _btnGet.SetClickEvent(() =>
            {
                if (CommonActivityModel.IsPlayingNewYearEffect)
                {
                    return;
                }
                ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_config.ActivityID, _config.ID, 0);
            });
        }

        /// <summary>
        /// The config and flag are stored before the null check, so a later call with a valid
        /// config fully redraws the row.
        /// </summary>
        public void SetData(ConfigCommonactivitydraw info, bool combineService)
        {
            _config = info;
            _isCombineService = combineService;
            // A null config leaves the row's previous contents as they were.
            if (info == null)
            {
                return;
            }
            var vo = ModelManager.Get<CommonActivityModel>().ActivityHelper.
                GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _config.ActivityID) as CommonActivityNewYearVo;

            // The as-cast gives null when the matched activity is not this data type, and the
            // method then stops.
            if (vo == null)
            {
                return;
            }
            //限制数量显示
            var tookNum = vo.GetRewardTookNum(_config.ID);
            // globalMax is the personal limit from GetPersonLimitMaxNum. A value of 0 or less
            // hides the personal limit text and its label.
            var globalMax = vo.GetPersonLimitMaxNum(_config.ID);

            var globalNum = vo.GetGlobalRewardNumLeft(_config.ID);
            var globalMaxNum = vo.GetGlobalRewardMaxNum(_config.ID);

            // Shows remaining over max. Example: limit 5 with 2 taken reads "3/5". Taking all 5
            // replaces it with the claimed text below.
            _txtLimitNum.text = string.Format("{0}/{1}", globalMax - tookNum, globalMax);
            _txtGlobalNum.text = globalNum.ToString();

            // Each limit is hidden when its maximum is 0 or less, so rows with no limit show
            // neither count.
            _txtLimitNum.SetActive(globalMax > 0);
            _txtGlobalNum.SetActive(globalMaxNum > 0);

            _txtTextList[0].SetActive(globalMax > 0);
            _txtTextList[1].SetActive(globalMaxNum > 0);

            if (globalMax > 0 && tookNum >= globalMax)
            {
                _txtLimitNum.text = "已领取";
            }

            // The global text switches to the sold-out wording only when a global limit exists and
            // none are left.
            if (globalMaxNum > 0 && globalNum == 0)
            {
                _txtGlobalNum.text = "已领完";
            }

            // The button is greyed and its red dot hidden unless the model says this reward can be
            // claimed now.
            var isGet = vo.IsRewardGettable(_config.ID);
            _btnGet.SetGray(!isGet);
            _btnGet.SetRedPointVisible(isGet);

            _imgItemBg.SetIcon("ui/commonactivity",
                _config.Picture);

            // Each row is [item id, count]. NeedItemList gives the required items and ExchangeList
            // gives the rewards.
            var needItemList = StringUtil.FormatStr2Int2D(_config.NeedItemList);
            var exchangeList = StringUtil.FormatStr2Int2D(_config.ExchangeList);

            _imgNeedItemList.Foreach((v, index) =>
            {
                v.SetVisible(index < needItemList.Count);
                if (index < needItemList.Count)
                {
                    //用列表0表示物品ID，1表示物品需要的数量
                    var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(needItemList[index][0]);
                    var own = BagModel.NumOwn(itemConfig.ID);
                    v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                    // An icon shows only when the bag holds the needed amount. Example: need 1,
                    // own 0 hides it. This is how a slot appears filled once the flown character's
                    // item is owned.
                    v.SetVisible(own >= needItemList[index][1]);
                    //设置物品拥有数量
                    v.SetNum(own, 20, "fefefe", "000000", TextAnchor.MiddleRight);
                    // The owned count is drawn only when above 1.
                    v.SetNumVisible(own > 1);
                }
            });

            _imgRewardList.Foreach((v, index) =>
            {
                // Icons past the exchange count get no new data and are then hidden.
                if (index < exchangeList.Count)
                {//用列表0表示物品ID，1表示物品数量
                    var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(exchangeList[index][0]);
                    v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                    v.SetQuality(itemConfig.Quality);
                    v.SetNum(exchangeList[index][1], 24, "fefefe", "000000", TextAnchor.MiddleRight);
                    v.SetNumVisible(exchangeList[index][1] > 1);
                    v.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    });
                }

                v.SetVisible(index < exchangeList.Count);
            });
        }

        /// <summary>
        /// 获取小人的相对位置，当keyPanel为父节点时的位置
        /// </summary>
        /// <returns></returns>
        public Vector3 GetCharTransPos(int index, GameObject keyPanel)
        {
            // Converts the need-item icon's world position into keyPanel's local space. The clone
            // is a child of that panel, so the tween can move it there directly.
            return keyPanel.transform.InverseTransformPoint(_imgNeedItemList[index].GameObject.transform.position);
        }

        public void SetVisible(bool isVisible)
        {
            _go.SetActive(isVisible);
        }

        /// <summary>
        /// Disposes the icon helpers and the button.
        /// </summary>
        public void Dispose()
        {
            _imgItemBg.Dispose();
            _imgNeedItemList.ForeachDispose();
            _imgNeedItemList.Clear();
            _imgRewardList.ForeachDispose();
            _imgRewardList.Clear();
            _btnGet.Dispose();
        }
    }
}
