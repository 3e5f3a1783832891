/*
 * Sell tab of the chat extension panel; setup and refresh only defer to the base window.
 */
using UnityEngine;

public class ChatSellWnd:BaseExtentionWnd
{
	public override void InitView (GameObject go)
    {
        base.InitView(go);
	}
	
	public override void UpdateView ()
	{
		base.UpdateView();
	}
}
