/*
 * Base wrapper for one rune row: it binds a row object and sends clicks on it to
 * _clickItemCallBack. It passes bag data to an inner RuneItemCell on the "itemrune" child.
 * Subclasses reshape the layout by overriding InitUI, which the constructor calls.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;
using System;

public class RuneItemBaseCell : DailyActivityItemBase
{
    protected RuneItemCell runecell;
    protected Text textAtt;
    public Action<RuneItemBaseCell> _clickItemCallBack;
    public BagGrid bgr;

    public RuneItemBaseCell(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
        // InitUI is virtual, so a subclass override runs here, before the subclass constructor
        // body.
        InitUI();
    }

    protected virtual void InitUI()
    {
        UIEventListener.Get(gameObject)._onClick = Onclick;

        textAtt = this.GetComponent<Text>("txtatt");
        runecell = new RuneItemCell();
        runecell.go = GetGameObject("itemrune");
    }


    protected void Onclick(GameObject go)
    {
        _clickItemCallBack(this);
    }

    public override void SetDataObj(object obj)
    {

        runecell.SetDataObj(obj);
        if (obj == null)
        {
            return;
        }
        bgr = obj as BagGrid;
    }

    public void SetDataAndNum(object obj,int num)
    {
        SetDataObj(obj);

        // Replaces the count the inner cell just wrote from the grid with the number passed in.
        runecell.txtcount.text = LanguageManager.GetWord(1001877) + num;
    }

    public void SetGray(bool isG)
    {
        UGUITools.SetGray(gameObject, isG);
        if (runecell != null)
            runecell.SetGray(isG);
    }
}
