/*
 * Runs the page shown while the loaded ship waits to depart. It shows one award item taken from a
 * constant config, and its button sends the model's start-boat request. Setting the page active
 * refreshes the item; setting it inactive does nothing extra.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 等待发车界面
/// </summary>
public class ShipLastNoStartoffView : BaseSubView
{
    private Button _btn_get_award;
    private TemplateItemCell _awardItem;

    public ShipLastNoStartoffView(GameObject go)
        : base(go)
    {
        _btn_get_award = this.GetComponent<Button>("btn_get_award");
        _btn_get_award.onClick.AddListener(this.OnClickGetAward);

        _awardItem = new TemplateItemCell();
        _awardItem.go = this.GetGameObject("awardItem");
    }

    /// <summary>
    /// 点击领取物品
    /// </summary>
    private void OnClickGetAward()
    {
        ModelManager.Get<ShipModel>().MsgRequestStartBoat();
    }

    /// <summary>
    /// 显示或隐藏
    /// </summary>
    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            base.isActive = value;
            if (value)
            {
                this.UpdateView();
            }
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    private void UpdateView()
    {
        ShipModel sm = ModelManager.Get<ShipModel>(); 
        ConfigConstconfig _cfgAwardItem = ConfigManager.GetConfig<ConfigConstconfig>(11030);
        if (_awardItem == null)
        {
            return;
        }
        // The item's template id is the ConstValue of constant config 11030, cast to int, and the
        // count is fixed at 1.
        _awardItem.templateId = (int)_cfgAwardItem.ConstValue;
        _awardItem.count =1;
        _awardItem.alpha = 1f;
    }
}
