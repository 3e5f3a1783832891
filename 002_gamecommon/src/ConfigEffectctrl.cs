/*
 * Exposes a Lua table row's ID, Name and shaderData, each loaded on first get and cached under its
 * own bit of _mask0. shaderData is read with GetLuaTableObjList into a List of object, and the
 * same list instance is returned on every later get.
 */
using System.Collections.Generic;

//配置ConfigEffectctrl
public class ConfigEffectctrl : ConfigBase
{

    public override int ID
    {
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private string _Name;

    public string Name
    {
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_Name = GetLuaTableString(_lt,"Name");} return _Name; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _Name = value; }
    }
    private List<object> _shaderData;

    public List<object> shaderData
    {
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_shaderData = GetLuaTableObjList(_lt,"shaderData");} return _shaderData; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _shaderData = value; }
    }
    
}
