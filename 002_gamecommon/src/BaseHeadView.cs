/*
 * Drives a character head display made of an HP slider with optional text, an energy slider, level
 * text and a head icon, all found by child path in InitView. HP and energy values are cached in
 * fields, so an update with unchanged numbers returns early. Subclasses override InitView,
 * UpdateSelfInfo, OnShow and OnHide to add their own parts. The HP bar animates only while
 * WndRoleAndPetInfo is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseHeadView : BaseSubView
{
    protected Text _txtHp;
    protected Image _headIcon;
    protected Slider _hpBar;
    protected Text _levelTxt;
    protected Slider _energyBar;
    /// <summary>
    /// Cached HP pair used by SetBloodBar's early return; it starts as 0 of 1000.
    /// </summary>
    protected double curHp;
    protected double totalHp = 1000;
    /// <summary>
    /// Energy starts full at 150 of 150. UpdateEnergy clamps against maxEnergy, so this cap holds
    /// until SetEnergyBar changes it.
    /// </summary>
    protected float maxEnergy = 150;
    protected float curEnergy = 150;

    public BaseHeadView(GameObject go = null)
        : base(go)
    {

    }

    public virtual void UpdateSelfInfo()
    {

    }

    public virtual void OnShow()
    {

    }

    public virtual void OnHide()
    {

    }

    protected override void InitView()
    {
        _txtHp = this.GetComponent<Text>("txtHp");
        _headIcon = this.GetComponent<Image>("headIconBg0/mask/headIcon");
        _hpBar = this.GetComponent<Slider>("blood/hp");
        _energyBar = this.GetComponent<Slider>("energyBar/energy");
        _levelTxt = this.GetComponent<Text>("lvlText");
    }

    public void SetBloodBar(double current, double total, bool bTween = true)
    {
        // A zero total empties the bar but leaves the cached values alone, so the next valid call
        // is not skipped.
        if (0 == total)
        {
            Log.LogError("总血量为0");
            _hpBar.value = 0;
            return;
        }
        // The comparison uses truncated whole numbers, so 500.2 or 500.9 against a cached 500
        // counts as unchanged and returns without a redraw.
        if ((long)current == (long)curHp && (long)total == (long)totalHp)
        {
            return;
        }
        curHp = current;
        totalHp = total;
        float value = (float)(current / total);
        bool infoVisible = ViewManager.Get<WndRoleAndPetInfo>().IsVisible;
        // The bar tweens over half a second only when tweening is asked for, the value actually
        // changes and the info window is visible; otherwise it snaps.
        if (bTween && _hpBar.value != value && infoVisible)
        {
            TweenSliderValue.Begin(_hpBar.gameObject, 0.5f, value, null);
        }
        else
        {
            _hpBar.value = value;
        }
        if (_txtHp != null)
        {
            // The text also shows truncated values, so 499.7 of 1000 reads 499/1000.
            _txtHp.text = ((long)current).ToString() + "/" + ((long)total).ToString();
        }
    }

    public void SetGuildBossBloodBar(uint cur, uint total)
    {
        if (total == 0)
        {
            Log.LogError("总血量为0");
            _hpBar.value = 0;
            return;
        }
        curHp = cur;
        totalHp = total;
        float value = cur / (float)total;
        // Only falling HP animates, over one second, and the tween sets the final value. Rising or
        // equal HP is set at once, and there is no unchanged-value check.
        if (_hpBar.value > value)
        {
            TweenSliderValue.Begin(_hpBar.gameObject, 1f, value, null);
            return;
        }
        _hpBar.value = value;
    }

    public void SetEnergyBar(float current, float maxValue)
    {
        if (0 == maxValue)
        {
            Log.LogError("总能量为0");
            _energyBar.value = 0;
            return;
        }
        // The check runs before clamping, so 200 of 150 with 150 cached still goes on and is
        // clamped to 150.
        if (current == curEnergy && maxValue == maxEnergy)
        {
            return;
        }
        if (current > maxValue)
        {
            current = maxValue;
        }
        curEnergy = current;
        maxEnergy = maxValue;
        UpdateEnergyBar();
    }

    public void UpdateEnergy(float energy)
    {
        if (energy == curEnergy)
        {
            return;
        }
        if (energy > maxEnergy)
        {
            energy = maxEnergy;
        }
        curEnergy = energy;
        UpdateEnergyBar();
    }

    protected void UpdateEnergyBar()
    {
        if (null != _energyBar)
        {
            // SetEnergyBar never stores a zero max and the default is 150, so the divisor is
            // nonzero here.
            _energyBar.value = curEnergy / maxEnergy;
        }
    }

    public Image HeaderIcon
    {
        get { return _headIcon; }
    }
}
