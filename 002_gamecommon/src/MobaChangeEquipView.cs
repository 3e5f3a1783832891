/*
 * Switches an equipment panel between two sub-pages: the equipment selection view and the
 * other-player equipment view, with a tips view and the player's own selection view built
 * alongside. InitView wraps each child GameObject once and hooks up the reset and page-switch
 * buttons. Setting isActive runs OnShow before the base flag changes. OnShow clears the tips, sets
 * MobaControl's selected item id to -1 and calls UpdateView, which opens exactly one of the two
 * sub-page views according to SubPage.
 */
using UnityEngine;
public class MobaChangeEquipView : BaseSubView
{
    /// <summary>
    /// UpdateView treats every value other than Select as the other-player page, so
    /// ClickChangeSubPage flips between just those two states.
    /// </summary>
    private MobaChangeEquipSubPage SubPage;

    private MobaSelectEquipView selectEquipView;
    private MobaSelectEquipTipsView selectEquipTipsView;
    private MobaSelfSelectEquipView selfSelectEquipView;
    private MobaSelectMasterEquipView selectMasterEquipView;
	

    public MobaChangeEquipView(GameObject go) : base(go)
    { }
    protected override void InitView()
    {
        selectEquipView = new MobaSelectEquipView(GetGameObject("equipBag"));
        selectEquipTipsView = new MobaSelectEquipTipsView(GetGameObject("tips"));
        selfSelectEquipView = new MobaSelfSelectEquipView(GetGameObject("self"));
        selectMasterEquipView = new MobaSelectMasterEquipView(GetGameObject("otherPlayerEquip"));
        UIButton.Get(GetGameObject("reset"))._onClick = ClickReset;
        UIButton.Get(GetGameObject("openOtherPlayerEquip"))._onClick = ClickChangeSubPage;
    }

    private void ClickReset(GameObject go)
    {
        selfSelectEquipView.ResetOriginSelect();
    }

    private void UpdateView()
    {
        if (SubPage == MobaChangeEquipSubPage.Select)
        {
            selectEquipView.Open(true);
            selectMasterEquipView.Open(false);
        }
        else
        {
            selectEquipView.Open(false);
            selectMasterEquipView.Open(true);
        }
    }

    private void ClickChangeSubPage(GameObject go)
    {
        if (SubPage == MobaChangeEquipSubPage.Select)
        {
            SubPage = MobaChangeEquipSubPage.OtherPlayer;
        }
        else
        {
            SubPage = MobaChangeEquipSubPage.Select;
        }
        UpdateView();
    }

    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            if (value)
            {
                OnShow();
            }
            else
            {
                OnHide();
            }
            base.isActive = value;
        }
    }

    private void OnShow()
    {
        selectEquipTipsView.Reset();
        ControlManager.Get<MobaControl>().curSelectItemId = -1;
        UpdateView();
    }
    private void OnHide()
    {
    }
    public void Open(bool isOpen)
    {
        isActive = isOpen;
    }
}
