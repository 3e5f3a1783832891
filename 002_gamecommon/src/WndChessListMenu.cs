/*
 * Popup of six quick-chat phrases for the chess game. Each entry is cloned from a hidden template
 * and keeps its language id, 104001 to 104006, in the listener's _param. Clicking an entry closes
 * the popup and sends that id through ChessGameModel.ReqChat to the current opponent.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using DG.Tweening;

public class WndChessListMenu : WndBase
{
    private List<GameObject> listGo = new List<GameObject>();
	public override void Init()
	{
		base.Init();
		_disposeOnSceneDispose = true;
		wndType = WndType.NeedBg;
	}

    private GameObject _gridGo;
    private GameObject _gridItemGo;

	protected override void InitUI ()
    {
        base.InitUI ();
        _gridGo = GetGameObject("grid");
        _gridItemGo = GetGameObject("grid/tempBtn");
        _gridItemGo.SetActive(false);

        UIEventListener.Get(GetGameObject("mask"))._onClick = OnCloseClick;
        int lanId = 0;
        for (int i = 0; i < 6; i++)
        {
            lanId = 104001 + i;
            GameObject go = CreateNewItem(_gridGo, lanId);
            listGo.Add(go);
        }
    }

    private GameObject CreateNewItem(GameObject _cloGo, int lanId)
    {
        GameObject go = UGUITools.AddChild(_cloGo, _gridItemGo);
        go.gameObject.SetActive(true);

        string desc = LanguageManager.GetWord(lanId);
        UGUITools.GetComponent<UnityEngine.UI.Text>(go, "Text").text = desc;
        UIEventListener.Get(go)._onClick = OnClick;
        UIEventListener.Get(go)._param = lanId;
        return go;
    }

    void OnClick(GameObject go)
    {
        OnCloseClick(null);
        // The menu closes first, so with no opponent a click only closes it.
        if (ModelManager.Get<ChessGameModel>().chess_player == null) return;
        ChessGameModel model =  ModelManager.Get<ChessGameModel>();
        int ids = (int)UIEventListener.Get(go)._param;
        model.ReqChat(ModelManager.Get<ChessGameModel>().chess_player.playerid, ids);
    }


    void OnCloseClick(GameObject go)
    {
        IsVisible = false;
    }

}
