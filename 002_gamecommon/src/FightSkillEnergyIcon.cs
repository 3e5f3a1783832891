/*
 * Shows or hides one energy image for a skill. Assigning showEnergy stores the flag and sets the
 * "high" child active to match, which needs InitView to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 技能对应的能量图标
/// </summary>
public class FightSkillEnergyIcon :BaseSubView
{
    private Image _energyHigh;    //技能对应的能量   

    private bool _showEnergy;
    public bool showEnergy
    {
        get{
            return _showEnergy;
        }
        set
        {
            _showEnergy = value;
            _energyHigh.gameObject.SetActive(_showEnergy);
        }
    }

    /// <param name="go">gameObject</param>
    public FightSkillEnergyIcon(GameObject go = null):base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _energyHigh = GetComponent<Image>("high");
    }
}
