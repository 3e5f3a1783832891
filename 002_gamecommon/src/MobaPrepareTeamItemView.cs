/*
 * Shows one teammate row in the Moba prepare team list. SetGo caches the child widgets once.
 * SetInfo and Update both store the teammate data and call Refresh. Refresh hides the row for null
 * data, and otherwise fills the face, name, first pet skill icon, confirm border, background and
 * career icon. The name colour and background differ when the row belongs to the local player.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class MobaPrepareTeamItemView
{
    GameObject _go;
    GameObject _goBg;
    GameObject _goBgSelf;
    Image _face;
    Image _skillicon;
    Image _careericon;
    Text _txtName;
    MobaTeamerData _info;
    GameObject _selectborder;

    #region public api
    public void SetActive(bool active)
    {
        if (null != _go)
        {
            _go.SetActive(active);
        }
    }

	public void SetGo(GameObject go)
    {
        _go = go;
        _goBg = UGUITools.Find(_go, "bg");
        _goBgSelf = UGUITools.Find(_go, "bg1");
        _face = UGUITools.GetComponent<Image>(_go, "face");
        _skillicon = UGUITools.GetComponent<Image>(_go, "skillicon");
        _txtName = UGUITools.GetComponent<Text>(_go, "txtname");
        _selectborder = UGUITools.Find(_go, "selectborder");
        _careericon = UGUITools.GetComponent<Image>(_go, "careericon");
    }
    
    public void SetInfo(MobaTeamerData info)
    {
        _info = info;
        Refresh(); 
    }

    public void Update(MobaTeamerData info)
    {
        _info = info;
        Refresh();
    }

    void Refresh()
    {
        if (null == _go)
        {
            return;
        }
        // A null teammate hides the row and returns here, so every line below can read _info.
        _go.SetActive(null != _info);
        if (_info == null)
        {
            return;
        }
        bool isSelf = RoleControl.SelfPlayerID == _info.playerid;
        HeaderUtil.SetHeadIcon(_face, _info.modelid,ImageShape.Square,SetImgSize.SetNativeSize); 
        _txtName.color = ColorUtil.Colors[isSelf ? 1 : 9];
		_txtName.text = _info.name;

        // Only the first pet skill is shown; an empty or null list passes id 0 to FillImage.
        SkillIconUtil.FillImage(_skillicon, null != _info && null != _info.pet_skill_list && _info.pet_skill_list.Count > 0 ? _info.pet_skill_list[0] : 0, true);

        // The selection border marks a teammate whose comfirm_fight is above zero.
        _selectborder.SetActive(_info != null && _info.comfirm_fight > 0);

        // Exactly one of the two backgrounds is active: "bg" for others and "bg1" for the local
        // player.
        _goBg.SetActive (!isSelf);
        _goBgSelf.SetActive (isSelf);
        // The career sprite comes back through CareerIconCallback instead of being returned here,
        // and the callback sizes the image to the sprite.
        CareerUtil.GetCareerIconSprite( _info.career, CareerIconCallback);
    }

    void CareerIconCallback(Object obj, string p)
    {
        Sprite sprite = obj as Sprite;
        UGUITools.SetSprite(_careericon, sprite);
        _careericon.SetNativeSize();
    }

    #endregion
}
