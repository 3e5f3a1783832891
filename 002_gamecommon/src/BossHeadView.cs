/*
 * Specializes the head display for a boss target by adding a name label, a second HP image whose
 * width is set directly, and a head icon loaded from an asset bundle. ChangeTarget and
 * UpdateGuildBossData both set the name and level, resize the blood area to fit the name, size the
 * HP image, and then call the base bar setters. The head icon stays hidden until a sprite load
 * completes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BossHeadView : BaseHeadView
{
    Text _name;
    Image hpImage;
    RectTransform _bloodRt;
    float hpImageWid = 200;
    float defaultTxtWidth = 92;
    string url = "";

    public BossHeadView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        // Base lookups must run first, because _headIcon is hidden below.
        base.InitView();
        _name = this.GetComponent<Text>("nameText");
        _name.horizontalOverflow = HorizontalWrapMode.Overflow;
        _name.verticalOverflow = VerticalWrapMode.Overflow;
        hpImage = GetComponent<Image>("blood/hpImage");
        _bloodRt = GetGameObject("blood").GetComponent<RectTransform>();
        // The first width comes from the HP image's layout. UpdateBloodWidth later replaces it
        // with the slider's width.
        hpImageWid = hpImage.rectTransform.sizeDelta.x;
        _headIcon.gameObject.SetActive(false);
    }
    /// <summary>
    /// 更新自身信息
    /// </summary>
    public override void UpdateSelfInfo()
    {
        base.UpdateSelfInfo();
        _name.text = LanguageManager.GetWord(1000817);
        _levelTxt.text = "Lv " + 50;
    }
    /// <summary>
    /// 更换注视目标 name 目标称号
    /// </summary>
    public void ChangeTarget(string _Strname, uint hp, uint maxHp, int _lv, bool bTween)
    {
        bool changeName = _Strname != _name.text;
        _name.text = _Strname;
        _levelTxt.text = "Lv " + _lv.ToString();
        // Resizing first makes hpImageWid match the new layout before the HP image width is worked
        // out.
        UpdateBloodWidth(changeName);
        // For example, hp 50, maxHp 99 and hpImageWid 200 give 50/100*200 = 100.
        UIUtil.SetWidth(hpImage.rectTransform, (hp / (float)(maxHp + 1)) * hpImageWid);
        SetBloodBar(hp, maxHp, bTween);

    }

    void UpdateBloodWidth(bool changeName)
    {
        if (changeName)
        {
            if (_name.preferredWidth > defaultTxtWidth)
            {
                // The blood area's width is how far the name runs past 92. A 150-wide name gives
                // 58, and shorter names give 0.
                UIUtil.SetWidth(_bloodRt, _name.preferredWidth - defaultTxtWidth);
            }
            else
            {
                UIUtil.SetWidth(_bloodRt, 0);
            }
            hpImageWid = _hpBar.gameObject.GetComponent<RectTransform>().sizeDelta.x;
        }        
    }

    public void UpdateGuildBossData(string name, uint curHp, uint maxHp, int lv)
    {
        bool changeName = name != _name.text;
        _name.text = name;
        _levelTxt.text = "Lv " + lv.ToString();
        UpdateBloodWidth(changeName);
        UIUtil.SetWidth(hpImage.rectTransform, (curHp / (float)(maxHp + 1)) * hpImageWid);
        SetGuildBossBloodBar(curHp, maxHp);
    }

    public void ChangeHeadIcon(string _url)
    {
        // An empty url is cached without a load, and the current icon is left as it is.
        if (url == _url) return;
        if (!string.IsNullOrEmpty(_url))
        {
            ResourceManager.LoadAsset("ui/bossicon", LoadCallBack, _url);
        }
        url = _url;
    }

    private void LoadCallBack(UnityEngine.Object obj, string p)
    {
        _headIcon.gameObject.SetActive(true);
        UGUITools.SetSprite(_headIcon, obj as Sprite);
        _headIcon.SetNativeSize();
    }
}
