/*
 * Shows a live scoreboard in a moba scene: two kill counts and five player rows per side. InitUI
 * builds the rows by cloning a hidden template under team1 and under team2. Show stores the latest
 * MobaRealTimeInfo in a static field and refreshes in place if the window is showing; otherwise it
 * makes the window visible. Outside a moba scene Show hides the window instead. A mask click, a
 * match result or a scene load hides the window, and OnHide drops the stored info. Each row is a
 * RealTimePlayerInfo holding one player's head icon, name, level, kills, assists, deaths, money
 * and up to six equipment icons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common;
using System;
using ProtoBuf;
using game_common.net_msg;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;
using Math = System.Math;

public class WndMobaRealTime : WndBase
{
    GameObject _mask;
    List<RealTimePlayerInfo> _bluePlayerInfoList = new List<RealTimePlayerInfo>();
    List<RealTimePlayerInfo> _redPlayerInfoList = new List<RealTimePlayerInfo>();
    /// <summary>
    /// Static, so every instance of this window shares it; Refresh reads it and OnHide clears it.
    /// </summary>
    private static MobaRealTimeInfo _realTimeInfo = null;
    /// <summary>
    /// Number of rows built per team; players after the fifth in either list get no row.
    /// </summary>
    const int SHOW_PLAYER_INFO = 5;
    Text _num1;
    Text _num2;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _disposeOnSceneDispose = true;

        EventManager.Regist(EventEnum.MobaResult, (obj) =>
        {
            // Only a window whose UI exists and is showing gets hidden.
            if (CachedGo != null && IsVisible)
            {
                IsVisible = false;
            }
        });

        EventManager.Regist(EventEnum.onSceneLoaded, (obj) =>
        {
            if (CachedGo != null && IsVisible)
            {
                IsVisible = false;
            }
        });
    }

    protected override void InitUI()
    {
        base.InitUI();

        _mask = GetGameObject("mask");
        UIEventListener.Get(_mask)._onClick = OnCloseClick;

        Transform team1trans = CachedTramsform.FindChild("team1");
        Transform team2trans = CachedTramsform.FindChild("team2");
        _num1 = GetComponent<Text>("num1");
        _num2 = GetComponent<Text>("num2");

        GameObject bluePlayerPrefab = CachedTramsform.FindChild("team1/playerprefab").gameObject;
        // The templates are deactivated, so only clones can appear. The clones also start
        // inactive, because Instantiate copies the active state.
        bluePlayerPrefab.SetActive(false);
        GameObject redPlayerPrefab = CachedTramsform.FindChild("team2/playerprefab").gameObject;
        redPlayerPrefab.SetActive(false);

        for (int i = 0; i != SHOW_PLAYER_INFO; ++i)
        {
            GameObject obj = null;
            RealTimePlayerInfo cp = null;
            cp = new RealTimePlayerInfo();
            obj = GameObject.Instantiate(bluePlayerPrefab);
            // Passing false keeps the template's local layout under the team container.
            obj.transform.SetParent(team1trans, false);
            cp.Init(obj);
            _bluePlayerInfoList.Add(cp);

            cp = new RealTimePlayerInfo();
            obj = GameObject.Instantiate(redPlayerPrefab);
            obj.transform.SetParent(team2trans, false);
            cp.Init(obj);
            _redPlayerInfoList.Add(cp);
        }
    }

    void Refresh()
    {
        // With no info stored, both counts read 0.
        _num1.text = (_realTimeInfo == null ? ("0") : _realTimeInfo.NumBlueKill.ToString()) ;
        _num2.text = (_realTimeInfo == null ? ("0") : _realTimeInfo.NumRedKill.ToString());

        if (_realTimeInfo != null)
        {
            //蓝
            var tmpBluePlayerList = _realTimeInfo.BlueTeamers;
            for (int k = 0; k != SHOW_PLAYER_INFO; ++k)
            {
                // A row is filled and shown only when the team list has an entry at that index.
                if (k < tmpBluePlayerList.Count)
                {
                    MobaBattlePlayerSceneInfo info = tmpBluePlayerList[k];
                    _bluePlayerInfoList[k].Set(info);
                    _bluePlayerInfoList[k].IsVisible = true;
                }
            }

            //红
            var tmpRedPlayerList = _realTimeInfo.RedTeamers;
            for (int k = 0; k != SHOW_PLAYER_INFO; ++k)
            {
                if (k < tmpRedPlayerList.Count)
                {
                    MobaBattlePlayerSceneInfo info = tmpRedPlayerList[k];
                    _redPlayerInfoList[k].Set(info);
                    _redPlayerInfoList[k].IsVisible = true;
                }
            }
        }
    }

    public void Show(MobaRealTimeInfo info)
    {
        // Outside a moba scene the window hides and the new info is not stored.
        if (!SceneControl.IsInMobaScene)
        {
            IsVisible = false;
            return;
        }
        _realTimeInfo = info;
        // If the window is already showing, it refreshes in place; otherwise becoming visible
        // leads to OnShow, which calls Refresh with the info stored just above.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // After this, a window shown without Show has no info and draws both counts as 0.
        _realTimeInfo = null;        
    }

    public override void Dispose()
    {
        base.Dispose();
        _bluePlayerInfoList.Clear();
        _redPlayerInfoList.Clear();
    }

    void OnCloseClick(GameObject obj)
    {
        IsVisible = false;
    }
}

/// <summary>
/// 实时战报
/// </summary>
class RealTimePlayerInfo
{
    /// <summary>
    /// Number of equipment slots, looked up as item0 to item5 under equipView/grid.
    /// </summary>
    const int EQUIP_SLOT_COUNT = 6;

    Image _imgHeadIcon;
    Text _txtName;
    Text _txtLevel;
    List<Image> _imgEquipList = new List<Image>();
    Text _txtKill;
    Text _txtAssist;
    Text _txtDie;
    Text _txtMoney;
    GameObject _go;

    public void Init(GameObject go)
    {
        _go = go;

        Transform trans = go.transform;
        _imgHeadIcon = Util.GetComponent<Image>(trans, "goHead/imgIcon");
        _txtName = Util.GetComponent<Text>(trans, "txtName");
        _txtLevel = Util.GetComponent<Text>(trans, "txtLevel");
        _txtKill = Util.GetComponent<Text>(trans, "equipView/txtKill");
        _txtAssist = Util.GetComponent<Text>(trans, "equipView/txtAssist");
        _txtDie = Util.GetComponent<Text>(trans, "equipView/txtDie");
        _txtMoney = Util.GetComponent<Text>(trans, "equipView/txtMoney");

        for (int i = 0; i!= EQUIP_SLOT_COUNT; ++i)
        {
            Image image = Util.GetComponent<Image>(trans, "equipView/grid/item" + i + "/equipImg");
            _imgEquipList.Add(image);          
        }
    }
  
    public void Set(MobaBattlePlayerSceneInfo info)
    {
        // Stored so that hiding the row can drop it.
        _info = info;
        HeaderUtil.SetHeadIcon(_imgHeadIcon, _info.model_id, ImageShape.Square);
        _txtName.text = info.name;
        _txtLevel.text = info.level.ToString();
        _txtKill.text = info.kill_num.ToString();
        _txtAssist.text = info.assist_num.ToString();
        _txtDie.text = info.dead_num.ToString();
        _txtMoney.text = info.total_money.ToString();
        // Slot i shows the i-th equipment id, and slots past the list are hidden. For example,
        // with 4 ids, slots 4 and 5 are deactivated.
        for (int i = 0; i != _imgEquipList.Count; ++i)
        {
            Image img = _imgEquipList[i];
            if (i < info.moba_equip_id.Count)
            {
                int itemId = info.moba_equip_id[i];
                ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                // An id with no item config is logged, and the slot keeps its previous icon, state
                // and click handler.
                if (config == null)
                {
                    Log.LogError("null == config: " + itemId);
                }
                else
                {
                    string equipIcon = config.Icon;
                    // The sprite is applied in the load callback. The slot is activated and given
                    // its handler in this method regardless.
                    ResourceManager.LoadAsset(equipIcon, (o, p) =>
                    {
                        var sprite = o as Sprite;
                        UGUITools.SetSprite(img, sprite);
                    }, "");

                    img.gameObject.SetActive(true);
                    // Assigning the handler replaces the one from an earlier Set, and it captures
                    // this slot's itemId, so the tip shows the current item.
                    UIButton.Get(img.gameObject)._onClick = (GameObject goImg) =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemId, ItemMenuType.None, TipCloseOptions.Out);
                    };
                }     
            }
            else
            {
                img.gameObject.SetActive(false);
            }
        }
    }

    public bool IsVisible
    {
        get { return _go.activeSelf; }
        set
        {
            _go.SetActive(value);
            // Hiding clears the stored player info; showing keeps whatever Set stored.
            if (!value) _info = null;
        }
    }

    game_common.net_msg.MobaBattlePlayerSceneInfo _info;
}
