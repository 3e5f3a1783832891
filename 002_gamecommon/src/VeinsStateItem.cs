/*
 * Places one dot of the chart and shows either a lit icon or a gray icon, depending on whether its
 * level is reached. SetData reads the player's current entry, picks the lit sprite by that entry's
 * Section, and compares the given level with Level.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class VeinsStateItem
{
    private GameObject _panel;
    RectTransform _rectTransform;
    Image _dotIcon;
    Image _grayIcon;

    private VeinsModel _veinsModel;
    private ConfigVeins _baseData;
    private int _level;

    public VeinsStateItem(GameObject go)
    {
        _veinsModel = ModelManager.Get<VeinsModel>();
        _panel = go;
        _rectTransform = _panel.GetComponent<RectTransform>();
        _dotIcon = _panel.GetComponent<Image>("state1");
        _grayIcon = _panel.GetComponent<Image>("state0");
    }

    public void SetData(int stateLevel,Vector2 pos)
    {
        _level = stateLevel;
        _baseData = _veinsModel.GetVeinsBaseData(_veinsModel.VeinsId);
        _dotIcon.SetImage("ui/veins", string.Format("veins_dot{0}", _baseData.Section));
        _rectTransform.anchoredPosition = pos;
        // Dots with stateLevel up to and including the current Level are lit. For Level 3, dots 1
        // to 3 light and the rest stay gray.
        if (_level <= _baseData.Level)
        {
            SetActState(true);
        }
        else
        {
            SetActState(false);
        }
    }

    /// <summary>
    /// Exactly one of the two icons is active at a time.
    /// </summary>
    public void SetActState(bool act)
    {
        Util.SetActiveExt(_dotIcon.gameObject, act);
        Util.SetActiveExt(_grayIcon.gameObject, !act);
    }

    public void Dispose()
    {
        
    }
}
