/*
 * Binds one dropped-item entry to a prefab instance: the constructor caches the item-cell child
 * and the name label, and each assignment of Info looks up the item's config and, when one is
 * found, refreshes the label and a lazily created TemplateItemCell whose click shows a tip.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class TreasureCell
{
    private GameObject _go;
    private GameObject _cellGo;
    private Text _nameText;
    private TemplateItemCell _cell;
    private SDropItemInfo _dropItemInfo;
    private ConfigItemBase _itemConfig;
    public TreasureCell(GameObject obj)
    {
        _go = obj;
        InitView();
    }
    void InitView()
    {
        _cellGo = UGUITools.Find(_go, "CommonItemCell");
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
    }

    public SDropItemInfo Info
    {
        get { return _dropItemInfo; }
        set
        {
            _dropItemInfo = value;
            _itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_dropItemInfo.item_id);
            // A missing config is only logged, and the view keeps whatever it showed before.
            if (_itemConfig == null)
            {
                Log.LogError("配了不存在的物品ID："+_dropItemInfo.item_id);
            }
            if (_itemConfig !=null&&_dropItemInfo!=null)
            {
                UpdateView();   
            }

        }
    }


    public Vector3 LocalPosition
    {
        get
        {
            if (_go != null)
            {
                return _go.GetComponent<RectTransform>().localPosition;
            }

            
            return Vector3.zero;
        }
    }

    void UpdateView()
    {
        
        _nameText.text = _itemConfig.ItemName;
        if (_cell==null)
        {
            // The TemplateItemCell is created once and bound to the same child object; later
            // updates only change its template id and alpha.
            _cell = new TemplateItemCell();
            _cell.setNative = false;
            _cell.go = _cellGo;
        }
        _cell.templateId = _itemConfig.ID;
        _cell.alpha = 1;
        // The click handler is replaced on every update and reads _itemConfig when clicked, so it
        // follows the latest Info; for 9114 and 9102 it shows a language word with each '|' turned
        // into a line break, in a 360-wide left-aligned tip.
        _cell.listener._onClick = (go =>
        {
            if (_itemConfig.ID==9114)
            {
                string str = LanguageManager.GetWord(2015);
                str = str.Replace("|",  "\n");
                ViewManager.Get<WndTip>().ShowNormal(str, 360, TextAnchor.MiddleLeft);
            }
            else if (_itemConfig.ID ==9102)
            {
                string str =  LanguageManager.GetWord(2019);
                str = str.Replace("|", "\n");
                ViewManager.Get<WndTip>().ShowNormal(str, 360, TextAnchor.MiddleLeft);
            }
            else
            {
                _cell.ShowTip();        
            }
            
            
        });
        

    }

}
