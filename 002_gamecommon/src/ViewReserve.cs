/*
 * Reservation reward tab that lists the items of gift pack 11060401 in a horizontal scroll view
 * and lets the player submit a code through RewardModel.ReqFCodeExchange. RewardReserveItem is the
 * scroll row class, which the scroll view looks up by type name. Each row's data is a two-int
 * list.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class RewardReserveItem : UIScrollItem
{
    private GameObject _root;
    private TemplateItemCell _coreCell;

    public RewardReserveItem(GameObject go)
        : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;
    }

    public override void SetData(object data)
    {
        // Data is [template id, count]; for example, [1001, 5] shows template 1001 labelled 5.
        var itemInfo = (System.Collections.Generic.List<int>)data;
        _coreCell.templateId = itemInfo[0];
        _coreCell.SetText(itemInfo[1].ToString());
        _coreCell.SetBindVisible(false);
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
    }
}

public class ViewReserve : ToggleView
{
    private InputField _input;
    private UIButton _btn;
    private const int ReservePackageId = 11060401;
    private Text _tipText;
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;
    protected override void InitView()
    {
        base.InitView();
        _input = GetComponent<InputField>("InputField");
        _input.text = "";
        _btn = UIButton.Get(GetGameObject("button"));
        _btn._onClick = OnClickBtn;
        _tipText = GetComponent<Text>("tip");
        _tipText.text = LanguageManager.GetWord(1001823);
        _scrollViewRoot = _gameObject.Find("scrollView");
        _templateGo = _scrollViewRoot.Find("item");
        // Rows are created from the RewardReserveItem type name, so that class name must match.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, typeof(RewardReserveItem).Name, 600, 100);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _scrollView.Dispose();
    }

    void OnClickBtn(GameObject go)
    {
        var model = ModelManager.Get<RewardModel>();

        if (string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001824));
            return;
        }

        // Passes when the text contains a 1 followed by ten digits anywhere in it; the whole input
        // is then sent, not only the matching part.
        if (Regex.IsMatch(_input.text, "1\\d{10}"))
        {
            model.ReqFCodeExchange(_input.text);
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1001825));
    }

    protected override void OnActive()
    {
        base.OnActive();
        var items = ConfigItemUtil.GetItemsOfGiftPack(ReservePackageId);
        // The item list is rebuilt on every activation.
        _scrollView.SetDatas(items.Cast<object>().ToList());
    }
}
