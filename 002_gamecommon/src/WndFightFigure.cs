/*
 * Shows floating combat numbers and text on the main UI layer, driven by events. HP-change,
 * role-description and general-description events build a FightFigureItem from a ConfigFightfigure
 * entry, reusing pooled items where possible, and add it to a live list. After each main camera
 * update every live item is either retired to the pool, once its configured lifetime passes or its
 * role is gone, or moved to its anchor plus a configured drift. Items are anchored either above a
 * role's head or at the screen centre, and at most one screen-centre item at a time is tracked as
 * the only-in-screen one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndFightFigure : WndBase
{
    /// <summary>
    /// Pool key from the item type name, used both to pop items when spawning and to push them back
    /// when they expire.
    /// </summary>
    private readonly int FIGURE_ITEM_SAVE_KEY = RecycleManager.GetRecycleId(typeof(FightFigureItem).Name);

    /// <summary>
    /// Live items, appended on spawn and pruned in AfterMainCameraUpdate.
    /// </summary>
    private System.Collections.Generic.List<FightFigureItem> _fightFigureInfoList = new System.Collections.Generic.List<FightFigureItem>();
    private const float OUT_SCREEN_OFFSET = 0f;
    /// <summary>
    /// Margin in UI units allowed beyond each screen edge, both for the spawn check and for hiding
    /// items that drift out.
    /// </summary>
    private const float OUT_SCREEN_OFFSET_FOR_FIGURE = 300f;
    /// <summary> 只在界面发生的飘字 </summary>
    private FightFigureItem ffiOnlyInScreen;
    private RoleControl _roleControl;
    /// <summary>
    /// The font and prefab dependencies are declared before any handler runs, and each event
    /// handler returns early while CachedGo is unset.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
        DependentList.Add("ui/font");
        DependentList.Add("prefab/ui/txthurt");
        DependentList.Add("font/fzhtjw.ttf");
        DependentList.Add("bmfont/battlevaluewhite/battlevaluewhite.fontsettings");
        _roleControl = ControlManager.Get<RoleControl>();
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadedScene);
        EventManager.Regist(EventEnum.onCharDivHp, OnCharHpChange);
        EventManager.Regist(EventEnum.onCharDescShow, OnCharDescShow);
        EventManager.Regist(EventEnum.onDescShow, OnDescShow);
        EventManager.Regist(EventEnum.AfterMainCameraUpdate, AfterMainCameraUpdate);
    }

    #region 伤害处理（先只处理自己的伤害数字）
    /// <summary>
    /// Payload is object[] { RoleBase, string[] text, int config id }. Nothing is spawned when the
    /// role's head is off screen or the config is disabled.
    /// </summary>
    private void OnCharHpChange(object obj)
    {
        if (!CachedGo)
        {
            return;
        }
        var objs = obj as object[];
        if (objs.Length < 3)
        {
            Log.LogError("传过来的飘字结构不对:objs.Length < 3");
            return;
        }

        var roleBase = objs[0] as RoleBase;
        if (roleBase == null)
            return;
        if (!CheckNeedCreateFightFigure(roleBase))
            return;
        var text = (string[])objs[1];
        var typeId = (int)objs[2];

        var config = ConfigManager.GetConfig<ConfigFightfigure>(typeId);
        if (config == null)
        {
            Log.LogError($"id={typeId}的飘字不存在ConfigFightfigure");
            return;
        }
        if (!config.isEnable)
        {
            return;
        }

        var figureItem = RecycleManager.PopObj<FightFigureItem>(FIGURE_ITEM_SAVE_KEY);
        if (figureItem == null)
        {
            figureItem = new FightFigureItem();
        }
        figureItem.Init(CachedTramsform, config);
        figureItem.SetText(text);
        figureItem.roleBase = roleBase;
        // Each axis gets its own random speed offset, for example min -20 and max 20 gives X and Y
        // independent values in that range.
        figureItem.speedRandomX = UnityEngine.Random.Range(figureItem.Config.speedRandomMin, figureItem.Config.speedRandomMax);
        figureItem.speedRandomY = UnityEngine.Random.Range(figureItem.Config.speedRandomMin, figureItem.Config.speedRandomMax);
        _fightFigureInfoList.Add(figureItem);
    }
    #endregion

    #region 冒字处理

    private void OnCharDescShow(object obj)
    {
        OnCharHpChange(obj);
    }

    /// <summary>
    /// Same payload as OnCharHpChange, plus an optional bool at index 4 that marks a screen-centre
    /// item as only-in-screen.
    /// </summary>
    private void OnDescShow(object obj)
    {
        if (CachedGo == null)
        {
            return;
        }
        var objs = obj as object[];
        if (objs.Length < 3)
        {
            Log.LogError("objs.Length < 3");
            return;
        }
        // The role at index 0 is not read here, so screen-centre items can be sent without one.
        var text = (string[])objs[1];
        var typeId = (int)objs[2];
        var config = ConfigManager.GetConfig<ConfigFightfigure>(typeId);
        if (config == null)
        {
            Log.LogError($"id={typeId}的飘字不存在ConfigFightfigure");
            return;
        }
        if (!config.isEnable)
        {
            return;
        }
        //屏幕中心的冒字飘字
        if (config.isScreenCenter)
        {
            var figureItem = RecycleManager.PopObj<FightFigureItem>(FIGURE_ITEM_SAVE_KEY);
            if (figureItem == null)
            {
                figureItem = new FightFigureItem();
            }
            figureItem.Init(CachedTramsform, config);
            figureItem.SetText(text);
            // A null role keeps the lifetime check from ever removing this item early.
            figureItem.roleBase = null;
            figureItem.speedRandomX = UnityEngine.Random.Range(figureItem.Config.speedRandomMin, figureItem.Config.speedRandomMax);
            figureItem.speedRandomY = UnityEngine.Random.Range(figureItem.Config.speedRandomMin, figureItem.Config.speedRandomMax);
            _fightFigureInfoList.Add(figureItem);
            if (objs.Length > 4)
            {
                var isOnlyInScreen = (bool)objs[4];
                if (isOnlyInScreen)
                {
                    // Only one only-in-screen item is kept, so the older one is disposed and
                    // dropped from the list straight away, without going back to the pool.
                    if (ffiOnlyInScreen != null)
                    {
                        ffiOnlyInScreen.Dispose();
                        _fightFigureInfoList.Remove(ffiOnlyInScreen);
                        ffiOnlyInScreen = null;
                    }
                    ffiOnlyInScreen = figureItem;
                    return;
                }
            }
        }
        else
        {
            // Role-anchored configs need a RoleBase at index 0, otherwise OnCharHpChange drops the
            // event.
            OnCharHpChange(obj);
        }
    }
    #endregion

    #region 检查是否需要创建冒字

    /// <summary>
    /// Tests the point above the role's head, scaled by model height, against the screen with a 300
    /// margin, the same point SetFightPostion later follows.
    /// </summary>
    private bool CheckNeedCreateFightFigure(RoleBase role)
    {
        var rolePos = role.GetPos();
        rolePos.y += role.RoleBaseData.ResHeight*role.GetScale();
        return PositionUtil.CheckIsInScreem(rolePos, OUT_SCREEN_OFFSET_FOR_FIGURE, OUT_SCREEN_OFFSET_FOR_FIGURE);
    }
    #endregion

    private void OnFirstLoadedScene(object obj)
    {
        IsVisible = true;
    }

    private void AfterMainCameraUpdate(object obj)
    {
        for (int i = 0; i < _fightFigureInfoList.Count; i++)
        {
            var figureItem = _fightFigureInfoList[i];
            if (figureItem.rectTransform == null)
                continue;
            var config = figureItem.Config;
            // For example, created at 10.0 and now 11.5 gives 1.5, which expires an item whose
            // config existTime is 1.2.
            var existTime = Time.time - figureItem.createTime;
            //超时或角色已消失则移除飘字
            bool removeFigure = existTime >= config.existTime
                || (figureItem.roleBase != null && !_roleControl.HasRole(figureItem.roleBase._id));
            if (removeFigure)
            {
                RecycleManager.PushObj(FIGURE_ITEM_SAVE_KEY, figureItem, 10f);
                figureItem.Dispose();
                if (figureItem == ffiOnlyInScreen)
                    ffiOnlyInScreen = null;
                // Stepping i back after RemoveAt keeps the next item from being skipped.
                _fightFigureInfoList.RemoveAt(i);
                i--;
                continue;
            }
            SetFightPostion(existTime, config, figureItem);
        }
    }

    /// <summary>
    /// Picks the anchor in UI space, toggles animation when the item crosses the screen margin,
    /// then applies the drift.
    /// </summary>
    private void SetFightPostion(float existTime, ConfigFightfigure config, FightFigureItem figureItem)
    {
        var pos = Vector2.zero;
        if (config.isScreenCenter)
        {
            var screenPos = new Vector2(Screen.width/2, Screen.height/2);
            pos = PositionUtil.ScreenPos2UIPos(screenPos);
        }
        else
        {
            var role = figureItem.roleBase;
            var rolePos = role.GetPos();
            rolePos.y += role.RoleBaseData.ResHeight*role.GetScale();
            pos = PositionUtil.WorldPos2UIPos(rolePos);
        }

        //出屏幕后不显示动作
        if (pos.x < -OUT_SCREEN_OFFSET_FOR_FIGURE || pos.y < -OUT_SCREEN_OFFSET_FOR_FIGURE
            || pos.x > GlobalDefine.UI_WIDTH + OUT_SCREEN_OFFSET_FOR_FIGURE
            || pos.y > GlobalDefine.UI_HEIGHT + OUT_SCREEN_OFFSET_FOR_FIGURE)
        {
            // An item already flagged off screen returns early and is not moved, and animation is
            // only switched on the frame the item crosses the margin.
            if (!figureItem.isInScreen)
                return;
            figureItem.isInScreen = false;
            figureItem.EnableAnimation(false);
        }
        else
        {
            if (!figureItem.isInScreen)
            {
                figureItem.EnableAnimation(true);
            }
            figureItem.isInScreen = true;
        }

        SetFigureItemPos(existTime, config, figureItem, pos);

    }

    /// <summary>
    /// X drifts linearly for the whole lifetime, while Y uses time clamped at upTime, so vertical
    /// motion stops after upTime. With upTime 0.5, existTime 0.8, speedY 100, random 10 and gravity
    /// -200, t is 0.5 and y is 110*0.5 + (-200*0.25*0.2) = 45.
    /// </summary>
    private static void SetFigureItemPos(float existTime, ConfigFightfigure config, FightFigureItem figureItem, Vector2 uiPos)
    {
        var t = existTime > config.upTime ? config.upTime : existTime;
        var x = config.posOffsetX + (config.speedX + figureItem.speedRandomX) * existTime;
        var y = config.posOffsetY + (config.speedY + figureItem.speedRandomY) * t + config.gravity * t * t * 0.2f;
        uiPos.x += x;
        uiPos.y += y;
        figureItem.rectTransform.anchoredPosition = uiPos;
    }
}
