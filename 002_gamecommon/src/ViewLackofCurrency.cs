/*
 * Shows how much of a currency item is missing and, for ids 2 and 3, a second line with that count
 * divided by a fixed rate. Both buttons just hide WndLackOfItem. Show writes the texts and starts
 * the icon load, and the OnLoaded callback then sets the sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class ViewLackofCurrency
{

    private GameObject _go = null;
    private Button _btnOK;
    private Button _btnClose;

    private Image _icon;
    private Text _title;
    private Text _lackText;
    private Text _exchangeText;
    /// <summary>
    /// These format strings are read once, when the view is built, before the constructor body
    /// runs.
    /// </summary>
    readonly string FMT1 = LanguageManager.GetWord(1000260);
    readonly string FMT2 = LanguageManager.GetWord(1000261);

    public ViewLackofCurrency(GameObject go)
    {
        _go = go;
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _lackText = UGUITools.GetComponent<Text>(_go, "lackText");
        _exchangeText = UGUITools.GetComponent<Text>(_go, "exchangeText");
        _btnClose = UGUITools.GetComponent<Button>(_go, "CommonCloseBtn");
        _btnOK = UGUITools.GetComponent<Button>(_go, "btnOK");
        _btnOK.onClick.AddListener(OnClick);
        _btnClose.onClick.AddListener(OnClick);
    }

    public void Show(int id, int count)
    {
        // Returns early when there is no widget. With no template, the panel is already active but
        // keeps its previous texts.
        if (null == _go)
        {
            return;
        }
        _go.SetActive(true);
        ConfigItemBase template = ConfigManager.GetConfig<ConfigItemBase>(id);
        if (template == null)
        {
            return;
        }
        ResourceManager.LoadAsset(template.Icon, this.OnLoaded, null);
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        int cost = 0;

        // The rate depends on the id: 2 uses 1, 3 uses 10000, and any other id leaves 0, which
        // hides the exchange line.
        if (2 == id)
        {
            cost = 1;
        }
        else if (3 == id)
        {
            cost = 10000;
        }

        _lackText.text = string.Format(FMT1, template.ItemName, count.ToString());

        if (cost > 0)
        {
            _exchangeText.enabled = true;
            // Integer division, so id 3 with count 25000 shows 2.
            _exchangeText.text = string.Format(FMT2, (count / cost).ToString(), template.ItemName);
        }
        else
        {
            _exchangeText.enabled = false;
        }

    }



    private void OnClick()
    {
        ViewManager.Get<WndLackOfItem>().IsVisible = false;
    }

    /// <summary>
    /// A Sprite is used directly and a Texture2D is converted, while anything else clears the icon.
    /// The icon is enabled only when a sprite was set.
    /// </summary>
    private void OnLoaded(Object obj, string path)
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
    }

    public void Hide()
    {
        if (null != _go)
        {
            _go.SetActive(false);
        }
    }


}
