/*
 * Comparison view holding two attribute panels, under "AttriTab" and "AttriTab1". Each panel has
 * an inlay rune cell on its "itemrune" child.
 */
using UnityEngine;
using UnityEngine.UI;

public class RunesAttCompView : DailyActivityItemBase
{
    RunesAttText att1;
    RunesAttText att2;
    protected RuneItemInlayCell runecell1;
    protected RuneItemInlayCell runecell2;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_gameObject">_gameObject</param>
    /// <param name="index">索引</param>
    public RunesAttCompView(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
        InitView();
    }
    protected void InitView()
    {
        // Each RunesAttText registers its own fight-value listener when constructed.
        att1 = new RunesAttText(GetGameObject("AttriTab"), 0);
        att2 = new RunesAttText(GetGameObject("AttriTab1"), 0);
        runecell1 = new RuneItemInlayCell();
        runecell1.go = GetGameObject("AttriTab/itemrune");
        runecell2 = new RuneItemInlayCell();
        runecell2.go = GetGameObject("AttriTab1/itemrune");
    }
}
