/*
 * Drives one fashion entry's cell in a list. It wraps a given GameObject, finds its child widgets
 * by path, and shows the entry's name, cloth unlock progress, validity text, item icon, equipped
 * marker, red point and gray-out. SetInfo stores the entry and refreshes every widget. Three
 * global events (fashion data, current fashion, bag) later refresh parts of the cell, so Dispose
 * must be called to unregister them. A click turns on the selection highlight, then passes this
 * view to clickCallback; the view itself only turns the highlight on, and Select(false) is the
 * public way to clear it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FashionItemView
{
	private GameObject _gameObject;

	private GameObject _itemCellGo;

	private Image _imgSelect;

	private Image _imgHadEquip;

	private Image _imgRedPoint;

	private Text _txtName;

	private Text _txtDes;

	private Text _txtValid;

	private TemplateItemCell _cell;

	private GameObject _containerGameObject;

	private FashionItemInfo _info;

	private FashionModel _model;

	public Action<FashionItemView> clickCallback;

	private T GetComponent <T>(string path) where T : Component
	{
		return UGUITools.GetComponent<T>(this._gameObject, path);
	}

	private GameObject GetGameObject(string path)
	{
		return UGUITools.Find(this._gameObject, path);
	}

	/// <summary>
	/// InitView runs before InitEvent so all widgets exist before any event handler can touch them.
	/// </summary>
	public FashionItemView(GameObject gameObject)
	{
		this._gameObject = gameObject;
		this._model = ModelManager.Get<FashionModel>();
		this.InitView();
		this.InitEvent();
	}

	private void InitView()
	{
		this._containerGameObject = this.GetGameObject("container");
		this._itemCellGo = this.GetGameObject("container/CommonItemCell");
		this._cell = new TemplateItemCell();
		this._cell.go = this._itemCellGo;
		// The icon cell sits under the container that SetGray recolors, so the gray state is
		// applied again once the cell reports it has loaded.
		this._cell.onLoaded = delegate
		{
			this.SetGray();
		};
		this._imgSelect = this.GetComponent<Image>("container/imgSelect");
		this._imgHadEquip = this.GetComponent<Image>("container/imgHadEquip");
		// This path is from the root, not under "container", so SetGray never grays the red point.
		this._imgRedPoint = this.GetComponent<Image>("imgRedPoint");
		this._txtName = this.GetComponent<Text>("container/txtName");
		this._txtDes = this.GetComponent<Text>("container/txtDes");
		this._txtValid = this.GetComponent<Text>("container/txtValid");
		this._imgSelect.gameObject.SetActive(false);
		this._imgHadEquip.gameObject.SetActive(false);
		this._imgRedPoint.gameObject.SetActive(false);
		UIEventListener.Get(this._gameObject)._onClick = new Action<GameObject>(this.ClickHandler);
	}

	private void InitEvent()
	{
		EventManager.Regist(EventEnum.onFashionDataUpdate, new Action<object>(this.OnFashionDataUpdate));
		EventManager.Regist(EventEnum.onCurUsingFashionUpdate, new Action<object>(this.OnCurUsingFashionUpdate));
		EventManager.Regist(EventEnum.bagUpdate, new Action<object>(this.OnBagUpdate));
	}

	public void Dispose()
	{
		EventManager.UnRegist(EventEnum.onFashionDataUpdate, new Action<object>(this.OnFashionDataUpdate));
		EventManager.UnRegist(EventEnum.onCurUsingFashionUpdate, new Action<object>(this.OnCurUsingFashionUpdate));
		EventManager.UnRegist(EventEnum.bagUpdate, new Action<object>(this.OnBagUpdate));
	}

	private void OnBagUpdate(object obj)
	{
		this.SetRedPoint();
	}

	/// <summary>
	/// The payload is the changed fashion id. Only the view showing that id reloads, fetching a
	/// fresh entry from the model list; if Find returns null, SetInfo stores null and skips the
	/// refresh.
	/// </summary>
	private void OnFashionDataUpdate(object obj)
	{
		int fashionId = (int)obj;
		if (fashionId == this.info.fashionId)
		{
			this.SetInfo(this._model.fashionItemInfoList.Find((FashionItemInfo itemInfo) => itemInfo.fashionId == fashionId));
		}
	}

	private void OnCurUsingFashionUpdate(object obj)
	{
		if (this._gameObject != null)
		{
			if (this._model.curUsingFashionId == this._info.fashionId)
			{
				this._imgHadEquip.gameObject.SetActive(true);
			}
			else
			{
				this._imgHadEquip.gameObject.SetActive(false);
			}
		}
	}

	private void ClickHandler(GameObject go)
	{
		this.Select(true);
		if (this.clickCallback != null)
		{
			this.clickCallback(this);
		}
	}

	public void SetInfo(FashionItemInfo info)
	{
		this._info = info;
		if (this._info != null)
		{
			this.UpdateView();
		}
	}

	public FashionItemInfo info
	{
		get
		{
			return this._info;
		}
	}

	private void UpdateView()
	{
		this._txtName.text = this._info.fashionCfg.Name;
		// With no dress list, a fixed text is shown. Otherwise the format gets unlocked and total
		// counts: with three dresses and one unlocked, the arguments are 1 and 3.
		if (this._info.fashionCfg.dressID == null || this._info.fashionCfg.dressID.Count == 0)
		{
			this._txtDes.text = LanguageManager.GetWord(1000597);
		}
		else
		{
			this._txtDes.text = string.Format(LanguageManager.GetWord(1000598), this._info.UnlockClothCount(), this._info.fashionCfg.dressID.Count);
		}
		this._txtValid.text = this._info.GetValidStr();
		this._cell.templateId = this._info.fashionCfg.itemId;
		if (this._model.curUsingFashionId == this._info.fashionId)
		{
			this._imgHadEquip.gameObject.SetActive(true);
		}
		else
		{
			this._imgHadEquip.gameObject.SetActive(false);
		}
		this.SetRedPoint();
		this.SetGray();
	}

	private void SetGray()
	{
		// The container is grayed while the fashion is not owned.
		UGUITools.SetGray(this._containerGameObject, !this._info.isGet, null);
	}

	/// <summary>
	/// For an owned fashion, the red point means a cloth can be colored; for an unowned one, it
	/// means the fashion can be unlocked.
	/// </summary>
	private void SetRedPoint()
	{
		if (this._imgRedPoint != null && this._info != null)
		{
			if (this._info.isGet)
			{
				if (this._info.CheckClothCanColoring())
				{
					this._imgRedPoint.gameObject.SetActive(true);
				}
				else
				{
					this._imgRedPoint.gameObject.SetActive(false);
				}
			}
			else
			{
				bool active = this._info.CheckFashionCanUnlock();
				this._imgRedPoint.gameObject.SetActive(active);
			}
		}
	}

	public void Select(bool value)
	{
		if (this._gameObject != null && this._imgSelect != null)
		{
			this._imgSelect.gameObject.SetActive(value);
		}
	}
}
