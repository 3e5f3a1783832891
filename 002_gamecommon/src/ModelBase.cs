/*
 * Base for client models: each instance registers itself with ModelManager on construction, and
 * subclasses override Init and ClearOnChangeRole.
 */
using System;
using UnityEngine;

public class ModelBase
{
    public Action _luaClearOnChangeRole;
    public Action _luaClearOnChangeRoled;

    public ModelBase()
    {
        ModelManager.Regist(this);
    }

    public virtual void Init()
    {

    }

    public virtual void ClearOnChangeRole()
    {
    }
}
