/*
 * Shows an item's icon and the player's owned count of it. Show stores the item id, starts an
 * asynchronous icon load from the item config, fills in the count at once, and then subscribes to
 * money and bag updates so the count stays current. Hide removes those subscriptions, so each Show
 * should be paired with a Hide.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemCountView {

	GameObject _gameObject;

	Text _txtItemCount;
	Image _imgItemIcon;

	int _itemId;

	BagModel _bagModel;

	public ItemCountView(GameObject gameObject)
	{
		_gameObject = gameObject;
		_bagModel = ModelManager.Get<BagModel> ();
		InitView ();
	}

	void InitView()
	{
		_txtItemCount = UGUITools.GetComponent<Text> (_gameObject, "txtItemCount");
		_imgItemIcon = UGUITools.GetComponent<Image> (_gameObject, "imgItem");


	}

	void RegisteEvent()
	{
		EventManager.Regist(EventEnum.MoneyUpdate, OnBagUpdate);
		EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
	}
	void UnRegisteEvent()
	{
		EventManager.UnRegist(EventEnum.MoneyUpdate, OnBagUpdate);
		EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
	}


	void OnBagUpdate(object obj)
	{
		// The count is read by item id from BagModel's static NumOwn; the event argument is
		// ignored.
		int count = BagModel.NumOwn (_itemId);
		_txtItemCount.text = count.ToString ();
	}

	public void Show(int itemId)
	{
		_itemId = itemId;
		var confiItem = ConfigManager.GetConfig<ConfigItemBase> (_itemId);
		if (confiItem != null) {
			string icon = confiItem.Icon;
			ResourceManager.AddRef (icon);
			ResourceManager.LoadAsset (icon, (obj, p) => {
				UGUITools.SetSprite(_imgItemIcon,obj as Sprite);
			});
		}

		OnBagUpdate (null);

		RegisteEvent ();
	}

	public void Hide()
	{
		UnRegisteEvent ();
	}
}
