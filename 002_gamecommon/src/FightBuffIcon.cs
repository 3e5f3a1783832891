/*
 * Shows one buff as a clickable icon with an optional stack count. SetInfo stores the buff config,
 * starts an asynchronous sprite load from the skill icon bundle and writes the count. A click
 * opens a popup built only from localized text and one skill-unlock check, so the popup text does
 * not depend on which buff was set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// icon
/// </summary>
public class FightBuffIcon : BaseSubView
{
    /// <summary>
    /// icon
    /// </summary>
    private Image _buffImage;
    private Text _numText;
    /// <summary>
    /// buff
    /// </summary>
    private ConfigBuffconfig _info;

    private SkillLearnModel _skillLearnModel;
    
    /// <param name="go">gameObject</param>
    public FightBuffIcon(GameObject go = null):base(go)
    {
        // The skill learning model is fetched once here, so each click can check unlock state
        // without looking the model up again.
        _skillLearnModel = ModelManager.Get<SkillLearnModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _buffImage = UGUITools.GetComponent<Image>(_gameObject, "buffIcon");
        _numText = GetComponent<Text>("numTxt");
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
    }

    private void ClickHandler(GameObject go)
    {
        // The popup body starts with one localized line; a newline and a second line are appended
        // only when the fixed skill id is unlocked.
        string desc = "";
        desc += LanguageManager.GetWord(340001);
        if (_skillLearnModel.CheckSkillHasUnlockBySkillId(60020))
        {
            desc += "\n";
            desc += LanguageManager.GetWord(340002);
        }
        UIManager.Instance.GetWndIntance<WndPopupII>().Show(LanguageManager.GetWord(1000835), desc);
    }

    /// <summary>
    /// buff
    /// </summary>
    /// <param name="buffInfo">buff</param>
    /// <param name="num">buff数量</param>
    public void SetInfo(ConfigBuffconfig buffInfo, int num = 1)
    {
        _info = buffInfo;
        LoadSprite(_info.ResName);

        // A count of 1 or less, including zero and negatives, leaves the number blank so a single
        // buff shows only its icon; for example, num 3 shows "3".
        if (num <= 1)
        {
            _numText.text = "";
            return;
        }
        _numText.text = num.ToString();
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="name">名字</param>
    private void LoadSprite(string name)
    {
        ResourceManager.LoadAsset("ui/skillicon", CallBack, name);
    }

    /// <param name="obj">资源</param>
    /// <param name="path">路径</param>
    private void CallBack(UnityEngine.Object obj, string path)
    {
        // The loaded object is cast with as, so anything that is not a Sprite reaches SetSprite as
        // null.
        UGUITools.SetSprite(_buffImage, obj as Sprite);
    }

    public void Clear()
    {
        _buffImage.sprite = null;
    }
}
