using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 界面层级
/// </summary>
public class UILayer : MonoBehaviour
{
    /// <summary>
    /// Lowest layer that the back button closes (ViewManager.CloseTopWnd): popups and above, not the
    /// main UI.
    /// </summary>
    public const UIConfig.UILayer BUTTONS_MENU = UIConfig.UILayer.popup;

    private UIConfig.UILayer _config = UIConfig.UILayer.root;
    /// <summary>
    /// Setting Config renames the object from LayerConfig and caches the Canvas once; assigning
    /// root throws because it has no name entry.
    /// </summary>
    public UIConfig.UILayer Config
    {
        get { return _config; }
        set
        {
            _config = value;
            name = UIConfig.LayerConfig[_config];                          // 例如: ui_name
            if (null == _layerCanvas)
                _layerCanvas = gameObject.GetComponent<Canvas>();          // 获取canvas组件
        }
    }

    /// <summary>
    /// 显示隐藏界面
    /// </summary>
    /// <param name="value"></param>
    public void SetActive(bool value)
    {
        // Guards against the object having been destroyed, which Unity reports as false.
        if (gameObject)
        {
            gameObject.SetActive(value);
        }
    }

    private Canvas _layerCanvas;
    /// <summary>
    /// 保存子节点信息
    /// </summary>
    private List<WndBase> childList = new List<WndBase>();

    /// <summary>
    /// 添加子节点
    /// </summary>
    /// <param name="wnd"></param>
    public void AddChild(WndBase wnd)
    {
        // Duplicate adds are ignored so a window keeps a single slot in the sort order.
        if (childList.Contains(wnd))
            return;
        wnd.Parent = gameObject;
        childList.Add(wnd);
    }

    /// <summary>
    /// 移除子节点
    /// </summary>
    /// <param name="wnd"></param>
    public void RemoveChild(WndBase wnd)
    {
        if (!childList.Contains(wnd))
            return;
        wnd.Parent = null;
        childList.Remove(wnd);
    }

    /// <summary>
    /// 更新窗口层级
    /// </summary>
    public void SortCanvasLayer()
    {
        // Children are ordered by insertion: with a layer canvas order of 100, the first window
        // gets 101, the second 102. Needs Config set first so _layerCanvas is found.
        for (int i = 0; i < childList.Count; i++)
        {
            WndBase wnd = childList[i];
            wnd.sortingOrder = _layerCanvas.sortingOrder + (i + 1);
        }
    } 
}
