/*
 * Row for the rune-resolve list. It builds its own layout under "itemcontent" instead of the
 * shared one. The detail button raises the item callback, and the row toggle raises seleCLick.
 */
using UnityEngine.UI;
using UnityEngine;

public class RuneItemResolvedCell : RuneItemBaseCell
{
    public Toggle to;
    Text txtname;
    UIButton btnDetail;
 
    public System.Action seleCLick;
    public int runLevel;
    public RuneItemResolvedCell(GameObject _gameObject, int index) : base(_gameObject, index)
    {
    }


    protected override void InitUI()
    {

        // Base InitUI is not called, so the root click listener and textAtt stay unset for this
        // row.
        runecell = new RuneItemCell();
        runecell.go = GetGameObject("itemcontent/itemrune");
        to = this.GetComponent<Toggle>("itemcontent");
        btnDetail = GetGameObject("btnDetail").AddComponent<UIButton>();
        btnDetail._onClick = Onclick;
        UIEventListener.Get(to.gameObject)._onClick = OnlickTogle;

        txtname = this.GetComponent<Text>("itemcontent/name");
        Text txtdes = this.GetComponent<Text>("itemcontent/desc");
        txtname.text = LanguageManager.GetWord(1001879);
        txtdes.text = string.Empty;

    }


    void  OnlickTogle(GameObject go)
    {
        if(seleCLick !=null)
        {
            seleCLick();
        }


    }

    public override void SetDataObj(object obj)
    {
        base.SetDataObj(obj);
        // Each rebind clears the toggle, so a reused row does not keep the previous selection.
        to.isOn = false;
    }

    public void Select(bool value) 
    {
        if (to != null)
            to.isOn = value;
    }

    public void Dispose()
    {
      
    }
}
