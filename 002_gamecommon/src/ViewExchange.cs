/*
 * Redeem-code tab. The button sends the typed code to RewardModel, or shows a message when the
 * field is empty. Activating asks the model to initialise redeem codes only until its
 * activeCodeInit flag is set, and deactivating clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 兑换码界面
/// </summary>
public class ViewExchange : ToggleView
{
    /// <summary>输入框</summary>
    private InputField _input;
    /// <summary>兑换按钮</summary>
    private UIButton _btn;

    protected override void InitView()
    {
        base.InitView();
        _input = GetComponent<InputField>("InputField");
        _input.text = "";
        _btn = UIButton.Get(GetGameObject("button"));
        _btn._onClick = OnClickBtn;
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="go"></param>
    private void OnClickBtn(GameObject go)
    {
        RewardModel model = ModelManager.Get<RewardModel>();
        if (string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001807));
            return;
        }
        model.ReqGetActiveCodeAward(_input.text);
    }

    protected override void OnActive()
    {
        RewardModel model = ModelManager.Get<RewardModel>();
        // The model's activeCodeInit flag stops later activations from sending the init request
        // again.
        if (!model.activeCodeInit)
        {
            model.ReqInitActiveCode();
        }
    }

    protected override void OnDeactive()
    {
        base.OnDeactive();
        // The field is cleared only if InitView has assigned it.
        if (null != _input)
        {
            _input.text = string.Empty;
        }
    }
}
