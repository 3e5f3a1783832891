/*
 * A chat tab for system messages whose UpdateView only re-activates the root object, without
 * calling the base UpdateView.
 */
using System.Collections.Generic;
using UnityEngine;

public class SystemInfoWnd : BaseChatTabWnd
{
    private List<SystemInfoItemView> _sysItemViewList = new List<SystemInfoItemView>();
    public override void InitView(GameObject go)
    {
        base.InitView(go);
    }

    public override void UpdateView()
    {
        _go.SetActive(true);
    }
}
