/*
 * Tab entry for one holy book in a list: shows its name, icon, lock overlay with a level label,
 * activated marker and red point. SetData reads GodBookModel to decide lock, activated and gray
 * states. The red point is refreshed on every OnGodBookDataUpdate through an event registered in
 * the constructor and removed in Dispose.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class GodBookTabItem : BaseItemView
{
    public GodBookTabItem(GameObject go) : base(go, null)
    {
        InitView();
        // Registration lives for the item's lifetime; Dispose must run to remove it, along with
        // the icon helper.
        EventManager.Regist(EventEnum.OnGodBookDataUpdate, UpdateRedPoint);
    }

    private int _curKey;
    private ConfigHolybook _curData;

    public int curKey { get { return _curKey; } }

    public int bookId
    {
        get { if (_curData != null) { return _curData.ID; }
            return 0;
        }
    }

    private Text _text;
    private GameObject _goTip;
    private GameObject _goSelect;
        
    private GameObject _imgLock;
    private GameObject _imgFinished;
    private Image _bookImg;

    private IconHelper _icon;

    private Text _lockText;

    protected override void InitView()
    {
        base.InitView();

        _text = this.GetComponent<Text>("Text");
        _goTip = GetGameObject("tip");
        
        _imgLock = bxm.Search("lock");
        _imgFinished = bxm.Search("finish");
        _bookImg = this.GetComponent<Image>("imgBook");
        _icon = new IconHelper(_bookImg, true);
        _lockText = this.GetComponent<Text>("lock/txt_level");
        _lockText.gameObject.SetActiveExt(true);
    }

    public override void Dispose()
    {
        base.Dispose();
        _icon.Dispose();
        EventManager.UnRegist(EventEnum.OnGodBookDataUpdate, UpdateRedPoint);
    }

    public void SetData(int index, ConfigHolybook data)
    {
        _curKey = index;
        _curData = data;

        _text.text = _curData.BookName;

        bool isLock = false;

        var model = ModelManager.Get<GodBookModel>();
        // Locked means GodBookModel reports the book not open, by level or by an unmet
        // prerequisite.
        isLock = !model.IsGodBookOpen(data.ID);

        _imgLock.SetActive(isLock);
        _lockText.text = string.Format("{0}级解锁", data.LevelLimit);


        _imgFinished.SetActive(model.IsGodBookAleadyGot(data.ID));
        // Graying is applied in the icon callback, once the icon has been set.
        _icon.SetIcon("ui/godbook", data.Image,false ,()=> 
        {
            _bookImg.SetGray(!model.IsGodBookOpen(data.ID));
        });

        // Called directly so the red point is correct without waiting for the next data event.
        UpdateRedPoint(null);
    }

    private void UpdateRedPoint(object obj)
    {
        _goTip.SetActive(ModelManager.Get<GodBookModel>().IsGodBookRedPointOne(_curData.ID));
    }

}
