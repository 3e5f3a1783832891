/*
 * Shows one artifact's name and a 3D weapon model under the weaponPos node. SetData writes the
 * name and passes the config's Display string to SetWeaponModel. That method resolves a prefab
 * path through ArtifactModel, replaces any earlier UIComModel and creates the new model with a
 * career-based scale. Once the model loads, a callback shifts one axis of its position using
 * ArtifactModel.GetPos and raises the render queue of the non-weapon renderers.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 神器手指页签-子页签item
/// </summary>
public class ArtifactFingerPageItem : UIHelper
{
    private GameObject _root;
    private GameObject _weaponPosGo;
    private Text _weaponNameText;
    private UIComModel _uiModel;
    private ConfigArtifactupgrade _data;

    public ArtifactFingerPageItem(GameObject go)
    {
        _root = go;
        _weaponPosGo = Search(_root, "weaponPos");
        _weaponNameText = Search<Text>(_root, "weaponName");
    }

    public void SetData(ConfigArtifactupgrade data)
    {
        _data = data;
        _weaponNameText.text = _data.ArtifactName;
        SetWeaponModel(_data.Display);
    }

    private void SetWeaponModel(string url)
    {
        string path = ModelManager.Get<ArtifactModel>().GetWeaponModelUrl(url);
        if (_root != null)
        {
            // The old model is released before a new one is created, so repeated SetData calls
            // leave one model on the node.
            DisposeUIModel();
            _uiModel = UGUITools.AddMissingComponent<UIComModel>(_weaponPosGo);
            _uiModel.SetParam(450, 450, new Vector3(0f, 0f, 0f));
            float scale = ModelManager.Get<ArtifactModel>().GetScale();
            Vector2 posInfo = ModelManager.Get<ArtifactModel>().GetPos();
            // When the prefab path has no asset, the Display of upgrade config 12000 is used if
            // the role's career is 2000, otherwise that of config 13000.
            if (!ResourceManager.HasAssets(path))
            {
                int id = RoleControl.SelfData.SyncData.career == 2000 ? 12000 : 13000;
                string display = ConfigManager.GetConfig<ConfigArtifactupgrade>(id).Display;
                path = ModelManager.Get<ArtifactModel>().GetWeaponModelUrl(display);
            }
            float animationRotateY = 0f;
            float animationRotateX = -105f;
            _uiModel.CreateModel(path, 15, false, scale, false, () =>
            {
                Vector3 pos = _uiModel.GetPosition();
                // posInfo[0] picks the axis and posInfo[1] the value: for (2, 1.6) from GetPos the
                // model's y becomes 1.6, and any code other than 1 or 2 sets z.
                if ((int)posInfo[0] == 1)
                {
                    pos.x = posInfo[1];
                }
                else if ((int)posInfo[0] == 2)
                {
                    pos.y = posInfo[1];
                }
                else
                {
                    pos.z = posInfo[1];
                }
                _uiModel.SetPosition(pos);
                ModelManager.Get<ArtifactModel>().ChangeRenderqueue(_uiModel.modelGo);
            }, animationRotateX, animationRotateY,
            UIComModel.AnimationType.OnlyShow, true, null);
        }
    }

    public void DisposeUIModel()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }

    public void Reset()
    {
        DisposeUIModel();
    }

    public void Dispose()
    {
        DisposeUIModel();
        if (null != _uiModel)
        {
            GameObject.Destroy(_uiModel);
        }
    }
}
