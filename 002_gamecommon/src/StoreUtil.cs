/*
 * Holds store-wide constants (first-level tab IDs, tab and sub-tab limits, buy limit, layout
 * offsets) and a helper that sets a currency icon. SetShopMoneyIcon treats moneyType as a currency
 * ID when ConfigItemmoney has a row for it, and lets MoneyUtil set the sprite. Otherwise it looks
 * moneyType up as an item and loads that item's icon asynchronously.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoreUtil
{
    public const int Store_Tab_YuanBao = 3;

    public const int Store_Tab_BindYuanBao = 5;

    public const int Store_Tab_GoldCoin = 1;

    public const int Store_Tab_Change = 2;

    /// <summary>
    /// Tab 4 is the ID that Store sorts last among the first-level tabs.
    /// </summary>
    public const int Store_Tab_Limit = 4;

    /// <summary>
    /// 一级标签最多4个
    /// </summary>
    public const int MAX_TAB_NUM = 4;

    /// <summary>
    /// 二级标签最多6个
    /// </summary>
    public const int MAX_SUBTAB_NUM = 6;

    /// <summary>
    /// 二级标签没有二级标签时，三级标签可以放置的最大坑位
    /// </summary>
    public const int MAX_DES_TXT_NUM = 4;

    /// <summary>
    /// 限购数量
    /// </summary>
    public const int MAX_BUY_NUM = 99;

    /// <summary>
    /// 默认的买量x位置
    /// </summary>
    public const float BUY_DEFAULT_X = 101f;

    /// <summary>
    /// 滚轮商城的买量x位置
    /// </summary>
    public const float BUY_CENTER_X = 7f;

    /// <summary>
    /// Horizontal distance per sub-tab that StoreListView adds to the description text's X
    /// position.
    /// </summary>
    public const int TAB_BTN_OFFSET = 160;

    /// <summary>
    /// 设置商城货币图标
    /// </summary>
    /// <param name="moneyIcon"></param>
    /// <param name="moneyType"></param>
    public static void SetShopMoneyIcon(Image moneyIcon, int moneyType)
    {
        ConfigItemmoney itemmoney = ConfigManager.GetConfig<ConfigItemmoney>(moneyType);
        //传入货币ID直接配置图片
        //传入Type类型
        if(itemmoney != null)
        {
            MoneyUtil.GetMoneyIconSprite(moneyIcon, moneyType);
        }
        else
        {
            ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(moneyType);
            if(item != null)
            {
                string path = item.Icon;
                ResourceManager.LoadAsset(path, delegate (UnityEngine.Object obj, string p) {
                    Sprite sp = obj as Sprite;
                    // The load completes later, so both the sprite and the target Image are
                    // checked before use.
                    if (null == sp || null == moneyIcon)
                    {
                        return;
                    }
                    UGUITools.SetSprite(moneyIcon, sp);
                });
            }
        }
    }
}
