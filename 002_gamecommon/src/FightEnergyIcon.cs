/*
 * Switches an energy icon between its normal and grayed look. Assigning canUse stores the flag and
 * at once decides which of the two images is shown, so both must already have been found by
 * InitView.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 大招和终极技对应的能量图标
/// </summary>
public class FightEnergyIcon :BaseSubView
{
    private Image _energyIcon;    //能量图标
    private Image _energyIconGray;  //置灰
    private bool _canUse;
    public bool canUse
    {
        get{
            return _canUse;
        }
        set{
            _canUse = value;
            UpdateEnergyImg();
        }
    }

    /// <param name="go">gameObject</param>
    public FightEnergyIcon(GameObject go = null):base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _energyIcon = UGUITools.GetComponent<Image>(_gameObject, "");
        _energyIconGray = GetComponent<Image>("gray");
        // The gray child starts hidden, and the normal image keeps its prefab state until canUse
        // is first assigned.
        _energyIconGray.gameObject.SetActive(false);
    }

    /// <summary>
    /// 更新能量图标
    /// </summary>
    private void UpdateEnergyImg()
    {
        // Exactly one of the two images is shown at a time.
        if(_canUse)
        {            
            _energyIcon.enabled = true;
            _energyIconGray.gameObject.SetActive(false);
        }
        else
        {
            _energyIcon.enabled = false;
            _energyIconGray.gameObject.SetActive(true);
        }
    }
}
