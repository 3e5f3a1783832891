using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

/// <summary>
/// Shows roll offers a few at a time in fixed grid slots. Incoming offers are queued and the window
/// opened. CheckShowNextRollItem moves queued offers into free slots and hides the window once no
/// slot is in use. A rolled event frees the slot whose uid matches, then refills. free_itemList and
/// using_itemList are parallel by slot index; each item sits at its index in one list, and the
/// other list holds null there.
/// </summary>
public class WndMultiRollView : WndBase {

    /// <summary>
    /// The default is replaced from config in Init.
    /// </summary>
    int MaxShowCount =  6;

    /// <summary>
    /// This is static so MultiRollItem can read it for its countdown; Init replaces it with the
    /// config value truncated to int.
    /// </summary>
    public static float MaxRollWaitTime = 20.0f;

	Queue<MultiRollData> rollDataQueue;

	List<MultiRollItem> free_itemList;
	List<MultiRollItem> using_itemList;

	GridLayoutGroup grid;

	/// <summary>
	/// 把协议的信息转换成自动roll界面的数据
	/// </summary>
	/// <param name="uid">Uid.</param>
	/// <param name="itemId">Item id.</param>
	public static MultiRollData FormatInfo (string uid, int itemId) {
		MultiRollData data = new MultiRollData ();
		data.uid = uid;
		data.itemId = itemId;
		// unscaledTime makes the countdown ignore time scale.
		data.receiveTime = Time.unscaledTime;
		return data;
	}

	public override void Init () {
		wndType = WndType.NeedBg;
        MaxShowCount = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstConfig.ROLLVIEWCOUNT).ConstValue;
        MaxRollWaitTime = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstConfig.ROLLVIEWSHOWTIME).ConstValue;

        rollDataQueue = new Queue<MultiRollData> ();

        EventManager.Regist(EventEnum.OnReceiveMultiRollData, OnReceiveMultiRollData);
        EventManager.Regist(EventEnum.OnMultiRollRolled, OnMultiRollRolled);
    }

    protected override void InitUI() {
        var gridTrans = GetGameObject("grid").transform;
        // 创建前端显示的地方
        using_itemList = new List<MultiRollItem>();
        // The list is pre-sized with nulls so every slot index can be written directly.
        for (int i = 0, count = MaxShowCount; i < count; i++) {
            using_itemList.Add(null);
        }

		// 预先创建MaxShowCount个格子
		free_itemList = new List<MultiRollItem>();

		for (int i = 0, count = gridTrans.childCount; i < count; i++) {
			var obj = gridTrans.GetChild(i).gameObject;
			// Existing children beyond MaxShowCount get no slot and are hidden.
			if (free_itemList.Count < MaxShowCount) {
				// item数量限制在设定的数量
				var item = new MultiRollItem(obj, free_itemList.Count);
				free_itemList.Add(item);
				item.SetIsUsing (false);
			} else {
				// 创建MaxShowCount个之后, 多的item就只用来布局显示, 隐藏
				obj.SetActive(false);
			}
		}
		// Objects returned here become further slots, each taking the next index, so indices stay
		// 0..n-1.
		var newlist = UGUITools.CheckCreateItems (MaxShowCount,gridTrans.gameObject,  gridTrans.GetChild(0).gameObject);
		if (newlist.Count > 0) {
			for (int i = 0, count = newlist.Count; i < count; i++) {
				var item = new MultiRollItem (newlist [i], free_itemList.Count);
				free_itemList.Add (item);
				item.SetIsUsing (false);
			}
		}

        grid = gridTrans.GetComponent<GridLayoutGroup>();
        // Integer division happens before CeilToInt, so maxCol is MaxShowCount/2 rounded down; 6
        // gives 3.
        var maxCol = Mathf.CeilToInt(MaxShowCount / 2);

        for (int i = 0, count = free_itemList.Count; i < count; i++) {
            var item = free_itemList[i];

            // 推出规律是这样
            item.SetPos(grid.cellSize.x / 2f - grid.cellSize.x * (i / maxCol),
                        grid.cellSize.y * (maxCol)/2f - grid.cellSize.y/2f - grid.cellSize.y * (i % (maxCol))
            );

        }
    }

    protected override void OnShow() {
		// Each show starts with every slot free, then fills slots from the queue.
		EnFreeListAll ();
        CheckShowNextRollItem ();
    }

    private void OnReceiveMultiRollData (object obj) {
        List<MultiRollData> datas = obj as List<MultiRollData>;

        for (int i = 0, count = datas.Count; i < count; i++) {
            rollDataQueue.Enqueue (datas[i]);
        }

        if (!IsVisible)
            IsVisible = true;

        // Before the UI exists, data stays queued; OnShow fills slots later.
        if (CachedGo == null)
            return;

		CheckShowNextRollItem ();
    }

    private void OnMultiRollRolled (object obj) {
        if (!IsVisible)
            IsVisible = true;

        if (CachedGo == null)
            return;

        object[] objs = obj as object[];
        // The first element of the event payload is the uid of the rolled offer.
        MultiRollItem item = GetItemInUsingList((string)objs[0]);
        
        if (item != null)
            EnFreeList (item);
        
        CheckShowNextRollItem ();
    }

    /// <summary>
    /// 获取一个当前正在显示的item
    /// </summary>
    /// <returns>The item in using list.</returns>
    /// <param name="uid">Uid.</param>
    private MultiRollItem GetItemInUsingList (string uid) {
        for (int i = 0, count = using_itemList.Count; i < count; i++) {
            if (using_itemList[i] != null && using_itemList[i].uid == uid) {
                return using_itemList[i];
            }
        }
        return null;
    }

    private void EnFreeList (MultiRollItem item) {
        if (item == null)
            return;

        item.SetIsUsing (false);

        // Both checks keep each index held in exactly one list.
        if (using_itemList[item.index] == item)
            using_itemList[item.index] = null;

        if (free_itemList[item.index] != item)
            free_itemList[item.index] = item;
    }

    private void EnUsingLists (MultiRollItem item) {
        if (item == null)
            return;
        
        item.SetIsUsing (true);

        if (free_itemList[item.index] == item)
            free_itemList[item.index] = null;

        if (using_itemList[item.index] != item)
            using_itemList[item.index] = item;
    }

    /// <summary>
    /// 把正在显示的item还回去空闲队列
    /// </summary>
    private void EnFreeListAll () {
        for (int i = 0, count = using_itemList.Count; i < count; i++) {
            EnFreeList (using_itemList[i]);
        }
    }

    // 检查是否有空闲位置, 有就显示下一个roll提示
    private void CheckShowNextRollItem () {
        // Each pass fills the lowest free index with the next queued offer, stopping when the
        // queue is empty or no slot is free.
        while (rollDataQueue.Count > 0) {
            bool hasFind = false;
            for (int i = 0, count = free_itemList.Count; i < count; i++) {
                if (free_itemList[i] != null) {
                    var item = free_itemList[i];
                    var info = rollDataQueue.Dequeue ();
                    item.SetInfo (info);
					EnUsingLists( item );
                    hasFind = true;
                    break;
                }
            }

            // 没有找到就等免费位置出来再显示
            if (!hasFind)
                break;
        }

        // 没东西可以显示, 界面隐藏
        for (int i = 0, count = using_itemList.Count; i < count; i++) {
            if (using_itemList[i] != null) {
                return;
            }
        }

        IsVisible = false;
    }

}
