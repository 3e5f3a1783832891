/*
 * Draws the guild manor battle minimap: one marker per tower in the model's tower list, plus a
 * marker for the player's own role. Tower markers and the self marker are both placed through
 * WorldPos2UIPos, so they share one map coordinate space. A timer moves the self marker; OnShow
 * starts it and OnHide stops it. Fight-info update events flip the map for the top camp and
 * refresh each tower's fill. OnDispose releases the tower items and the timer.
 */
using BRIBETEC.Base;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Linq;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using System;

public class GuildmanorMapPanel : PanelBase {
    private GuildManorModel _guildManorModel;
    private GuildManorMsg _guildManorMsg;
    private List<TowerItem> _towerList;
    private RectTransform _rtMap, _imgSelf;
    private Timer _selfPosTimer;
    public GuildmanorMapPanel(GameObject basePanel)
        : base(basePanel) {
    }

    protected override void Init() {
        base.Init();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guildManorMsg = ModelManager.Get<GuildManorMsg>();

        _rtMap = _basePanel.Search<RectTransform>("map");
        GameObject _towItemObj = _basePanel.Search("map/tower");

        // Each tower is a clone of the "map/tower" template, parented under the map. ToList forces
        // the lazy Select, so the clones are made once, here.
        _towerList = _guildManorModel.MobaHelper.TowerList.Select<GuildManorTowerVo, TowerItem>(
            v => {
                GameObject go = UnityEngine.Object.Instantiate<GameObject>(_towItemObj);
                _rtMap.AddChild(go);
                return new TowerItem(go, v);
            }).ToList();

        _imgSelf = _rtMap.Search<RectTransform>("imgSelf");
        _selfPosTimer = new Timer();
        // The timer is only configured here, with a 0.5 interval and true passed as its flag. The
        // callback maps the main role's world position into map space.
        _selfPosTimer.Set(0.5f, i => {
            Vector3 roleWorldPos = RoleControl.MainRole.GetPos();
            _imgSelf.anchoredPosition = _guildManorModel.MobaHelper.WorldPos2UIPos(roleWorldPos);
        }, true);
    }

    void UpdateTowerList() {
        // For the top camp the map is turned so that this side appears at the bottom. Euler(180,
        // 180, 0) gives the same orientation as a 180-degree turn about z. Setting each tower's z
        // to 180 turns its icons upright again.
        int camp = _guildManorModel.MobaHelper.MyCamp == CampEnum.Top ? 180 : 0;
        _rtMap.localRotation = Quaternion.Euler(new Vector3(camp, camp));
        _towerList.Foreach(v => {
            v.Update();
            v.Rotation(camp);
        });
    }



    void ListenGuildManorFightInfoUpdate(object obj) {
        UpdateTowerList();
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnGuildManorFightInfoUpdate, ListenGuildManorFightInfoUpdate);
    }

    protected override void OnShow() {
        base.OnShow();
        _selfPosTimer.Start(true);
    }

    protected override void OnHide() {
        base.OnHide();
        _selfPosTimer.Stop();
    }

    public override void OnViewShow() {
        base.OnViewShow();
    }

    public override void OnViewHide() {
        base.OnViewHide();
    }

    protected override void OnDispose() {
        base.OnDispose();
        // Disposing the items releases their IconHelpers. The list is then emptied so later calls
        // find nothing to touch.
        _towerList.ForeachDispose();
        _towerList.Clear();
        _selfPosTimer.Dispose();
    }

    private sealed class TowerItem : Disposable {
        private GameObject _go;
        private RectTransform _rt;
        private GuildManorTowerVo _vo;
        private readonly IconHelper _imgTowerBg, _imgTower;

        public TowerItem(GameObject go, GuildManorTowerVo vo) {
            _go = go;
            _vo = vo;
            _go.name = "tower" + vo.TowerId;
            _go.SetActive(true);
            _rt = _go.Search<RectTransform>();
            // A tower's Pos is two-dimensional: its y is used as world z, at height 0, before
            // mapping onto the minimap.
            _rt.anchoredPosition = ModelManager.Get<GuildManorModel>().MobaHelper.WorldPos2UIPos(new Vector3(vo.Pos.x, 0, vo.Pos.y));
            _imgTowerBg = new IconHelper(_go.Search<Image>("towerbg"), true);
            _imgTower = new IconHelper(_go.Search<Image>("tower"), true);

            _imgTowerBg.SetIcon("ui/guildmanor", vo.IconBg);
            _imgTower.SetIcon("ui/guildmanor", vo.Icon);
        }

        public void Update() {
            // BooldPercent drives the fill directly, so it is read on the 0 to 1 fillAmount scale.
            _imgTower.GetIconImage().fillAmount = _vo.BooldPercent;
        }


        public void Rotation(float z) {
            _rt.localRotation = Quaternion.Euler(new Vector3(0, 0, z));
        }

        protected override void OnDispose() {
            base.OnDispose();
            _imgTowerBg.Dispose();
            _imgTower.Dispose();
        }
    }

}
