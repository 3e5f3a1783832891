/*
 * Shows the detail window for one boss graph: its name, icon, quality background, attribute list
 * and how it is obtained, plus the items it costs while it is not yet activated. Show stores the
 * BossGraphInfo and makes the window visible, and OnShow redraws it through UpdateView. The
 * activation event refetches the entry from ShanHaiZhiModel and redraws it, bag changes refresh
 * only the red point, and scene disposal closes the window. The confirm button either requests
 * activation or explains which condition blocks it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using BRIBETEC.UI;
using UnityEngine.UI;

public class WndBossGraphDetail : WndBase
{

    private List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
    private Text _txtName;
    private Image _imgBg;
    private Image _imgIcon;
    private Text _txtAttri;

    private Text _txtGetWay;

    private StringBuilder _attriSB = new StringBuilder();

    private GameObject _itemTemplateGo;
    private GameObject _gridGo;
    
    private Image _imgHasActive;
    private GameObject _activeBtnGo;
    private GameObject _txtGetGo;
    private GameObject _imgDesGo;
    private GameObject _redPointGo;

    /// <summary>
    /// Null until Show is called. UpdateView and every event handler dereference it, so the window
    /// must be opened through Show.
    /// </summary>
    private BossGraphInfo _info;
    private ShanHaiZhiModel _model;
    private BagModel _bagModel;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<ShanHaiZhiModel>();
        _bagModel = ModelManager.Get<BagModel>();
    }

    protected override void InitUI()
	{
		base.InitUI();
        _activeBtnGo = GetGameObject("sureBtn");
        UIButton.Get(_activeBtnGo)._onClick = ActiveBtnClickHandler;
        _txtAttri = GetComponent<Text>("txtAttri");
        _txtGetWay = GetComponent<Text>("txtGetDes");
        _txtName = GetComponent<Text>("itemTemplate/txtName");
        _imgIcon = GetComponent<Image>("itemTemplate/imgIcon");
        _imgBg = GetComponent<Image>("itemTemplate/imgBg");
        _imgHasActive = GetComponent<Image>("imgHasActive");
        _imgHasActive.gameObject.SetActive(false);
        _itemTemplateGo = GetGameObject("itemCostGrid/CommonItemCell");
        _itemTemplateGo.SetActive(false);

        _gridGo = GetGameObject("itemCostGrid");
        _txtGetGo = GetGameObject("txtGetDes");
        _imgDesGo = GetGameObject("bg/imgYuandi");
		GameObject closeBtn = GetGameObject ("CommonCloseBtn");
		UIButton.Get (closeBtn)._onClick = delegate(GameObject go) {
			IsVisible = false;
		};
        _redPointGo = GetGameObject("sureBtn/imgRedPoint");
        _redPointGo.SetActive(false);
	}

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    void OnSceneDispose(object obj)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(BossGraphInfo info)
    {
        // Set before IsVisible because OnShow calls UpdateView, which reads _info.
        _info = info;
        IsVisible = true;
    }

    void SetRedPointActive(bool value)
    {
        if (_redPointGo != null)
        {
            _redPointGo.SetActive(value);
        }
    }

    void OnActiveBossGraph(object obj)
    {
        int id = (int)obj;
        // Only the boss shown here is refreshed; its entry is fetched again from the model so the
        // active flag and the costs reflect the activation.
        if (id == _info.bossId)
        {
            _info = _model.GetBossGraphInfoById(id);
            UpdateView();
        }
    }

    void OnBagUpdate(object obj)
    {
        // Bag contents decide whether the cost can be paid, so only the red point is recomputed
        // here.
        SetRedPointActive(_info.CheckCanActive());
    }

    void UpdateView()
    {
        // demand_item is read as pairs of [templateId, needed count]; for example, two pairs
        // produce two cost cells.
        var costCount = _info.bossBookCfg.demand_item.Count;
        // Once activated, the costs, the confirm button and the how-to-get text are hidden and the
        // activated mark is shown.
        if (_info.active)
        {
            _imgHasActive.gameObject.SetActive(true);
            _gridGo.SetActive(false);
            _activeBtnGo.SetActive(false);
            _txtGetGo.SetActive(false);
            _imgDesGo.SetActive(false);
        }
        else 
        {
            _txtGetGo.SetActive(true);
            _imgDesGo.SetActive(true);
            _activeBtnGo.SetActive(true);
            _imgHasActive.gameObject.SetActive(false);
            _gridGo.SetActive(true);
            for (int i = 0; i < costCount; i++)
            {
                var cost = _info.bossBookCfg.demand_item[i];
                CommonItemCell cell = null;
                // Cells are pooled across bosses. A new cell is cloned from the hidden template
                // only when the list is shorter than costCount, and leftover cells are hidden by
                // the next loop.
                if (i >= _itemCellList.Count)
                {
                    var addGo = UGUITools.AddChild(_gridGo, _itemTemplateGo);
                    cell = new CommonItemCell();
                    cell.go = addGo;
                    _itemCellList.Add(cell);
                }
                else
                {
                    cell = _itemCellList[i];
                    cell.SetActive(true);
                }
                cell.templateId = cost[0];
                cell.needItemCount = cost[1];
                cell.SetTextContent(ModelConst.Room_Type_HandbookBag);
            }
            for (int i = costCount; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
        }

        // The builder is reused between calls, so it is emptied first; each attribute pair [id,
        // value] then becomes one line such as "name：120" followed by a newline.
        _attriSB.Remove(0, _attriSB.Length);
        var attriList = _info.bossBookCfg.attribute;
        for (int i = 0; i < attriList.Count; i++)
        {
            var attri = attriList[i];
            var attriId = attri[0];
            var attriNum = attri[1];
            var attriName = AttriUtil.GetAttriNameById(attriId);
            var desStr = string.Format("{0}：{1}\n", attriName, attriNum);
            _attriSB.Append(desStr);
        }

        _txtName.text = _info.bossBookCfg.name;
        _txtAttri.text = _attriSB.ToString();
        string iconName = "ui/singlesprite_" + _info.bossBookCfg.boss_icon;
        // The reference is added before the asynchronous load. The callback sets the sprite only
        // when one came back, so a failed load leaves the previous icon in place.
        ResourceManager.AddRef(iconName);
        ResourceManager.LoadAsset(iconName, (sp, path) =>
        {
            if (sp != null)
            {
                UGUITools.SetSprite(_imgIcon, sp as Sprite);
            }
        });

        // quality indexes the model's bossGraphQualityUrl table, and the resulting name is passed
        // along with the shared "ui/shanhaizhi" path to choose the background.
        var bossGraphQualityName = _model.bossGraphQualityUrl[_info.bossBookCfg.quality];
        ResourceManager.AddRef("ui/shanhaizhi");
        ResourceManager.LoadAsset("ui/shanhaizhi", (sp, path) =>
        {
            if (sp != null)
            {
                UGUITools.SetSprite(_imgBg, sp as Sprite);
            }
        }, bossGraphQualityName);
        _txtGetWay.text = string.Format("{0}获得", _info.bossBookCfg.get_way);

        SetRedPointActive(_info.CheckCanActive());
    }

    void ActiveBtnClickHandler(GameObject go)
    {
        if (_info.CheckCanActive())
        {
            _model.MsgRequestActivateHandBook(_info.bossId);
        }
        else
        {
            // When activation is not possible, the tip depends on level. At level 30 with open_lv
            // 40, error 1060001 shows 40. At level 40 or higher the fragment must be what is
            // missing, so error 1060002 shows the fragment name wrapped in its quality colour.
            var level = RoleControl.MainRole.RoleBaseData._level;
            var openLv = _info.bossBookCfg.open_lv;
            if (level >= openLv)
            {
                var itemName = _info.fragmentItemCfg.ItemName;
                var quality = _info.fragmentItemCfg.Quality;
                var color = Quality.GetQualityColorStr(quality);
                var coloringName = string.Format("<color=#{0}>{1}</color>", color, itemName);
                QuickTips.ShowMsg(LanguageManager.GetError(1060002, coloringName));
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetError(1060001, openLv));
            }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }


}
