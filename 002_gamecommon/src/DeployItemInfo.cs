/*
 * Holds one parsed task-action entry: an integer type, five integer parameters, a description, an
 * untyped extra value and an index. parseData fills the typed fields by position from a string
 * list. The handlers in this document read param1 to param5 and unbox param as a task id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DeployItemInfo
{
    /// <summary>
    /// 任务委托类型
    /// </summary>
    public int type;
    /// <summary>
    /// param1
    /// </summary>
    public int param1;
    /// <summary>
    /// param2
    /// </summary>
    public int param2;
    /// <summary>
    /// param3
    /// </summary>
    public int param3;
    /// <summary>
    /// param4
    /// </summary>
    public int param4;
    /// <summary>
    /// param5
    /// </summary>
    public int param5;
    /// <summary>
    /// 描述
    /// </summary>
    public string descript;

    /// <summary>
    /// 额外的参数
    /// </summary>
    public object param;

    public int index;//记录是第几个委托

    /// <summary>
    /// 解析数据
    /// </summary>
    public void parseData(List<string> paramlist)
    {
        // A null or empty list leaves every field as it was.
        if (paramlist != null && paramlist.Count > 0)
        {
            // int.Parse throws on a non-numeric entry, and this applies to each numeric position
            // below.
            type = int.Parse(paramlist[0]);
            // Trailing entries that are missing default to 0, and descript defaults to "". For
            // example, ["3","10"] gives type 3 and param1 10, with param2 to param5 at 0 and
            // descript "".
            if (paramlist.Count < 2)
            {
                param1 = 0;
            }
            else
            {
                param1 = int.Parse(paramlist[1]);
            }
            if (paramlist.Count < 3)
            {
                param2 = 0;
            }
            else
            {
                param2 = int.Parse(paramlist[2]);
            }
            if (paramlist.Count < 4)
            {
                param3 = 0;
            }
            else
            {
                param3 = int.Parse(paramlist[3]);
            }
            if (paramlist.Count < 5)
            {
                param4 = 0;
            }
            else
            {
                param4 = int.Parse(paramlist[4]);
            }
            if (paramlist.Count < 6)
            {
                param5 = 0;
            }
            else
            {
                param5 = int.Parse(paramlist[5]);
            }
            if (paramlist.Count < 7)
            {
                descript = "";
            }
            else
            {
                descript = paramlist[6];
            }
        }
    }
}
