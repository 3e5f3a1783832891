/*
 * Shows an announcement window: the text comes from the announcement config with id 1000, and both
 * the close button and the confirm image hide the window, which disposes it in OnHide.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndGongGao : WndBase
{
    public override void Init()
    {
        base.Init();
    }

    Button _closeBtn;
    Text _contentText;
    Image _sureBtnImg;
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _contentText = GetComponent<Text>("scrollRect/content");
        _sureBtnImg = GetComponent<Image>("sureBtn");
        UIButton.Get(_sureBtnImg.gameObject)._onClick = (GameObject go) =>
        {
            IsVisible = false;
        };
    }

    protected override void OnShow()
    {
        base.OnShow();
        // If the config is missing the text keeps its previous content.
        ConfigAnnouncement config = ConfigManager.GetConfig<ConfigAnnouncement>(1000);
        if(config != null)
        {
            _contentText.text = config.content;
        }
        // The text height is set to its preferred height, so the scroll area grows to fit the full
        // announcement.
        _contentText.rectTransform.sizeDelta = new Vector2(_contentText.rectTransform.rect.width, _contentText.preferredHeight);
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
