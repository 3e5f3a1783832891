 
/*
 * Wallet tab that stores its root object without calling base setup; setup and refresh both go
 * through OpenWallet.
 */
using UnityEngine;
using game_common.net_msg;

public class WalletWnd:BaseExtentionWnd
{
	public override void InitView (GameObject go)
	{
		_go = go;
		OpenWallet();
	}	
	public override void UpdateView ()
	{

		OpenWallet();
	}
	void OpenWallet()
	{
	}
	 
     
	private bool IsFriendPanelOpen
	{
		get { return UIManager.Instance.GetWndIntance<WndChat>().CurChannel == ChatChannel.PrivateChat; }
	}
}
