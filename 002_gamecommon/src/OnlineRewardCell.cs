/*
 * Shows one online reward slot. SetInfo puts a template id and a count into a TemplateItemCell
 * bound to this view's own GameObject, and SetRewardStatus switches the claimed or claimable image
 * and greys the whole slot once it is claimed.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 在线奖励格子
/// </summary>
public class OnlineRewardCell : BaseSubView
{
    /// <summary>奖励格子信息</summary>
    private TemplateItemCell _cell;
    /// <summary>已领取图片</summary>
    private Image _hasGetImg;
    /// <summary>可领取图片</summary>
    private Image _canGetImg;
    /// <summary>是否灰色</summary>
    private bool _isGray;
    public bool isGray
    {
        get
        {
            return _isGray;
        }
        set
        {
            // An unchanged value returns early, so the grey effect is not applied again on every
            // status update.
            if (_isGray == value)
            {
                return;
            }
            _isGray = value;
            UGUITools.SetGray(this.gameObject, value, null);
        }
    }

    protected override void InitView()
    {
        base.InitView();
        _cell = new TemplateItemCell();
        _cell.setNative = false;
        _cell.go = this.gameObject;
        _hasGetImg = GetComponent<Image>("hasGet");
        _canGetImg = GetComponent<Image>("canGet");
        _isGray = false;
    }

    /// <summary>
    /// 设置格子信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="count"></param>
    public void SetInfo(int id, int count)
    {
        _cell.templateId = id;
        _cell.count = count;
    }

    /// <summary>
    /// Status 1 shows the claimable image, and status 2 shows the claimed image and greys the slot.
    /// Any other value hides both images and removes the grey.
    /// </summary>
    public void SetRewardStatus(int status)
    {
        _hasGetImg.gameObject.SetActive(status == 2);
        _canGetImg.gameObject.SetActive(status == 1);
        isGray = status == 2;
    }
}
