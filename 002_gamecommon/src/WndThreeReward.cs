/*
 * Window listing up to five team members with their token use counts, taken from ThreeRewardModel.
 * OnShow asks the model for the list, and the model's RefuseThreeRewardPlayer event makes the
 * window fill its rows. Row views are reused, and the hidden "option" template is cloned only when
 * more rows are needed. Clicking a row asks that member to use a token, grays the row and closes
 * the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class WndThreeReward: WndBase
{
    GameObject _optionPrefab;
    Text _title;
    GridLayoutGroup _grid;
    List<ThreeRewardItemView> _options;

    Button _btnClose;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _options = new List<ThreeRewardItemView>();
        _title = this.GetComponent<Text>("title");
        _grid = this.GetComponent<GridLayoutGroup>("grid");
        _optionPrefab = GetGameObject("option");
        _optionPrefab.SetActive(false);

        _btnClose = this.GetComponent<Button>("CommonCloseBtn");
        _btnClose.gameObject.SetActive(true);


        _btnClose.onClick.AddListener (new UnityEngine.Events.UnityAction (this.OnClickClose));

        // Registered once in InitUI, so the handler stays active across hide and show.
        EventManager.Regist(EventEnum.RefuseThreeRewardPlayer, RefuseThreeRewardPlayerHander);
    }

    void OnClickClose ()
    {
        this.IsVisible = false;
    }

    protected override void OnShow()
    {
        ModelManager.Get<ThreeRewardModel>().ReqUseItemNum();
    }

    void RefuseThreeRewardPlayerHander(object obj) {
        List<game_common.net_msg.PlayerUseOfferTokenInfo> use_token_info_list = ModelManager.Get<ThreeRewardModel>().use_token_info_list;
        // Fixed at five rows. Rows past the list length are hidden rather than destroyed, so a
        // later, longer list reuses them; for example, with 3 entries and 5 existing rows, rows 3
        // and 4 are hidden.
        for (int i = 0; i < 5; i++)
        {
            ThreeRewardItemView item = null;
            if (i < _options.Count) { item = _options[i]; }
            if (i >= use_token_info_list.Count) {
                if (item != null) { item.SetActive(false); }
                continue;
            }
            if (item == null) {
                item = new ThreeRewardItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
                _options.Add(item);
            }
            item.index = i;
            item.SetActive(true);
            item.SetText(string.Format(LanguageManager.GetWord(1002163), use_token_info_list[i].player_name,
                                use_token_info_list[i].use_cnt));
            // Clears any gray left on a reused row from an earlier click.
            item.flagGray = false;
            item.teamMebId = use_token_info_list[i].player_id;
        }
    }

    void OnClickItem(ThreeRewardItemView item)
    {
        ModelManager.Get<ThreeRewardModel>().ReqNoticeMemberUseItem(item.teamMebId);
        item.flagGray = true;
        OnClickClose();
    }
}

/// <summary>
/// Wraps one cloned row. It adds a UIButton and routes the click through UIEventListener to the
/// action given at construction.
/// </summary>
public class ThreeRewardItemView
{
    System.Action<ThreeRewardItemView> _action;
    GameObject _go;
    Text _text;
    public uint teamMebId;

    public ThreeRewardItemView (GameObject go, System.Action<ThreeRewardItemView> act)
    {
        _action = act;
        _go = go;
        _text = UGUITools.GetComponent<Text>(_go, "text");
        go.AddComponent<UIButton>();
        UIEventListener.Get(_go)._onClick = OnClick;
    }

    public int index { get; set; }

    public bool flagGray
    {
        set
        {
            UGUITools.SetGray(_go, value, null);
        }
    }

    public void SetActive(bool active)
    {
        _go.SetActive(active);
    }
    
    public void SetText(string text)
    {
        _text.text = text;
    }

    private void OnClick(GameObject go)
    {
        if(null != _action)
        {
            _action(this);
        }
    }

    /// <summary>
    /// Destroys the row object once; later calls find _go null and do nothing.
    /// </summary>
    public void Dispose()
    {
        if (null != _go)
        {
            GameObject.Destroy(_go);
            _go = null;
            _action = null;
            _text = null; 
        }
    }
}
