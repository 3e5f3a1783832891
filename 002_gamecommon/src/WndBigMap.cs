/*
 * Big map window: clicking a scene icon or the career room sends the player to another scene, and
 * the change button swaps to the small map. Scene icons are wired by index up to the number of
 * ConfigBigmapsceneid entries, and a click reads that index back to look up the target scene id.
 * Every travel request goes through ChangeScene, which checks the transfer rules and asks
 * SceneModel to move the player, hiding the window in the completion callback. The window also
 * hides whenever a scene finishes initializing. A guide effect on the change button is shown until
 * the button is clicked, which is remembered per role in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class WndBigMap : WndBase
{
    GameObject _goEffect;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        // Any scene-inited event closes the window if it is open, including the one that follows a
        // transfer started here.
        EventManager.Regist(EventEnum.onSceneInited, OnChangeScene);
    }
    protected override void InitUI()
    {
        base.InitUI();
        GameObject go = null;

        go = (GetChildTransform("imgBg0")).gameObject;
        UIEventListener.Get(go)._onClick = OnBg0Click;

        go = (GetChildTransform("btnChange")).gameObject;
        UIEventListener.Get(go)._onClick = OnBtnChangeClick;
        UIButton.Get(go);

        go = GetChildTransform("btnClose").gameObject;
        UIEventListener.Get(go)._onClick = OnCloseClick;

        Transform tran=null;
        UIEventListener lis = null;
        // Children must be named imgScene0 up to imgScene(count-1); the loop index is stored as
        // the listener parameter and is used as the config id in OnIconClick.
        int ct = ConfigManager.GetConfigs<ConfigBigmapsceneid>().Count;
        for (int i = 0; i < ct; i++)
        {
            tran = GetChildTransform("imgScene" + i);
            lis = UIEventListener.Get(tran.gameObject);
            lis._param = i;
            lis._onClick = OnIconClick;
        }

        go = (GetChildTransform("imgCareerRoom")).gameObject;
        UIEventListener.Get(go)._onClick = OnCareerRoomClick;
    }

    private void OnChangeScene(object obj)
    {
        if(IsVisible)
        {
            IsVisible = false;
        }
    }

    private void OnCareerRoomClick(GameObject go)
    {
        RoleSelfData data = RoleControl.SelfData;
        if(data == null || data.SyncData == null)
        {
            Log.LogError("角色数据异常");
            return;
        }
        int id = data.SyncData.model_id;
        ConfigCareerconfig cfg = ConfigManager.GetConfig<ConfigCareerconfig>(id);
        if (cfg == null)
        {
            Log.LogError("ConfigCareerconfig表没有改id: " + id);
            return;
        }

        int transporter = 0;
        // Maps the role's career to a fixed transporter scene id. An unlisted career leaves the
        // value at 0, which is logged and stops the transfer.
        switch (cfg.CareerId)
        {
            case 1000:
                transporter = 122;
                break;
            case 2000:
                transporter = 124;
                break;
            case 3000:
                transporter = 125;
                break;
            case 4000:
                transporter = 123;
                break;
            case 5000:
                transporter = 126;
                break;
            default:
                break;
        }

        if(transporter == 0)
        {
            Log.LogError("0 == transporterId,careerId: " + cfg.CareerId);
            return;
        }

        ChangeScene(transporter);
    }

    void OnIconClick(GameObject go)
    {
        // A dead role cannot travel; this is checked before the config is read.
        if (RoleControl.MainRole.RoleBaseData.IsDead)
        {
            QuickTips.ShowErrorMsg(1022);
            return;
        }
        UIEventListener lis = UIEventListener.Get(go);
        int id = (int)lis._param;
        int transporter = ConfigManager.GetConfig<ConfigBigmapsceneid>(id).sceneId;

        // A config entry with scene id 0 has no destination and only shows a tip.
        if (transporter == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001373));
            return;
        }
        ChangeScene(transporter);
    }

    private void ChangeScene(int transporter)
    {
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        if (RoleControl.MainRole.RoleBaseData.playerState == PlayerState.Collect)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001374));
            return;
        }

        // Travel is skipped when the player is already in the target scene; the window closes only
        // when the pass finishes, through the callback.
        if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId != transporter)
        {
            Action callback = () =>
            {
                IsVisible = false;
            };
            SceneModel sceneModel = ModelManager.Get<SceneModel>();
            sceneModel.PassPlayer(transporter, Vector3.zero, callback,ScenePassPlayerType.Normal,false);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000380));
        }
    }

    void OnBtnChangeClick(GameObject go)
    {
        if (null != _goEffect)
        {
            // Clicking writes the key, so TryShowEffect does not add the effect again for this
            // role.
            string effectKey = string.Format("{0}_{1}_guide_effect",this.ToString(),RoleControl.MainRole._id);
            PlayerPrefs.SetInt(effectKey, 1);
            GameObject.Destroy(_goEffect);
        }

        WndSmallMap smallMap = ViewManager.Get<WndSmallMap>();
        if (!smallMap.HasSmallMap)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001375));
        }
        else
        {
            IsVisible = false;
            smallMap.IsVisible = true;
        }
    }

    void OnBg0Click(GameObject go)
    {
        IsVisible = false;
    }
    void OnCloseClick(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        TryShowEffect();
    }

    void TryShowEffect()
    {
        string effectKey = string.Format("{0}_{1}_guide_effect",this.ToString(),RoleControl.MainRole._id);

        if (!PlayerPrefs.HasKey(effectKey))
        {
             // The effect is added only if no click has been recorded, no effect is already
             // present, and the role is at level 15 or higher.
             if(null == _goEffect && RoleControl.SelfData.SyncData.player.level >= 15)
             {
                // create effect;
                 string path = "sfx/prefabs/ui_dituzhiyin_2";
                 string objName = "btnChange";
                 AddEffect(path,objName, Vector2.zero,go=> _goEffect = go);
             }
        }
    }
}

/*
 * 大地图
 * 
*/
