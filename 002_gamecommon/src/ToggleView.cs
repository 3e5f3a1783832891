/*
 * Sub-view whose isActive setter calls OnActive or OnDeactive only when the value really changes,
 * after the base state has been updated. Subclasses can therefore register listeners in OnActive
 * and remove them in OnDeactive without registering twice; Dispose is an empty virtual hook.
 */
using System;

/// <summary>
/// 可切换的子界面
/// </summary>
public class ToggleView : BaseSubView, IDisposable
{
    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            if (isActive == value)
            {
                return;
            }
            base.isActive = value;
            if (value)
            {
                OnActive();
                return;
            }
            OnDeactive();
        }
    }

    /// <summary>
    /// 激活时调用
    /// </summary>
    protected virtual void OnActive()
    {
    }

    /// <summary>
    /// 取消激活时调用
    /// </summary>
    protected virtual void OnDeactive()
    {
    }

    /// <summary>
    /// 释放
    /// </summary>
    public virtual void Dispose()
    {
    }
}
