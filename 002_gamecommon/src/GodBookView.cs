/*
 * Runs the holy-book page of the skill window, with a sorted book list on the left and the chosen
 * book's task conditions, description, name image, effect and Get button on the right. OnShow
 * registers for OnGodBookDataUpdate, asks the model for the book list and calls Refresh. Refresh
 * runs again on every update event: it re-sorts the books, restores the selection and rebuilds the
 * condition list through UpdateBookList. Two GridScrollers call back per row, and each callback
 * fills a cached item wrapper from _listData or _listDataCon by index. selectKey is the state
 * shared by the book rows, the condition list and the Get button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class GodBookView : BaseSkillSubView
{
	private GodBookModel _model;
	private Button _btnGet;
	private GameObject _goBookGot;
	private Text _textDesc;
	private Image _imgBook;
	private IconHelper _imgNameIcon;
	private GameObject _goFxRoot;
	private GameObject _goFx;

	private GameObject tempGo;
	private GameObject _scrowRectGo;
	private GridScroller _gridScroller;
	private List<ConfigHolybook> _listData = new List<ConfigHolybook>();
	/// <summary>
	/// Keyed by the row transform's hash code, so a row the scroller reuses keeps one
	/// GodBookTabItem and is only re-bound with new data.
	/// </summary>
	private Dictionary<int, GodBookTabItem> _dicTabItem = new Dictionary<int, GodBookTabItem>();
	/// <summary>
	/// Index into the sorted _listData, not a book ID; Refresh moves it to the selected book's new
	/// position after re-sorting.
	/// </summary>
	private int selectKey;

	private GameObject tempGoCon;
	private GameObject _scrowRectGoCon;
	private GridScroller _gridScrollerCon;
	/// <summary>
	/// Conditions of the selected book in display order: claimable tasks first, then unreached
	/// ones, then finished ones.
	/// </summary>
	private List<ConfigHolybookinfo> _listDataCon = new List<ConfigHolybookinfo>();
	private Dictionary<int, GodBookConditionItem> _dicConditionItem = new Dictionary<int, GodBookConditionItem>();

	public	GodBookView(GameObject go = null)
	: base(go)
	{
	}

	protected override void  InitView()
	{
		base.InitView();
		tempGo = GetGameObject("btnScroll/btnPrefab");
		_scrowRectGo = GetGameObject("btnScroll");
		_gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = tempGo;
		_gridScroller._grid = GetGameObject("btnScroll/grid").GetComponent<RectTransform>();
		// The scroller calls OnScrollChange with a row transform and a data index each time it
		// needs a row filled.
		_gridScroller.Init(this.OnScrollChange, 0, default(Vector2));

		tempGoCon = GetGameObject("Right/content/scrollView/item");
		_scrowRectGoCon = GetGameObject("Right/content/scrollView");
		_gridScrollerCon = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoCon);
		_gridScrollerCon.MoveType = UIPageViewScrollType.Vertical;
		_gridScrollerCon._itemPrefab = tempGoCon;
		_gridScrollerCon._grid = GetGameObject("Right/content/scrollView/scrollGrid").GetComponent<RectTransform>();
		_gridScrollerCon.Init(this.OnScrollConditionChange, 0, default(Vector2));

		_btnGet = GetComponent<Button>("Right/btnGet");
		_btnGet.onClick.AddListener(OnClickBtnGet);
		_goBookGot = GetGameObject("Right/imgBookGot");

		_textDesc = GetComponent<Text>("Right/textBookDesc");
		_imgBook = GetComponent<Image>("Right/imgBook");
		_imgNameIcon = new IconHelper(GetComponent<Image>("Right/imgName"), true);

		_goFxRoot = GetGameObject("Right/goFx");
		
		_model = ModelManager.Get<GodBookModel>();
	}
	
	public override void OnShow()
	{
		base.OnShow();
		// Registering before the request lets an update raised by the reply reach UpdateView.
		EventManager.Regist(EventEnum.OnGodBookDataUpdate, UpdateView);
		_model.GetMsgRequestHolyBookList();
		Refresh();
	}

	public override void OnHide()
	{
		base.OnHide();
		EventManager.UnRegist(EventEnum.OnGodBookDataUpdate, UpdateView);
		UIModelEffectDispose();

		// With SelectId back to -1, the next Refresh keeps this view's own selection instead of
		// jumping to an index set from outside.
		GodBookModel.SelectId = -1;
	}

	public override void OnDispose()
	{
		base.OnDispose();
		foreach (KeyValuePair<int, GodBookTabItem> pair in _dicTabItem)
		{
			pair.Value.Dispose();
		}
		_dicTabItem.Clear();
		_dicConditionItem.Clear();
		UIModelEffectDispose();
		_imgNameIcon.Dispose();
	}
	

	private void UpdateView(object obj)
	{
		Refresh();
	}
	
	private void OnClickBtnGet()
	{
		// Does nothing when selectKey is past the end of the list, such as before any books are
		// loaded.
		if(selectKey < _listData.Count)
		{
			int bookId = _listData[selectKey].ID;
			if(_model.IsGodBookAleadyGot(bookId))
			{
				return;
			}
			if(_model.IsGodBookCanGet(bookId))
			{
				_model.DoMsgRequestActivateHolyBook(bookId);
			}
		}
	}

	//------------------book------------------
	private void OnScrollChange(Transform trans, int index)
	{
		int code = trans.GetHashCode();
		GodBookTabItem item;
		// A wrapper is built once per row transform; after that only SetData re-binds it.
		if (!_dicTabItem.ContainsKey(code))
		{
			item = new GodBookTabItem(trans.gameObject);
			_dicTabItem.Add(code, item);
		}

		var data = _listData[index];
		
		var view = _dicTabItem[code];
        view.SetData(index, data);
        // OnClick and the highlight are set again on every bind because the row may have shown a
        // different book before.
        view.OnClick = OnItemClickHandler;
        view.Selected(selectKey == index);
	}
	
	private void OnItemClickHandler(BaseItemView item)
	{
		// Clicks on books that are not open are ignored and the selection stays where it was.
		if(!_model.IsGodBookOpen((item as GodBookTabItem).bookId, true)){
			return;
		}
		UpdateSelect(item);
	}

	private void UpdateSelect(BaseItemView item)
	{
		// Clears the highlight on every cached row, including rows now showing other books, before
		// marking the clicked one.
		foreach (KeyValuePair<int, GodBookTabItem> pair in _dicTabItem)
		{
			pair.Value.Selected(false);
		}
		item.Selected(true);
		selectKey = (item as GodBookTabItem).curKey;

		UpdateBookList();
	}
	
	//------------------condition------------------
	private void OnScrollConditionChange(Transform trans, int index)
	{
		int code = trans.GetHashCode();
		GodBookConditionItem item;
		if (!_dicConditionItem.ContainsKey(code))
		{
			item = new GodBookConditionItem(trans.gameObject);
			_dicConditionItem.Add(code, item);
		}
		
		var data = _listDataCon[index];
		
		var view = _dicConditionItem[code];
		view.SetData(data);
	}

	private int GetTypeSortValue(ConfigHolybook data)
	{
		// Smaller values sort first. Open books get -10000 and books not yet owned get -1000. For
		// example, open and unowned ID 5 gives -10995, open and owned ID 3 gives -9997, and closed
		// and unowned ID 1 gives -999. The groups therefore run open-unowned, open-owned,
		// closed-unowned, closed-owned, ordered by ID inside each group while IDs stay below 1000.
		bool isOpenBook = _model.IsGodBookOpen(data.ID, false);
		bool isAleadyGot = _model.IsGodBookAleadyGot(data.ID);
		
		int value = 0;
		value += isOpenBook ? -10000 : 0;
		value += isAleadyGot ? 0 : -1000;
		value += data.ID;

		return value;
	}

	private void Refresh()
	{
		// A selection is carried over only when no outside SelectId is set and the current index
		// is valid. The book ID is read before sorting moves the books.
		bool keepSelected = GodBookModel.SelectId < 0 && selectKey >= 0 && selectKey < _listData.Count;
		int selectedId = keepSelected ? _listData[selectKey].ID : 0;
		if(GodBookModel.SelectId >= 0)
		{
			// An outside SelectId is used directly as an index into the sorted list.
			selectKey = GodBookModel.SelectId;
		}
		
		// Configs are copied in only on the first refresh. Later refreshes re-sort the same list
		// because open and owned states change.
		if(_listData.Count == 0)
		{
			var cs = ConfigManager.GetConfigs<ConfigHolybook>();
			for(int i = 0; i < cs.Count; i++)
			{
				ConfigHolybook cd = cs[i] as ConfigHolybook;
				_listData.Add(cd);
			}
		}
		// Sorting can shift books, so selectKey is moved to the selected book's new index.
		_listData.Sort((a, b) =>
               {
                   var a1 = GetTypeSortValue(a);
                   var a2 = GetTypeSortValue(b);
                   return a1.CompareTo(a2);
               });
		if(keepSelected)
		{
			selectKey = _listData.FindIndex(d => d.ID == selectedId);
		}

		_gridScroller.UpdateItemCount(_listData.Count);
		UpdateBookList();
	}
	
	/// <summary>
	/// Scratch lists kept as fields and cleared on each call. They hold finished and unreached
	/// conditions until they are appended after the claimable ones.
	/// </summary>
	private List<ConfigHolybookinfo> _tempGotList = new List<ConfigHolybookinfo>();
	private List<ConfigHolybookinfo> _tempUnReachList = new List<ConfigHolybookinfo>();
	private void UpdateBookList()
	{
		_listDataCon.Clear();
		// When no book is selected, the condition list stays empty, and the scroller is still told
		// the count of zero.
		if(selectKey < _listData.Count)
		{
			_tempGotList.Clear();
			_tempUnReachList.Clear();
			int bookId = _listData[selectKey].ID;
			var cs = ConfigManager.GetConfigs<ConfigHolybookinfo>();
			for(int i = 0; i < cs.Count; i++)
			{
				ConfigHolybookinfo cd = cs[i] as ConfigHolybookinfo;
				if(cd.HolyBookId == bookId)
				{
					//完成
					if(ModelManager.Get<TaskModel>().IsFinishTask(cd.TaskId))
					{
						_tempGotList.Add(cd);
						continue;
					}
					// A task missing from taskItemInfoList counts as unreached.
					TaskItemInfo tInfo = null;
					if(ModelManager.Get<TaskModel>().taskItemInfoList.tasks.ContainsKey(cd.TaskId)){
						tInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[cd.TaskId];
					}
					//达成
					if(tInfo != null && tInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
					{
						_listDataCon.Add(cd);
						continue;
					}
					//没有达成
					_tempUnReachList.Add(cd);
				}
			}
			
			//connect add
			for(int i = 0; i < _tempUnReachList.Count; i++)
			{
				_listDataCon.Add(_tempUnReachList[i]);
			}
			for(int i = 0; i < _tempGotList.Count; i++)
			{
				_listDataCon.Add(_tempGotList[i]);
			}

			//ui update
			_textDesc.text = _listData[selectKey].Desc;
			_imgNameIcon.SetIcon("ui/godbook", _listData[selectKey].Icon);
			AddEffectBook("sfx/prefabs/" + _listData[selectKey].Effect);
			UpdateBookState(bookId);
		}

		_gridScrollerCon.UpdateItemCount(_listDataCon.Count);
	}

	private void UpdateBookState(int bookId)
	{
		// For an owned book the button is hidden and the owned mark shown. Otherwise the button
		// shows and is grayed while the book can't be claimed.
		if(_model.IsGodBookAleadyGot(bookId))
		{
			_btnGet.SetActive(false);
			_goBookGot.SetActive(true);
			return;
		}
		_btnGet.SetActive(true);
		_goBookGot.SetActive(false);
		_btnGet.SetGray(!_model.IsGodBookCanGet(bookId));
	}

	private void AddEffectBook(string path)
	{
		// The current effect is destroyed at once so the old book's effect is not shown while the
		// new one loads.
		UIModelEffectDispose();
		ViewManager.Get<WndSkillLearn>().AddEffect(path, _goFxRoot.transform, Vector2.zero,OnEffectLoaded);
	}

	private void OnEffectLoaded(GameObject go)
	{
		// Destroys again on load, so when several loads overlap only the last one to arrive stays.
		UIModelEffectDispose();
		_goFx = go;
		_goFx.SetActive(true);
	}
	private void UIModelEffectDispose()
	{
		if(_goFx != null)
		{
			Object.Destroy(_goFx);
		}
		// Cleared after destroying so later calls do nothing.
		_goFx = null;
	}
}
