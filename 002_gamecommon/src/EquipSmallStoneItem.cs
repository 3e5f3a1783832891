/*
 * Shows one small stone icon in an equipment row: the constructor finds the child named "icon",
 * SetData draws a stone config's SmallIcon through an IconHelper, SetVisible shows or hides that
 * icon object, and Dispose releases the helper.
 */
using UnityEngine;
using BRIBETEC.UI;

public class EquipSmallStoneItem : UIHelper
{
    private GameObject _root;

    private GameObject _iconGo;
	
	private IconHelper _icon;
	
	private ConfigItemstone _cfib;
	
	public EquipSmallStoneItem(GameObject go)
	{
		_root = go;
        _iconGo = Search(_root, "icon");
		UnityEngine.UI.Image tmpImg = Search<UnityEngine.UI.Image>(_root, "icon");
		_icon = new IconHelper(tmpImg);
	}
	
	public void SetData(ConfigItemstone cib)
	{
		_cfib = cib;
		
		_icon.SetIcon(cib.SmallIcon);
	}

    public void SetVisible(bool visible)
    {
        this.SetActive(_iconGo, visible);
    }
	
	public void Dispose()
	{
		_icon.Dispose();
	}
}
