/*
 * Draws one row of the power table: a name followed by six images, each switched on or off by a
 * "1" flag.
 */
using UnityEngine.UI;
using BRIBETEC.UI;
using UnityEngine;
using System.Collections.Generic;
public class GuildPowerItem : BaseSubView
{
    Text _nameTxt;
    List<GameObject> _imgGoList;
    GameObject _infoBtn;


    protected override void InitView()
    {
        base.InitView();
        _nameTxt = GetComponent<Text>("nameTxt");
        _infoBtn = GetGameObject("infoBtn");
        _infoBtn.SetActive(false);
        _imgGoList = new List<GameObject>();
        for (int i = 0; i < 6; i++)
        {
            _imgGoList.Add(GetGameObject("Img" + i));
        }
    }

    public void SetInfo(List<string> strs)
    {
        _nameTxt.text = strs[0];
        // Entry i drives Img(i-1), so entry 1 controls Img0. Any value other than "1" hides the
        // image, and images beyond the row's length keep their previous state.
        for (int i = 1; i < strs.Count; i++)
        {
            if (strs[i] == "1")
            {
                _imgGoList[i - 1].SetActive(true);
            }
            else
            {
                _imgGoList[i - 1].SetActive(false);
            }
        }
    }
}
