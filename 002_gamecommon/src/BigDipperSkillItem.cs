/*
 * Shows one star skill or buff as an icon with a level label, and opens a tip window when the icon
 * is clicked. The constructor wires the view once. SetData fills it from config tables and stores
 * the info that the click handler reads.
 */
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class BigDipperSkillItem : BaseItemView
{
    private IconHelper _skillIcon;
    private UnityEngine.UI.Text _lvText;

    #region mine
    public DipperSkillInfo Info;

    public int Index { get; set; }
    #endregion

    public BigDipperSkillItem(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        _skillIcon = new IconHelper(bxm.Search<UnityEngine.UI.Image>("icon"));
        _lvText = bxm.Search<UnityEngine.UI.Text>("Text");

        // Info is read at click time, so the tip shows whatever SetData stored last.
        _skillIcon.SetClickEvent((go) => {
            ViewManager.Get<BigDipperWndSkillTip>().Show(Info);
            UIManager.Instance.ShowWnd<BigDipperWndSkillTip>();
        });
    }

    public void SetData(DipperSkillInfo info , int index)
    {
        Info = info;
        // Buffs take their level from the info itself and only their icon from the buff config.
        // Skills take both from the skill config.
        if (!info.IsBuffer)
        {
            ConfigStarsskill skill = ConfigManager.GetConfig<ConfigStarsskill>(Info.SkillId);
            // When no config row matches, the label and icon keep their previous values.
            if (skill != null)
            {
                _lvText.text = string.Format("LV.{0}", skill.Level);
                _skillIcon.SetIcon("ui/skillicon", skill.Icon);
            }
        }
        else
        {
            ConfigBuffconfig buffconfig = ConfigManager.GetConfig<ConfigBuffconfig>(Info.SkillId);
            if (buffconfig != null)
            {
                _lvText.text = string.Format("LV.{0}", Info.Level);
                _skillIcon.SetIcon("ui/skillicon", buffconfig.ResName);
            }
        }
    }
    public override void Dispose()
    {
        base.Dispose();
    }
}
