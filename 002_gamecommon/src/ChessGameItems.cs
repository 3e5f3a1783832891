/*
 * Supplies the item views behind the chess game screen. DailyActivityItemBase wraps one UI
 * GameObject and an index, and finds children by path. ChessRoleInfoItem builds on it to show one
 * player's name, level and head icon, an add-friend button and a speech bubble that hides itself
 * on a timer. ChessmenData is the per-piece state a board square carries: the server ChessInfo,
 * the loaded model display, the move tween, the side relative to the local player and a label. Its
 * methods play model animations or clear the square back to empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using game_common.net_msg;

/// <summary>
/// 每日活动物品基类
/// </summary>
public class DailyActivityItemBase
{
    public GameObject gameObject;
    public int _index;
    public DailyActivityItemBase(GameObject _gameObject, int index)
    {
        gameObject = _gameObject;
        _index = index;
    }

    //每日刷新
    public virtual void ShowCurData(int curDay)
    {

    }

    /// <summary>
    /// Looks up a child by relative path and returns its component of type T. It returns null when
    /// no child exists at that path, so callers must check before use.
    /// </summary>
    protected T GetComponent<T>(string path) where T : MonoBehaviour
    {
        Transform trans = gameObject.transform.FindChild(path);
        if (trans == null) return null;
        T tComponent = trans.GetComponent<T>();
        return tComponent;
    }

    /// <summary>
    /// Uses the same path lookup as GetComponent but returns the child GameObject itself, or null
    /// when the path matches nothing.
    /// </summary>
    protected GameObject GetGameObject(string path)
    {
        Transform trans = gameObject.transform.FindChild(path);
        if (null == trans)
        {
            return null;
        }
        return trans.gameObject;
    }

    public virtual void SetDataObj(object obj)
    {

    }
}

/// <summary>
/// One player's info panel; index 1 marks the panel that also sets the side caption.
/// </summary>
public class ChessRoleInfoItem : DailyActivityItemBase
{
    UIButton btnAdd;
    private Text txtName;
    private Text txtlv;
    private Text txtside;
    private Image _headIcon;

    private Text txtTalk;
    private Image imgTalkBg;
    uint playerId;
    int timerId = 0;

    /// <summary>
    /// The base constructor already stores the object and index. Init then caches the child
    /// widgets, so the prefab must contain every path Init reads.
    /// </summary>
    public ChessRoleInfoItem(GameObject _gameObject, int index)
        : base(_gameObject, index)
    {
        gameObject = _gameObject;
        _index = index;
        Init();
    }

    void Init()
    {
        btnAdd = GetGameObject("BtnAdd").AddComponent<UIButton>();
        txtName = GetComponent<Text>("txtName");
        txtlv = GetComponent<Text>("txtlv");
        txtside = GetComponent<Text>("txtside");
        txtTalk = GetComponent<Text>("talk/lvlText");
        imgTalkBg = GetComponent<Image>("talk");
        _headIcon = GetComponent<Image>("headIconBg0/headIcon");


        // Only the panel with index 1 gets the side caption; other panels keep the prefab text.
        if (_index == 1)
            txtside.text = LanguageManager.GetWord(1000483);
        imgTalkBg.gameObject.SetActive(false);
        btnAdd._onClick = onClickAdd;
    }

    /// <summary>
    /// 设置个人信息
    /// </summary>
    /// <param name="info"></param>
    public void SetData(ChessPlayer info)
    {
        // The add-friend button is shown only for a real opponent. A null info means the panel
        // shows the local player instead.
        btnAdd.gameObject.SetActive(!(null == info));
        if (null == info)
        {
			// Each link in the chain is checked because the main role's data may not be synced
			// yet. If any link is missing, the panel keeps its previous contents and playerId.
			if (_headIcon && RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null)
			{
				HeaderUtil.SetHeadIcon(_headIcon, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id, ImageShape.Square, SetImgSize.NotSetSize);
				txtName.text = RoleControl.MainRole.RoleBaseData._name;
				playerId = RoleControl.MainRole._id;
				txtlv.text = RoleControl.MainRole.RoleBaseData._level.ToString();
			}
        }
        else
        {
            txtName.text = info.name;
            playerId = (uint)info.playerid;
            txtlv.text = info.level.ToString();
            HeaderUtil.SetHeadIcon(_headIcon, info.headid, ImageShape.Square, SetImgSize.NotSetSize);
        }
    }

    /// <summary>
    /// A positive talkId shows the bubble only on the panel whose playerId matches it. With talkId
    /// 0 the bubble shows on every panel except the one holding the local player's id. Example:
    /// with panels for players 10 (local) and 20, PlayTalk(text, 0) shows only on panel 20.
    /// </summary>
    public void PlayTalk(string desc, uint talkId)
    {
        if (talkId > 0)
        {
            if (playerId != talkId)
            {
                return;
            }
        }
        else
        { 
            if (playerId == RoleModel.PlayerId)
            {
                return;
            }
        }

        imgTalkBg.gameObject.SetActive(true);
        txtTalk.text = desc;
        // The earlier timer is cancelled before a new one is registered. Each message then
        // restarts the hide countdown, instead of being hidden early by a previous message's
        // timer.
        TimerManager.UnRegist(timerId);
        timerId = TimerManager.Regist(3, (int timerIdTemp) =>
        {
            imgTalkBg.gameObject.SetActive(false);
        }, 1);
    }    
    
    private void onClickAdd(GameObject obj)
    {
        ModelManager.Get<FriendModel>().AddFriendRequest(playerId);
    }
}

/// <summary>
/// Per-square piece state. A ChessmenUI owns one, and ChessmenUI.OnMoveEnd can swap these objects
/// between two squares when a piece moves.
/// </summary>
public class ChessmenData
{
    /// <summary>
    /// 服务器和客服端的信息交互类
    /// </summary>
    private ChessInfo _chessInfo;

    /// <summary>
    /// q棋子的数值
    /// 例如红方兵 00为1000001  1-7 为 红方    8-14为蓝方
    ///        100为蓝方死亡方
    ///        0为没有棋子
    /// </summary>
    public ChessInfo ChessInfo { set { _chessInfo = value; } get { return _chessInfo; } }

    public DyeRoleDisplay _uiModel;
    //移动的动画
    public TweenUIPosition tw;
    public ChessTypeState CurSide;      //棋子的方
    public Vector3 targetPos = Vector3.zero;//移动到我身上来的时候的锚点位置

    private string atkStr = "Base Layer.atk1";  //攻击动作
    private string hitStr = "Base Layer.hit";   //受击的动作
    public Text lbl;

    /// <summary>
    /// The animation helpers below all do nothing while no model is loaded. RunRole also skips the
    /// run clip when chessmen is 100.
    /// </summary>
    public void RunRole()
    {
        if (_uiModel != null && _uiModel._uiModel != null)
        {
            if (_chessInfo.chessmen != 100) //帅很特殊  走的动作有特殊性
            {
                _uiModel._uiModel.PlayRoleAction("Base Layer.run");
            }
        }
    }

    public void DieRole()
    {
        if (_uiModel != null && _uiModel._uiModel != null)
        {
            _uiModel._uiModel.PlayRoleAction("Base Layer.die");
        }
    }

    public void IdleRole()
    {
        if (_uiModel != null && _uiModel._uiModel != null)
        {
            _uiModel._uiModel.PlayRoleAction("Base Layer.idle");
        } 
    }

    /// <summary>
    /// The callback goes to the model's action player; when no model is loaded it is never invoked.
    /// </summary>
    public void ATTRole(Action _actionPlayEnd)
    {
        if (_uiModel != null && _uiModel._uiModel != null)
        {
            _uiModel._uiModel.PlayRoleAction(atkStr, _actionPlayEnd);
        }
    }

    public void BehurtRole(Action _actionPlayEnd)
    {
        if (_uiModel != null && _uiModel._uiModel != null)
        {
            _uiModel._uiModel.PlayRoleAction(hitStr, _actionPlayEnd);
        }
    }

    /// <summary>
    /// 重新初始化这个棋子上的数据
    /// </summary>
    public void ResetEmpty(bool isDie=false)
    {
        // Disposes the model's contents but keeps the DyeRoleDisplay reference, so it can be
        // reused when a new model is loaded. Dispose below drops the reference instead.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }

        if (tw != null)
        {
            tw.enabled = false;
        }

        CurSide = ChessTypeState.empty;

        if (_chessInfo != null)
        {
            _chessInfo.chessmen = 0;
            _chessInfo.kill_chessmen = 0;
        }

        // lbl must have been assigned before any reset; ChessmenUI.InitView does this.
        lbl.text = string.Empty;

    }

    /// <summary>
    /// This is the final teardown. Afterwards lbl and the tween are null, so ResetEmpty must not be
    /// called on the same object again.
    /// </summary>
    public void Dispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
        if (tw != null)
        {
            tw.enabled = false;
        }
        tw = null;
        _chessInfo = null;
        lbl.text = string.Empty;
        lbl = null;
    }

    /// <summary>
    /// Hex colour strings for the two sides.
    /// </summary>
    public const string RedColor = "#e02732";
    public const string BlueColor = "#748ee2";
}
