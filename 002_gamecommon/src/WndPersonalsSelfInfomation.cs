/*
 * Shows one player's marriage declaration, using data passed to Show before the window opens.
 * OnShow fills in the name and declaration and hides the private chat button when the viewed
 * player is the local player. It also rebuilds the 3D role display from the career config's model.
 * The private chat button copies the info into a FriendItemInfo and opens a chat with that player
 * through WndFriendNew.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndPersonalsSelfInfomation : WndBase
{
    private Button _closeBtn;

    private GameObject _privateChatBtnGo;

    private Text _desText;

    private Text _nameText;

    private GameObject _roleDisplayGo;

    private DyeRoleDisplay _dyeRoleDisplay;

    private MarryDeclareDetailsInfo _info;

    public override void Init()
    {
        base.Init();
        this.wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(delegate
        {
            IsVisible = false;
        });
        _privateChatBtnGo = GetGameObject("privateBtn");
        UIButton.Get(_privateChatBtnGo)._onClick = (go) =>
        {
            if (_info != null)
            {
                FriendItemInfo friend = new FriendItemInfo();
                friend.friendStruct.career = _info.carrer;
                friend.friendStruct.lvl = _info.lv;
                friend.friendStruct.name = _info.name;
                friend.friendStruct.playerid = (uint)_info.viewed_player_id;
                friend.friendStruct.isonline = 1;
                friend.friendStruct.modelid = _info.modelId;
                friend.friendStruct.head_id = _info.modelId;
                UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(friend);
            }
        };

        _nameText = GetComponent<Text>("name");
        _desText = GetComponent<Text>("des");
        _roleDisplayGo = GetGameObject("roleDisplay");
        _dyeRoleDisplay = new DyeRoleDisplay(_roleDisplayGo);

    }

    protected override void OnShow()
    {
        base.OnShow();
        // The previous model is disposed before each show, and the same display object is then
        // reused for the new model.
        if (_dyeRoleDisplay != null)
        {
            _dyeRoleDisplay.Dispose();
        }
        
        // With no info stored, the texts and button keep their previous state.
        if (_info != null)
        {
            if (RoleModel.PlayerId == _info.viewed_player_id)
            {
                _privateChatBtnGo.SetActive(false);
            }
            else
            {
                _privateChatBtnGo.SetActive(true);
            }

            _desText.text = _info.declare;
            _nameText.text = _info.name;
            // modelId is the key into the career config. Its ModelId must also exist in
            // ConfigResmodel, or no model is loaded.
            var config = ConfigManager.GetConfig<ConfigCareerconfig>(_info.modelId);
            if (config != null)
            {
                var modelConfig = ConfigManager.GetConfig<ConfigResmodel>(config.ModelId);
                if (modelConfig != null) {
                    _dyeRoleDisplay.ReAddModelThenDye(_info.dyeData,config.ModelId,0,15,null,640,480,new Vector3(0,-50,0),1,true);
                }
            }
        }
    }

    /// <summary>
    /// The info has to be stored before IsVisible triggers OnShow.
    /// </summary>
    public void Show(MarryDeclareDetailsInfo info)
    {
        _info = info;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
