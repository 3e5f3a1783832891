/*
 * Fills a lack-of-item panel from an item config. The constructor looks up child widgets by path
 * once and wires the gain-way button to hide WndLackOfItem. Show activates the panel, loads the
 * template for the id and calls UpdateView. UpdateView writes the texts at once, while the icon is
 * set later through a load callback.
 */
using UnityEngine;
using UnityEngine.UI;
public class ViewLackOfItem
{
    protected ConfigItemBase _template;
    private int _count;

    private GameObject _go = null;
    protected Image _icon;
    protected Text _name;
    protected Text _type;
    protected Text _bindState;
    protected Text _descript;
    protected GameObject _mask;

    private Button _btnGainWay;


    public ViewLackOfItem(GameObject go)
    {
        _go = go;
        _mask = UGUITools.Find(_go, "mask");
        _icon = UGUITools.GetComponent<Image>(_go, "cell/icon");
        _name = UGUITools.GetComponent<Text>(_go, "name");
        _type = UGUITools.GetComponent<Text>(_go, "type");
        _bindState = UGUITools.GetComponent<Text>(_go, "bindState");
        _descript = UGUITools.GetComponent<Text>(_go, "descript");
        _btnGainWay = UGUITools.GetComponent<Button>(_go, "btnGainWay");
        _btnGainWay.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        ViewManager.Get<WndLackOfItem>().IsVisible = false;
    }

    public void Show(int id, int count)
    {
        _go.SetActive(true);
        // The template must be found for this id, because UpdateView reads its fields without
        // checking.
        _template = ConfigManager.GetConfig<ConfigItemBase>(id);
        _count = count;
        this.UpdateView();
    }

    public void Hide()
    {
        _go.SetActive(false);
    }

    protected void UpdateView()
    {
        // A loaded Sprite is used as is and a Texture2D is converted to one, while any other asset
        // clears the icon. The icon is set to native size and enabled only when a sprite ended up
        // set.
        ResourceManager.LoadAsset(_template.Icon, (obj, p) =>
            {
                if (obj is Sprite)
                {
                    UGUITools.SetSprite(_icon, obj as Sprite);
                }
                else if (obj is Texture2D)
                {
                    _icon.sprite = UGUITools.CreateSprite(obj as Texture2D);
                }
                else
                {
                    UGUITools.SetSprite(_icon, null);
                }

                if (null != _icon.sprite)
                {
                    _icon.SetNativeSize();
                }
                _icon.enabled = null != _icon.sprite;
            
            }, string.Empty);

        _type.text = LanguageManager.GetWord(1000262) + _template.TypeName;

        _descript.text = _template.Descript;
        // The name colour follows the template's Quality.
        _name.color = Quality.GetQualityColor(_template.Quality);
        _name.text = _template.ItemName;
    }
}
