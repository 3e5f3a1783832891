/*
 * Every instance registers itself with ViewManager on construction, and subclasses override the
 * empty Init, Update and ClearOnChangeRole hooks.
 */
using System;
using UnityEngine;

public class ViewBase
{
    public Action _luaClearOnChangeRole = null;
    public Action _luaClearOnChangeRoled = null;

	public ViewBase()
	{
		ViewManager.Regist(this);
	}
	
	public virtual void Init()
	{
		
	}
	
	public virtual void Update()
	{
		
	}

    public virtual void ClearOnChangeRole()
    {
    }
}
