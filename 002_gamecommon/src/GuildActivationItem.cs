/*
 * Two guild activation rows. GuildActivationItem shows a reward owner's name with the icon and
 * bracketed name of an item taken from the constant config, and opens an item tip when the icon or
 * name is clicked. GuildActivationRankitem writes a rank number, member name and activation value
 * into three texts. Both look up their Text children in InitView, so SetInfo has to come after it.
 */
using UnityEngine.UI;
using BRIBETEC.UI;
using game_common;
using game_common.net_msg;
using UnityEngine;

public class GuildActivationItem : BaseSubView
{
    private IconHelper _itemIcon;
    private Text _itemName;
    private Text _memberName;

    private GuildRewardItemInfo _info;

    protected override void InitView()
    {
        base.InitView();
        _itemIcon = new IconHelper(GetComponent<Image>("Image"),true);

        _itemName = GetComponent<Text>("itemName");
        // The name text must receive raycasts for the UIEventListener click set in InitEvent to
        // fire.
        _itemName.raycastTarget = true;
        _memberName = GetComponent<Text>("name");
    }

    public void SetInfo(GuildRewardItemInfo info)
    {
        // The info is stored before the null check, so a null call also makes later clicks do
        // nothing.
        _info = info;
        if (info == null)
        {
            return;
        }
        _memberName.text = info.ownner_name;
        // The displayed item comes from constant config entry 1038, not from the reward info.
        int itemId = (int)ConfigManager.GetConfig<ConfigConstconfig>(1038).ConstValue;
        ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(itemId);
        if (itemBase == null)
        {
            Log.LogError("未找到物品id = " + itemId);
            return;
        }
        string iconUrl = itemBase.Icon;
        _itemIcon.SetIcon(iconUrl, "");
        _itemName.text = "[" + itemBase.ItemName + "]";
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _itemIcon.SetClickEvent(OnClickHandler);
        UIEventListener.Get(_itemName.gameObject)._onClick = OnClickHandler;
    }

    private void OnClickHandler(GameObject go)
    {
        if (_info != null)
        {
            // The tip is opened for the reward's own item_id.
            ViewManager.Get<WndTemplateItemTip>().Show(_info.item_id, ItemMenuType.None, TipCloseOptions.Out);
        }
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _itemIcon.Dispose();
    }
}

public class GuildActivationRankitem : BaseSubView
{
    private Text _numTxt;
    private Text _nameTxt;
    private Text _activation;

    protected override void InitView()
    {
        base.InitView();
        _numTxt = GetComponent<Text>("num");
        _nameTxt = GetComponent<Text>("name");
        _activation = GetComponent<Text>("activation");
    }

    public void SetInfo(int index, string name, int activation)
    {
        _numTxt.text = index.ToString();
        _nameTxt.text = name;
        _activation.text = activation.ToString();
    }
}
