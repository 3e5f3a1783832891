/*
 * Wraps one career button in the role-creation UI. The constructor finds the career icon image and
 * the selection highlight under the given GameObject, hides the highlight, and routes clicks on
 * the object to clickCallback with this item as the argument. Assigning info loads the icon sprite
 * asynchronously from the _abName bundle, and SetSlect shows or hides the highlight.
 */
using UnityEngine;
using UnityEngine.UI;

public class CareerItem
{
    private GameObject _gameObject;
    private Image _imgCareer;
    private Image _imgSelect;
    private ConfigCreaterolecareerinfo _info;
    public System.Action<CareerItem> clickCallback;
    private string _abName = "";

    public CareerItem(GameObject gameObject, string abName = "ui/login")
    {
        _gameObject = gameObject;
        _abName = abName;
        InitView();
    }

    private void InitView()
    {
        _imgCareer = GetComponent<Image>("careerImg");
        _imgSelect = GetComponent<Image>("imgSelect");
        _imgSelect.gameObject.SetActive(false);
        // Plain assignment to _onClick replaces any handler already set on this object rather than
        // adding another one.
        UIEventListener.Get(_gameObject)._onClick = CareerClickHandler;
    }
    private void CareerClickHandler(GameObject go)
    {
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    public void SetSlect(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

    public ConfigCreaterolecareerinfo info
    {
        get { return _info; }
        set
        {
            _info = value;

            // A null value is stored, but the previously loaded sprite stays on screen because
            // UpdateView is skipped.
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        string iconPath = _info.icon;
        // The bundle comes from the constructor (ui/login unless given), and iconPath names the
        // asset inside it; the sprite is applied only when the load callback runs.
        ResourceManager.LoadAsset(_abName, (obj, p) =>
        {
            UGUITools.SetSprite(_imgCareer, obj as Sprite);
        }, iconPath);
    }

    protected T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    protected GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
