/*
 * Summary panel for all inlaid runes. It fills the attribute list from the model's hole list and
 * shows the returned level in the title, with an empty-state label at level 0. One button raises
 * OnRunesTAB2Made; another asks for confirmation, then unloads every rune.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System;

public class RunesAttAllView : RunesAttText
{
    UIButton btnUnLoadAll;
    UIButton btnbag;
    public Action openBag;
    Text lblDescno;
    Text title;
    private static System.Action ful;


    public RunesAttAllView(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
        // The base constructor already ran RunesAttText.InitView; this class's own InitView does
        // not override it and runs here.
        InitView();
    }
    protected void InitView()
    {
        lblDescno = this.GetComponent<Text>("lblno");
        title = this.GetComponent<Text>("title");
        lblDescno.gameObject.SetActive(false);

        btnUnLoadAll = GetGameObject("btnFenjie").AddComponent<UIButton>();
        btnbag  = GetGameObject("btnbag").AddComponent<UIButton>();
        btnUnLoadAll._onClick = OnClickUnload;
        btnbag._onClick = OnClickBag;


        ChangeAttAll();

    }

    private void OnClickBag(GameObject obj)
    {
        EventManager.Send(EventEnum.OnRunesTAB2Made, null);
    }

    public void ChangeAttAll() 
    {
        int lv = SetItemsList(ModelManager.Get<RunesModel>().runeholelist);
        lblDescno.gameObject.SetActive(lv == 0);
        title.text = string.Format( LanguageManager.GetWord(1001884), lv);
    }


    void OnClickUnload(GameObject obj)
    {

        // The unload request is sent only from the confirm callback of the alert.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(27052), LanguageManager.GetWord(1000041), LanguageManager.GetWord(1000040), delegate ()
        {
            ModelManager.Get<RunesModel>().RequestUnloadRuneAll();

        }, null, true);
    }

    public void Dispose()
    {
        openBag = null;
     
    }
}
