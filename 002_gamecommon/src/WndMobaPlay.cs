/*
 * A window shown with a background. InitUI finds its title text, scroll grid and row template by
 * path, and attaches a ViewMobaPlayMenu to the "menus" object. The close button hides the window,
 * and the rule button shows text in a tip window. Dispose disposes each view held in _items before
 * the base teardown.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndMobaPlay : WndBase
{
    Text _titleText;
    ScrollRect _scroll;
    GridLayoutGroup _grid;
    GameObject _itemprefab;
    GameObject _gridGo;
    ViewMobaPlayMenu _menuView;
    List<MobaPlayItemView> _items = new List<MobaPlayItemView>();

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _titleText = GetComponent<Text>("titleText");

        _scroll = GetComponent<ScrollRect>("scroll");
        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _gridGo = _grid.gameObject;
        _itemprefab = GetGameObject("itemprefab");
        // Deactivating the template keeps the row itself from showing inside the window.
        _itemprefab.SetActive(false);

        _menuView = new ViewMobaPlayMenu();
        _menuView.CachedGo = GetGameObject("menus");

        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(OnClickClose);
        UIButton.Get(GetGameObject("btnRule"))._onClick = OnClickRule;
    }

    public override void Dispose()
    {
        if (_items.Count > 0)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                _items[i].Dispose();
            }
            // Clearing after disposing means a second Dispose call finds an empty list and
            // disposes nothing twice.
            _items.Clear();
        }
        base.Dispose();
    }

    protected override void OnShow()
    {
        
    }

    protected override void OnHide()
    {
        base.OnHide();
        
    }

    void OnClickItem(MobaPlayItemView item)
    {
        
    }

    void OnClickClose()
    {
        IsVisible = false;
    }

    void OnClickRule(GameObject go)
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(14021), 360, TextAnchor.MiddleLeft);
    }
}
