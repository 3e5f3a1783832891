/*
 * Adds a received marker to an award item cell. The marker starts hidden in Init, and SetGotState
 * toggles it, doing nothing if Init has not found it yet.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public class TowerAwardCell : TemplateItemCell
{
    private Image _gotImg;

    protected override void Init()
    {
        base.Init();
        _gotImg = UGUITools.GetComponent<Image>(cfd, "imgGot");
        _gotImg.gameObject.SetActive(false);
    }

    public void SetGotState(bool value)
    {
        if (_gotImg != null)
        {
            _gotImg.gameObject.SetActive(value);
        }
    }
}
