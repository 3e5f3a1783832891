/*
 * Static UI helpers that own no state of their own. They provide sprite-name tables indexed by
 * quality and attribute text rows that reuse WingTxtPropItem entries before creating new ones.
 * Generic grid pooling binds data to reused or newly instantiated cells and hides the surplus. An
 * asynchronous loader puts a quality sprite into an Image. In every pooling helper the caller's
 * list is the pool and grows as cells are created.
 */
using System.Collections;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WingUtil
{
    /// <summary>
    /// Name tables shaped for the SPRITE_LIST parameter of ShowImageByQuality, indexed by quality;
    /// out-of-range qualities clamp to the first or last entry.
    /// </summary>
    public static readonly string[] SPRITEBoard_LIST = new string[] { "lansekuang1", "lansekuang1", "zisekuang1", "lvsekuang1",
                                                                 "lansekuang1", "lansekuang1"};
    public static readonly string[] lv_lv_LIST_3 = new string[] { "lv1", "lv1", "lv2", "lv3", "lv4",
                                                                 "lv5", "lv6"};
    public static readonly string[] lv_lan_LIST_1 = new string[] { "lan1", "lan1", "lan2", "lan3", "lan4",
                                                                 "lan5", "lan6"};
    public static readonly string[] lv_zi_LIST_2 = new string[] { "zi1", "zi1", "zi2", "zi3", "zi4",
                                                                 "zi5", "zi6"};
    public static readonly string[] SPRITEBG_LIST = new string[] { "lansedikuang", "lansedikuang", "zisedikuang", "lvsedikuang",
                                                                 "lansedikuang", "lansedikuang"};
    public static readonly string[] SPRITELock_LIST = new string[] { "lansesuo", "lansesuo", "zisesuo", "lvsesuo",
                                                                 "lansesuo", "lansesuo"};

    /// <summary>
    /// Skipped entirely when attid has no definition. Otherwise reuses and reactivates entry
    /// coutAtt, or creates a row. A new row is appended at index Count, so it lines up with coutAtt
    /// only when rows are filled from 0 upward.
    /// </summary>
    public static void CheckAttBase(int attid, string attValue, int coutAtt, GameObject _gridTxtGoBase, GameObject _TxtGoBase, List<WingTxtPropItem> txtListBase)
    {
        ConfigAttributedefinenew attribute = ConfigManager.GetConfig<ConfigAttributedefinenew>(attid);
        if (attribute != null)
        {
            WingTxtPropItem item = null;
            if (coutAtt >= txtListBase.Count)
            {
                item = CreateTxtPropItemBase(_gridTxtGoBase, _TxtGoBase, txtListBase);
            }
            else
            {
                item = txtListBase[coutAtt];
                item.gameObject.SetActive(true);
            }
            item.SetNameAndValue(attribute.attriName, attValue);
        }
    }

    /// <summary>
    /// Same reuse-or-create step without a definition lookup; the given text fills the name slot
    /// and the value is left empty.
    /// </summary>
    public static void CreateBuffEffectTextAttri(string attValue, int coutAtt, GameObject _gridTxtGoBase, GameObject _TxtGoBase, List<WingTxtPropItem> txtListBase)
    {

        WingTxtPropItem item = null;
        if (coutAtt >= txtListBase.Count)
        {
            item = CreateTxtPropItemBase(_gridTxtGoBase, _TxtGoBase, txtListBase);
        }
        else
        {
            item = txtListBase[coutAtt];
            item.gameObject.SetActive(true);
        }
        item.SetNameAndValue(attValue, "");
    }

    /// <summary>
    /// Instantiates the template under the grid, wraps and shows it, and appends it to the list so
    /// later calls reuse it.
    /// </summary>
    public static WingTxtPropItem CreateTxtPropItemBase(GameObject _gridTxtGoBase_, GameObject _TxtGoBase_, List<WingTxtPropItem> _txtListBase)
    {
        WingTxtPropItem item = null;
        GameObject go = UGUITools.AddChild(_gridTxtGoBase_, _TxtGoBase_);
        item = new WingTxtPropItem(go);
        item.gameObject.SetActive(true);
        _txtListBase.Add(item);
        return item;
    }

    /// <summary>
    /// Pools items: reuses and reactivates existing entries, then hides any surplus. Newly created
    /// items are added to itemList, so they are reused on later calls. A null listdata
    /// returns early and leaves the old items visible.
    /// </summary>
    public static void CreateItembyActItemBase<T, U>(GameObject gridGo, GameObject gridItem, List<T> itemList, List<U> listdata) where T : DailyActivityItemBase
	{
        if (listdata == null)
        {
            return;
        }

        IEnumerator<U> enumer = listdata.GetEnumerator();
		int index = 0;
        while (enumer.MoveNext())
        {
            T item;
            if (index < itemList.Count)
            {
                item = itemList[index];
                item.gameObject.SetActive(true);
            }
            else
            {
                GameObject activity = UGUITools.AddChild(gridGo, gridItem);
                // Activator.CreateInstance<T> needs T to have a public parameterless constructor;
                // the GameObject is attached only after construction.
                item = System.Activator.CreateInstance<T>();
                item.gameObject = activity;
                itemList.Add(item);
            }
			item.SetDataObj(enumer.Current);
            index = index + 1;
        }

        for (int i = index; i < itemList.Count; i++)
        {
            T dot = itemList[i];
            dot.gameObject.SetActive(false);
        }
    }
	
	/// <summary>
	/// Same pooling as the list overload, but over the map's values. Newly created items are
	/// likewise added to itemList.
	/// </summary>
	public static void CreateItembyActItemBase<T>(GameObject gridGo, GameObject gridItem, List<T> itemList, SyncMap listdata) where T : DailyActivityItemBase
	{
        if (listdata == null)
        {
            return;
        }

        Dictionary<object, object>.Enumerator enumer = listdata.GetMapIEnumerator();
		int index = 0;
        while (enumer.MoveNext())
        {
            T item;
            if (index < itemList.Count)
            {
                item = itemList[index];
                item.gameObject.SetActive(true);
            }
            else
            {
                GameObject activity = UGUITools.AddChild(gridGo, gridItem);
                item = System.Activator.CreateInstance<T>();
                item.gameObject = activity;
                itemList.Add(item);
            }
			// Only the map value is bound; the key is not passed to the item.
			item.SetDataObj(enumer.Current.Value);
            index = index + 1;
        }

        for (int i = index; i < itemList.Count; i++)
        {
            T dot = itemList[i];
            dot.gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Pools TemplateItemCell instances over the map's values in dictionary enumeration order. The
    /// click callback is set only on newly created cells, so reused cells keep the _onClick they
    /// were given. Example: 5 pooled cells and 3 entries update the first 3 and hide the last 2.
    /// </summary>
    public static void CreateItembyActCell<T>(GameObject gridGo, GameObject gridItem, List<T> itemList, SyncMap listdata, System.Action<CellBase> _clickItemCallBack = null) where T : TemplateItemCell
    {
        if (listdata == null)
        {
            return;
        }

        Dictionary<object, object>.Enumerator enumer = listdata.GetMapIEnumerator();
        int index = 0;
        while (enumer.MoveNext())
        {
            T item;
            if (index < itemList.Count)
            {
                item = itemList[index];
                item.go.SetActive(true);
            }
            else
            {
                GameObject activity = UGUITools.AddChild(gridGo, gridItem);
                item = System.Activator.CreateInstance<T>();
                item.go = activity;
                item._onClick = _clickItemCallBack;
                itemList.Add(item);
            }
            item.SetDataObj(enumer.Current.Value);
            index = index + 1;
        }

        for (int i = index; i < itemList.Count; i++)
        {
            T dot = itemList[i];
            dot.go.SetActive(false);
        }
    }
    /// <summary>
    /// List version of the cell pool; it binds each config through SetDataConfig instead of
    /// SetDataObj and sets the callback only on new cells.
    /// </summary>
    public static void CreateItembyActListCell<T>(GameObject gridGo, GameObject gridItem, List<T> itemList, List<ConfigBase> listdata, System.Action<CellBase> _clickItemCallBack = null) where T : TemplateItemCell
    {
        if (listdata == null)
        {
            return;
        }

        IEnumerator<ConfigBase> enumer = listdata.GetEnumerator();
        int index = 0;
        while (enumer.MoveNext())
        {
            T item;
            if (index < itemList.Count)
            {
                item = itemList[index];
                item.go.SetActive(true);
            }
            else
            {
                GameObject activity = UGUITools.AddChild(gridGo, gridItem);
                item = System.Activator.CreateInstance<T>();
                item.go = activity;
                item._onClick = _clickItemCallBack;
                itemList.Add(item);
            }
            item.SetDataConfig(enumer.Current);
            index = index + 1;
        }

        for (int i = index; i < itemList.Count; i++)
        {
            T dot = itemList[i];
            dot.go.SetActive(false);
        }
    }

    /// <summary>
    /// Pools cells over bag grids, binding each grid through SetDataObj.
    /// </summary>
    public static void CreateItembyGridActListCell<T>(GameObject gridGo, GameObject gridItem, List<T> itemList, List<BagGrid> listdata, System.Action<CellBase> _clickItemCallBack = null) where T : TemplateItemCell
    {
        if (listdata == null)
        {
            return;
        }

        IEnumerator<BagGrid> enumer = listdata.GetEnumerator();
        int index = 0;
        while (enumer.MoveNext())
        {
            T item;
            if (index < itemList.Count)
            {
                item = itemList[index];
                item.go.SetActive(true);
            }
            else
            {
                GameObject activity = UGUITools.AddChild(gridGo, gridItem);
                item = System.Activator.CreateInstance<T>();
                item.go = activity;
                itemList.Add(item);
            }
            item.SetDataObj(enumer.Current);
            index = index + 1;
        }

        for (int i = index; i < itemList.Count; i++)
        {
            T dot = itemList[i];
            dot.go.SetActive(false);
        }
    }

    /// <summary>
    /// Clamps quality into the table, so 9 with six names reads index 5 and -1 reads index 0. It
    /// then loads that sprite from the ui/runes bundle asynchronously, so the image changes and
    /// callBack runs only when loading completes.
    /// </summary>
    public static void ShowImageByQuality(Image image, int quality, string[] SPRITE_LIST, bool setNative = false, System.Action callBack = null)
    {
        if (null == image)
        {
            return;
        }

        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= SPRITE_LIST.Length)
        {
            quality = SPRITE_LIST.Length - 1;
        }

        ResourceManager.LoadAsset("ui/runes", (Object t, string p) =>
        {
            UGUITools.SetSprite(image, t as Sprite);
            // The image is disabled when no sprite came back, so a failed load shows nothing
            // instead of an empty frame.
            image.enabled = null != image.sprite;
            if (setNative)
            {
                image.SetNativeSize();
            }
            if (callBack != null)
            {
                callBack();
            }
        }, SPRITE_LIST[quality]);
    }
}
