/*
 * Drives the detail panel of one record inside WndShanHaiZhi: name, descriptions, level,
 * experience bar, attribute gains toward the next level, a 3D model, and two feed items (fragment
 * and food) with their bag counts. Show moves the current info into _lastInfo before storing the
 * new one, and UpdateView then redraws everything, rebuilding the model only when the record ID
 * changed or no model exists. The arrows step by ID through the whole dictionary or by position
 * through the obtained list, depending on showAllRecord. Upgrade and one-key consume send feed
 * requests to the model, and the record event they cause redraws the panel. Back hides this panel
 * and shows the window's list panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GraphicIdentifyDetailPanel
{
    GameObject _gameObject;
    GameObject _rawImgHeroGo;
    GameObject _notGetObjGo;
    GameObject _gotObjGo;
    GameObject _buyBtnGo;
    Text _txtName;
    Text _txtHeroDetailDes;
    Text _txtLvAndIntimate;
    Text _txtExp;
    Text _txtAttri;
    Text _txtHaogandu1;
    Text _txtHaogandu2;
    Text _txtHeroGet;
    Text _txtHeroDetail;
    Text _txtCell1Count;
    Text _txtCell2Count;
    Image _imgNameBg;
    RectTransform _rtImgExp;

    RecordFoodCell _itemCell1;
    RecordFoodCell _itemCell2;
    /// <summary>
    /// The cell whose template id Upgrade spends; set by UpdateView's default choice or by a cell
    /// click.
    /// </summary>
    RecordFoodCell _curSelectCell;

    UIComModel _uiModel;

    RecordItemInfo _info;
    /// <summary>
    /// Record shown before the latest Show; UpdataModelView compares its ID with the current one to
    /// decide whether to keep the model.
    /// </summary>
    RecordItemInfo _lastInfo;
    WndShanHaiZhi _wnd;

    ShanHaiZhiModel _model;
    BagModel _bagModel;

    /// <summary>
    /// Reused buffer for the attribute text, emptied at the start of every UpdateView.
    /// </summary>
    System.Text.StringBuilder _attriSB = new System.Text.StringBuilder();

    /// <summary>
    /// Full bar size measured once at init; UpdateView only changes sizeDelta, so these keep
    /// meaning the 100% size.
    /// </summary>
    float _maxExpWidth;
    float _maxExpHeight;
    /// <summary>
    /// Model config used when a record's prefab is not found; replaced by the ConstValue of
    /// constant config 120 when that config exists.
    /// </summary>
    int _defaultModelID = 7006;
    public GraphicIdentifyDetailPanel(GameObject gameObject, WndShanHaiZhi wnd)
    {
        _gameObject = gameObject;
        _wnd = wnd;
        _model = ModelManager.Get<ShanHaiZhiModel>();
        _bagModel = ModelManager.Get<BagModel>();
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(120);
        if (cfg != null)
        {
            _defaultModelID = (int)cfg.ConstValue;
        }
        InitView();
        InitEvent();
    }
    void InitView()
    {
        _rawImgHeroGo = UGUITools.Find(_gameObject, "rawImgHero");
        _notGetObjGo = UGUITools.Find(_gameObject, "right/notGetObj");
        _gotObjGo = UGUITools.Find(_gameObject, "right/GotObj");
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "left/txtName");
        _txtHeroDetailDes = UGUITools.GetComponent<Text>(_gameObject, "left/txtHeroDetailDes");
        _txtLvAndIntimate = UGUITools.GetComponent<Text>(_gameObject, "right/attri/txtLvAndIntimate");
        _txtExp = UGUITools.GetComponent<Text>(_gameObject, "right/attri/exp/expText");
        _txtAttri = UGUITools.GetComponent<Text>(_gameObject, "right/attri/txtAttri");
        _txtHaogandu1 = UGUITools.GetComponent<Text>(_gameObject, "right/GotObj/txtHaogandu1");
        _txtHaogandu2 = UGUITools.GetComponent<Text>(_gameObject, "right/GotObj/txtHaogandu2");
        _txtHeroGet = UGUITools.GetComponent<Text>(_gameObject, "right/notGetObj/txtHeroDetail");
        _txtHeroDetail = UGUITools.GetComponent<Text>(_gameObject, "right/notGetObj/txtHeroDetail");
        _imgNameBg = UGUITools.GetComponent<Image>(_gameObject, "left/imgNameBg");
        _rtImgExp = UGUITools.GetComponent<Image>(_gameObject, "right/attri/exp/expTiao").rectTransform;
        _maxExpWidth = _rtImgExp.rect.width;
        _maxExpHeight = _rtImgExp.rect.height;

        GameObject itemCell1Go = UGUITools.Find(_gameObject, "right/GotObj/itemCell1");
        GameObject itemCell2Go = UGUITools.Find(_gameObject, "right/GotObj/itemCell2");
        _txtCell1Count = UGUITools.GetComponent<Text>(_gameObject, "right/GotObj/itemCell1/text");
        _txtCell2Count = UGUITools.GetComponent<Text>(_gameObject, "right/GotObj/itemCell2/text");
        _itemCell1 = new RecordFoodCell();
        _itemCell1.go = itemCell1Go;
        _itemCell1.cellClickCallback = CellClickCallback;
        _itemCell1.needShowTextCountAways = true;
        _itemCell2 = new RecordFoodCell();
        _itemCell2.go = itemCell2Go;
        _itemCell2.cellClickCallback = CellClickCallback;
        _itemCell2.needShowTextCountAways = true;

        // Rich text is enabled so the color tags written by UpdateCellCount render instead of
        // showing as literal text.
        _txtCell1Count.supportRichText = true;
        _txtCell2Count.supportRichText = true;

        GameObject oneKeyConsume = UGUITools.Find(_gameObject, "right/GotObj/btnOneKeyConsume");
        GameObject btnUpgrade = UGUITools.Find(_gameObject, "right/GotObj/btnUpgrade");
        UIButton.Get(oneKeyConsume)._onClick = OneKeyConsumeClickHandler;
        UIButton.Get(btnUpgrade)._onClick = UpgradeClickHandler;

        GameObject btnBuy = UGUITools.Find(_gameObject, "right/notGetObj/btnBuy");
        GameObject btnGet = UGUITools.Find(_gameObject, "right/notGetObj/btnGet");
        _buyBtnGo = btnBuy;
        UIButton.Get(btnBuy)._onClick = GotoBuyClickHandler;
        UIButton.Get(btnGet)._onClick = GotoGetClickHandler;
        GameObject imgLeft = UGUITools.Find(_gameObject, "imgLeft");
        GameObject imgRight = UGUITools.Find(_gameObject, "imgRight");
        UIButton.Get(imgLeft)._onClick = LeftClickHandler;
        UIButton.Get(imgRight)._onClick = RigtClickHandler;
        GameObject imgBack = UGUITools.Find(_gameObject, "imgBack");
        UIButton btnBackUI = UIButton.Get(imgBack);
        btnBackUI._onClick = BackBtnClickHandler;
    }
    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRecordDataUpdate, OnRecordDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }
    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnRecordDataUpdate, OnRecordDataUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    void OnBagUpdate(object data)
    {
        if (_gameObject != null)
        {
            UpdateCellCount();
        }
    }
    /// <summary>
    /// Keeps a single selection: the previous cell is deselected before the clicked one is marked.
    /// </summary>
    void CellClickCallback(RecordFoodCell cell)
    {
        if (_curSelectCell != null)
        {
            _curSelectCell.Select(false);
        }
        _curSelectCell = cell;
        _curSelectCell.Select(true);
    }

    void OnRecordDataUpdate(object data)
    {
        // The payload is unboxed as a record id, and only the displayed record triggers a redraw.
        int id = (int)data;
        if (_info != null && id == _info.recordCfg.ID)
        {
            RecordItemInfo info = _model.recordItemInfoDic[id];
            // Unlike Show, this does not move _info into _lastInfo, so the model is kept only if
            // the previous Show was for this same ID.
            _info = info;
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    public void Show(RecordItemInfo info)
    {
        // Must run before _info is overwritten, otherwise UpdataModelView would compare the new
        // record with itself.
        _lastInfo = _info;
        _info = info;
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        if (_info != null)
        {
            UpdateView();
        }

    }
    void UpdateCellCount()
    {
        if (_gameObject != null && _info != null && _info.recordCfg != null)
        {
            int cell1Id = _info.recordCfg.FragmentId;
            int cell2Id = _info.recordCfg.FoodId;
            int cell1Count = _bagModel.Pack.NumOf(cell1Id, true);
            int cell2Count = _bagModel.Pack.NumOf(cell2Id, true);


            // Each count shows have/1, wrapped in a color tag when zero: 0 gives
            // "<color=#b50d0d>0/1</color>", 3 gives "3/1".
            if (cell1Count == 0)
            {
                _txtCell1Count.text = string.Format("{0}{1}/{2}{3}", "<color=#b50d0d>", cell1Count,
                1, "</color>");
            }
            else
            {
                _txtCell1Count.text = string.Format("{0}/{1}", cell1Count, 1);
            }
            if (cell2Count == 0)
            {
                _txtCell2Count.text = string.Format("{0}{1}/{2}{3}", "<color=#b50d0d>", cell2Count,
                1, "</color>");
            }
            else
            {
                _txtCell2Count.text = string.Format("{0}/{1}", cell2Count, 1);
            }
        }
    }
    void UpdateView()
    {
        _txtName.text = _info.recordCfg.Name;
        _txtHeroGet.text = _info.recordCfg.GainDesc;
        _txtHeroDetailDes.text = _info.recordCfg.FigureDesc;
        // Level number followed by a localized suffix word.
        _txtLvAndIntimate.text = _info.lv.ToString() + LanguageManager.GetWord(1000285);
        _txtExp.text = string.Format("{0}/{1}", _info.exp.ToString(), _info.recordLvCfg.ExpCost.ToString());
        // The name background uses the quality sprite name with a "da" prefix, unlike the header
        // icon, which uses the bare name.
        string imgBgName = "da" + _model.qualityUrl[_info.recordCfg.Quality];
        ResourceManager.LoadAsset("ui/runes", (sp, path) =>
        {
            if (sp != null)
            {
                _imgNameBg.SetSprite(sp as Sprite);
            }
        }, imgBgName);
        _attriSB.Remove(0, _attriSB.Length);
        var list = _info.recordLvCfg.AttrList;
        for (int i = 0, len = list.Count; i < len; i++)
        {
            var item = list[i];
            // Entries are [attributeId, value] pairs; shorter entries still add a newline, so the
            // text keeps one line per list entry.
            if (item.Count >= 2)
            {
                int id = item[0];
                int value = item[1];
                string name = AttriUtil.GetAttriNameById(id);
                _attriSB.Append(name);
                _attriSB.Append("+");
                _attriSB.Append(value);
                if (_info.recordNextLvCfg != null)
                {
                    var nextList = _info.recordNextLvCfg.AttrList;
                    // The next-level list is read at the same index i, so it must hold a matching
                    // two-value entry at each position; e.g. value 100 and next 130 append the
                    // localized gain text with 30.
                    int nextTargetValue = nextList[i][1];
                    int add = nextTargetValue - value;
                    _attriSB.Append(string.Format(LanguageManager.GetWord(1001914), add));
                }
            }
            _attriSB.Append("\n");
        }
        _txtAttri.text = _attriSB.ToString();

        // The float cast avoids integer division; exp 50 of cost 200 gives 0.25 of the full width,
        // and overflow is clamped to a full bar.
        float fillRatio = _info.exp / (float)_info.recordLvCfg.ExpCost;
        fillRatio = fillRatio >= 1 ? 1 : fillRatio;
        float w = fillRatio * _maxExpWidth;
        _rtImgExp.sizeDelta = new Vector2(w, _maxExpHeight);

        int cell1Id = _info.recordCfg.FragmentId;
        int cell2Id = _info.recordCfg.FoodId;
        _itemCell1.templateId = cell1Id;
        _itemCell2.templateId = cell2Id;
        int cell1Count = _bagModel.Pack.NumOf(cell1Id, true);
        int cell2Count = _bagModel.Pack.NumOf(cell2Id, true);

        // Default selection: the fragment if the bag has any, else the food if it has any, else
        // the fragment.
        if (cell1Count > 0)
        {
            _curSelectCell = _itemCell1;
        }
        else if (cell2Count > 0)
        {
            _curSelectCell = _itemCell2;
        }
        else
        {
            _curSelectCell = _itemCell1;
        }
        // UpdateCellCount runs after the template ids are assigned, so counts and cells refer to
        // the same items.
        _curSelectCell.Select(true);

        UpdateCellCount();

        // Unlocked records show the feeding controls; locked ones show the acquisition section
        // instead.
        if (_info.isUnLock)
        {
            _gotObjGo.SetActive(true);
            _notGetObjGo.SetActive(false);

        }
        else
        {
            _gotObjGo.SetActive(false);
            _notGetObjGo.SetActive(true);
        }
        UpdataModelView();
        // The buy button appears whenever gotoShop has entries, while GotoBuyClickHandler acts
        // only when it has at least four.
        if (_info.recordCfg.gotoShop == null || _info.recordCfg.gotoShop.Count == 0)
        {
            _buyBtnGo.SetActive(false);
        }
        else
        {
            _buyBtnGo.SetActive(true);
        }
    }

    void UpdataModelView()
    {
        // The model is rebuilt on first show, on an ID change, or after Hide cleared _uiModel,
        // even for the same ID.
        bool needReCreateModel = true;
        if (_lastInfo == null)
        {
            needReCreateModel = true;
        }
        else
        {
            if (_lastInfo.recordCfg.ID == _info.recordCfg.ID && _uiModel != null)
            {
                needReCreateModel = false;
            }
            else
            {
                needReCreateModel = true;
            }
        }

        if (!needReCreateModel)
        {
            return;
        }
        // Any previous model is released before a new one is set up on the rawImgHero object.
        DisposeUIModel();
        _uiModel = _rawImgHeroGo.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(650, 488, new Vector3(0, 0, 0));

        var resCfg = ConfigManager.GetConfig<ConfigResmodel>(_info.recordCfg.ResModelId);

        float scale = 1;
        // The record's own Scale replaces the initial 1 and is passed to CreateModel.
        scale = _info.recordCfg.Scale;

        if (resCfg != null)
        {
            var modelRes = resCfg.ResUrl;
            var cameraAngle = 180f;
            var camearHight = 0f;
            string url = "prefab/char/" + modelRes;
            // A prefab missing from resources falls back to the default model config's prefab
            // path.
            if (!ResourceManager.HasAssets(url))
            {
                ConfigResmodel defRes = ConfigManager.GetConfig<ConfigResmodel>(_defaultModelID);
                url = "prefab/char/" + defRes.ResUrl;
            }
            // The callback runs after creation and applies the record's offset only when it has
            // two values and its rotation only when it has three.
            _uiModel.CreateModel(url, 15, true, scale, true, () =>
            {
                if (_info.recordCfg.Offset != null && _info.recordCfg.Offset.Count >= 2)
                {
                    _uiModel.SetModelOffset(_info.recordCfg.Offset[0], _info.recordCfg.Offset[1]);

                }
                if (_info.recordCfg.Rotation != null && _info.recordCfg.Rotation.Count >= 3)
                {
                    _uiModel.ModelRotate(_info.recordCfg.Rotation[0], _info.recordCfg.Rotation[1], _info.recordCfg.Rotation[2]);
                }


            }, cameraAngle, camearHight, UIComModel.AnimationType.OnlyShow);
        }
        else
        {
            // With no model config, only the ResModelId is logged and no model is created.
            Log.LogError("异兽型不存在 id:" + _info.recordCfg.ResModelId);
        }
    }

    void LeftClickHandler(GameObject go)
    {
        // In show-all mode the previous record is ID - 1 in the dictionary, so a gap in IDs stops
        // navigation; e.g. on ID 5 with no ID 4, nothing happens.
        int id = _info.recordCfg.ID;
        int nextIndex = id - 1;
        RecordItemInfo nextItem = null;
        if (_model.showAllRecord)
        {// 显示全部需要找出未开启的
            if (_model.recordItemInfoDic.ContainsKey(nextIndex))
            {
                nextItem = _model.recordItemInfoDic[nextIndex];
            }
        }
        else
        {
            // Otherwise it moves one position back in the obtained list, and the first entry stays
            // put.
            var list = _model.HasGetRecordItemInfoList();
            var index = list.FindIndex(a =>
            {
                if (a.recordCfg.ID == _info.recordCfg.ID)
                {
                    return true;
                }
                return false;
            });
            if (index >= 0 && list.Count > 0)
            {
                nextIndex = index - 1;
                if (nextIndex >= 0 && nextIndex < list.Count)
                {
                    nextItem = list[nextIndex];
                }
            }
        }
        if (nextItem != null)
        {
            Show(nextItem);
        }
    }

    void RigtClickHandler(GameObject go)
    {
        int id = _info.recordCfg.ID;
        // Mirrors LeftClickHandler: ID + 1 in show-all mode, else the next list position, with no
        // change at the end.
        int nextIndex = id + 1;
        RecordItemInfo nextItem = null;
        if (_model.showAllRecord)
        {// 显示全部需要找出未开启的
            if (_model.recordItemInfoDic.ContainsKey(nextIndex))
            {
                nextItem = _model.recordItemInfoDic[nextIndex];
            }
        }
        else
        {
            var list = _model.HasGetRecordItemInfoList();
            var index = list.FindIndex(a =>
            {
                if (a.recordCfg.ID == _info.recordCfg.ID)
                {
                    return true;
                }
                return false;
            });
            if (index >= 0 && list.Count > 0)
            {
                nextIndex = index + 1;
                if (nextIndex < list.Count)
                {
                    nextItem = list[nextIndex];
                }
            }
        }
        if (nextItem != null)
        {
            Show(nextItem);
        }
    }
    void OneKeyConsumeClickHandler(GameObject go)
    {
        // A null next-level config means the record is at its top level, so a tip is shown and
        // nothing is sent.
        if (_info.recordNextLvCfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001915));
            return;
        }
        int foodId = _info.recordCfg.FragmentId;
        int item2Id = _info.recordCfg.FoodId;
        ConfigRecordfood food1Cfg = ConfigManager.GetConfig<ConfigRecordfood>(foodId);
        ConfigRecordfood food2Cfg = ConfigManager.GetConfig<ConfigRecordfood>(item2Id);

        var food1Value = food1Cfg.Exp;
        var food2Value = food2Cfg.Exp;
        var mainLv = RoleControl.MainRole.RoleBaseData._level;
        int needExpTotal = 0;
        var food1Num = _bagModel.Pack.NumOf(foodId, true);
        var food2Num = _bagModel.Pack.NumOf(item2Id, true);
        // Both items must be absent to stop here, and this check runs before the main-role level
        // cap check.
        if (food1Num == 0 && food2Num == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
            return;
        }
        if (_info.lv >= mainLv)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001916));
            return;
        }
        // Needed exp is the remainder of this level; e.g. cost 300 with exp 50 needs 250.
        needExpTotal += (_info.recordLvCfg.ExpCost - _info.exp);
        int oldNeedExpTotal = needExpTotal;
        if (food1Num > 0)
        {
            // Fragments are counted by floor division so they never overshoot: 250 needed at 100
            // each with 5 owned uses 2, leaving 50.
            int resFood1Num = needExpTotal / food1Value;
            int totalFood1Num = resFood1Num >= food1Num ? food1Num : resFood1Num;
            needExpTotal = oldNeedExpTotal - totalFood1Num * food1Value;
            _model.MsgRequestStrengthManual(_info.recordCfg.ID, foodId, totalFood1Num);
        }
        if (food2Num > 0 && needExpTotal > 0)
        {
            // Food covers the remainder with ceiling division capped by the owned count: 50 at 30
            // each gives 2, and each item type is sent as its own request.
            int resFood2Num = Mathf.CeilToInt(needExpTotal / (float)food2Value);
            int totalFood2Num = resFood2Num >= food2Num ? food2Num : resFood2Num;
            _model.MsgRequestStrengthManual(_info.recordCfg.ID, item2Id, totalFood2Num);
        }
    }
    void UpgradeClickHandler(GameObject go)
    {
        if (_info.recordNextLvCfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001915));
            return;
        }
        // Upgrade spends exactly one of the selected cell's item, after the same top-level and
        // level-cap checks as one-key consume.
        var food1Num = _bagModel.Pack.NumOf(_curSelectCell.templateId, true);
        if (food1Num == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
            return;
        }
        var mainLv = RoleControl.MainRole.RoleBaseData._level;
        if (_info.lv >= mainLv)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001916));
            return;
        }
        _model.MsgRequestStrengthManual(_info.recordCfg.ID, _curSelectCell.templateId, 1);
    }

    void GotoBuyClickHandler(GameObject go)
    {
        // The first four gotoShop values are passed in order to WndStore.Show.
        if (_info.recordCfg.gotoShop.Count >= 4)
        {
            UIManager.Instance.GetWndIntance<WndStore>().Show(_info.recordCfg.gotoShop[0], _info.recordCfg.gotoShop[1], _info.recordCfg.gotoShop[2], _info.recordCfg.gotoShop[3]);
        }
    }
    void GotoGetClickHandler(GameObject go)
    {
        // The record's GainWay is handed to GotoDoSomethingUtil to run.
        GotoDoSomethingUtil.ToDo(_info.recordCfg.GainWay);
    }
    void BackBtnClickHandler(GameObject go)
    {
        // Hide disposes the model before the window's list panel is shown again.
        Hide();
        _wnd.graphicIdentifyPanel.Show();
    }
    void DisposeUIModel()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }
    public void Hide()
    {
        if (_gameObject != null)
        {
            // With the model disposed here, the next Show always rebuilds it, because _uiModel is
            // null.
            DisposeUIModel();
            _gameObject.SetActive(false);
        }
    }

    public void ClearOnChangeRole()
    {
        // Unregisters both event handlers and disposes the two feed cells.
        RemoveEvent();
        _itemCell1.Dispose();
        _itemCell2.Dispose();
    }
}
