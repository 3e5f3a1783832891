/*
 * Wraps the root GameObject of one chat tab. Init and refresh both switch it on. Active reads and
 * writes that object's own active flag, and a missing object counts as inactive.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天界面Tab的常规视图
/// </summary>
public class BaseChatTabWnd 
{
    protected GameObject _go;

    public virtual void InitView(GameObject go)
    {
        // The object must be stored before Active is set, because the setter does nothing while
        // _go is null.
        _go = go;
        Active = true;
    }

    public virtual void UpdateView()
    {
        Active = true;
    }

    /// <summary>
    /// 窗口模型
    /// </summary>
    public virtual GameObject WndGo
    {
        get
        {
            return _go;
        }
    }

    /// <summary>
    /// 控制是否激活
    /// </summary>
    public virtual bool Active
    {
        get
        {
            // activeSelf is the object's own flag, so this can be true even while a parent is
            // hidden.
            return _go != null && _go.activeSelf;
        }

        set
        {
            if(_go != null)
            {
                _go.SetActive(value);
            }
        }
    }
}
