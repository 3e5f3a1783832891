/*
 * Template-backed icon for one rune. Init looks up its background, level, name and count elements
 * and starts them blank, hidden and not clickable. SetDataObj fills them from a BagGrid. A stored
 * gray flag is applied on request and again when loading ends.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class RuneItemCell : TemplateItemCell
{

	public int holeIndex;
	protected Image bg;
	public Text txtname;
	public Text txtcount;
	protected Image imglv;
	int runcLv;
	bool isGray = false;

	protected override void Init()
	{
		base.Init();

		bg = UGUITools.GetComponent<Image>(cfd, "bg");
		imglv = UGUITools.GetComponent<Image>(cfd, "lvtip");
		txtname = UGUITools.GetComponent<Text>(cfd, "txtname");
		txtcount = UGUITools.GetComponent<Text>(cfd, "txtcount");
		txtname.text = string.Empty;
		txtcount.text = string.Empty;
		// Clicks start disabled here; RuneItemInlayCell turns the listener back on.
		listener.enabled                  = false;

		SetText(string.Empty);
		VisibleText(false);
		imglv.gameObject.SetActive(false);
	}

	protected override void UpdateText()
	{
		base.UpdateText();
	}

	protected override void UpdateBorder()
	{
	}

	void SetName()
	{

	}

	public void SetLvImage()
	{

	}



	public void SetGray(bool isG)
	{
		isGray = isG;
		UGUITools.SetGray(this.go, isG);
	}

	/// <summary>
	/// Applies the stored flag again, so content that finishes loading after SetGray still shows
	/// it.
	/// </summary>
	protected override void OnLoadedEnd()
	{
		UGUITools.SetGray(this.go, isGray);
	}

	public override void SetDataObj(object obj)
	{
		// A null object leaves the previous item and count on display.
		if (obj == null)
		{
			return;
		}
		BagGrid grid = obj as BagGrid;
		templateId = grid.itemid;
		txtcount.text = LanguageManager.GetWord(1001877) +  grid.num ;
		SetName();
		SetLvImage();
	}


	public void VisibleText(bool isV)
	{
		this._text.gameObject.SetActive(isV);
	}

	protected override void OnClick(GameObject go)
	{
		if (_onClick != null)
			_onClick(this);
	}

}
