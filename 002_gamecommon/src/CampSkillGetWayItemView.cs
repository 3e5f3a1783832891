/*
 * One row in a list of ways to get an item: it shows a description and a button label, and a click
 * hides the skill-learn window and passes the item's config and stored deploy data to
 * ItemUseUtil.HandleItemDeploy. SetInfo has to run before any click, because it stores the deploy
 * data, item id and cross-server flag that the click handler reads.
 */
using UnityEngine.UI;
using UnityEngine;

public class CampSkillGetWayItemView : BaseSubView
{
    private GameObject _button;
    private Text _desTxt;
    private Text _btnTtx;
    private int _itemId;

    private bool _notShowInCrossServer;

    ItemDeploy _deploy;

    protected override void InitView()
    {
        base.InitView();
        _button = GetGameObject("goBtn");
        _desTxt = GetComponent<Text>("getWay");
        _btnTtx = GetComponent<Text>("goBtn/Text");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_button)._onClick = OnBtnClick;
    }

    public void SetInfo(string des, string btnName, ItemDeploy deploy, int itemId,bool crossServer)
    {
        _desTxt.text = des;
        _btnTtx.text = btnName;
        _deploy = deploy;
        _itemId = itemId;
        _notShowInCrossServer = crossServer;


        // Graying the button only changes how it looks. OnBtnClick runs the same check again, so a
        // click on a gray button shows tip 109001 and does nothing else.
        if (_notShowInCrossServer && RoleControl.SelfData.isInCrossServer)
        {
            UGUITools.SetGray(_button.gameObject, true);
        }
        else
        {
            UGUITools.SetGray(_button.gameObject, false);
        }
    }

    private void OnBtnClick(GameObject go)
    {
        if (_notShowInCrossServer && RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(109001);//THERE_NO_CROSS_SERVER_OP
            return;
        }

        ViewManager.Get<WndSkillLearn>().IsVisible = false;
        ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(_itemId);
        ItemUseUtil.HandleItemDeploy(configItemBase, _deploy);


    }
}
