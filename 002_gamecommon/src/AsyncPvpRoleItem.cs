/*
 * Controls one opponent card in the async PvP list. The constructor caches the card's child
 * widgets, wires the fight button and a click on the whole card, and remembers the slot index.
 * RefreshData stores the MirrorBaseInfo and either fills the card or turns it into an empty slot.
 * _mirrorBaseInfo, _mirrorId and _modelId are shared with the click handlers, so those handlers
 * act on whatever the last refresh stored. The career icon is filled later through a load callback
 * rather than at once.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class AsyncPvpRoleItem
{
    GameObject _go;
    Transform _t;
    Image _careerIcon;
    Image _roleIcon;
    Text _txtLv;
    Text _txtName;
    Text _txtRank;
    Text _txtFight;

    uint _mirrorId;
    int _modelId;
    int _index;

    MirrorBaseInfo _mirrorBaseInfo;



    public AsyncPvpRoleItem(GameObject go, int index)
    {
        _go = go;
        _t = go.transform;
        _index = index;
        _careerIcon = GetComponent<Image>("imgCareerIconBg/imgCareerIcon");
        _roleIcon = GetComponent<Image>("imgRoleIconBg/imgRoleIcon");
        _txtLv = GetComponent<Text>("imgRoleIconBg/txtLv");
        _txtName = GetComponent<Text>("txtName");
        _txtRank = GetComponent<Text>("imgRank/txtRank");
        _txtFight = GetComponent<Text>("imgFight/txtFight");
        // The fight button has its own handler, while a click anywhere else on the card opens the
        // role menu through OnRoleClick.
        UIButton.Get(GetGameObject("btnFight"))._onClick = OnFightClick;

        UIEventListener.Get(go)._onClick = OnRoleClick;
    }


    void OnRoleClick(GameObject go)
    {
        RoleListMenuInfo pInfo = new RoleListMenuInfo();
        // Uses the info from the last RefreshData; clicking before any refresh, or on a null
        // entry, does nothing.
        if (_mirrorBaseInfo == null)
            return;
        // mirror_id is cast to uint for the menu's player id.
        pInfo.playerId = (uint)_mirrorBaseInfo.mirror_id;
        pInfo.career = _mirrorBaseInfo.career;
        pInfo.name = _mirrorBaseInfo.name;
        pInfo.modelId = _mirrorBaseInfo.model_id;
        pInfo.friendType = FriendType.Friend;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Rank, pInfo, PositionUtil.ScreenPos2UIPos(Input.mousePosition));
    }

    public void RefreshData(MirrorBaseInfo info)
    {
        _mirrorBaseInfo = info;

        // A null info, or a mirror_id of zero or less, shows an empty slot: a placeholder name,
        // rank "0", blank level and fight text, and a hidden head icon. Because _mirrorId is also
        // reset to 0, OnFightClick does nothing for this slot.
        if (info == null || info.mirror_id <= 0)
        {
            _txtName.text = LanguageManager.GetWord(1000136);
            _txtRank.text = "0";
            _txtFight.text = "";
            _txtLv.text = "";
            _mirrorId = 0;
            _modelId = 0;
            _roleIcon.sprite = null;
            _roleIcon.gameObject.SetActive(false);
        }
        else
        {
            _roleIcon.gameObject.SetActive(true);
            _txtName.text = info.name;
            _txtLv.text = info.level.ToString();
            _txtRank.text = info.arena_cup.ToString();
            // The combat value is inserted into a language format string rather than shown as a
            // bare number.
            _txtFight.text = string.Format(LanguageManager.GetWord(1000137), info.combat);
            _mirrorId = (uint)info.mirror_id;
            _modelId = info.model_id;
            SetCareerIcon(info.career);
            HeaderUtil.SetHeadIcon(_roleIcon, _modelId, ImageShape.Square);
        }
    }

    void SetCareerIcon(int CampId)
    {
        // The sprite is not set here; it arrives later through LoadCallBack.
        CareerUtil.GetCareerIconSprite(CampId, LoadCallBack);
    }

    void LoadCallBack(System.Object obj, string p)
    {
        // If the loaded object is not a Sprite, the `as` cast passes null to SetSprite.
        UGUITools.SetSprite(_careerIcon, obj as Sprite);
    }

    void OnFightClick(GameObject obj)
    {
        // Only a card with a nonzero mirror id can start a fight.
        if (_mirrorId > 0)
        {
            DailyActivitesModel model = ModelManager.Get<DailyActivitesModel>();
            // When AreanMemaidTime returns a positive value, ReqFight is called directly with no
            // prompt. Otherwise a WndAlert is shown, with ReqFight passed as its last callback.
            int mermaidId = model.AreanMemaidTime();
            if (mermaidId > 0)
            {
                ReqFight(null);
                return;
            }
            UIManager.Instance.GetWndIntance<WndAlert>().Show(ConfigManager.GetConfig<ConfigLanguage>(13003).Descript, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000138), null, ReqFight);
        }
    }

    void ReqFight(object obj)
    {
    }



    protected T GetComponent<T>(string path) where T : UnityEngine.MonoBehaviour
    {
        Transform t = _t.FindChild(path);
        T o = t.GetComponent<T>();
        return o;
    }

    protected GameObject GetGameObject(string path)
    {
        Transform t = _t.FindChild(path);
        return t.gameObject;
    }
}
