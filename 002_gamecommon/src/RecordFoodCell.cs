/*
 * Shows one food item in a grid cell: its owned count, an overlay when none is owned, and a text
 * built from the food's Exp config value. Setting templateId does the full refresh, and later bag
 * updates refresh only count. Clicks on the cell go to cellClickCallback, while clicks on the
 * overlay open the gain-way window.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecordFoodCell : TemplateItemCell {
    Image _imgSelect;
    Text _txtHaogandu;
    GameObject _noItemGo;
    ConfigRecordfood _recordFoodCfg;
    BagModel _bagModel;

    public System.Action<RecordFoodCell> cellClickCallback;

    protected override void Init()
    {
        base.Init();

        _bagModel = ModelManager.Get<BagModel>();

        _imgSelect = UGUITools.GetComponent<Image>(cfd, "imgSelect");
        _imgSelect.gameObject.SetActive(false);

        _txtHaogandu = UGUITools.GetComponent<Text>(cfd, "txtHaogandu");

        _noItemGo = UGUITools.Find(cfd, "noItem");
        _noItemGo.SetActive(false);
        UIButton.Get(_noItemGo)._onClick = OnItemClick;
        // Removed again in Dispose.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    public override void Dispose()
    {
        base.Dispose();
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Only count is refreshed here; the overlay keeps whatever the last templateId assignment set.
    /// </summary>
    void OnBagUpdate(object data)
    {
        int leftCount = _bagModel.Pack.NumOf(templateId);
        count = leftCount;
    }

    /// <summary>
    /// With 0 in the Pack the overlay turns on. The Exp text is rewritten only when a food config
    /// exists for the id.
    /// </summary>
    public override int templateId
    {
        get{
            return base.templateId;
        }
        set{
            base.templateId = value;
            int leftCount = _bagModel.Pack.NumOf(value);
            if(leftCount > 0)
            {
                _noItemGo.SetActive(false);
            }else{
                _noItemGo.SetActive(true);
            }
            count = leftCount;
            _recordFoodCfg = ConfigManager.GetConfig<ConfigRecordfood>(value);
            if(_recordFoodCfg != null)
            {
                _txtHaogandu.text = string.Format(LanguageManager.GetWord(1001913), _recordFoodCfg.Exp);
            }
        }
    }

    /// <summary>
    /// Base handling runs first, and then the owner is told which cell was clicked.
    /// </summary>
    protected override void OnClick(GameObject go)
    {
        base.OnClick(go);
        if(cellClickCallback != null)
        {
            cellClickCallback(this);
        }
    }

    /// <summary>
    /// Opens the gain-way window only when the item config lists at least one way.
    /// </summary>
    void OnItemClick(GameObject go)
    {
        ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        if(config.gainWays != null && config.gainWays.Count > 0)
        {
            WndGainWay wnd = UIManager.Instance.GetWndIntance<WndGainWay>();
            wnd.Show(config);
        }
    }

    public void Select(bool value)
    {
        if(_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

}
