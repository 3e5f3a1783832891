/*
 * Camp tab view whose init and refresh both defer to the base tab, which activates its root
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 阵营的界面视图
/// </summary>
public class CampInfoWnd : BaseChatTabWnd
{
    public override void InitView(GameObject go)
    {
        base.InitView(go);
    }

    public override void UpdateView()
    {
        base.UpdateView();
    }
}
