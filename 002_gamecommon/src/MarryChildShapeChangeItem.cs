/*
 * Fills one list cell for an immortal-child config entry. It shows the name, an asynchronously
 * loaded icon and a quality border. It also shows either the player's stage for that child or
 * "未激活", plus a flag when this child is the one currently in use. The tip arrow marks an available
 * action: transforming an unactivated child while married, or levelling an activated one. The
 * owning list toggles the highlight through SetSelect and reads the config and player record back
 * through the getters.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.UI;

public class MarryChildShapeChangeItem : UIScrollItem
{
    private GameObject _root;
    private IconHelper _iconHelper;

    private GameObject _selectGo;

    private ConfigImmortalchild _baseData;
    private ImmortalChildTrans _childTrans;

    private Text _nameText;
    private GameObject _huaXingGo;

    private Text _stateText;
    private GameObject _tipGo;

    private MarryModel _marryModel;
    private MarryMainModel _marryMainModel;

    public MarryChildShapeChangeItem(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(Search(_root, "CommonItemCell"),true);
        _selectGo = Search(_root, "selectBorder");
        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");
        _huaXingGo = Search(_root, "huaXingFlag");
        SetSelect(false);

        _tipGo = Search(_root, "tip");
        _tipGo.SetActiveExt(false);

        _marryModel = ModelManager.Get<MarryModel>();
        _marryMainModel = ModelManager.Get<MarryMainModel>();
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Out-of-range qualities are clamped to the ends of the table: -1 gives "white", and 9 gives
    /// "p-cai".
    /// </summary>
    public string GetBorderName(int quality)
    {
        //白、绿、蓝、紫、金、橙、红、彩
        string[] value = new string[]{
            "white",  //0 白
            "p-lv",   //1 绿
            "p-lan",  //2 蓝
            "p-zi",   //3 紫
            "p-jin",  //4 金
            "p-cheng", //5 橙
            "p-fen",  //6 红
            "p-cai",  //7 彩
        };

        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= value.Length)
        {
            quality = value.Length - 1;
        }
        return value[quality];
    }

    public override void SetData(object data)
    {
        // A non-ConfigImmortalchild argument becomes null here, and the next line then throws.
        _baseData = data as ConfigImmortalchild;

        _nameText.text = _baseData.Name;

        // 设置icon
        ResourceManager.LoadAsset("ui/itemicon_" + _baseData.Icon, (o, p) =>
        {
            Sprite icon = o as Sprite;
            UGUITools.SetSprite(_iconHelper.GetIconImage(), icon);
        });

        // 设置品质边框
        _iconHelper.SetIconBorder("ui/common", GetBorderName(_baseData.Quality));


        // 跟据个人数据,设置
        _childTrans = _marryMainModel.GetChildTrans(_baseData.ID);

        //激活中
        _huaXingGo.SetActiveExt(_childTrans != null && _marryMainModel.ImmortalChildData.child_id == _childTrans.child_id);

        _stateText.text = string.Empty;

        _tipGo.SetActiveExt(false);

        // This value applies only to unactivated children; the activated branch replaces it.
        bool showTip = _marryMainModel.IsCanHuaXingChild(_baseData) && ModelManager.Get<LoveModel>().isMarried;

        if (_childTrans == null)  
        {
            _stateText.text = "<color=#B50D0D>未激活</color>"; //还未激活
        }
        else
        {
            _stateText.text = string.Format("{0}阶", _childTrans.lv);//已激活

            //显示箭头
            showTip = (_childTrans != null && _marryMainModel.CanChildLevelUp(_childTrans));
        }

        _tipGo.SetActiveExt(showTip);
    }

    public ConfigImmortalchild GetBaseData()
    {
        return _baseData;
    }

    public ImmortalChildTrans GetChildTransData()
    {
        return _childTrans;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
