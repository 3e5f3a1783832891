/*
 * Shows an item template's name and "Lv." level on a sub view, through a TemplateItemCell bound to
 * the view's own GameObject.
 */
using UnityEngine;
  
public class SkillNeedItemView:BaseSubView
{
	UnityEngine.UI.Text _lvlTxt;
	UnityEngine.UI.Text _nameTxt;
	TemplateItemCell _cell;
	public SkillNeedItemView(GameObject go = null):base(go)
	{

	}
	
	protected override void InitView ()
	{
		base.InitView ();
		_lvlTxt = GetComponent<UnityEngine.UI.Text>("lvl");
		_nameTxt = GetComponent<UnityEngine.UI.Text>("name");
		_cell = new TemplateItemCell();
		_cell.go = this.gameObject;
	}

	public void SetTemplateId(int id)
	{
		// Setting templateId first lets the cell's template reflect the new id; text widgets that
		// were not found are skipped.
		_cell.templateId = id;
		if(_nameTxt)
		{
            _nameTxt.text = _cell.template.ItemName;
		}
		if(_lvlTxt)
		{
			_lvlTxt.text = "Lv."+_cell.template.Level;
		}
	}

}
