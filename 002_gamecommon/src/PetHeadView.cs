/*
 * Head display for a fighting pet. It adds a background image, three bar groups that are shown or
 * hidden together, and a listener that sends head-frame clicks to RoleIconClickHandler.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetHeadView : BaseHeadView
{
    Image _bgImage;

    int _fightIndex; //幻兽上阵序号 从１～３
    GameObject _barBgGo;
    GameObject _energyBarGo;
    GameObject _bloodGo;

    public PetHeadView(GameObject go = null, int idx = 1)
        : base(go)
    {
        // The background image is read straight from go here, not in InitView.
        _bgImage = UGUITools.GetComponent<Image>(go, "headBg");
        _fightIndex = idx;
    }

    protected override void InitView()
    {
        base.InitView();
        _barBgGo = GetGameObject("bgs");
        _energyBarGo = GetGameObject("energyBar");
        _bloodGo = GetGameObject("blood");
        UIEventListener.Get(GetGameObject("headIconBg0"))._onClick = RoleIconClickHandler;
    }

    public void SetBarActiveState(bool isActive)
    {
        // Background, energy and blood groups always toggle together.
        _barBgGo.SetActive(isActive);
        _energyBarGo.SetActive(isActive);
        _bloodGo.SetActive(isActive);
    }

    public override void UpdateSelfInfo()
    {

    }

    void RoleIconClickHandler(GameObject go)
    {

    }
}
