/*
 * Drives one row of the pet transformation list. The constructor finds its child widgets by path
 * and hooks the click and bag-update events. SetData fills the name, icon, lock, in-use, star and
 * red-dot state for a pet id, and a bag update recomputes only the red dot. All of this state
 * comes from PetNewLogicMain.transInfoDict, where each pet's entry carries an lv, and from
 * transformation configs keyed as petId * 1000 plus a level. A click highlights the row and
 * broadcasts it through EventManager for the owning window. OnDispose must be called to remove the
 * bagUpdate registration the constructor made.
 */
using game_common.net_msg;
using UnityEngine;
using BRIBETEC;
using UnityEngine.UI;
using System.Collections.Generic;

public class PetNewChangePetCell {

    public int petId;
    /// <summary>
    /// Pixel width of one star; the star bar is sized as star count times this.
    /// </summary>
    private const int _starWidth = 30;
    /// <summary>
    /// Bag room 1 is where the upgrade cost items are counted.
    /// </summary>
    private ItemRoom _bagRoom;
    private PetNewLogicMain _logicMain;
    private GameObject _gameObject;
    private TemplateItemCell _headCell;
    private Text _petNameTxt;
    private GameObject _isActiveGo;
    private Text _isLockText;
    private GameObject _isUseGo;
    private Image _headImage;
    private Image _borderImage;
    private GameObject _selectGo;
    private RectTransform _starImage;
    private GameObject _redPointGo;

    public PetNewChangePetCell (GameObject go) {
        _gameObject = go;
        _bagRoom = ModelManager.Get<BagModel> ().GetRoom (1);
        _logicMain = ModelManager.Get<PetNewLogicMain> ();
        _petNameTxt = UGUITools.GetComponent<Text> (go, "name");
        _isActiveGo = UGUITools.Find (go, "isLock");
        _isLockText = UGUITools.GetComponent<Text> (go, "isLock");
        _isUseGo = UGUITools.Find (go, "isUse");
        _headImage = UGUITools.GetComponent<Image> (go, "itemCell/icon");
        _borderImage = UGUITools.GetComponent<Image>(go, "itemCell/border");
        _selectGo = UGUITools.Find (go, "selectImage");
        _starImage = UGUITools.GetComponent<RectTransform>(go, "star");
        _redPointGo = UGUITools.Find(go, "redpoint");
        _headCell = new TemplateItemCell ();
        _headCell.go = UGUITools.Find (go, "itemCell");

        UIEventListener.Get (_gameObject)._onClick = SelfButtonClicked;
        // This registration lasts for the cell's whole life; OnDispose is the only place that
        // removes it.
        EventManager.Regist (EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Only shows or hides the highlight; no event is sent, unlike a click.
    /// </summary>
    public bool isSelect {
        set {
            _selectGo.SetActive (value);
        }
    }

    public void OnDispose () {
        EventManager.UnRegist (EventEnum.bagUpdate, OnBagUpdate);
        UIEventListener.Get (_gameObject)._onClick = null;
    }

    public void SetData (int id) {
        petId = id;
        ConfigPetconfig _configPetConfig = ConfigManager.GetConfig<ConfigPetconfig> (petId);
        _petNameTxt.text = _configPetConfig.Name;
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int curPetId = _logicMain.petInfo.petId;
        int playerLevel = RoleControl.SelfData.SyncData.player.level;
        int neetPlayerLevel = GetPetOpenLevel ();
        // A pet counts as unlocked only when transInfoDict has an entry for it.
        bool isActive = transInfoDict.ContainsKey (petId);
        bool isCanJoinTrans = playerLevel >= neetPlayerLevel;
        // The lock overlay stays up while the pet is not unlocked, or while the player is below
        // the required level.
        _isActiveGo.SetActive (!isActive || !isCanJoinTrans);
        List<List<int>> costs = GetLevelUpCostId ();
        // Only the first cost entry is used, read as [itemId, count].
        int itemId = costs[0][0];
        int itemCount = _bagRoom.NumOf(itemId);
        _headCell.templateId = itemId;
        _isLockText.text = LanguageManager.GetWord (1001701);
        // When the level is too low, the default lock text is replaced by the required level
        // followed by a word.
        if (!isCanJoinTrans) {
            _isLockText.text = neetPlayerLevel + LanguageManager.GetWord (1001702);
        }
        int star = GetPetStar ();
        // The red dot needs fewer than 5 stars, the level met, a nonzero cost, and enough items.
        // For example, a cost of [itemId, 10] with 12 in the bag qualifies.
        _redPointGo.SetActive ((star < 5) && isCanJoinTrans && costs[0][1] != 0 && itemCount >= costs[0][1]);
        _isUseGo.SetActive (curPetId == petId);
        // Stars are shown only for unlocked pets, so the bar width for a pet without data is never
        // visible.
        _starImage.gameObject.SetActive (transInfoDict.ContainsKey (petId));

        UpdateStar (petId);
        // The icon loads asynchronously and the sprite is applied in the callback once it arrives.
        ResourceManager.LoadAsset ("ui/itemicon_" + _configPetConfig.Icon, (o, p) => {
            Sprite sprite = o as Sprite;
            UGUITools.SetSprite (_headImage, sprite);
        }, "");
    }

    private void OnBagUpdate (object obj) {
        RefreshRedPointState ();
    }

    /// <summary>
    /// Repeats the red-dot part of SetData and must use the same conditions, or the dot will flip
    /// after a bag update.
    /// </summary>
    private void RefreshRedPointState () {
        int playerLevel = RoleControl.SelfData.SyncData.player.level;
        int neetPlayerLevel = GetPetOpenLevel ();
        bool isCanJoinTrans = playerLevel >= neetPlayerLevel;
        List<List<int>> costs = GetLevelUpCostId ();
        int itemId = costs[0][0];
        int star = GetPetStar ();
        int itemCount = _bagRoom.NumOf(itemId);
        _headCell.templateId = itemId;
        _redPointGo.SetActive ((star < 5) && isCanJoinTrans && costs[0][1] != 0 && itemCount >= costs[0][1]);
    }

    /// <summary>
    /// Reads NeedLevel from config petId * 1000 + star. Pet 12 at lv 3 has star 2 and reads 12002;
    /// a pet with no data reads 12000.
    /// </summary>
    public int GetPetOpenLevel () {
        int star = GetPetStar ();
        ConfigPettransconfig transConfig = ConfigManager.GetConfig<ConfigPettransconfig> (petId * 1000 + star);
        return transConfig.NeedLevel;
    }

    private int GetPetStar () {
        int curPetId = _logicMain.petInfo.petId;
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int star = 0;
        if (transInfoDict.ContainsKey (petId)) {
            // Stars are lv minus one, so lv 1 shows no stars.
            star = transInfoDict[petId].lv - 1;
        }
        return star;
    }

    /// <summary>
    /// Highlights itself first, then sends itself so the window can clear the previous selection
    /// and refresh.
    /// </summary>
    private void SelfButtonClicked (GameObject go) {
        _selectGo.SetActive (true);
        EventManager.Send (EventEnum.PetNewChangePetItemSelected, this);
    }

    private void PetNewChangePetItemSelected (object obj) {
        PetNewChangePetCell cell = obj as PetNewChangePetCell;
        if (cell.petId == petId) {
            _selectGo.SetActive (false);
        }
    }

    private void UpdateStar (int petId) {
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int level = 0;
        if (transInfoDict.ContainsKey (petId)) {
            level = transInfoDict[petId].lv;
        }
        // Width is (lv - 1) * 30; for example, lv 4 gives 90 pixels. Only the width changes, and
        // the height is kept.
        _starImage.sizeDelta = new Vector2 ((level - 1) * _starWidth, _starImage.sizeDelta.y);
    }

    private List<List<int>> GetLevelUpCostId () {
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int level = 0;
        if (transInfoDict.ContainsKey (petId)) {
            level = transInfoDict[petId].lv;
        }
        // The cost config uses the full lv, not lv - 1, so pet 12 at lv 3 reads 12003. A pet
        // without data reads its unlock cost from 12000.
        ConfigPettransconfig transConfig = ConfigManager.GetConfig<ConfigPettransconfig> (petId * 1000 + level);
        if (transConfig == null) {
            Debug.LogError ("不存在ConfigPettransconfig id的数据" + (petId * 1000) + level);
            // A missing config is logged and yields an empty list.
            return new List<List<int>> ();
        }
        return transConfig.Costs;
    }

}
