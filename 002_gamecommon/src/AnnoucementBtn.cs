/*
 * A list-item view for one announcement entry. InitView finds the name text and icon images under
 * the item root (bxm) and hides both type icons. Setting Template writes the name and shows at
 * most one of two tip icons, chosen by updateType. Selected switches between the highlighted and
 * normal check images and changes the name colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnnoucementBtn : BaseItemView
{
    private Text _nameText;

    //未读取图标，不用了
    private Image _type1Icon;
    private Image _type2Icon;
    private Image _tips1Icon;
    private Image _tips2Icon;
    private Image _gouHightLightImg;
    private Image _gouNormalImg;
 

    private ConfigAnnouncement _template;

    public AnnoucementBtn(GameObject go, ScrollRect scrollRect = null)
        : base(go, scrollRect)
    {
        // Runs after the base constructor, so bxm is set before the child lookups.
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _nameText = UGUITools.GetComponent<Text>(this.bxm, "nameText");
        _type1Icon = UGUITools.GetComponent<Image>(this.bxm, "type1Icon");
        _tips1Icon = UGUITools.GetComponent<Image>(this.bxm, "tips1Icon");
        _type2Icon = UGUITools.GetComponent<Image>(this.bxm, "type2Icon");
        _tips2Icon = UGUITools.GetComponent<Image>(this.bxm, "tips2Icon");
        _gouHightLightImg = UGUITools.GetComponent<Image>(this.bxm, "gouHightLightIcon");
        _gouNormalImg = UGUITools.GetComponent<Image>(this.bxm, "gouNormalIcon");

        // Nothing later in this class turns the type icons back on, so they stay hidden.
        _type1Icon.gameObject.SetActive(false);
        _type2Icon.gameObject.SetActive(false);
    }

    public ConfigAnnouncement Template
    {
        get { return _template; }
        set
        {
            _template = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        // A null template leaves the previous name and tip icons as they were.
        if (_template != null)
        {
            _nameText.text = _template.name;
            // updateType is an int compared with enum casts; any value other than TIPS1 or TIPS2
            // hides both tip icons.
            if (Template.updateType == (int)AnnouncementUpdateType.TIPS1)
            {
                _tips1Icon.gameObject.SetActive(true);
                _tips2Icon.gameObject.SetActive(false);
            }
            else if (Template.updateType == (int)AnnouncementUpdateType.TIPS2)
            {
                _tips1Icon.gameObject.SetActive(false);
                _tips2Icon.gameObject.SetActive(true);
            }
            else
            {
                _tips1Icon.gameObject.SetActive(false);
                _tips2Icon.gameObject.SetActive(false);
            }
        }
    }

    public override void Selected(bool value)
    {
        // The base state is updated before the images and colour, so both always show the same
        // selection.
        base.Selected(value);
        _gouHightLightImg.gameObject.SetActive(value);
        _gouNormalImg.gameObject.SetActive(!value);
        if (value)
        {
            // Selected items use yellow text and unselected items use beige.
            _nameText.color = ColorUtil.Colors[(int)ColorFontEnum.Yellow];
        }
        else
        {
            _nameText.color = ColorUtil.Colors[(int)ColorFontEnum.Beige];
        }
    }
}
