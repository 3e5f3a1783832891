/*
 * Fills one list row about a red packet from a TakeRedPacketList record, wrapping an existing
 * GameObject whose child Image and Text components are looked up once when the view is
 * constructed. SetInfo stores the record and redraws the row only when the record is non-null. The
 * redraw sets the name, time, silver amount, packet type and claimed count. Active shows or hides
 * the row and tolerates a missing GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 别人发出的红包
/// </summary>
public class ReciveOtherWalletItemView {
    private GameObject _go; // 当前预制体
    
    private Image _bg;
    private Text _nameText;// 名称
    private Text _timeText;// 时间
    private Text _typeText;// 手气/普通红包
    private Text _yinbiText;// 银币
    private Text _takeNumText;// 领取情况

    private TakeRedPacketList _info;
    public ReciveOtherWalletItemView(GameObject go) {
        _go = go;
        InitView();
    }
   
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitView() {
        _bg = UGUITools.GetComponent<Image>(_go, "bg");
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
        _timeText = UGUITools.GetComponent<Text>(_go, "timeText");
        // The silver amount is shown in the child named getJinBiCountText.
        _yinbiText = UGUITools.GetComponent<Text>(_go, "getJinBiCountText");
        _typeText = UGUITools.GetComponent<Text>(_go, "typeText");
        _takeNumText = UGUITools.GetComponent<Text>(_go, "takeNumText");

    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void SetInfo(TakeRedPacketList info) {
        _info = info;
        // A null record is stored but leaves the texts from the previous record on screen.
        if (_info != null) {
            // UpdateView falls back to the local player's own name when the record's name equals
            // string.Empty.
            UpdateView();
        }
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView() {
        // 名称
        _nameText.text = _info.name != string.Empty ? _info.name : RoleControl.SelfData.SyncData.player.player_name;
        // 时间
        _timeText.text = Util.ConvertUTCTimeToStringTime(_info.time, false);
        // 银币
        _yinbiText.text = _info.silver.ToString();
        // 手气/普通红包
        if (_info.red_pactet_type == 4) { // 手气
            // Only type 4 gets word 1000428; every other type value, including unknown ones, gets
            // 1000429.
            _typeText.text = LanguageManager.GetWord(1000428);
        }
        else { // 普通红包
            _typeText.text = LanguageManager.GetWord(1000429);
        }
        // 领取情况
        int curNum = _info.take_num;
        int maxNum = _info.red_packet_num;
        // For example, take_num 3 and red_packet_num 10 show "3/10".
        _takeNumText.text = curNum + "/" + maxNum;
        // The count is hidden only when both numbers are zero; "0/5" stays visible.
        _takeNumText.gameObject.SetActive((curNum == 0 && maxNum == 0) ? false : true);
    }


    /// <summary>
    /// 状态设置
    /// </summary>
    public bool Active {
        get {
            // Both accessors check for a null object: the getter reports false and the setter does
            // nothing.
            if (_go == null) {
                return false;
            }
            return _go.activeSelf;
        }
        set {
            if (_go == null) {
                return;
            }
            _go.SetActive(value);
        }
    }
}
