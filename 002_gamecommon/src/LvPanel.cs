/*
 * Hosts the level-boost tab, linking a left button column to a right item list. The right panel is
 * built first, because constructing the left panel immediately selects its first range and calls
 * UpdateRightPanel.
 */
using UnityEngine;

public class LvPanel
{
    private GameObject _go;
    private GameObject _leftGo;
    private GameObject _rightGo;

    private LvLeftPanel _leftPanel;
    private LvRightPanel _rightPanel;
    public LvPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _leftGo = UGUITools.Find(_go, "left");
        _rightGo = UGUITools.Find(_go, "right");
        // The order matters: LvLeftPanel calls UpdateRightPanel while it is still being
        // constructed.
        _rightPanel = new LvRightPanel(_rightGo);
        _leftPanel = new LvLeftPanel(_leftGo,this);
    }

    public void UpdateRightPanel(int startLv, int endLv)
    {
        // Returns quietly if the right panel is not yet built.
        if (_rightPanel != null)
        {
            _rightPanel.Update(startLv,endLv);
        }
    }

    public void Update()
    {
    }

    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }
}
