/*
 * Larger rune cell that, after the shared setup, sets the attribute text to size 20 and fills the
 * count label with a fixed language entry.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public class RuneItemBigCell : RuneItemBaseCell
{
  
    public RuneItemBigCell(GameObject _gameObject, int index) : base(_gameObject, index)
    {
    }

    protected override void InitUI()
    {
        base.InitUI();

        if (textAtt != null)
            textAtt.fontSize = 20;
        runecell.txtcount.text = LanguageManager.GetWord(1001878) ;
    }

}
