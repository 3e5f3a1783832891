/*
 * Positions a tip RectTransform in UI coordinates whose origin is the screen centre, keeping it
 * inside the UI bounds. UpdatePos follows the mouse (or a given x, y) and flips sides when the tip
 * would cross an edge. UpdatePosByItemTip places a tip beside the visible WndItemTip and returns
 * false when there is none.
 */
using UnityEngine;
public static class TipUtil
{
    // 鼠标位置
    public static void UpdatePos(RectTransform rt, float width, float height, bool autoAdjust = true, float x = 0, float y = 0)
    {
        if (autoAdjust)
        {
            // The mouse position is converted to UI space and shifted so that (0,0) is the centre;
            // when autoAdjust is false, the caller's x and y are used unchanged.
            Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
            x = pos.x - GlobalDefine.UI_WIDTH / 2;
            y = pos.y - GlobalDefine.UI_HEIGHT / 2;
        }

        // Past the right edge, tips at least half the UI wide are pinned to the right edge, and
        // narrower ones flip left of the point. With half-width H, x = H-100 and width 300 becomes
        // H-420.
        if (x + width + GAP > GlobalDefine.UI_WIDTH / 2)
        {
            if (width >= GlobalDefine.UI_WIDTH / 2)
            {
                x = GlobalDefine.UI_WIDTH / 2 - width - GAP;
            }
            else
            {
                x = x - width - GAP;
            }
        }
        else
        {
            x += GAP;
        }

        if (x <= -GlobalDefine.UI_WIDTH / 2 + GAP)
        {
            x = -GlobalDefine.UI_WIDTH / 2 + GAP;
        }

        // y is the top edge, with the tip reaching down by height. If the bottom would leave the
        // screen, the tip flips above the point; tall tips are instead set so their bottom sits
        // GAP above the bottom edge.
        if (y - height - GAP < -GlobalDefine.UI_HEIGHT / 2)
        {
            if (height >= GlobalDefine.UI_HEIGHT / 2)
            {
                y = height - GlobalDefine.UI_HEIGHT / 2 + GAP;
            }
            else
            {
                y = y + height + GAP;
            }
        }
        else
        {
            y -= GAP;
        }

        // A final clamp keeps the top at least GAP below the top edge.
        if (y >= GlobalDefine.UI_HEIGHT / 2 - GAP)
        {
            y = GlobalDefine.UI_HEIGHT / 2 - GAP;
        }

        UIUtil.SetXY(rt, x, y);
    }
    static float GAP = 20f;  // 超过边缘距离



    private static float GAP_TO_BORDER = 15f;  //离边界间隔
    private static float GAP_TO_ITEM_TIP = 5f; //离item tips 间隔;

    /// <summary>
    /// 返回：是否成功更新位置
    /// </summary>
    public static bool UpdatePosByItemTip(RectTransform rt, float width, float height)
    {
        WndItemTip itemTip = ViewManager.Get<WndItemTip>();
        if (itemTip == null || itemTip.IsVisible == false)
            return false;

        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        pos.x = pos.x - GlobalDefine.UI_WIDTH / 2;
        pos.y = pos.y - GlobalDefine.UI_HEIGHT / 2;
        float x;
        // With the mouse on the left half, this tip goes right of the item tip, otherwise left;
        // each side is then clamped to the screen.
        if (pos.x < 0)
        {
            x = itemTip.x + itemTip.width + GAP_TO_BORDER;
            if (x + width > GlobalDefine.UI_WIDTH / 2)
            {
                x = (GlobalDefine.UI_WIDTH / 2 - width) + GAP_TO_ITEM_TIP;
            }
        }
        else
        {
            x = itemTip.x - width - GAP_TO_BORDER;
            if (x < -GlobalDefine.UI_WIDTH / 2)
            {
                x = -GlobalDefine.UI_WIDTH / 2 + GAP_TO_BORDER;
            }
        }

        // The vertical position comes from the item tip's y and both heights, then it is clamped
        // so top and bottom stay inside with a 15 border.
        float y = itemTip.y - itemTip.height / 2 + height / 2;

        if (y > GlobalDefine.UI_HEIGHT / 2)
        {
            y = GlobalDefine.UI_HEIGHT / 2 - GAP_TO_BORDER;
        }
        if (y - height < -GlobalDefine.UI_HEIGHT / 2)
        {
            y = -GlobalDefine.UI_HEIGHT / 2 + height + GAP_TO_BORDER;
        }

        UIUtil.SetXY(rt, x, y);

        return true;
    }
}
