/*
 * Shows the arena award and rule texts in one vertical scroll, laying the rule block directly
 * under the award block each time the window opens.
 */
using UnityEngine;

public class WndAsyncPVPAward : WndBase {
    UnityEngine.UI.Button _closeBtn;
    UnityEngine.UI.Text txtRule;
    UnityEngine.UI.Text txtAward;
    UnityEngine.UI.ScrollRect scroll;
    UnityEngine.RectTransform rectT;

    public override void Init()
    {
        // Set before base.Init runs, marking the window for disposal when the scene is disposed.
        _disposeOnSceneDispose = true;
        base.Init();
        
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<UnityEngine.UI.Button>("CommonCloseBtn");
        txtAward = GetComponent<UnityEngine.UI.Text>("ScrollRect/PanelContent/txtAward");
        txtRule = GetComponent<UnityEngine.UI.Text>("ScrollRect/PanelContent/txtRule");
        rectT = GetChildTransform("ScrollRect/PanelContent");
        scroll = GetComponent<UnityEngine.UI.ScrollRect>("ScrollRect");
        scroll.horizontal = false;

        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
    }

    protected override void OnShow()
    {
        base.OnShow();
        
        txtRule.text = LanguageManager.GetWord(13002);
        txtAward.text = LanguageManager.GetWord(13001);



        // The rule text starts where the award text ends. It is moved down by the award's
        // preferred height and then sized to its own preferred width and height.
        UIUtil.SetY(txtRule.rectTransform, -txtAward.preferredHeight);
        
        txtRule.rectTransform.sizeDelta = new Vector2(txtRule.preferredWidth, txtRule.preferredHeight);

        // Content height is the award text's preferred height plus the rule text height, so the scroll range
        // covers both blocks.
        rectT.sizeDelta = new Vector2(txtRule.rectTransform.sizeDelta.x, txtAward.preferredHeight + txtRule.preferredHeight);
    }

    void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndAsyncPVPAward>();
    }
}
