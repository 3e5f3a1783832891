/*
 * Shows formation bonus lines in the bottom panel: setting configData splits the string into
 * entries, wraps each entry in a colour tag from its first '+' or '-' onward, and writes them
 * newline-joined into the first of three info texts found at construction.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class FormationBottomInfo : BaseFormationItem
{
    string _configData;
    public string configData
    {
        set
        {
            _configData = value;
            UpdateItem();
        }
    }
    /// <summary>
    /// Created by its field initializer, which C# runs before the base constructor, so the list
    /// already exists when InitView fills it.
    /// </summary>
    List<Text> infoTxtList = new List<Text>();

    public FormationBottomInfo(UnityEngine.GameObject go) : base(go)
    {
    }

    public override void UpdateItem()
    {
        base.UpdateItem();

        List<string> configList = StringUtil.FormatStr2List(_configData);
        string txt = string.Empty;
        for(int i = 0; i < configList.Count; i++)
        {
            txt += SetContentInfo(configList[i]);
            txt += '\n';
        }
        // Every entry, the last included, ends with a newline; only the first of the three texts
        // is written.
        infoTxtList[0].text = txt;
    }

    public override void ItemDispose()
    {
        infoTxtList.Clear();
        base.ItemDispose();
    }

    protected override void InitView()
    {
        base.InitView();
        for (int i = 0; i < 3; i++)
        {
            Text infoTxt = UGUITools.GetComponent<Text>(_go, "infoButton/texts/info" + (i + 1) + "/infoTxt");
            infoTxtList.Add(infoTxt);
        }
    }

    string SetContentInfo(string content)
    {
        string txt = string.Empty;

        string _color = string.Empty;
        int index;
        // '+' wins over '-': "Atk+50" gives index 3 and becomes "Atk<color=#0d7a0b>+50</color>";
        // text with neither sign comes back unchanged.
        if ((index = content.IndexOf('+')) == -1)
        {
            index = content.IndexOf('-');
            _color = "#dd0303";
        }
        else
        {
            _color = "#0d7a0b";
        }

        if (index != -1)
        {
            txt = content.Insert(index, "<color=" + _color + ">");
            txt = txt.Insert(txt.Length, "</color>");
        }

        return (txt != string.Empty) ? txt : content;
    }
}
