/*
 * Shows the item icon inside a market row and carries that row's listing. SetBorder draws the
 * quality frame, falling back to the template's quality. A click on equipment or pets asks the
 * model for the listing's full details instead of opening the default tip. The equipment response
 * opens WndItemTip. Each instance registers its response handlers in Init and removes them in
 * OnDesroy, so those two calls must stay paired.
 */
using game_common.net_msg;
using UnityEngine;


public class StallNewTemplateItem : TemplateItemCell
{
    public StallItemSyncObj syncStruct;
    private StallNewModel _stallNewModel;

    public void OnDesroy()
    {
        base.OnDesroy();
        EventManager.UnRegist(EventEnum.OnStallNewResponseStallItemPet, OnStallNewResponseStallItemPet);
        EventManager.UnRegist(EventEnum.OnStallNewResponseStallItemEquip, OnStallNewResponseStallItemEquip);
    }

    /// <summary>
    /// A quality of 0 means the listing has no quality of its own, so the template's quality is
    /// used. Pets show quality as stars instead of a framed image.
    /// </summary>
    public void SetBorder(int quality, bool isPet = false)
    {
        if (quality == 0)
        {
            quality = template.Quality;
        }
        if (isPet)
        {
            PetUtil.ShowQualityByStar(cfe, quality, false, true);
            return;
        }
        Quality.ShowImageByQuality(cfe, quality, false);
    }

    protected override void Init()
    {
        base.Init();
        _stallNewModel = ModelManager.Get<StallNewModel>();
        EventManager.Regist(EventEnum.OnStallNewResponseStallItemPet, OnStallNewResponseStallItemPet);
        EventManager.Regist(EventEnum.OnStallNewResponseStallItemEquip, OnStallNewResponseStallItemEquip);
    }

    protected override void OnClick(GameObject go)
    {
        if (null == go)
        {
            Log.LogError("null == go");
            return;
        }
        // Without a bound listing or template the click does nothing, not even the default tip.
        if (syncStruct == null || template == null)
        {
            return;
        }
        if (template.Type == (int)ItemEnum.Equip) //装备
        {
            // The detail tip appears only when the response comes back through
            // OnStallNewResponseStallItemEquip.
            _stallNewModel.MsgRequestGetNewStallItemEquip(syncStruct);
        }
        else if (template.Type == (int)ItemEnum.Pet)
        {
            _stallNewModel.MsgRequestGetNewStallItemPet(syncStruct);
        }
        else
        {
            base.OnClick(go);
        }
    }

    private void OnStallNewResponseStallItemPet(object obj)
    {
    }

    /// <summary>
    /// The response is wrapped as ItemEquipInfo with the returned equipment data and template id,
    /// then shown with no menu and closes on an outside click.
    /// </summary>
    private void OnStallNewResponseStallItemEquip(object obj)
    {
        MsgResponseStallItemEquip vo = obj as MsgResponseStallItemEquip;
        EquipInfo equipInfo = vo.equipinfo;
        uint item_id = vo.item_id;
        ItemEquipInfo equipData = new ItemEquipInfo();
        equipData.equipInfo = equipInfo;
        equipData.templateId = (int)item_id;
        WndItemTip wndTip = ViewManager.Get<WndItemTip>();
        wndTip.Show(equipData, null, TipCloseOptions.Out, ItemMenuType.None);
    }
}
