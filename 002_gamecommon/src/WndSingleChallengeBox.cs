/*
 * Popup for one single-challenge level: shows the parent challenge name, the level label, its
 * reward cells and a start button. Show stores the level config and the parent challenge config
 * found from the model's current challenge type, then makes the window visible. OnShow binds the
 * buttons and refreshes through UpdateView only once a level has been supplied; OnHide unbinds
 * them. Start sends the fight request and hides both this popup and the challenge list window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WndSingleChallengeBox : WndBase
{
    private SingleChallengeModel _model;
    private List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();
    private GameObject _awardListGridGo;
    private GameObject _awardCellGameObject;
    private Text _titleText;
    private Text _txtDes;

    private Text _txtBtnDes;
    private ConfigSinglechallenge _rootInfo;
    private ConfigSinglechallengelevel _info;

    public override void Init()
    {
        base.Init();

        _model = ModelManager.Get<SingleChallengeModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _awardListGridGo = GetGameObject("dropItemGrid");
        _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");

        // The template cell stays hidden; visible cells are clones made under the same grid.
        _awardCellGameObject.SetActive(false);

        _titleText = this.GetComponent<Text>("titleText");
        _txtDes = this.GetComponent<Text>("txtDes");

        _txtBtnDes = this.GetComponent<Text>("getBtn/Text");
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Handlers are bound on every show and cleared in OnHide, so a hidden popup reacts to no
        // clicks.
        UIButton.Get(GetGameObject("getBtn"))._onClick = StartBtnClickHandler;
        UIButton.Get(GetGameObject("close"))._onClick = ClosePanel;

        if (_info != null)
        {
            UpdateView();
        }
    }

    private void StartBtnClickHandler(GameObject go)
    {
        // Uses _info from the last Show call; the fight request goes out before both windows are
        // hidden.
        ModelManager.Get<SingleChallengeModel>().MsgSingleChallengeFight(_info.ID);
        UIManager.Instance.HideWnd<WndSingleChallenge>();
        IsVisible = false;
    }

    public void Show(ConfigSinglechallengelevel info)
    {
        var currentChallengeInfo = _model.currentChallengeInfo;
        // The parent config is looked up from the model's current challenge type, not from the
        // level config passed in.
        _rootInfo = ConfigManager.GetConfig<ConfigSinglechallenge>(currentChallengeInfo.type);
        _info = info;

        IsVisible = true;
    }

    private void UpdateView()
    {
        _titleText.text = _rootInfo != null ? _rootInfo.Name : "";
        _txtDes.text = LanguageManager.GetWord(1001987) + _info.ID;

        // Each reward entry is a pair of item template id and count.
        List<List<int>> list = ModelManager.Get<SingleChallengeModel>().GetRewardByLevel(_info.ItemList);
        for (int i = 0; i < list.Count; i++)
        {
            TemplateItemCell cell = null;
            // Cells are pooled: the pool grows only when the list is longer, existing cells are
            // reactivated and reused. With 2 rewards and 4 pooled cells, cells 0 and 1 are filled
            // and cells 2 and 3 are hidden by the loop below.
            if (_awardCells.Count <= i)
            {
                cell = new TemplateItemCell();
                cell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(cell);
            }
            else
            {
                cell = _awardCells[i];
                cell.go.SetActive(true);
            }

            cell.templateId = list[i][0];
            cell.count = list[i][1];
        }

        for (int i = list.Count; i < _awardCells.Count; i++)
        {
            _awardCells[i].go.SetActive(false);
        }
    }

    protected override void OnHide()
    {
        UIButton.Get(GetGameObject("getBtn"))._onClick = null;
        UIButton.Get(GetGameObject("close"))._onClick = null;

        base.OnHide();
    }

    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }
}
