/*
 * A trap role that, every 0.2 s in Update, measures the main role's squared XZ distance from the
 * trap. It sets _isIn when that distance is within _sqrCheckDis, which is 1, so one unit. Init
 * swaps in RoleTrapData, which InitData then reads for placement.
 */
using UnityEngine;

public class RoleTrap : RoleNpcBase
{
    private float _checkTime = 0f;
    public RoleTrapData RoleBaseData {
        get { return this._roleBaseData as RoleTrapData; }
    }

    public override void Init() {
        base.Init();
        this._roleBaseData = new RoleTrapData();
    }

    public override void InitData(ProtoBuf.Net.SyncObject syncData) {
        base.InitData(syncData);
        var position = RoleBaseData.SyncData.position;
        this.SetPosXZ(position.x, position.z);
        // Height comes from the scene at the synced x and z, not from the synced y.
        this.SetPosY(MapUtil.GetSceneY(position.x, position.z));
    }

    public override void Update() {
        this._checkTime -= Time.deltaTime;
        if (this._checkTime <= 0f) {
            this._checkTime = 0.2f;
            this.CheckInTransPort();
        }
    }

    private void CheckInTransPort() {
        var role = RoleControl.MainRole;
        if (role == null) {
            return;
        }

        var trapPos = this.GetPos();
        var rolePos = role.GetPos();

        var deltaX = rolePos.x - trapPos.x;
        var deltaZ = rolePos.z - trapPos.z;

        var sqrDistance = ((deltaZ * deltaZ) + (deltaX * deltaX));

        if (sqrDistance <= this._sqrCheckDis) {
            this._isIn = true;
            return;
        } 
        
        this._isIn = false;
    }

    private bool _isIn = true;
    private float _sqrCheckDis = 1f;
}
