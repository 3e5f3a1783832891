/*
 * Compact rune row with a toggle and a rich-text attribute label. It builds its own layout instead
 * of the shared one and fills the count label with a fixed language entry.
 */
using UnityEngine.UI;
using UnityEngine;

public class RuneItemResolvedSelectCell : RuneItemBaseCell
{
    public Toggle to;
    UIButton btnDetail;
    public RuneItemResolvedSelectCell(GameObject _gameObject, int index) : base(_gameObject, index)
    {
    }


    protected override void InitUI()
    {

        runecell = new RuneItemCell();
        runecell.go = GetGameObject("itemrune");
        to = this.GetComponent<Toggle>("Toggle");

        runecell.txtcount.text = LanguageManager.GetWord(1001878);

        textAtt = this.GetComponent<Text>("txtatt");

        // Lets the attribute text carry markup tags.
        textAtt.supportRichText = true;

    }


  

    public override void SetDataObj(object obj)
    {
        base.SetDataObj(obj);
        runecell.SetDataObj(obj);
    }


    public void Dispose()
    {
     
    }
}
