/*
 * Shows one attribute row with a name, an optional second name and a value.
 */
using UnityEngine;
using UnityEngine.UI;

public class WingTxtPropItem:BaseItemView 
{
    public GameObject _go;
    Text txtname;
    Text txtname1;
    Text txtValu;
    Text txtper;
    public int Index;
    public  WingTxtPropItem(GameObject  go, ScrollRect scrollRect=null):base(go,scrollRect)
    {
        _go = go;
        this.InitView();
    }
    public override void Selected(bool value)
    {
        base.Selected(value);
    }
    protected override void InitView()
    {
        base.InitView();
        txtname = UGUITools.GetComponent<Text>(_go, "name");
        txtname1 = UGUITools.GetComponent<Text>(_go, "name1");
        txtValu = UGUITools.GetComponent<Text>(_go, "txt");
        txtper = UGUITools.GetComponent<Text>(_go, "txtPer");
        // The percent and second-name texts start empty; SetNameAndValue never sets the percent
        // text.
        txtper.text = string.Empty;
        txtname1.text = string.Empty;
    }
    /// <summary>
    /// 设置字段
    /// </summary>
    /// <param name="name">属性名字</param>
    /// <param name="_value">属性值</param>
    /// <param name="name1">self.name1</param>
    public void SetNameAndValue(string name, string _value, string perStr = "", string name1 = "")
    {
        txtname.text = name;
        txtname1.text = name1;
        // A null or empty value is written as given; any other value gets a plus sign, so "12"
        // shows as "+12".
        if (string.IsNullOrEmpty(_value))
        {
            txtValu.text = _value;
        }
        else
            txtValu.text = "+" + _value;
    }
    public void Dispose()
    { 
    
    }
}
