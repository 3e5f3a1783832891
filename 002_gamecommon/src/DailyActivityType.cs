/*
 * Wraps one category tab of the daily activity window: a Toggle on the root, a child button, a
 * name label and a red-dot icon. Clicking the root or the button hides the red dot and reports the
 * tab's name and index through the callback given to the constructor. ResetShowTypeName reuses an
 * existing tab for another category, updating the label and index but not the GameObject name.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyActivityType
{
    public GameObject gameObject;

    public string _typeName;
    private UIButton _acceptBtn;
    protected Text _nameTxt;
    protected Image imgeIconRed;

    public Toggle btnToggle;
    /// <summary>
    /// 参数：类型名称，索引
    /// </summary>
    private System.Action<string, int> callBack;

    public int indexCount;

    public DailyActivityType(GameObject _gameObject, string typeName, System.Action<string, int> _callBack, int _indexCount)
    {
        gameObject = _gameObject;
        this._typeName = typeName;
        this.callBack = _callBack;
        this.indexCount = _indexCount;
        Init();
    }

    public void ResetShowTypeName(string typeName, int _indexCount)
    {
        this._typeName = typeName;

        _nameTxt.text = _typeName;

        this.indexCount = _indexCount;
    }

    private void Init() 
    {
        btnToggle = gameObject.GetComponent<Toggle>();
        _acceptBtn = UGUITools.Find(gameObject, "Btn").AddComponent<UIButton>();

        this.imgeIconRed = UGUITools.GetComponent<Image>(gameObject, "icon");

        _nameTxt = UGUITools.GetComponent<Text>(gameObject, "Btn/Text");
        _nameTxt.text = this._typeName;
        this._nameTxt.color = GlobalDefine.COLOR_BROWN;
        
        // Both the root and the child button route to the same handler, so either click selects
        // the tab.
        UIEventListener.Get(gameObject)._onClick = OnClickHandler;
        _acceptBtn._onClick = OnClickHandler;


        // The red dot starts hidden; only ShowRedPoint turns it on.
        this.imgeIconRed.gameObject.SetActive(false);

        // The GameObject name is derived once from the initial type name, giving item_<index>.
        this.gameObject.name = string.Format("item_{0}", DailyActivitesUtil.GetIndexByTypeName(this._typeName));
    }

    public void SetSelectState(bool isSelect)
    {
        // Both branches set the same brown color, so selection is shown only through the toggle
        // state.
        this.btnToggle.isOn = isSelect;

        if (isSelect)
        {
            _nameTxt.color = GlobalDefine.COLOR_BROWN;
        }
        else
        {
            _nameTxt.color = GlobalDefine.COLOR_BROWN;
        }
    }

    public void ShowRedPoint(bool isShow)
    {
        this.imgeIconRed.gameObject.SetActive(isShow);
    }

    private void OnClickHandler(GameObject go)
    {       
        // The red dot is cleared before the callback runs, so the callback can call
        // ShowRedPoint(true) to bring it back.
        this.imgeIconRed.gameObject.SetActive(false);
        if (this.callBack != null)
        {
            this.callBack(this._typeName, this.indexCount);
        }
    }
}
