/*
 * Bag-list variant of the rune cell that, after the shared setup, makes the inner cell's text
 * element visible.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public class RuneItemBagCell : RuneItemBaseCell
{
 
    public RuneItemBagCell(GameObject _gameObject, int index) : base(_gameObject, index)
    {

    }
    protected override void InitUI()
    {
        base.InitUI();
        runecell.VisibleText(true);
    }




}
