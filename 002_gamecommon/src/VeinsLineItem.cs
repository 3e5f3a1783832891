/*
 * Places one connecting line of the chart and shows it only for links the player has reached.
 * SetData unpacks position, rotation and width from a Vector4 and writes them to the transforms
 * through cached vectors. It then compares the given level with the Level of the player's current
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class VeinsLineItem
{
    private GameObject _panel;
    RectTransform _rectTransform;
    Image _line;

    private VeinsModel _veinsModel;
    private ConfigVeins _baseData;
    private int _level;
    private Vector2 _pos;
    private Vector2 _size;
    private Vector3 _eulerAngle;
    private float _zRotate;
    private float _width;

    public VeinsLineItem(GameObject go)
    {
        _veinsModel = ModelManager.Get<VeinsModel>();
        _panel = go;
        _rectTransform = _panel.GetComponent<RectTransform>();
        _line = _panel.GetComponent<Image>("line");
        _pos = Vector2.zero;
        _size = Vector2.one;
        _eulerAngle = Vector3.zero;
    }

    /// <summary>
    /// The Vector4 packs the anchored position in x and y, the rotation around z in degrees in z,
    /// and the line width in w. The line height is fixed at 13.
    /// </summary>
    public void SetData(int stateLevel,Vector4 pos)
    {
        _level = stateLevel;
        _baseData = _veinsModel.GetVeinsBaseData(_veinsModel.VeinsId);
        _pos.x = pos.x;
        _pos.y = pos.y;
        _zRotate = pos.z;
        _width = pos.w;
        _size.x = _width;
        _size.y = 13;
        _eulerAngle.x = 0;
        _eulerAngle.y = 0;
        _eulerAngle.z = _zRotate;
        _rectTransform.anchoredPosition = _pos;
        _line.rectTransform.eulerAngles = _eulerAngle;
        _line.rectTransform.sizeDelta = _size;
        // A line shows only when stateLevel is below the current Level, one step behind the dot
        // check in VeinsStateItem. For Level 5, lines up to 4 show while dots up to 5 light.
        if (_level <= _baseData.Level - 1)
        {
            Util.SetActiveExt(_line.gameObject, true);
        }
        else
        {
            Util.SetActiveExt(_line.gameObject, false);
        }
    }

    public void Dispose()
    {
        
    }
}
