/*
 * Drives the right-hand panel of the Valentine activity window, where the same two buttons mean
 * different things on each tab. UpdateView sets the description and button labels for an
 * ActiveType, records that type and resizes the description. The click handlers then switch on the
 * recorded type. On LookForPeople, button 1 commits the model's valentineDayTaskId task and button
 * 2 asks to receive the task. On ShowLove, button 1 requests the content list and button 2 opens
 * WndShowLove.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightActivePanel : BaseItemView
{
    GameObject _btn1Go;
    GameObject _btn2Go;
    UIButton _btn1;
    UIButton _btn2;

    Text _btn1Text;
    Text _btn2Text;
    Text _activeDesText;

    /// <summary>
    /// Width of the description as laid out in the prefab. It is read once in InitView and used as
    /// the upper bound on width in UpdateView.
    /// </summary>
    float _origInstroduceTextWidth;

    ActiveType _activeType;

    public RightActivePanel(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _btn1Go = GetGameObject("btn1");
        _btn2Go = GetGameObject("btn2");
        UIButton.Get(_btn1Go)._onClick = Btn1ClickHandler;
        UIButton.Get(_btn2Go)._onClick = Btn2ClickHandler;

        _btn1Text = GetComponent<Text>("btn1/Text");
        _btn2Text = GetComponent<Text>("btn2/Text");

        _activeDesText = GetComponent<Text>("scrollRect/introduceDesText");
        _origInstroduceTextWidth = _activeDesText.rectTransform.rect.width;

    }
    void Btn1ClickHandler(GameObject go)
    {
        // A type matching neither case makes the click do nothing.
        switch (_activeType)
        {
            case ActiveType.LookForPeople:
                {
                    model.OnMsgRequestCommitActivityTask(model.valentineDayTaskId);
                }
                break;
            case ActiveType.ShowLove:
                {
                    model.OnMsgRequestGetActivityContentList();
                }
                break;
        }
    }

    void Btn2ClickHandler(GameObject go)
    {
        switch (_activeType)
        {
            case ActiveType.LookForPeople:
                {
                    model.OnMsgRequestRecieveActivityTask();
                }
                break;
            case ActiveType.ShowLove:
                {
                    UIManager.Instance.ShowWnd<WndShowLove>();
                }
                break;
        }
    }

    public void UpdateView(ActiveType type)
    {
        switch (type)
        {
            case ActiveType.LookForPeople:
                _activeDesText.text = LanguageManager.GetWord(1002272); 
                _btn1Text.text = LanguageManager.GetWord(1002273);
                _btn2Text.text = LanguageManager.GetWord(1002274);
         
                    _activeDesText.text = LanguageManager.GetWord(26211);
                break;
            case ActiveType.ShowLove:
                _activeDesText.text = LanguageManager.GetWord(1002275);
                _btn1Text.text = LanguageManager.GetWord(1002276);
                _btn2Text.text = LanguageManager.GetWord(1002277);
                
                    _activeDesText.text = LanguageManager.GetWord(26212);
                break;
        }
        // The type is stored so that both button handlers act for the tab now shown.
        _activeType = type;

        // Resetting the anchored position puts the description back at its start, so it does not
        // keep an offset from the previous tab.
        _activeDesText.rectTransform.anchoredPosition3D = Vector3.zero;
        float width = _activeDesText.preferredWidth;
        // Width is clamped to the original width. A preferred width of 500 against an original 400
        // gives 400 and the text wraps, while a preferred 250 shrinks the box to 250. Height is
        // read after the width is set, so it matches the lines at that width.
        UIUtil.SetWidth(_activeDesText.rectTransform, width > _origInstroduceTextWidth ? _origInstroduceTextWidth : width);
        UIUtil.SetHeight(_activeDesText.rectTransform, _activeDesText.preferredHeight);
    }

    ValentineDayModel model
    {
        get
        {
            return ModelManager.Get<ValentineDayModel>();
        }
    }
}
