/*
 * Shows another player's Moba achievements. Show stores the player's id, career, level and name,
 * and asks MobaModel for their data; the window opens when the MobaAchievementUpdate response
 * arrives for that player. OnShow closes the window again if no data has arrived. Otherwise
 * UpdateView writes the summary, name and level, and builds a fresh 3D model for the stored
 * career; OnHide disposes the model.
 */
using System.Text;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moba查看成就窗口
/// </summary>
public class WndMobaAchievement : WndBase
{
    private GameObject _roleGo;
    private Text _infoText;
    private Text _nameText;
    private Text _fightText;

    private Button _closeBtn;

    private uint _playerId;
    private int _modelId;
    private string _name;
    private int _lvl;

    private MsgResponseMobaPlayerInfo _info;

    private DyeRoleDisplay _uiModel;

    public override void Init()
    {
        base.Init();
        // The listener is added in Init, not in OnShow, because the response arrives while the
        // window is still hidden and is what opens it.
        EventManager.Regist(EventEnum.MobaAchievementUpdate, OnMobaUpdate);
    }

    protected override void InitUI()
    {
        base.InitUI();
        
        _roleGo = GetGameObject("roleGo");
        _infoText = GetComponent<Text>("infoTxt");
        _nameText = GetComponent<Text>("name");
        _fightText = GetComponent<Text>("fightValueText");

        _closeBtn = GetComponent<Button>("bg/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseClick);

        UIEventListener.Get(GetGameObject("bg/mask"))._onClick = OnMaskClick;
    }

    protected override void OnShow()
    {
        base.OnShow();
        if (_info == null)
        {
            IsVisible = false;
            return;
        }

        UpdateView();
    }

    private void UpdateView()
    {
        _infoText.text = GetString();
        // For level 12 this gives the name followed by " Lv.12".
        _nameText.text = _name + " Lv." + _lvl;
        // The combat value comes from the local player's scene data, not from the response.
        _fightText.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat.ToString();
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }

        _uiModel = new DyeRoleDisplay(_roleGo);
        // _modelId holds the career passed to Show, and that career's config supplies the model id
        // to load.
        int id = ConfigManager.GetConfig<ConfigCareerconfig>(_modelId).ModelId;
        int animId = 15;
        _uiModel.ReAddModelThenDye(null, id, 0, animId, null, 220, 250, Vector3.zero, 1f, true);
        UIEventListener.Get(_roleGo).enable = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        Dispose();
    }

    private string GetString()
    {
        StringBuilder builder = new StringBuilder();
        // Produces three label-value lines separated by blank lines, then three more strings
        // appended with nothing between them.
        builder.Append(LanguageManager.GetWord(1001553) + _info.total_score);
        builder.Append("\n \n");
        builder.Append(LanguageManager.GetWord(1001554) + _info.max_mvp_value);
        builder.Append("\n \n");
        builder.Append(LanguageManager.GetWord(1001555) + _info.mvp_num);
        builder.Append("\n \n");
        builder.Append(LanguageManager.GetWord(1001556));
        builder.Append(LanguageManager.GetWord(1001557));
        builder.Append(LanguageManager.GetWord(1001558));
        return builder.ToString();
    }
    
    private void OnCloseClick()
    {
        IsVisible = false;
    }

    private void OnMaskClick(GameObject go)
    {
        OnCloseClick();
    }

    private void OnMobaUpdate(object obj)
    {
        if (obj == null) return;
        // _info is replaced before the checks, so any response overwrites it. Only a response for
        // the requested player who is not the local player opens the window.
        _info = obj as MsgResponseMobaPlayerInfo;
        if (_info.player_id != _playerId || _info.player_id == RoleModel.PlayerId)
            return;
        IsVisible = true;
    }

    public void Show(uint playerId,int carrer,int level,string name)
    {
        _playerId = playerId;
        _modelId = carrer;
        _name = name;
        _lvl = level;
        ModelManager.Get<MobaModel>().MsgRequestMobaPlayerInfo(_playerId);
    }
}
