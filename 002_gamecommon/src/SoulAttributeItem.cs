/*
 * Sub view showing one attribute row: its name, current value and next value as plain text.
 */
using UnityEngine;

public class SoulAttributeItem : BaseSubView
{

	UnityEngine.UI.Text _attributeNameTxt, _currentTxt, _nextTxt;

	protected override void InitView ()
	{
		base.InitView ();
		_attributeNameTxt = GetComponent<UnityEngine.UI.Text>("nameTxt");
		_currentTxt = GetComponent<UnityEngine.UI.Text>("current");
		_nextTxt = GetComponent<UnityEngine.UI.Text>("next");
	}

	/// <summary>
	/// Writes the three strings as given and does no formatting.
	/// </summary>
	public void SetText(string name,string current,string next )
	{
		_attributeNameTxt.text = name;
		_currentTxt.text = current;
		_nextTxt.text = next;
	}
	
}
